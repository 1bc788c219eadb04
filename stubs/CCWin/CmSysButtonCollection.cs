// Stand-in for the CCWin skin library, written for this project: the SysButtonItems list of CCSkinMain.
using System.Collections.Generic;

namespace CCWin
{
    /// <summary>Adding entries shows each of them on the owner form.</summary>
    public class CmSysButtonCollection : List<CmSysButton>
    {
        private readonly CCSkinMain mOwner;

        internal CmSysButtonCollection(CCSkinMain owner)
        {
            mOwner = owner;
        }

        public new void AddRange(IEnumerable<CmSysButton> items)
        {
            foreach (CmSysButton item in items)
            {
                Add(item);
                mOwner.AttachSysButton(item);
            }
        }
    }
}
