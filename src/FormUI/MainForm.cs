using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using QRCode_Reader.Configer;
using QRCode_Reader.Factory;
using QRCode_Reader.Service;
using QRCode_Reader.Util;

namespace QRCode_Reader.FormUI
{
    /// <summary>
    /// Shows the four setup pages and saves or loads their values as
    /// config\&lt;variant&gt;\cfg.json under the current directory, the file the download on
    /// ConnnectForm reads. Nothing is sent to the reader from here. Back returns DialogResult.OK.
    /// </summary>
    public class MainForm : CCWin.CCSkinMain
    {
        private int mPort;
        private int mBaud;
        private Button mBtnDevice;
        private Button mBtnQRCode;
        private Button mBtnCardReading;
        private Button mBtnReader;
        private Panel mSubPanel;
        private Label mLabVariant;
        private ComboBox mComVariant;
        private Button mBtnDefault;
        private Button mBtnSave;
        private Button mBtnLoad;
        private Button mBtnBack;

        public MainForm(int port, int baud)
        {
            InitializeComponent();
            this.mPort = port;
            this.mBaud = baud;
            this.mComVariant.Items.AddRange(new object[] { "M", "A", "E" });
            // M is the variant the code falls back to everywhere else.
            this.mComVariant.SelectedIndex = 0;
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            ShowPage(FormFactory.Form.FORM_DEVICE_1);
        }

        private void mBtnPage_Click(object sender, EventArgs e)
        {
            ShowPage((FormFactory.Form)((Control)sender).Tag);
        }

        private void ShowPage(FormFactory.Form page)
        {
            Form form = FormFactory.CreateForm((int)page);
            this.mSubPanel.Controls.Clear();
            this.mSubPanel.Controls.Add(form);
            form.Show();
        }

        private string GetVariant()
        {
            return (string)this.mComVariant.SelectedItem;
        }

        /// <summary>
        /// Same path expression as ConnnectForm.mBtnDownload_Click.
        /// </summary>
        private string GetCfgDir()
        {
            return Directory.GetCurrentDirectory() + "\\config\\" + GetVariant();
        }

        private void mBtnDefault_Click(object sender, EventArgs e)
        {
            PageConfigerParameters parameters = CfgParametersUtils.GetDefaultParameters(GetVariant());
            string cfgPath = WriteCfgFile(parameters);
            if (cfgPath == null)
            {
                return;
            }
            if (!CfgParametersUtils.ShowCfgParameters(cfgPath))
            {
                MyMessageBox.ShowError("The default configuration " + cfgPath + " could not be shown!");
            }
        }

        private void mBtnSave_Click(object sender, EventArgs e)
        {
            PageConfigerParameters parameters = CfgParametersUtils.GetCfgParameters();
            if (parameters == null)
            {
                MyMessageBox.ShowError("The page values could not be read!");
                return;
            }
            WriteCfgFile(parameters);
        }

        private void mBtnLoad_Click(object sender, EventArgs e)
        {
            string cfgPath = GetCfgDir() + "\\cfg.json";
            if (!CfgParametersUtils.ShowCfgParameters(cfgPath))
            {
                MyMessageBox.ShowError("The configuration file " + cfgPath + " could not be loaded!");
            }
        }

        private void mBtnBack_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Writes the record as JSON to the variant's cfg.json, creating the folder if missing.
        /// Returns the path, or null after showing an error.
        /// </summary>
        private string WriteCfgFile(PageConfigerParameters parameters)
        {
            string cfgDir = GetCfgDir();
            string cfgPath = cfgDir + "\\cfg.json";
            try
            {
                if (!Directory.Exists(cfgDir))
                {
                    Directory.CreateDirectory(cfgDir);
                }
                JsonUtils.WriteJsonFile(JsonUtils.DoMainToJson(parameters), cfgPath);
                return cfgPath;
            }
            catch (Exception ex)
            {
                LogcatService.WriteLogcat(ex);
                MyMessageBox.ShowError("Writing the configuration file " + cfgPath + " failed: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// The pages are shared through FormFactory, so the shown one is taken out of the panel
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
            this.mBtnDevice = new Button();
            this.mBtnQRCode = new Button();
            this.mBtnCardReading = new Button();
            this.mBtnReader = new Button();
            this.mSubPanel = new Panel();
            this.mLabVariant = new Label();
            this.mComVariant = new ComboBox();
            this.mBtnDefault = new Button();
            this.mBtnSave = new Button();
            this.mBtnLoad = new Button();
            this.mBtnBack = new Button();
            this.SuspendLayout();
            // 
            // mBtnDevice
            // 
            this.mBtnDevice.Location = new Point(10, 40);
            this.mBtnDevice.Name = "mBtnDevice";
            this.mBtnDevice.Size = new Size(130, 30);
            this.mBtnDevice.TabIndex = 0;
            this.mBtnDevice.Tag = FormFactory.Form.FORM_DEVICE_1;
            this.mBtnDevice.Text = "Device";
            this.mBtnDevice.Click += new EventHandler(this.mBtnPage_Click);
            // 
            // mBtnQRCode
            // 
            this.mBtnQRCode.Location = new Point(146, 40);
            this.mBtnQRCode.Name = "mBtnQRCode";
            this.mBtnQRCode.Size = new Size(130, 30);
            this.mBtnQRCode.TabIndex = 1;
            this.mBtnQRCode.Tag = FormFactory.Form.FORM_DEVICE_2;
            this.mBtnQRCode.Text = "QR code / WG";
            this.mBtnQRCode.Click += new EventHandler(this.mBtnPage_Click);
            // 
            // mBtnCardReading
            // 
            this.mBtnCardReading.Location = new Point(282, 40);
            this.mBtnCardReading.Name = "mBtnCardReading";
            this.mBtnCardReading.Size = new Size(130, 30);
            this.mBtnCardReading.TabIndex = 2;
            this.mBtnCardReading.Tag = FormFactory.Form.FORM_DEVICE_3;
            this.mBtnCardReading.Text = "Card reading";
            this.mBtnCardReading.Click += new EventHandler(this.mBtnPage_Click);
            // 
            // mBtnReader
            // 
            this.mBtnReader.Location = new Point(418, 40);
            this.mBtnReader.Name = "mBtnReader";
            this.mBtnReader.Size = new Size(130, 30);
            this.mBtnReader.TabIndex = 3;
            this.mBtnReader.Tag = FormFactory.Form.FORM_4;
            this.mBtnReader.Text = "Reader";
            this.mBtnReader.Click += new EventHandler(this.mBtnPage_Click);
            // 
            // mSubPanel
            // 
            this.mSubPanel.Location = new Point(10, 80);
            this.mSubPanel.Name = "mSubPanel";
            this.mSubPanel.Size = new Size(940, 500);
            this.mSubPanel.TabIndex = 4;
            // 
            // mLabVariant
            // 
            this.mLabVariant.AutoSize = true;
            this.mLabVariant.Location = new Point(10, 598);
            this.mLabVariant.Name = "mLabVariant";
            this.mLabVariant.TabIndex = 5;
            this.mLabVariant.Text = "Variant";
            // 
            // mComVariant
            // 
            this.mComVariant.DropDownStyle = ComboBoxStyle.DropDownList;
            this.mComVariant.Location = new Point(70, 594);
            this.mComVariant.Name = "mComVariant";
            this.mComVariant.Size = new Size(70, 25);
            this.mComVariant.TabIndex = 6;
            // 
            // mBtnDefault
            // 
            this.mBtnDefault.Location = new Point(418, 590);
            this.mBtnDefault.Name = "mBtnDefault";
            this.mBtnDefault.Size = new Size(120, 32);
            this.mBtnDefault.TabIndex = 7;
            this.mBtnDefault.Text = "Default";
            this.mBtnDefault.Click += new EventHandler(this.mBtnDefault_Click);
            // 
            // mBtnSave
            // 
            this.mBtnSave.Location = new Point(544, 590);
            this.mBtnSave.Name = "mBtnSave";
            this.mBtnSave.Size = new Size(120, 32);
            this.mBtnSave.TabIndex = 8;
            this.mBtnSave.Text = "Save";
            this.mBtnSave.Click += new EventHandler(this.mBtnSave_Click);
            // 
            // mBtnLoad
            // 
            this.mBtnLoad.Location = new Point(670, 590);
            this.mBtnLoad.Name = "mBtnLoad";
            this.mBtnLoad.Size = new Size(120, 32);
            this.mBtnLoad.TabIndex = 9;
            this.mBtnLoad.Text = "Load";
            this.mBtnLoad.Click += new EventHandler(this.mBtnLoad_Click);
            // 
            // mBtnBack
            // 
            this.mBtnBack.Location = new Point(830, 590);
            this.mBtnBack.Name = "mBtnBack";
            this.mBtnBack.Size = new Size(120, 32);
            this.mBtnBack.TabIndex = 10;
            this.mBtnBack.Text = "Back";
            this.mBtnBack.Click += new EventHandler(this.mBtnBack_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 17F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(246, 246, 246);
            this.ClientSize = new Size(960, 632);
            this.CloseBoxSize = new Size(34, 26);
            this.Controls.Add(this.mBtnDevice);
            this.Controls.Add(this.mBtnQRCode);
            this.Controls.Add(this.mBtnCardReading);
            this.Controls.Add(this.mBtnReader);
            this.Controls.Add(this.mSubPanel);
            this.Controls.Add(this.mLabVariant);
            this.Controls.Add(this.mComVariant);
            this.Controls.Add(this.mBtnDefault);
            this.Controls.Add(this.mBtnSave);
            this.Controls.Add(this.mBtnLoad);
            this.Controls.Add(this.mBtnBack);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.ShowDrawIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Reader settings";
            this.Load += new EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
