/*
 * Shows a modal, skinned message dialog and reports which button closed it. Each static Show
 * method builds a private instance, runs it through ShowDlg, and then returns the status field.
 * The constructor uses the style to choose the icon and which buttons are visible. The left-button
 * MouseUp handlers set the status and close the form. The status starts as CANCEL, so only the OK
 * handler changes the result.
 */
using CCWin;
using CCWin.SkinControl;
using QRCode_Reader.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QRCode_Reader.FormUI
{
	public class MyMessageBox : CCSkinMain
	{
		/// <summary>
		/// Every Show method returns this result. OK is set only by the handler that both OK
		/// buttons share.
		/// </summary>
		public enum MyMessageBoxStatus
		{
			OK,
			CANCEL
		}

		/// <summary>
		/// Picks the icon and the button set. The question style gets OK and Cancel, and the other
		/// three styles get a single OK.
		/// </summary>
		public enum MyMessageBoxStyle
		{
			warning,
			error,
			hint,
			question
		}

		/// <summary>
		/// Starts as CANCEL, so only an OK button reports OK and a dialog closed with its close box
		/// reports CANCEL.
		/// </summary>
		private MyMessageBox.MyMessageBoxStatus mMyMessageBoxStatus = MyMessageBox.MyMessageBoxStatus.CANCEL;

		private IContainer components;

		private Panel panel1;

		private PictureBox mPictureDis;

		private Label mLabelMessage;

		private SkinButton mBtnOK1;

		private SkinButton mBtnOK;

		private SkinButton mBtnCancel;

		private void MyMessageBox_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// All Show helpers follow this pattern: construct the form, block in ShowDlg, then read
		/// the status. The field is read after Dispose, which does not clear a plain field. The
		/// one-argument overloads supply a fixed English caption.
		/// </summary>
		public static MyMessageBox.MyMessageBoxStatus Show(MyMessageBox.MyMessageBoxStyle style, string caption, string message)
		{
			MyMessageBox myMessageBox = new MyMessageBox(style, caption, message);
			myMessageBox.ShowDlg();
			return myMessageBox.mMyMessageBoxStatus;
		}

		public static MyMessageBox.MyMessageBoxStatus ShowError(string caption, string message)
		{
			MyMessageBox myMessageBox = new MyMessageBox(MyMessageBox.MyMessageBoxStyle.error, caption, message);
			myMessageBox.ShowDlg();
			return myMessageBox.mMyMessageBoxStatus;
		}

		public static MyMessageBox.MyMessageBoxStatus ShowError(string message)
		{
			MyMessageBox myMessageBox = new MyMessageBox(MyMessageBox.MyMessageBoxStyle.error, "Error", message);
			myMessageBox.ShowDlg();
			return myMessageBox.mMyMessageBoxStatus;
		}

		public static MyMessageBox.MyMessageBoxStatus ShowWarning(string caption, string message)
		{
			MyMessageBox myMessageBox = new MyMessageBox(MyMessageBox.MyMessageBoxStyle.warning, caption, message);
			myMessageBox.ShowDlg();
			return myMessageBox.mMyMessageBoxStatus;
		}

		public static MyMessageBox.MyMessageBoxStatus ShowWarning(string message)
		{
			MyMessageBox myMessageBox = new MyMessageBox(MyMessageBox.MyMessageBoxStyle.warning, "Warning", message);
			myMessageBox.ShowDlg();
			return myMessageBox.mMyMessageBoxStatus;
		}

		public static MyMessageBox.MyMessageBoxStatus ShowMessage(string caption, string message)
		{
			MyMessageBox myMessageBox = new MyMessageBox(MyMessageBox.MyMessageBoxStyle.hint, caption, message);
			myMessageBox.ShowDlg();
			return myMessageBox.mMyMessageBoxStatus;
		}

		public static MyMessageBox.MyMessageBoxStatus ShowMessage(string message)
		{
			MyMessageBox myMessageBox = new MyMessageBox(MyMessageBox.MyMessageBoxStyle.hint, "Hint", message);
			myMessageBox.ShowDlg();
			return myMessageBox.mMyMessageBoxStatus;
		}

		public static MyMessageBox.MyMessageBoxStatus ShowQuestion(string caption, string message)
		{
			MyMessageBox myMessageBox = new MyMessageBox(MyMessageBox.MyMessageBoxStyle.question, caption, message);
			myMessageBox.ShowDlg();
			return myMessageBox.mMyMessageBoxStatus;
		}

		public static MyMessageBox.MyMessageBoxStatus ShowQuestion(string message)
		{
			MyMessageBox myMessageBox = new MyMessageBox(MyMessageBox.MyMessageBoxStyle.question, "Question", message);
			myMessageBox.ShowDlg();
			return myMessageBox.mMyMessageBoxStatus;
		}

		/// <summary>
		/// ShowDialog keeps the caller waiting until Close is called from a button handler or the
		/// user closes the window. A closed dialog is not disposed by Close, so it is disposed here.
		/// </summary>
		private void ShowDlg()
		{
			base.StartPosition = FormStartPosition.CenterScreen;
			base.ShowDialog();
			base.Dispose();
		}

		/// <summary>
		/// InitializeComponent must run first, because the switch and InitMessageBoxButton write to
		/// controls it creates. A style value outside the four named ones matches no case, so the
		/// designer's default image stays.
		/// </summary>
		private MyMessageBox(MyMessageBox.MyMessageBoxStyle style, string caption, string message)
		{
			this.InitializeComponent();
			switch (style)
			{
			case MyMessageBox.MyMessageBoxStyle.warning:
				this.mPictureDis.Image = Resources.warning;
				break;
			case MyMessageBox.MyMessageBoxStyle.error:
				this.mPictureDis.Image = Resources.error;
				break;
			case MyMessageBox.MyMessageBoxStyle.hint:
				this.mPictureDis.Image = Resources.hint;
				break;
			case MyMessageBox.MyMessageBoxStyle.question:
				this.mPictureDis.Image = Resources.question;
				break;
			}
			this.Text = caption;
			this.mLabelMessage.Text = message;
			this.InitMessageBoxButton(style);
		}

		/// <summary>
		/// For example, question shows mBtnOK1 at x=76 and mBtnCancel at x=214 and hides mBtnOK at
		/// x=143. The other three styles show only mBtnOK, which sits between those two positions.
		/// An undefined style returns early and leaves all button visibility untouched.
		/// </summary>
		private void InitMessageBoxButton(MyMessageBox.MyMessageBoxStyle style)
		{
			if (style != MyMessageBox.MyMessageBoxStyle.warning && style != MyMessageBox.MyMessageBoxStyle.error && style != MyMessageBox.MyMessageBoxStyle.hint)
			{
				if (style != MyMessageBox.MyMessageBoxStyle.question)
				{
					return;
				}
				this.mBtnCancel.Visible = true;
				this.mBtnOK1.Visible = true;
				this.mBtnOK.Visible = false;
			}
			else
			{
				this.mBtnCancel.Visible = false;
				this.mBtnOK1.Visible = false;
				this.mBtnOK.Visible = true;
			}
		}

		private void MessageBoxForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.mMyMessageBoxStatus = MyMessageBox.MyMessageBoxStatus.CANCEL;
		}

		/// <summary>
		/// Both OK buttons are wired to this handler, so either one reports OK. Only a left-button
		/// release acts, and other mouse buttons leave the dialog open. Close ends ShowDialog in
		/// ShowDlg.
		/// </summary>
		private void mBtnOK1_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			this.mMyMessageBoxStatus = MyMessageBox.MyMessageBoxStatus.OK;
			base.Close();
		}

		/// <summary>
		/// Sets CANCEL explicitly, even though it is already the initial value, before closing on a
		/// left-button release.
		/// </summary>
		private void mBtnCancel_MouseUp(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
			{
				return;
			}
			this.mMyMessageBoxStatus = MyMessageBox.MyMessageBoxStatus.CANCEL;
			base.Close();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Disposes the designer's component container, then lets base.Dispose release the form
			// and its child controls.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		// Windows Form Designer generated code
		private void InitializeComponent()
		{
			components = new Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyMessageBox));
			panel1 = new Panel();
			mPictureDis = new PictureBox();
			mLabelMessage = new Label();
			mBtnOK1 = new CCWin.SkinControl.SkinButton();
			mBtnOK = new CCWin.SkinControl.SkinButton();
			mBtnCancel = new CCWin.SkinControl.SkinButton();
			((ISupportInitialize)mPictureDis).BeginInit();
			base.SuspendLayout();
			panel1.BackColor = Color.Gainsboro;
			panel1.Location = new Point(1, 35);
			panel1.Name = "panel1";
			panel1.Size = new Size(375, 1);
			panel1.TabIndex = 84;
			mPictureDis.BackColor = Color.Transparent;
			mPictureDis.Image = (Image)resources.GetObject("mPictureDis.Image");
			mPictureDis.Location = new Point(17, 59);
			mPictureDis.Name = "mPictureDis";
			mPictureDis.Size = new Size(40, 40);
			mPictureDis.SizeMode = PictureBoxSizeMode.AutoSize;
			mPictureDis.TabIndex = 81;
			mPictureDis.TabStop = false;
			mLabelMessage.Location = new Point(63, 54);
			mLabelMessage.Name = "mLabelMessage";
			mLabelMessage.Size = new Size(298, 55);
			mLabelMessage.TabIndex = 85;
			mLabelMessage.Text = "label1";
			mLabelMessage.TextAlign = ContentAlignment.MiddleLeft;
			mBtnOK1.BackColor = Color.Transparent;
			mBtnOK1.ControlState = CCWin.SkinClass.ControlState.Normal;
			mBtnOK1.DownBack = (Image)resources.GetObject("mBtnOK1.DownBack");
			mBtnOK1.DrawType = CCWin.SkinControl.DrawStyle.Img;
			mBtnOK1.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			mBtnOK1.ForeColor = Color.White;
			mBtnOK1.Location = new Point(76, 123);
			mBtnOK1.MouseBack = (Image)resources.GetObject("mBtnOK1.MouseBack");
			mBtnOK1.Name = "mBtnOK1";
			mBtnOK1.NormlBack = (Image)resources.GetObject("mBtnOK1.NormlBack");
			mBtnOK1.Radius = 4;
			mBtnOK1.RoundStyle = CCWin.SkinClass.RoundStyle.All;
			mBtnOK1.Size = new Size(92, 31);
			mBtnOK1.TabIndex = 86;
			mBtnOK1.Text = "OK";
			mBtnOK1.UseVisualStyleBackColor = false;
			mBtnOK1.MouseUp += new MouseEventHandler(mBtnOK1_MouseUp);
			mBtnOK.BackColor = Color.Transparent;
			mBtnOK.ControlState = CCWin.SkinClass.ControlState.Normal;
			mBtnOK.DownBack = (Image)resources.GetObject("mBtnOK.DownBack");
			mBtnOK.DrawType = CCWin.SkinControl.DrawStyle.Img;
			mBtnOK.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			mBtnOK.ForeColor = Color.White;
			mBtnOK.Location = new Point(143, 123);
			mBtnOK.MouseBack = (Image)resources.GetObject("mBtnOK.MouseBack");
			mBtnOK.Name = "mBtnOK";
			mBtnOK.NormlBack = (Image)resources.GetObject("mBtnOK.NormlBack");
			mBtnOK.Radius = 4;
			mBtnOK.RoundStyle = CCWin.SkinClass.RoundStyle.All;
			mBtnOK.Size = new Size(92, 31);
			mBtnOK.TabIndex = 86;
			mBtnOK.Text = "OK";
			mBtnOK.UseVisualStyleBackColor = false;
			mBtnOK.MouseUp += new MouseEventHandler(mBtnOK1_MouseUp);
			mBtnCancel.BackColor = Color.Transparent;
			mBtnCancel.ControlState = CCWin.SkinClass.ControlState.Normal;
			mBtnCancel.DownBack = (Image)resources.GetObject("mBtnCancel.DownBack");
			mBtnCancel.DrawType = CCWin.SkinControl.DrawStyle.Img;
			mBtnCancel.Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			mBtnCancel.ForeColor = Color.White;
			mBtnCancel.Location = new Point(214, 123);
			mBtnCancel.MouseBack = (Image)resources.GetObject("mBtnCancel.MouseBack");
			mBtnCancel.Name = "mBtnCancel";
			mBtnCancel.NormlBack = (Image)resources.GetObject("mBtnCancel.NormlBack");
			mBtnCancel.Radius = 4;
			mBtnCancel.RoundStyle = CCWin.SkinClass.RoundStyle.All;
			mBtnCancel.Size = new Size(92, 31);
			mBtnCancel.TabIndex = 86;
			mBtnCancel.Text = "Cancel";
			mBtnCancel.UseVisualStyleBackColor = false;
			mBtnCancel.MouseUp += new MouseEventHandler(mBtnCancel_MouseUp);
			base.AutoScaleDimensions = new SizeF(7f, 17f);
			base.AutoScaleMode = AutoScaleMode.Font;
			BackColor = Color.FromArgb(246, 246, 246);
			base.ClientSize = new Size(377, 167);
			base.CloseBoxSize = new Size(34, 26);
			base.CloseDownBack = (Image)resources.GetObject("$this.CloseDownBack");
			base.CloseMouseBack = (Image)resources.GetObject("$this.CloseMouseBack");
			base.CloseNormlBack = (Image)resources.GetObject("$this.CloseNormlBack");
			base.Controls.Add(mBtnCancel);
			base.Controls.Add(mBtnOK);
			base.Controls.Add(mBtnOK1);
			base.Controls.Add(mLabelMessage);
			base.Controls.Add(panel1);
			base.Controls.Add(mPictureDis);
			Font = new Font("微软雅黑", 9f, FontStyle.Regular, GraphicsUnit.Point, 134);
			base.FormBorderStyle = FormBorderStyle.FixedSingle;
			base.Margin = new Padding(3, 4, 3, 4);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "MyMessageBox";
			base.ShowDrawIcon = false;
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			Text = "MyMessageBox";
			base.TopMost = true;
			((ISupportInitialize)mPictureDis).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
