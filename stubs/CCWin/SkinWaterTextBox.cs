// Stand-in for the CCWin skin library, written for this project: the text box with a watermark.
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    /// <summary>A plain TextBox; WaterText / WaterColor are kept as settings and not drawn.</summary>
    public class SkinWaterTextBox : TextBox
    {
        public string WaterText { get; set; }

        public Color WaterColor { get; set; }
    }
}
