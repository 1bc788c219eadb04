using System.Drawing;
using System.Windows.Forms;
using QRCode_Reader.Configer;

namespace QRCode_Reader.FormUI
{
    /// <summary>
    /// Card reading page for normal mode, edited in a property grid. Made to sit in a panel, so it
    /// is not a top-level window.
    /// </summary>
    public class DeviceOper31Form : Form
    {
        private PropertyGrid mPropertyGrid;
        private DeviceOper31FormCfgParameters mCfgParameters = new DeviceOper31FormCfgParameters();

        public DeviceOper31Form()
        {
            InitializeComponent();
            this.mPropertyGrid.SelectedObject = this.mCfgParameters;
        }

        /// <summary>
        /// Returns the shown record. The grid writes each edit straight into it.
        /// </summary>
        public DeviceOper31FormCfgParameters GetCfgParameters()
        {
            return this.mCfgParameters;
        }

        /// <summary>
        /// Keeps the given record and shows it in the grid.
        /// </summary>
        public void SetCfgParameters(DeviceOper31FormCfgParameters cfgParameters)
        {
            this.mCfgParameters = cfgParameters;
            this.mPropertyGrid.SelectedObject = cfgParameters;
        }

        private void InitializeComponent()
        {
            this.mPropertyGrid = new PropertyGrid();
            this.SuspendLayout();
            // 
            // mPropertyGrid
            // 
            this.mPropertyGrid.Dock = DockStyle.Fill;
            this.mPropertyGrid.Name = "mPropertyGrid";
            this.mPropertyGrid.PropertySort = PropertySort.NoSort;
            this.mPropertyGrid.TabIndex = 0;
            this.mPropertyGrid.ToolbarVisible = false;
            // 
            // DeviceOper31Form
            // 
            this.BackColor = Color.FromArgb(246, 246, 246);
            this.ClientSize = new Size(940, 500);
            this.Controls.Add(this.mPropertyGrid);
            this.Dock = DockStyle.Fill;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "DeviceOper31Form";
            this.Text = "DeviceOper31Form";
            this.TopLevel = false;
            this.ResumeLayout(false);
        }
    }
}
