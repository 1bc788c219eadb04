// Stand-in for the CCWin skin library, written for this project: shared enums and event arguments.
using System;

namespace CCWin.SkinClass
{
    /// <summary>Visual state of a skinned control. Kept only as a setting; nothing reads it.</summary>
    public enum ControlState
    {
        Normal
    }

    /// <summary>Which corners are rounded. Kept only as a setting; nothing is drawn rounded.</summary>
    public enum RoundStyle
    {
        None,
        All
    }

    /// <summary>Carries the system button that was clicked in CCSkinMain.SysBottomClick.</summary>
    public class SysButtonEventArgs : EventArgs
    {
        public SysButtonEventArgs(CmSysButton sysButton)
        {
            SysButton = sysButton;
        }

        public CmSysButton SysButton { get; set; }
    }
}
