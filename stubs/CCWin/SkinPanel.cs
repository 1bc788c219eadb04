// Stand-in for the CCWin skin library, written for this project: the skinned panel.
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin.SkinControl
{
    /// <summary>A plain Panel; the skin images are kept as settings and not drawn.</summary>
    public class SkinPanel : Panel
    {
        public ControlState ControlState { get; set; }

        public Image NormlBack { get; set; }

        public Image MouseBack { get; set; }

        public Image DownBack { get; set; }
    }
}
