// Stand-in for the CCWin skin library, written for this project: the text box with a watermark.
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    /// <summary>A TextBox that shows WaterText in WaterColor while its Text is empty.</summary>
    public class SkinWaterTextBox : TextBox
    {
        public string WaterText { get; set; }

        public Color WaterColor { get; set; }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (m.Msg == 0x000F && Text.Length == 0) // WM_PAINT
                using (Graphics g = CreateGraphics())
                    TextRenderer.DrawText(g, WaterText, Font, ClientRectangle, WaterColor, TextFormatFlags.Left);
        }
    }
}
