using System.Drawing;
using System.Windows.Forms;

namespace QRCode_Reader.FormUI
{
    /// <summary>
    /// A setup page that keeps its parameter record and shows it in a property grid. Made to sit
    /// in a panel, so it is not a top-level window.
    /// </summary>
    public class CfgPageForm<T> : Form where T : new()
    {
        private PropertyGrid mPropertyGrid;
        private T mCfgParameters = new T();

        public CfgPageForm()
        {
            InitializeComponent();
            this.mPropertyGrid.SelectedObject = this.mCfgParameters;
        }

        /// <summary>
        /// Returns the shown record. The grid writes each edit straight into it.
        /// </summary>
        public T GetCfgParameters()
        {
            return this.mCfgParameters;
        }

        /// <summary>
        /// Keeps the given record and shows it in the grid.
        /// </summary>
        public void SetCfgParameters(T cfgParameters)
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
            // CfgPageForm
            // 
            this.BackColor = Color.FromArgb(246, 246, 246);
            this.ClientSize = new Size(940, 500);
            this.Controls.Add(this.mPropertyGrid);
            this.Dock = DockStyle.Fill;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = GetType().Name;
            this.Text = GetType().Name;
            this.TopLevel = false;
            this.ResumeLayout(false);
        }
    }
}
