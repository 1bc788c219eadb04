// Stand-in for the CCWin skin library, written for this project: the skinned base form.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin
{
    /// <summary>
    /// A plain Form (the native title bar and close box stay) that keeps the skin settings as
    /// properties and shows every SysButtonItems entry as a small flat Button in the client area.
    /// Clicking one raises SysBottomClick with that entry.
    /// </summary>
    public class CCSkinMain : Form
    {
        public delegate void SysBottomEventHandler(object sender, SysButtonEventArgs e);

        private readonly CmSysButtonCollection mSysButtonItems;
        private readonly List<Control> mSysButtonViews = new List<Control>();

        public CCSkinMain()
        {
            mSysButtonItems = new CmSysButtonCollection(this);
        }

        /// <summary>Raised when the control of a SysButtonItems entry is clicked.</summary>
        public event SysBottomEventHandler SysBottomClick;

        public CmSysButtonCollection SysButtonItems
        {
            get { return mSysButtonItems; }
        }

        public Size CloseBoxSize { get; set; }

        public Image CloseNormlBack { get; set; }

        public Image CloseMouseBack { get; set; }

        public Image CloseDownBack { get; set; }

        public Size MiniSize { get; set; }

        public Image MiniNormlBack { get; set; }

        public Image MiniMouseBack { get; set; }

        public Image MiniDownBack { get; set; }

        public Color EffectBack { get; set; }

        public bool ShowDrawIcon { get; set; }

        public Color TitleColor { get; set; }

        protected virtual void OnSysBottomClick(SysButtonEventArgs e)
        {
            SysBottomEventHandler handler = SysBottomClick;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Controls added after the system buttons must not cover them.
            foreach (Control view in mSysButtonViews)
            {
                view.BringToFront();
            }
            base.OnLoad(e);
        }

        internal void AttachSysButton(CmSysButton item)
        {
            Button view = new Button();
            view.Name = item.Name;
            view.Text = "\u2261";
            view.Bounds = item.Bounds;
            view.FlatStyle = FlatStyle.Flat;
            view.FlatAppearance.BorderSize = 0;
            view.TabStop = false;
            view.Click += delegate { OnSysBottomClick(new SysButtonEventArgs(item)); };
            mSysButtonViews.Add(view);
            Controls.Add(view);
            view.BringToFront();
        }
    }
}
