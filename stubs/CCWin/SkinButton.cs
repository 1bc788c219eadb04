// Stand-in for the CCWin skin library, written for this project: the skinned button.
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    /// <summary>How a skinned control paints itself.</summary>
    public enum DrawStyle
    {
        Img
    }

    /// <summary>A plain Button that keeps the skin settings the designer code sets.</summary>
    public class SkinButton : Button
    {
        public ControlState ControlState { get; set; }

        public DrawStyle DrawType { get; set; }

        public Image NormlBack { get; set; }

        public Image MouseBack { get; set; }

        public Image DownBack { get; set; }

        public Color BaseColor { get; set; }

        public bool IsEnabledDraw { get; set; }

        public int Radius { get; set; }

        public RoundStyle RoundStyle { get; set; }
    }
}
