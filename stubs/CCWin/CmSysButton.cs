// Stand-in for the CCWin skin library, written for this project: an extra title-area button of CCSkinMain.
using System.Drawing;

namespace CCWin
{
    /// <summary>Mouse state of a system button.</summary>
    public enum ControlBoxState
    {
        Normal
    }

    /// <summary>
    /// Describes one system button. Once added to CCSkinMain.SysButtonItems the form shows it as a
    /// Button control at Bounds (client coordinates).
    /// </summary>
    public class CmSysButton
    {
        public Rectangle Bounds { get; set; }

        public Point Location { get; set; }

        public Size Size { get; set; }

        public string Name { get; set; }

        public string ToolTip { get; set; }

        public ControlBoxState BoxState { get; set; }

        public CCSkinMain OwnerForm { get; set; }

        public Image SysButtonNorml { get; set; }

        public Image SysButtonMouse { get; set; }

        public Image SysButtonDown { get; set; }
    }
}
