using System.Drawing;
using System.Windows.Forms;
using QRCode_Reader.Configer;

namespace QRCode_Reader.FormUI
{
    /// <summary>
    /// Device page: address, door time, switches and baud rate, edited in a property grid. Made to
    /// sit in a panel, so it is not a top-level window.
    /// </summary>
    public class DeviceOper1Form : Form
    {
        private PropertyGrid mPropertyGrid;
        private DeviceOper1FormCfgParameters mCfgParameters = new DeviceOper1FormCfgParameters();

        public DeviceOper1Form()
        {
            InitializeComponent();
            this.mPropertyGrid.SelectedObject = this.mCfgParameters;
        }

        /// <summary>
        /// Returns the shown record. The grid writes each edit straight into it.
        /// </summary>
        public DeviceOper1FormCfgParameters GetCfgParameters()
        {
            return this.mCfgParameters;
        }

        /// <summary>
        /// Keeps the given record and shows it in the grid.
        /// </summary>
        public void SetCfgParameters(DeviceOper1FormCfgParameters cfgParameters)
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
            // DeviceOper1Form
            // 
            this.BackColor = Color.FromArgb(246, 246, 246);
            this.ClientSize = new Size(940, 500);
            this.Controls.Add(this.mPropertyGrid);
            this.Dock = DockStyle.Fill;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "DeviceOper1Form";
            this.Text = "DeviceOper1Form";
            this.TopLevel = false;
            this.ResumeLayout(false);
        }
    }
}
