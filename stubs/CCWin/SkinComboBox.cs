// Stand-in for the CCWin skin library, written for this project: the owner-drawn combo box.
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    /// <summary>
    /// A ComboBox that draws its own items when DrawMode is OwnerDrawFixed/Variable: background,
    /// item text (GetItemText) and focus rectangle. With nothing selected the edit part shows WaterText.
    /// </summary>
    public class SkinComboBox : ComboBox
    {
        public string WaterText { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            const TextFormatFlags flags = TextFormatFlags.Left | TextFormatFlags.VerticalCenter |
                TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis;
            Font font = e.Font ?? Font;
            if (e.Index >= 0 && e.Index < Items.Count)
            {
                Color fore = Enabled ? e.ForeColor : SystemColors.GrayText;
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), font, e.Bounds, fore, flags);
            }
            else if (!string.IsNullOrEmpty(WaterText))
            {
                TextRenderer.DrawText(e.Graphics, WaterText, font, e.Bounds, SystemColors.GrayText, flags);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
