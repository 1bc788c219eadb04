using System;
using System.Drawing;
using System.Windows.Forms;
using QRCode_Reader.Factory;

namespace QRCode_Reader.FormUI
{
    /// <summary>
    /// Card reading page. The "Developer mode" box picks which card page is shown below it:
    /// DeviceOper32Form when checked, DeviceOper31Form when not. Made to sit in a panel, so it is
    /// not a top-level window.
    /// </summary>
    public class DeviceOper3Form : Form
    {
        private CheckBox mCheckDevelopMode;
        private Panel mSubPanel;

        public DeviceOper3Form()
        {
            InitializeComponent();
            ShowCardPage();
        }

        /// <summary>
        /// True when developer mode (DeviceOper32Form) is selected.
        /// </summary>
        public bool GetMode()
        {
            return this.mCheckDevelopMode.Checked;
        }

        /// <summary>
        /// Selects developer mode or normal mode and shows the matching card page.
        /// </summary>
        public void SetMode(bool mode)
        {
            this.mCheckDevelopMode.Checked = mode;
            // CheckedChanged does not fire when the value is unchanged, and the kept page may
            // have been replaced since it was last shown.
            ShowCardPage();
        }

        private void mCheckDevelopMode_CheckedChanged(object sender, EventArgs e)
        {
            ShowCardPage();
        }

        private void ShowCardPage()
        {
            FormFactory.DeviceForm page = this.mCheckDevelopMode.Checked
                ? FormFactory.DeviceForm.FORM_DEVICE_32
                : FormFactory.DeviceForm.FORM_DEVICE_31;
            Form form = FormFactory.CreateDeviceForm((int)page);
            this.mSubPanel.Controls.Clear();
            this.mSubPanel.Controls.Add(form);
            form.Show();
        }

        /// <summary>
        /// The card pages are shared through FormFactory, so they are taken out of the panel
        /// rather than disposed with this form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.mSubPanel.Controls.Clear();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.mCheckDevelopMode = new CheckBox();
            this.mSubPanel = new Panel();
            this.SuspendLayout();
            // 
            // mCheckDevelopMode
            // 
            this.mCheckDevelopMode.AutoSize = true;
            this.mCheckDevelopMode.Location = new Point(8, 8);
            this.mCheckDevelopMode.Name = "mCheckDevelopMode";
            this.mCheckDevelopMode.TabIndex = 0;
            this.mCheckDevelopMode.Text = "Developer mode";
            this.mCheckDevelopMode.CheckedChanged += new EventHandler(this.mCheckDevelopMode_CheckedChanged);
            // 
            // mSubPanel
            // 
            this.mSubPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.mSubPanel.Location = new Point(0, 36);
            this.mSubPanel.Name = "mSubPanel";
            this.mSubPanel.Size = new Size(940, 464);
            this.mSubPanel.TabIndex = 1;
            // 
            // DeviceOper3Form
            // 
            this.BackColor = Color.FromArgb(246, 246, 246);
            this.ClientSize = new Size(940, 500);
            this.Controls.Add(this.mSubPanel);
            this.Controls.Add(this.mCheckDevelopMode);
            this.Dock = DockStyle.Fill;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "DeviceOper3Form";
            this.Text = "DeviceOper3Form";
            this.TopLevel = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
