namespace QRCode_Reader.FormUI
{
	partial class ConnnectForm
	{
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		/// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region 窗体设计器生成的代码

		/// <summary>
		/// 设计器支持所需的方法 - 不要修改
		/// 使用代码编辑器修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnnectForm));
			CCWin.CmSysButton cmSysButton1 = new CCWin.CmSysButton();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.mLabTitle = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.mTextBaud = new CCWin.SkinControl.SkinWaterTextBox();
			this.mTextComm = new CCWin.SkinControl.SkinWaterTextBox();
			this.skinPanel3 = new CCWin.SkinControl.SkinPanel();
			this.skinPanel2 = new CCWin.SkinControl.SkinPanel();
			this.mBtnComm = new CCWin.SkinControl.SkinButton();
			this.mBtnBaud = new CCWin.SkinControl.SkinButton();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.mLabBtnShowMainForm = new System.Windows.Forms.Label();
			this.MenuId = new CCWin.SkinControl.SkinContextMenuStrip();
			this.MenuId2 = new CCWin.SkinControl.SkinContextMenuStrip();
			this.mLabStatus = new System.Windows.Forms.Label();
			this.mSystemBtnSetting = new CCWin.SkinControl.SkinContextMenuStrip();
			this.进入主页面ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.固件在线升级UToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.mMenuBtnOpenURL = new System.Windows.Forms.ToolStripMenuItem();
			this.mTextFirmwareVersion = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.mBtnConnect = new CCWin.SkinControl.SkinButton();
			this.mBtnDownload = new CCWin.SkinControl.SkinButton();
			this.mComSetAddr = new CCWin.SkinControl.SkinComboBox();
			this.label4 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			this.mSystemBtnSetting.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(13, 10);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(28, 28);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pictureBox1.TabIndex = 4;
			this.pictureBox1.TabStop = false;
			// 
			// mLabTitle
			// 
			this.mLabTitle.AutoSize = true;
			this.mLabTitle.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.mLabTitle.Location = new System.Drawing.Point(45, 15);
			this.mLabTitle.Name = "mLabTitle";
			this.mLabTitle.Size = new System.Drawing.Size(107, 20);
			this.mLabTitle.TabIndex = 3;
			this.mLabTitle.Text = "二维码演示软件";
			// 
			// panel1
			// 
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panel1.BackColor = System.Drawing.Color.Gainsboro;
			this.panel1.Location = new System.Drawing.Point(0, 48);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(398, 1);
			this.panel1.TabIndex = 5;
			// 
			// mTextBaud
			// 
			this.mTextBaud.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mTextBaud.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.mTextBaud.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.mTextBaud.Location = new System.Drawing.Point(56, 175);
			this.mTextBaud.Name = "mTextBaud";
			this.mTextBaud.ReadOnly = true;
			this.mTextBaud.Size = new System.Drawing.Size(283, 18);
			this.mTextBaud.TabIndex = 104;
			this.mTextBaud.WaterColor = System.Drawing.Color.LightGray;
			this.mTextBaud.WaterText = "Please select the baud rate";
			// 
			// mTextComm
			// 
			this.mTextComm.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mTextComm.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.mTextComm.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.mTextComm.Location = new System.Drawing.Point(56, 131);
			this.mTextComm.Name = "mTextComm";
			this.mTextComm.ReadOnly = true;
			this.mTextComm.Size = new System.Drawing.Size(283, 18);
			this.mTextComm.TabIndex = 105;
			this.mTextComm.Text = "USB-HID";
			this.mTextComm.WaterColor = System.Drawing.Color.LightGray;
			this.mTextComm.WaterText = "Please select the port / USB";
			// 
			// skinPanel3
			// 
			this.skinPanel3.BackColor = System.Drawing.Color.Gainsboro;
			this.skinPanel3.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.skinPanel3.DownBack = null;
			this.skinPanel3.Location = new System.Drawing.Point(26, 202);
			this.skinPanel3.MouseBack = null;
			this.skinPanel3.Name = "skinPanel3";
			this.skinPanel3.NormlBack = null;
			this.skinPanel3.Size = new System.Drawing.Size(345, 1);
			this.skinPanel3.TabIndex = 102;
			// 
			// skinPanel2
			// 
			this.skinPanel2.BackColor = System.Drawing.Color.Gainsboro;
			this.skinPanel2.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.skinPanel2.DownBack = null;
			this.skinPanel2.Location = new System.Drawing.Point(26, 157);
			this.skinPanel2.MouseBack = null;
			this.skinPanel2.Name = "skinPanel2";
			this.skinPanel2.NormlBack = null;
			this.skinPanel2.Size = new System.Drawing.Size(345, 1);
			this.skinPanel2.TabIndex = 103;
			// 
			// mBtnComm
			// 
			this.mBtnComm.BackColor = System.Drawing.Color.White;
			this.mBtnComm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.mBtnComm.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(21)))), ((int)(((byte)(26)))));
			this.mBtnComm.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.mBtnComm.Cursor = System.Windows.Forms.Cursors.Default;
			this.mBtnComm.DownBack = ((System.Drawing.Image)(resources.GetObject("mBtnComm.DownBack")));
			this.mBtnComm.DrawType = CCWin.SkinControl.DrawStyle.Img;
			this.mBtnComm.IsEnabledDraw = false;
			this.mBtnComm.Location = new System.Drawing.Point(345, 129);
			this.mBtnComm.Margin = new System.Windows.Forms.Padding(0);
			this.mBtnComm.MouseBack = ((System.Drawing.Image)(resources.GetObject("mBtnComm.MouseBack")));
			this.mBtnComm.Name = "mBtnComm";
			this.mBtnComm.NormlBack = ((System.Drawing.Image)(resources.GetObject("mBtnComm.NormlBack")));
			this.mBtnComm.Size = new System.Drawing.Size(22, 24);
			this.mBtnComm.TabIndex = 100;
			this.mBtnComm.UseVisualStyleBackColor = false;
			this.mBtnComm.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mBtnComm_MouseDown);
			// 
			// mBtnBaud
			// 
			this.mBtnBaud.BackColor = System.Drawing.Color.White;
			this.mBtnBaud.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.mBtnBaud.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(21)))), ((int)(((byte)(26)))));
			this.mBtnBaud.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.mBtnBaud.Cursor = System.Windows.Forms.Cursors.Default;
			this.mBtnBaud.DownBack = ((System.Drawing.Image)(resources.GetObject("mBtnBaud.DownBack")));
			this.mBtnBaud.DrawType = CCWin.SkinControl.DrawStyle.Img;
			this.mBtnBaud.IsEnabledDraw = false;
			this.mBtnBaud.Location = new System.Drawing.Point(345, 171);
			this.mBtnBaud.Margin = new System.Windows.Forms.Padding(0);
			this.mBtnBaud.MouseBack = ((System.Drawing.Image)(resources.GetObject("mBtnBaud.MouseBack")));
			this.mBtnBaud.Name = "mBtnBaud";
			this.mBtnBaud.NormlBack = ((System.Drawing.Image)(resources.GetObject("mBtnBaud.NormlBack")));
			this.mBtnBaud.Size = new System.Drawing.Size(22, 24);
			this.mBtnBaud.TabIndex = 101;
			this.mBtnBaud.UseVisualStyleBackColor = false;
			this.mBtnBaud.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mBtnBaud_MouseDown);
			// 
			// pictureBox4
			// 
			this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
			this.pictureBox4.Location = new System.Drawing.Point(32, 175);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(17, 18);
			this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox4.TabIndex = 98;
			this.pictureBox4.TabStop = false;
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
			this.pictureBox3.Location = new System.Drawing.Point(32, 132);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(17, 18);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox3.TabIndex = 99;
			this.pictureBox3.TabStop = false;
			// 
			// mLabBtnShowMainForm
			// 
			this.mLabBtnShowMainForm.AutoSize = true;
			this.mLabBtnShowMainForm.Cursor = System.Windows.Forms.Cursors.Hand;
			this.mLabBtnShowMainForm.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.mLabBtnShowMainForm.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(104)))), ((int)(((byte)(149)))));
			this.mLabBtnShowMainForm.Location = new System.Drawing.Point(209, 15);
			this.mLabBtnShowMainForm.Name = "mLabBtnShowMainForm";
			this.mLabBtnShowMainForm.Size = new System.Drawing.Size(68, 17);
			this.mLabBtnShowMainForm.TabIndex = 97;
			this.mLabBtnShowMainForm.Text = "预览主页面";
			this.mLabBtnShowMainForm.Visible = false;
			this.mLabBtnShowMainForm.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mLabBtnShowMainForm_MouseDown);
			this.mLabBtnShowMainForm.MouseEnter += new System.EventHandler(this.mLabBtnShowMainForm_MouseEnter);
			this.mLabBtnShowMainForm.MouseLeave += new System.EventHandler(this.mLabBtnShowMainForm_MouseLeave);
			// 
			// MenuId
			// 
			this.MenuId.Arrow = System.Drawing.Color.Black;
			this.MenuId.AutoSize = false;
			this.MenuId.Back = System.Drawing.Color.White;
			this.MenuId.BackColor = System.Drawing.Color.White;
			this.MenuId.BackRadius = 4;
			this.MenuId.Base = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(200)))), ((int)(((byte)(254)))));
			this.MenuId.DropDownImageSeparator = System.Drawing.Color.Gainsboro;
			this.MenuId.Fore = System.Drawing.Color.Black;
			this.MenuId.HoverFore = System.Drawing.Color.White;
			this.MenuId.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.MenuId.ItemAnamorphosis = false;
			this.MenuId.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.MenuId.ItemBorderShow = false;
			this.MenuId.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.MenuId.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.MenuId.ItemRadius = 4;
			this.MenuId.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.None;
			this.MenuId.ItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
			this.MenuId.Name = "MenuId";
			this.MenuId.RadiusStyle = CCWin.SkinClass.RoundStyle.None;
			this.MenuId.Size = new System.Drawing.Size(283, 4);
			this.MenuId.SkinAllColor = true;
			this.MenuId.TitleAnamorphosis = false;
			this.MenuId.TitleColor = System.Drawing.Color.White;
			this.MenuId.TitleRadius = 4;
			this.MenuId.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.None;
			// 
			// MenuId2
			// 
			this.MenuId2.Arrow = System.Drawing.Color.Black;
			this.MenuId2.AutoSize = false;
			this.MenuId2.Back = System.Drawing.Color.White;
			this.MenuId2.BackColor = System.Drawing.Color.White;
			this.MenuId2.BackRadius = 4;
			this.MenuId2.Base = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(200)))), ((int)(((byte)(254)))));
			this.MenuId2.DropDownImageSeparator = System.Drawing.Color.Gainsboro;
			this.MenuId2.Fore = System.Drawing.Color.Black;
			this.MenuId2.HoverFore = System.Drawing.Color.White;
			this.MenuId2.ImageScalingSize = new System.Drawing.Size(24, 24);
			this.MenuId2.ItemAnamorphosis = false;
			this.MenuId2.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.MenuId2.ItemBorderShow = false;
			this.MenuId2.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.MenuId2.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.MenuId2.ItemRadius = 4;
			this.MenuId2.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.None;
			this.MenuId2.ItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
			this.MenuId2.Name = "MenuId";
			this.MenuId2.RadiusStyle = CCWin.SkinClass.RoundStyle.None;
			this.MenuId2.Size = new System.Drawing.Size(283, 4);
			this.MenuId2.SkinAllColor = true;
			this.MenuId2.TitleAnamorphosis = false;
			this.MenuId2.TitleColor = System.Drawing.Color.White;
			this.MenuId2.TitleRadius = 4;
			this.MenuId2.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.None;
			// 
			// mLabStatus
			// 
			this.mLabStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.mLabStatus.AutoSize = true;
			this.mLabStatus.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.mLabStatus.ForeColor = System.Drawing.Color.Gray;
			this.mLabStatus.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.mLabStatus.Location = new System.Drawing.Point(7, 546);
			this.mLabStatus.Name = "mLabStatus";
			this.mLabStatus.Size = new System.Drawing.Size(38, 16);
			this.mLabStatus.TabIndex = 107;
			this.mLabStatus.Text = "32423";
			this.mLabStatus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// mSystemBtnSetting
			// 
			this.mSystemBtnSetting.Arrow = System.Drawing.Color.Black;
			this.mSystemBtnSetting.Back = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mSystemBtnSetting.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mSystemBtnSetting.BackRadius = 4;
			this.mSystemBtnSetting.Base = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mSystemBtnSetting.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mSystemBtnSetting.Fore = System.Drawing.Color.Black;
			this.mSystemBtnSetting.HoverFore = System.Drawing.Color.Black;
			this.mSystemBtnSetting.ImageScalingSize = new System.Drawing.Size(28, 28);
			this.mSystemBtnSetting.ItemAnamorphosis = true;
			this.mSystemBtnSetting.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.mSystemBtnSetting.ItemBorderShow = true;
			this.mSystemBtnSetting.ItemHover = System.Drawing.Color.Gainsboro;
			this.mSystemBtnSetting.ItemPressed = System.Drawing.Color.DodgerBlue;
			this.mSystemBtnSetting.ItemRadius = 4;
			this.mSystemBtnSetting.ItemRadiusStyle = CCWin.SkinClass.RoundStyle.All;
			this.mSystemBtnSetting.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.进入主页面ToolStripMenuItem,
            this.toolStripSeparator1,
            this.固件在线升级UToolStripMenuItem,
            this.toolStripSeparator2,
            this.mMenuBtnOpenURL});
			this.mSystemBtnSetting.ItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
			this.mSystemBtnSetting.Name = "mSystemSettingMenu";
			this.mSystemBtnSetting.RadiusStyle = CCWin.SkinClass.RoundStyle.All;
			this.mSystemBtnSetting.Size = new System.Drawing.Size(228, 140);
			this.mSystemBtnSetting.SkinAllColor = true;
			this.mSystemBtnSetting.TitleAnamorphosis = true;
			this.mSystemBtnSetting.TitleColor = System.Drawing.Color.White;
			this.mSystemBtnSetting.TitleRadius = 4;
			this.mSystemBtnSetting.TitleRadiusStyle = CCWin.SkinClass.RoundStyle.All;
			// 
			// 进入主页面ToolStripMenuItem
			// 
			this.进入主页面ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("进入主页面ToolStripMenuItem.Image")));
			this.进入主页面ToolStripMenuItem.Name = "进入主页面ToolStripMenuItem";
			this.进入主页面ToolStripMenuItem.Size = new System.Drawing.Size(227, 34);
			this.进入主页面ToolStripMenuItem.Text = "Enter advanced settings";
			this.进入主页面ToolStripMenuItem.Click += new System.EventHandler(this.进入主页面ToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(224, 6);
			// 
			// 固件在线升级UToolStripMenuItem
			// 
			this.固件在线升级UToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("固件在线升级UToolStripMenuItem.Image")));
			this.固件在线升级UToolStripMenuItem.Name = "固件在线升级UToolStripMenuItem";
			this.固件在线升级UToolStripMenuItem.Size = new System.Drawing.Size(227, 34);
			this.固件在线升级UToolStripMenuItem.Text = "Firmware upgrade";
			this.固件在线升级UToolStripMenuItem.Click += new System.EventHandler(this.固件在线升级UToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(224, 6);
			// 
			// mMenuBtnOpenURL
			// 
			this.mMenuBtnOpenURL.Image = ((System.Drawing.Image)(resources.GetObject("mMenuBtnOpenURL.Image")));
			this.mMenuBtnOpenURL.Name = "mMenuBtnOpenURL";
			this.mMenuBtnOpenURL.Size = new System.Drawing.Size(227, 34);
			this.mMenuBtnOpenURL.Text = "About";
			this.mMenuBtnOpenURL.Click += new System.EventHandler(this.mMenuBtnOpenURL_Click);
			// 
			// mTextFirmwareVersion
			// 
			this.mTextFirmwareVersion.Cursor = System.Windows.Forms.Cursors.Default;
			this.mTextFirmwareVersion.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.mTextFirmwareVersion.ForeColor = System.Drawing.Color.DarkBlue;
			this.mTextFirmwareVersion.Location = new System.Drawing.Point(22, 272);
			this.mTextFirmwareVersion.Name = "mTextFirmwareVersion";
			this.mTextFirmwareVersion.Size = new System.Drawing.Size(353, 23);
			this.mTextFirmwareVersion.TabIndex = 97;
			this.mTextFirmwareVersion.Text = "R400 .....";
			this.mTextFirmwareVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label1.ForeColor = System.Drawing.Color.DodgerBlue;
			this.label1.Location = new System.Drawing.Point(30, 83);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(152, 22);
			this.label1.TabIndex = 108;
			this.label1.Text = "1. Connect device";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label2.ForeColor = System.Drawing.Color.DodgerBlue;
			this.label2.Location = new System.Drawing.Point(19, 325);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(229, 22);
			this.label2.TabIndex = 108;
			this.label2.Text = "2. Download configuration";
			// 
			// mBtnConnect
			// 
			this.mBtnConnect.BackColor = System.Drawing.Color.Transparent;
			this.mBtnConnect.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.mBtnConnect.DownBack = ((System.Drawing.Image)(resources.GetObject("mBtnConnect.DownBack")));
			this.mBtnConnect.DrawType = CCWin.SkinControl.DrawStyle.Img;
			this.mBtnConnect.ForeColor = System.Drawing.Color.DodgerBlue;
			this.mBtnConnect.Location = new System.Drawing.Point(38, 226);
			this.mBtnConnect.MouseBack = ((System.Drawing.Image)(resources.GetObject("mBtnConnect.MouseBack")));
			this.mBtnConnect.Name = "mBtnConnect";
			this.mBtnConnect.NormlBack = ((System.Drawing.Image)(resources.GetObject("mBtnConnect.NormlBack")));
			this.mBtnConnect.Size = new System.Drawing.Size(314, 30);
			this.mBtnConnect.TabIndex = 109;
			this.mBtnConnect.Text = "Connect";
			this.mBtnConnect.UseVisualStyleBackColor = false;
			this.mBtnConnect.Click += new System.EventHandler(this.mBtnConnect_Click);
			// 
			// mBtnDownload
			// 
			this.mBtnDownload.BackColor = System.Drawing.Color.Transparent;
			this.mBtnDownload.ControlState = CCWin.SkinClass.ControlState.Normal;
			this.mBtnDownload.DownBack = ((System.Drawing.Image)(resources.GetObject("mBtnDownload.DownBack")));
			this.mBtnDownload.DrawType = CCWin.SkinControl.DrawStyle.Img;
			this.mBtnDownload.Font = new System.Drawing.Font("微软雅黑", 25F);
			this.mBtnDownload.ForeColor = System.Drawing.Color.DodgerBlue;
			this.mBtnDownload.Location = new System.Drawing.Point(38, 441);
			this.mBtnDownload.MouseBack = ((System.Drawing.Image)(resources.GetObject("mBtnDownload.MouseBack")));
			this.mBtnDownload.Name = "mBtnDownload";
			this.mBtnDownload.NormlBack = ((System.Drawing.Image)(resources.GetObject("mBtnDownload.NormlBack")));
			this.mBtnDownload.Size = new System.Drawing.Size(314, 95);
			this.mBtnDownload.TabIndex = 109;
			this.mBtnDownload.Text = "Download";
			this.mBtnDownload.UseVisualStyleBackColor = false;
			this.mBtnDownload.Click += new System.EventHandler(this.mBtnDownload_Click);
			// 
			// mComSetAddr
			// 
			this.mComSetAddr.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.mComSetAddr.DropDownHeight = 160;
			this.mComSetAddr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mComSetAddr.FormattingEnabled = true;
			this.mComSetAddr.IntegralHeight = false;
			this.mComSetAddr.Location = new System.Drawing.Point(38, 396);
			this.mComSetAddr.Name = "mComSetAddr";
			this.mComSetAddr.Size = new System.Drawing.Size(314, 24);
			this.mComSetAddr.TabIndex = 110;
			this.mComSetAddr.WaterText = "";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("微软雅黑", 8F);
			this.label4.ForeColor = System.Drawing.Color.DimGray;
			this.label4.Location = new System.Drawing.Point(45, 374);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(67, 16);
			this.label4.TabIndex = 111;
			this.label4.Text = "Set address";
			// 
			// ConnnectForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.ClientSize = new System.Drawing.Size(400, 567);
			this.CloseBoxSize = new System.Drawing.Size(34, 26);
			this.CloseDownBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseDownBack")));
			this.CloseMouseBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseMouseBack")));
			this.CloseNormlBack = ((System.Drawing.Image)(resources.GetObject("$this.CloseNormlBack")));
			this.Controls.Add(this.label4);
			this.Controls.Add(this.mComSetAddr);
			this.Controls.Add(this.mBtnDownload);
			this.Controls.Add(this.mBtnConnect);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.mTextBaud);
			this.Controls.Add(this.skinPanel2);
			this.Controls.Add(this.mBtnComm);
			this.Controls.Add(this.mTextComm);
			this.Controls.Add(this.skinPanel3);
			this.Controls.Add(this.mLabBtnShowMainForm);
			this.Controls.Add(this.mTextFirmwareVersion);
			this.Controls.Add(this.mLabStatus);
			this.Controls.Add(this.mBtnBaud);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.pictureBox4);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.pictureBox3);
			this.Controls.Add(this.mLabTitle);
			this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.MiniDownBack = ((System.Drawing.Image)(resources.GetObject("$this.MiniDownBack")));
			this.MiniMouseBack = ((System.Drawing.Image)(resources.GetObject("$this.MiniMouseBack")));
			this.MiniNormlBack = ((System.Drawing.Image)(resources.GetObject("$this.MiniNormlBack")));
			this.MiniSize = new System.Drawing.Size(34, 26);
			this.Name = "ConnnectForm";
			this.ShowDrawIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			cmSysButton1.Bounds = new System.Drawing.Rectangle(292, 0, 34, 26);
			cmSysButton1.BoxState = CCWin.ControlBoxState.Normal;
			cmSysButton1.Location = new System.Drawing.Point(292, 0);
			cmSysButton1.Name = "mSystemBtnSetting";
			cmSysButton1.OwnerForm = this;
			cmSysButton1.Size = new System.Drawing.Size(34, 26);
			cmSysButton1.SysButtonDown = ((System.Drawing.Image)(resources.GetObject("cmSysButton1.SysButtonDown")));
			cmSysButton1.SysButtonMouse = ((System.Drawing.Image)(resources.GetObject("cmSysButton1.SysButtonMouse")));
			cmSysButton1.SysButtonNorml = ((System.Drawing.Image)(resources.GetObject("cmSysButton1.SysButtonNorml")));
			cmSysButton1.ToolTip = null;
			this.SysButtonItems.AddRange(new CCWin.CmSysButton[] {
            cmSysButton1});
			this.Text = "ConnnectForm";
			this.TitleColor = System.Drawing.Color.White;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConnnectForm_FormClosing);
			this.Load += new System.EventHandler(this.ConnnectForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			this.mSystemBtnSetting.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label mLabTitle;
		private System.Windows.Forms.Panel panel1;
		private CCWin.SkinControl.SkinWaterTextBox mTextBaud;
		private CCWin.SkinControl.SkinWaterTextBox mTextComm;
		private CCWin.SkinControl.SkinPanel skinPanel3;
		private CCWin.SkinControl.SkinPanel skinPanel2;
		private CCWin.SkinControl.SkinButton mBtnComm;
		private CCWin.SkinControl.SkinButton mBtnBaud;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.Label mLabBtnShowMainForm;
		private CCWin.SkinControl.SkinContextMenuStrip MenuId;
		private CCWin.SkinControl.SkinContextMenuStrip MenuId2;
		private System.Windows.Forms.Label mLabStatus;
		private CCWin.SkinControl.SkinContextMenuStrip mSystemBtnSetting;
		private System.Windows.Forms.ToolStripMenuItem mMenuBtnOpenURL;
		private System.Windows.Forms.Label mTextFirmwareVersion;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private CCWin.SkinControl.SkinButton mBtnConnect;
		private CCWin.SkinControl.SkinButton mBtnDownload;
		private CCWin.SkinControl.SkinComboBox mComSetAddr;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ToolStripMenuItem 进入主页面ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 固件在线升级UToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
	}
}
