/*
 * Connects to a reader device over USB-HID or a serial port, then writes a JSON configuration into
 * it as a series of command frames. At load, SetPortList fills the port and baud menus on a pool
 * thread; the user picks from them, and mBtnConnect_Click parses the choice and starts ScanThread,
 * which opens communication through UsbHidHelper, asks for the firmware version and marks the
 * device connected. mBtnDownload_Click reads config\<mode>\cfg.json and starts LoadingThread,
 * which sends the QR, WG, card and device frames. The flags mIsRunning, mIsConnected and
 * mIsLoading are shared between the UI and worker threads under mLockObject, and every frame
 * builder reuses the same two byte buffers. Worker threads touch controls only through
 * HandleMessage and WriteLogcat, which marshal onto the UI thread with Invoke.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using CCWin.SkinClass;
using CCWin.SkinControl;
using System.Threading;
using QRCode_Reader.Helper;
using QRCode_Reader.Util;
using QRCode_Reader.Service;
using QRCode_Reader.Configer;
using QRCode_Reader.Properties;
using QRCode_Reader.Factory;
using QRCode_Reader.Static;
using System.IO.Ports;
namespace QRCode_Reader.FormUI
{
    public partial class ConnnectForm : CCWin.CCSkinMain
	{
		/// <summary>
		/// Guards mIsRunning, mIsConnected and mIsLoading, which the UI thread and the scan and
		/// loading threads all read and write.
		/// </summary>
		private object mLockObject = new object();
		/// <summary>
		/// 100 marks USB-HID; any other value is the number parsed from the port text, such as 7
		/// for a COM7 entry. ScanThread passes it on less one.
		/// </summary>
		private int mPort;
		/// <summary>
		/// Set only on the serial path; USB-HID connects with a baud of 0.
		/// </summary>
		private int mBaud;
		/// <summary>
		/// True while ScanThread is between start and its finally block; clearing it makes the
		/// thread's wait loops return within about 50 ms.
		/// </summary>
		private bool mIsRunning;
		private bool mIsConnected;
		private bool mIsLoading;
		/// <summary>
		/// Device address given to every ReaderTransfer call on this form; mBtnDownload_Click
		/// resets it to 0 before each download.
		/// </summary>
		private int mComAddr;
		/// <summary>
		/// Combo index, which equals the address because item i reads "i."; written as byte 2 of
		/// the device settings frame.
		/// </summary>
		private int mSetAddr;
		/// <summary>
		/// Count of bytes built so far in mOutputStream; each frame builder resets it to 0 before
		/// writing a command.
		/// </summary>
		private int mOutputStreamLength;
		private int mInputStreamLen;
		/// <summary>
		/// Reply buffer shared by all frame builders; each one clears it before sending, and only
		/// the transfer status is checked afterward.
		/// </summary>
		private byte[] mInputStream = new byte[2048];
		private byte[] mOutputStream = new byte[2048];
		/// <summary>
		/// Loaded by mBtnDownload_Click on the UI thread and read only by LoadingThread, which
		/// starts after the assignment.
		/// </summary>
		private PageConfigerParameters mCfgParameters;

        /// <summary>
        /// Fallback mode when the firmware reply holds none of A, M or E; GetVerMode overwrites it
        /// with each mode it does detect.
        /// </summary>
        public String mVerMode = "M";     

		/// <summary>
		/// One-shot timer that clears the status label 3 seconds after the last message; its
		/// Elapsed event runs on a pool thread, which is why WriteLogcat() checks InvokeRequired.
		/// </summary>
		private System.Timers.Timer mTimer = new System.Timers.Timer();
		public ConnnectForm()
		{
			InitializeComponent();

            // Routes clicks on the custom title-bar buttons, including the settings button set up
            // in InitializeComponent, to ConnnectForm_SysBottomClick.
            base.SysBottomClick += new CCWin.CCSkinMain.SysBottomEventHandler(ConnnectForm_SysBottomClick);

			// Adds 256 entries, "0." through "255.", so SelectedIndex maps one to one onto a byte
			// address; index 1 makes address 1 the default.
			for (int i = 0; i <= 255; i++)
			{
				mComSetAddr.Items.Add(i.ToString() + ".");
			}
			mComSetAddr.SelectedIndex = 1;
		}

		private void mLabBtnShowMainForm_MouseEnter(object sender, EventArgs e)
		{
			// Hover shows the link as underlined; MouseLeave restores the regular style and a
			// lighter blue.
			mLabBtnShowMainForm.ForeColor = Color.FromArgb(67, 104, 149);
			mLabBtnShowMainForm.Font = new Font(mLabBtnShowMainForm.Font, FontStyle.Underline);
		}

		private void mLabBtnShowMainForm_MouseLeave(object sender, EventArgs e)
		{
			mLabBtnShowMainForm.ForeColor = Color.FromArgb(95, 144, 203);
			mLabBtnShowMainForm.Font = new Font(mLabBtnShowMainForm.Font, System.Drawing.FontStyle.Regular);
		}

		private void mLabBtnShowMainForm_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Darkens the link for any button, but only a left click goes on to open the main
			// form.
			mLabBtnShowMainForm.ForeColor = Color.FromArgb(54, 82, 116);
			if (e.Button != System.Windows.Forms.MouseButtons.Left)
			{
				return;
			}
			ShowMainForm();
		}
		/// <summary>
		/// Hides this form while MainForm runs modally with the current port and baud. An OK result
		/// brings this form back; any other result closes it.
		/// </summary>
		private void ShowMainForm()
		{
			this.Hide();
			MainForm mainForm = new MainForm(mPort, mBaud);
			if (mainForm.ShowDialog() == DialogResult.OK)
			{
				this.Show();
			}
			else
			{
				this.Close();
			}
		}

		/// <summary>
		/// Works as a toggle in three states: it disconnects an open session, cancels a scan in
		/// progress, or starts a new scan. A configuration download in progress blocks all three.
		/// </summary>
		private void mBtnConnect_Click(object sender, EventArgs e)
		{
			lock (mLockObject)
			{
				if (mIsLoading)
				{
					MyMessageBox.ShowWarning("Please wait while downloading the configuration!");
					return;
				}
			}
			lock (mLockObject)
			{
				// Disconnect path: closes communication and puts the button back to "Connect"
				// without starting a new scan.
				if (mIsConnected)
				{
					UsbHidHelper.DeviceExitCommunicate();
					HandleMessage(2, "");
					mIsConnected = false;
					mTextFirmwareVersion.Text = "";
					return;
				}
			}
			// The port box is read-only, so its text comes from the designer default or from a
			// port menu item.
			if (mTextComm.Text.Equals(""))
			{
				MyMessageBox.ShowWarning("Please select the port number！");
				return;
			}
			lock (mLockObject)
			{
				if (!mIsRunning)
				{
					// Closes any earlier session before a new one is opened.
					UsbHidHelper.DeviceExitCommunicate();
					if (mTextComm.Text.Trim().Equals("USB-HID"))
					{
						mPort = 100;
					}
					else
					{
						// Baud is checked only for serial ports; USB-HID ignores it.
						if (mTextBaud.Text.Equals(""))
						{
							MyMessageBox.ShowWarning("Please select baud rate！");
							return;
						}
						string comm = mTextComm.Text;
						string port = "";
						// Takes the text between "(" and the last character, then drops the first
						// three characters. For "Serial (COM7)" this gives Substring(8, 4) =
						// "COM7", then "7".
						if (!comm.Contains("->"))
						{
							int index = comm.IndexOf("(");
							port = comm.Substring(index + 1, comm.Length - index - 2);
							port = port.Substring(3, port.Length - 3);
						}
						else
						{
							// When the text holds "->", the port ends just before it. For "X
							// (COM3->Y)" this gives Substring(3, 4) = "COM3", then "3".
							int index = comm.IndexOf("(");
							int index2 = comm.LastIndexOf("->");
							port = comm.Substring(index + 1, index2 - index - 1);
							port = port.Substring(3, port.Length - 3);
						}
						try
						{
							// Text that is not a number, such as the "Serial port not found"
							// placeholder, falls through to this catch.
							mPort = Convert.ToInt32(port);
						}
						catch (Exception)
						{
							MyMessageBox.ShowWarning("Serial port error！");
							return;
						}
						try
						{
							mBaud = Convert.ToInt32(mTextBaud.Text.Trim());
						}
						catch (Exception)
						{
							MyMessageBox.ShowWarning("Baud rate error！");
							return;
						}
					}
					// The button changes to "Stop" before the thread starts, so a second click
					// takes the cancel branch below.
					mBtnConnect.ForeColor = Color.Aqua;
					mBtnConnect.Text = "Stop";
					if (mPort == 100)
					{
						WriteLogcat("Connecting devices. Please wait a moment ...", 0);
					}
					else
					{
						WriteLogcat("Opening serial port and connecting device, please wait...", 0);
					}
					// Set under the lock before the thread starts, so ScanThread's first check
					// already sees true.
					mIsRunning = true;
					mLabBtnShowMainForm.Enabled = false;
					Thread scanThread = new Thread(ScanThread);
					scanThread.Start();
				}
				else
				{
					// Cancel path: ScanThread sees the cleared flag at its next 50 ms check, logs
					// the stop and returns through its finally block.
					mIsRunning = false;
					UsbHidHelper.DeviceExitCommunicate();
					mBtnConnect.ForeColor = Color.DodgerBlue;
					mBtnConnect.Text = "Connect";
					mLabBtnShowMainForm.Enabled = true;
				}
			}
		}
		/// <summary>
		/// Runs on its own thread. It waits about 750 ms while polling for cancel, opens
		/// communication, waits another second, then sends the 2-byte version request 0x12 0x00. A
		/// nonzero status or a 2-byte reply counts as failure and closes the session. Every path,
		/// including the early returns, passes through the finally block.
		/// </summary>
		private void ScanThread()
		{
			int status = 0;
			int i = 0;
			try
			{
				// 15 steps of 50 ms give the user about 750 ms to cancel before the port is
				// opened.
				for (i = 0; i < 15; i++)
				{
					bool running;
					lock (mLockObject)
					{
						running = mIsRunning;
					}
					if (!running)
					{
						WriteLogcat("Stop connect...", 0);
						return;
					}
					Thread.Sleep(50);
				}
				if (mPort == 100)
				{
					status = UsbHidHelper.DeviceInitCommunicate(mPort, 0);
				}
				else
				{
					// Serial ports are passed zero-based, so COM7 becomes 6; USB-HID keeps the 100
					// sentinel with a baud of 0.
					status = UsbHidHelper.DeviceInitCommunicate(mPort - 1, mBaud);
				}
				if (status != 0)
				{
					if (mPort == 100)
					{
						WriteLogcat("Connection failed with no USB device detected", 1);
					}
					else
					{
						WriteLogcat("Connection failed, please check if the serial port is occupied", 1);
					}
				}
				else
				{
					// 20 steps of 50 ms is a one-second pause after opening, with cancel still
					// checked on each step.
					for (i = 0; i < 20; i++)
					{
						bool running;
						lock (mLockObject)
						{
							running = mIsRunning;
						}
						if (!running)
						{
							WriteLogcat("Stop connection", 0);
							return;
						}

						Thread.Sleep(50);
					}
					int outputStreamLen = 0;

					byte[] data = new byte[255];

					byte[] inputStream = new byte[0xff];
					int inputStreamLen = 0;
					// Version query frame: command byte 0x12 followed by 0x00, sent as 2 bytes.
					data[outputStreamLen++] = 0x12;
					data[outputStreamLen++] = 0x00;
					status = UsbHidHelper.ReaderTransfer(mComAddr, ref data[0], outputStreamLen, ref inputStream[0], ref inputStreamLen, inputStream.Length);
					if ((status != 0) || inputStreamLen == 2)
					{
						UsbHidHelper.DeviceExitCommunicate();
						WriteLogcat("Failed to connect to the QR code device.", 1);
					}
					else
					{
						// The reply buffer starts zero-filled, so TrimEnd('\0') removes the bytes
						// the reply did not use.
						HandleMessage(4, "Firmware version: " + Utils.ByteArrayToAsciiString(inputStream).TrimEnd('\0'));
						WriteLogcat("Connect successful.", 0);
						lock (mLockObject)
						{
							mIsConnected = true;
						}
						HandleMessage(5, null);
					}
				}
			}
			finally
			{
				bool connected;
				lock (mLockObject)
				{
					// Clears mIsRunning on every exit path so the next click starts a fresh scan
					// instead of taking the cancel branch.
					mIsRunning = false;
					connected = mIsConnected;
				}
				// The window is updated outside the lock, which a click on the UI thread may be
				// waiting for.
				HandleMessage(3, null);
				// On failure or cancel the button goes back to "Connect"; on success it keeps the
				// "DisConnect" state set by message 5.
				if (!connected)
				{
					HandleMessage(2, null);
				}
			}
		}





		/// <summary>
		/// Fills the port and baud menus on a pool thread; SetPortList hands each item to the UI
		/// thread through Invoke. The timer is configured here but not started until the first
		/// WriteLogcat message.
		/// </summary>
		private void ConnnectForm_Load(object sender, EventArgs e)
		{
			mTextFirmwareVersion.Text = "";
			Text = Resources.mSoftWareName;
			mLabTitle.Text = Resources.mSoftWareName;
			ThreadPool.QueueUserWorkItem(delegate (object s)
			{
				SetPortList();
			});
			mTimer.Interval = 3000.0;
			mTimer.Elapsed += new System.Timers.ElapsedEventHandler(mTimer_Tick);
			mLabStatus.Text = "";
			FormFactory.InitForm();
		}
		private void mTimer_Tick(object sender, System.Timers.ElapsedEventArgs e)
		{
			// Stopping the timer on each tick makes it fire once per message rather than every 3
			// seconds.
			mTimer.Enabled = false;
			mTimer.Stop();
			WriteLogcat();
		}

		/// <summary>
		/// Shows a status line in red when flag is 1, otherwise in purple, with a "." appended. It
		/// then restarts the 3-second timer, so the text stays 3 seconds after the latest message.
		/// Calls from worker threads are re-sent through Invoke, and any exception, such as one
		/// from invoking on a disposed form, is discarded.
		/// </summary>
		public void WriteLogcat(string logcat, int flag)
		{
			try
			{
				if (InvokeRequired)
				{
					DelegateWriteLogcat delegateWriteLogcat = new DelegateWriteLogcat(WriteLogcat);
					Invoke(delegateWriteLogcat, new object[] { logcat, flag });
				}
				else
				{
					if (flag == 1)
					{
						mLabStatus.Text = logcat + ".";
						mLabStatus.ForeColor = Color.Red;
					}
					else
					{
						mLabStatus.Text = logcat + ".";
						mLabStatus.ForeColor = Color.FromArgb(134, 13, 162);
					}
					// Disabling and then re-enabling the timer restarts its interval from zero
					// even if a tick was pending.
					mTimer.Enabled = false;
					mTimer.Stop();
					mTimer.Enabled = true;
					mTimer.Start();
				}
			}
			catch (Exception)
			{
			}
		}
		/// <summary>
		/// Clears the status text; called from the timer's pool thread, so it marshals through
		/// Invoke in the same way.
		/// </summary>
		public void WriteLogcat()
		{
			try
			{
				if (InvokeRequired)
				{
					ClearLogcatDelegate clearLogcatDelegate = new ClearLogcatDelegate(WriteLogcat);
					Invoke(clearLogcatDelegate, new object[] { });
				}
				else
				{
					mLabStatus.Text = "";
				}
			}
			catch (Exception)
			{
			}
		}

        /// <summary>
        /// The system button's location is relative to the form, so it is converted to screen
        /// coordinates, and the menu opens 1 pixel below the button.
        /// </summary>
        private void ConnnectForm_SysBottomClick(object sender, SysButtonEventArgs e)
        {
            Point pt = this.PointToScreen(e.SysButton.Location);
            pt.Y = pt.Y + e.SysButton.Size.Height + 1;
            // Matches the Name given to the title-bar button in InitializeComponent.
            if (e.SysButton.Name == "mSystemBtnSetting")
            {
                mSystemBtnSetting.Show(pt);
            }
        }


        private void mBtnComm_MouseDown(object sender, MouseEventArgs e)
        {             
            // Drops the port menu just under the port text box; the baud handler below does the
            // same with a 10-pixel gap.
            MenuId.Show(this.mTextComm, -2, this.mTextComm.Height + 9);
        }

        private void mBtnBaud_MouseDown(object sender, MouseEventArgs e)
        {
            MenuId2.Show(this.mTextBaud, -2, this.mTextBaud.Height + 10);
        }

        /// <summary>
        /// Adds the USB-HID entry first, then one entry per serial port name, then five fixed baud
        /// rates. Each item is 283×30 to fill the menu width, and the menu grows by 30 pixels per
        /// item because its AutoSize is off. Tag carries the text that the click handlers copy into
        /// the text boxes.
        /// </summary>
        private void SetPortList()
        {
            String[] ports = SerialPortHelper.GetSerialPort();

            ToolStripMenuItem item = new ToolStripMenuItem();
            item.AutoSize = false;
            item.Size = new Size(283, 30);
            item.Tag = "USB-HID";
            item.Text = "USB-HID";
            item.Image = Resources.btm2;
            item.Font = new System.Drawing.Font("微软雅黑", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            item.Click += portItem_Click;
            // Invoke is synchronous, so each lambda adds its menu item before `item` is reassigned
            // for the next one. An asynchronous call could add the same item twice.
            this.Invoke(new MethodInvoker(() =>
            {
                this.MenuId.Height += 30;
                this.MenuId.Items.Add(item);
            }));
            // With no serial ports found, the port menu offers only USB-HID.
            if (ports.Length != 0)
            {
                for (int i = 0; i < ports.Length; i++)
                {

                    item = new ToolStripMenuItem();
                    item.AutoSize = false;
                    item.Size = new Size(283, 30);
                    item.Tag = ports[i];
                    item.Text = ports[i];
                    item.Image = Resources.btm2;
                    item.Font = new Font("微软雅黑", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                    item.Click += portItem_Click;
                    this.Invoke(new MethodInvoker(() =>
                    {
                        this.MenuId.Height += 30;
                        this.MenuId.Items.Add(item);
                    }));
                }
            }

            // Listed fastest first; mBtnConnect_Click converts the chosen text straight to an int.
            String[] baudRates =  {"115200","57600", "38400", "19200" , "9600"};

            for (int i = 0; i < baudRates.Length; i++)
            {

                item = new ToolStripMenuItem();
                item.AutoSize = false;
                item.Size = new Size(283, 30);
                item.Tag = baudRates[i];
                item.Text = baudRates[i];
                item.Image = Resources.btm2;
                item.Font = new Font("微软雅黑", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                item.Click += baudItem_Click;
                this.Invoke(new MethodInvoker(() =>
                {
                    this.MenuId2.Height += 30;
                    this.MenuId2.Items.Add(item);
                }));
            }
                
        }

        /// <summary>
        /// Copies the chosen port text into the read-only box that mBtnConnect_Click later parses.
        /// </summary>
        private void portItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            mTextComm.Text = item.Tag.ToString();
            this.mBtnComm.Focus();
        }

        private void baudItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            mTextBaud.Text = item.Tag.ToString();
            this.mBtnBaud.Focus();
        }

        /// <summary>
        /// Runs a UI action by code: 2 resets the connect button, 3 enables the preview link, 4
        /// sets the firmware text, 5 shows the connected button, 6 and 7 show error and info boxes,
        /// 8 and 9 set and reset the download button, 10 shows the no-port text. Codes 0, 1 and any
        /// unknown code do nothing. Worker threads reach this through Invoke, and exceptions are
        /// discarded.
        /// </summary>
        private void HandleMessage(int cmd, string str)
        {
            try
            {
                if (InvokeRequired)
                {
                    DelegateHandleMessage delegateHandleMessage = new DelegateHandleMessage(HandleMessage);
                    Invoke(delegateHandleMessage, new object[] { cmd, str });
                }
                else
                {
                    switch (cmd)
                    {
                        case 0:

                            break;
                        case 1:
                            break;
                        case 2:
                            mBtnConnect.ForeColor = Color.DodgerBlue;
                            mBtnConnect.Text = "Connect";
                            break;
                        case 3:
                            mLabBtnShowMainForm.Enabled = true;
                            break;
                        case 4:
                            mTextFirmwareVersion.Text = str;
                            break;
                        case 5:
                            mBtnConnect.ForeColor = Color.Crimson;
                            mBtnConnect.Text = "DisConnect";
                            break;
                        case 6:
                            MyMessageBox.ShowError(str);
                            break;
                        case 7:
                            MyMessageBox.ShowMessage(str);
                            break;
                        case 8:
                            mBtnDownload.Text = "Downloading ...";
                            mBtnDownload.ForeColor = Color.Aqua;
                            break;
                        case 9:
                            mBtnDownload.Text = "Download";
                            mBtnDownload.ForeColor = Color.DodgerBlue;
                            break;
                        case 10:
                           
                            mTextComm.Text = "Serial port not found";
                            break;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void mMenuBtnOpenURL_Click(object sender, EventArgs e)
        {
            AboutDialogForm dialog = new AboutDialogForm();
            dialog.ShowDialog();
        }

        /// <summary>
        /// Needs a connected device and no download in progress. It picks the firmware mode and
        /// loads config\&lt;mode&gt;\cfg.json, so with mode "M" the path is &lt;current
        /// dir&gt;\config\M\cfg.json. On a missing or unreadable file it returns with mIsLoading
        /// still false.
        /// </summary>
        private void mBtnDownload_Click(object sender, EventArgs e)
        {
            lock (mLockObject)
            {
                if (mIsLoading)
                {
                    MyMessageBox.ShowWarning("Please wait while downloading the configuration!");
                    return;
                }
                if (!mIsConnected)
                {
                    MyMessageBox.ShowWarning("Device is not connected！");
                    return;
                }
            }
            // Resets the device address to 0 for every transfer in this download, while the
            // combo's value is kept only as the new address written into the device settings
            // frame.
            mComAddr = 0;
            mSetAddr = mComSetAddr.SelectedIndex;


            // GetVerMode sends a version query on the UI thread before the loading thread starts,
            // so the two do not overlap.
            String version = GetVerMode();

            String cfgDir = Directory.GetCurrentDirectory() + "\\config\\" + version;

            // The directory is created even when the file is missing, which leaves the expected
            // folder ready for cfg.json.
            if (!Directory.Exists(cfgDir))
            {
                Directory.CreateDirectory(cfgDir);
            }
            string cfgPath = cfgDir + "\\cfg.json";
            if (!File.Exists(cfgPath))
            {
                MessageBox.Show("In the directory " + cfgPath + " cfg.json configuration file no found！");
                return;
            }
            try
            {
                String data = JsonUtils.ReadJsonFile(cfgPath);
                mCfgParameters = (PageConfigerParameters)JsonUtils.JsonToDoMain<PageConfigerParameters>(data);
            }
            catch (Exception ex)
            {
                LogcatService.WriteLogcat(ex);
                MessageBox.Show(ex.Message);
                return;
            }
            lock (mLockObject)
            {
                // Set only after the file has parsed, so any early return above leaves downloads
                // and connects unblocked.
                mIsLoading = true;
            }
            Thread loadingThread = new Thread(LoadingThread);
            loadingThread.Start();
        }
        /// <summary>
        /// Frames go out in this order: QR, WG, card reading, then device settings. The first
        /// exception stops the rest. mIsLoading, set by mBtnDownload_Click before this thread
        /// starts, keeps the other buttons out while the shared buffers are in use.
        /// </summary>
        private void LoadingThread()
        {
            WriteLogcat("Please wait while downloading the configuration ...", 0);
            HandleMessage(8, "");
            try
            {
                SetQRCodeParameters(mCfgParameters);
                SetWGParameters(mCfgParameters);
                SetCardParameters(mCfgParameters);
                SetDeviceParameters(mCfgParameters);
                WriteLogcat("Download configuration succeeded ...", 0);
                HandleMessage(7, "Download configuration is complete！");
            }
            catch (Exception ex)
            {
                LogcatService.WriteLogcat(ex);
                HandleMessage(6, "Write configuration failed！");
            }
            // Reached whether the frames succeed or fail, because the catch above handles every
            // exception; the download button is then reset by message 9.
            lock (mLockObject)
            {
                mIsLoading = false;
            }
            HandleMessage(9, "");
        }

        /// <summary>
        /// Builds a 14-byte frame: 0x83 0x01, new address, door open time, 0, a flag byte, work
        /// mode + 1, a 6-byte serial number and a baud value. The reply is not read beyond the
        /// transfer status.
        /// </summary>
        private void SetDeviceParameters(PageConfigerParameters parameters)
        {
            mOutputStreamLength = 0;
            Array.Clear(mOutputStream, 0, mOutputStream.Length);
            Array.Clear(mInputStream, 0, mInputStream.Length);
            mInputStreamLen = 0;
            int io1Function = Convert.ToInt32(parameters.Setting1_RS485FunctionSwitch);
            int mainPowerOffInOutControl = Convert.ToInt32(parameters.Setting1_RS485AutWorkSwitch);
            // I/O 2 function and its output state are sent as 0 in the flag byte whatever the
            // configuration holds.
            int io2Function = 0;
            int io2OutputStatusDuringOperation = 0;
            int hidFunctionSwitch = Convert.ToInt32(parameters.Setting1_HIDFunctionSwitch);

            int wiegand2FunctionSwitch = Convert.ToInt32(parameters.Setting1_WGFunctionSwitch);
            mOutputStream[mOutputStreamLength++] = 0x83;
            mOutputStream[mOutputStreamLength++] = 0x01;
            mOutputStream[mOutputStreamLength++] = (byte)mSetAddr;
            mOutputStream[mOutputStreamLength++] = (byte)Convert.ToInt32(parameters.Setting1_OpenDoorDurationTime);
            mOutputStream[mOutputStreamLength++] = 0;
            // Shift binds tighter than &, so each switch is moved to its bit and masked. Example:
            // I/O 1 = 1, HID = 1, power control = 0, WG = 1 gives 0x01 | 0x02 | 0x20 = 0x23.
            mOutputStream[mOutputStreamLength++] = (byte)((io1Function & 0x01) | (hidFunctionSwitch << 1 & 0x02) | (io2OutputStatusDuringOperation << 2 & 0x04) | (mainPowerOffInOutControl << 3 & 0x08) | (io2Function << 4 & 0x10) | (wiegand2FunctionSwitch << 5 & 0x20));
            // The work mode index is sent one higher, so index 0 goes out as 1.
            mOutputStream[mOutputStreamLength++] = (byte)(Convert.ToInt32(parameters.Setting1_ReaderWorkMode) + 1);
            try
            {
                // Exactly 6 bytes are copied; a hex string that decodes to fewer makes Array.Copy
                // throw, which is reported as a bad serial number.
                Array.Copy(Utils.HexStringToByteArray(parameters.Setting1_SerialNumber), 0, mOutputStream, mOutputStreamLength, 6);
            }
            catch (Exception)
            {
                throw new Exception("Incorrect serial number entered！");
            }
            mOutputStreamLength += 6;
            mOutputStream[mOutputStreamLength++] = (byte)Convert.ToInt32(parameters.Setting1_Baudrate);

            if (UsbHidHelper.ReaderTransfer(mComAddr, ref mOutputStream[0], mOutputStreamLength, ref mInputStream[0], ref mInputStreamLen, mInputStream.Length) != 0)
            {
                throw new Exception("Write configuration failed");
            }
        }

        /// <summary>
        /// Checks the time and door ID against 0–255 before touching the shared buffers. It then
        /// builds a 33-byte frame: 0x82 0x01, door ID, key length, a 24-byte key field, LED mode,
        /// mapped work mode, valid time, 0 and repeat time.
        /// </summary>
        private void SetQRCodeParameters(PageConfigerParameters parameters)
        {
            int timeEffect = Convert.ToInt32(parameters.Setting2_QRCodeEffectiveTime);
            int doorId = Convert.ToInt32(parameters.Setting2_QRCodeDoorID);
            if (timeEffect > 255 || timeEffect < 0)
            {
                throw new Exception("The valid time of the QR code is error. Please input a number between 0 and 255");
            }
            if (doorId > 255 || doorId < 0)
            {
                throw new Exception("Door ID input error, please input a number between 0 and 255");
            }
            mOutputStreamLength = 0;
            Array.Clear(mOutputStream, 0, mOutputStream.Length);
            Array.Clear(mInputStream, 0, mInputStream.Length);
            mInputStreamLen = 0;
            mOutputStream[mOutputStreamLength++] = 0x82;
            mOutputStream[mOutputStreamLength++] = 0x01;
            mOutputStream[mOutputStreamLength++] = (byte)doorId;
            // The length byte is the key's character count. A key "ABCDEF" gives 6, with its bytes
            // at offsets 4–9 and zeros through offset 27.
            mOutputStream[mOutputStreamLength++] = (byte)parameters.Setting2_QRCodeDecodeKey.Length;
            try
            {
                Array.Copy(Utils.ASCStringToByteArray(parameters.Setting2_QRCodeDecodeKey), 0, mOutputStream, mOutputStreamLength, parameters.Setting2_QRCodeDecodeKey.Length);
                // The key field is a fixed 24 bytes; bytes past the key keep the zeros from
                // Array.Clear, and the LED mode lands at offset 28.
                mOutputStreamLength += 24;
            }
            catch (Exception)
            {
                throw new Exception("The QR code decryption key was input error.");
            }
            mOutputStream[mOutputStreamLength++] = (byte)Convert.ToInt32(parameters.Setting2_QRCodeLedMode);
            int workMode = Convert.ToInt32(parameters.Setting2_QRCodeMode);
            // Work mode 0 goes out as 0x00, 1 as 0x04 and 2 as 0x05; any other value falls back to
            // 0x00.
            switch (workMode)
            {
                case 0:

                    mOutputStream[mOutputStreamLength++] = 0x00;
                    break;
                case 1:
                    mOutputStream[mOutputStreamLength++] = 0x04;
                    break;
                case 2:
                    mOutputStream[mOutputStreamLength++] = 0x05;
                    break;
                default:
                    mOutputStream[mOutputStreamLength++] = 0x00;
                    break;
            }
            mOutputStream[mOutputStreamLength++] = (byte)timeEffect;
            mOutputStream[mOutputStreamLength++] = 0;
            mOutputStream[mOutputStreamLength++] = (byte)Convert.ToInt32(parameters.Setting2_QRRepeatTime);

            if (UsbHidHelper.ReaderTransfer(mComAddr, ref mOutputStream[0], mOutputStreamLength, ref mInputStream[0], ref mInputStreamLen, mInputStream.Length) != 0)
            {
                throw new Exception("Writing QR code configuration failed");
            }
            return;
        }

        /// <summary>
        /// Writes 0x81 0x01, the data bits, the pulse width + 1, interval, format and check flag.
        /// The frame is then sent as a fixed 34 bytes, the bytes after the seventh being the zeros
        /// left by Array.Clear.
        /// </summary>
        private void SetWGParameters(PageConfigerParameters parameters)
        {
            mOutputStreamLength = 0;
            Array.Clear(mOutputStream, 0, mOutputStream.Length);
            Array.Clear(mInputStream, 0, mInputStream.Length);
            mInputStreamLen = 0;
            mOutputStream[mOutputStreamLength++] = 0x81;
            mOutputStream[mOutputStreamLength++] = 0x01;
            byte dataBits = 0;


            int wgModeIndex = Convert.ToInt32(parameters.Setting2_WGMode);
            // Mode 0 sends 26 data bits, 1 sends 34 and 2 sends 66; any other index leaves 0.
            switch (wgModeIndex)
            {
                case 0:
                    dataBits = 26;
                    break;
                case 1:
                    dataBits = 34;
                    break;
                case 2:
                    dataBits = 66;
                    break;
            }
            mOutputStream[mOutputStreamLength++] = dataBits;
            mOutputStream[mOutputStreamLength++] = (byte)(Convert.ToInt32(parameters.Setting2_WGWidth) + 1);
            mOutputStream[mOutputStreamLength++] = (byte)Convert.ToInt32(parameters.Setting2_WGInterval);
            mOutputStream[mOutputStreamLength++] = (byte)Convert.ToInt32(parameters.Setting2_WGFormat);
            mOutputStream[mOutputStreamLength++] = (byte)(Convert.ToInt32(parameters.Setting2_WGIsCheck));
            mOutputStreamLength = 34;
            if (UsbHidHelper.ReaderTransfer(mComAddr, ref mOutputStream[0], mOutputStreamLength, ref mInputStream[0], ref mInputStreamLen, mInputStream.Length) != 0)
            {
                throw new Exception("Failed to write WG parameters configuration");
            }
        }
        /// <summary>
        /// Parses and range-checks every card field first. A bad field is shown through message 7
        /// and then rethrown, so LoadingThread also reports the overall failure. It then builds a
        /// 51-byte frame starting 0x80 0x01.
        /// </summary>
        private void SetCardParameters(PageConfigerParameters parameters)
        {
            byte[] cpuAuthKey = null;
            byte[] mfAuthKey = null;
            byte[] cpuDirFile = null;
            int cpuFileId = 0;
            byte cpuKeyId = 0;
            try
            {
                try
                {
                    cpuAuthKey = Utils.HexStringToByteArray(parameters.Setting3_CpuKey);
                }
                catch (Exception)
                {
                    throw new Exception("The CPU user card key is error. Please input a hexadecimal number");
                }

                try
                {
                    mfAuthKey = Utils.HexStringToByteArray(parameters.Setting3_MfKey);
                }
                catch (Exception)
                {
                    throw new Exception("MF user card key input error, please input hexadecimal number");
                }

                try
                {
                    cpuDirFile = Utils.HexStringToByteArray(parameters.Setting3_CpuAid);
                }
                catch (Exception)
                {
                    throw new Exception("CPU directory file error, please input a hexadecimal number");
                }

                try
                {
                    cpuFileId = Convert.ToInt32(parameters.Setting3_CpuFid);
                }
                catch (Exception)
                {
                    throw new Exception("The CPU file input error. Please input a decimal number.");
                }

                try
                {
                    cpuKeyId = Convert.ToByte(parameters.Setting3_CpuKid);
                }
                catch (Exception)
                {
                    throw new Exception("The CPU key ID is input error, please input a decimal number");
                }
                // Convert.ToByte has already rejected values outside 0–255, so the upper bound of
                // 32 is the limit that matters here.
                if (cpuKeyId < 0 || cpuKeyId > 32)
                {
                    throw new Exception("The CPU key ID is input error. Please input a number from 0-32.");
                }
                if (cpuFileId < 0 || cpuFileId > 65535)
                {
                    throw new Exception("CPU file ID input error, please input a number from 0-65535");
                }
            }
            catch (Exception ex)
            {
                HandleMessage(7, ex.Message + "!");
                throw;
            }

            mOutputStreamLength = 0;
            Array.Clear(mOutputStream, 0, mOutputStream.Length);
            Array.Clear(mInputStream, 0, mInputStream.Length);
            mInputStreamLen = 0;
            mOutputStream[mOutputStreamLength++] = 0x80;
            mOutputStream[mOutputStreamLength++] = 0x01;
            // The MF key field is 6 bytes and the CPU key field 16; the offset advances by the
            // field size whatever the decoded key length.
            Array.Copy(mfAuthKey, 0, mOutputStream, mOutputStreamLength, mfAuthKey.Length);
            mOutputStreamLength += 6;
            mOutputStream[mOutputStreamLength++] = (byte)Convert.ToInt32(parameters.Setting3_MfStartBlock);
            mOutputStream[mOutputStreamLength++] = (byte)Convert.ToInt32(parameters.Setting3_MfStartByte);
            Array.Copy(cpuAuthKey, 0, mOutputStream, mOutputStreamLength, cpuAuthKey.Length);
            mOutputStreamLength += 16;
            // Only the first two AID bytes are sent, in swapped order: hex "1234" decodes to 0x12
            // 0x34 and goes out as 0x34 0x12, so the AID must decode to at least two bytes.
            mOutputStream[mOutputStreamLength++] = cpuDirFile[1];
            mOutputStream[mOutputStreamLength++] = cpuDirFile[0];
            // The file ID is sent low byte first: 4660 (0x1234) goes out as 0x34, 0x12.
            mOutputStream[mOutputStreamLength++] = (byte)((cpuFileId) & 0xff);
            mOutputStream[mOutputStreamLength++] = (byte)(((cpuFileId) >> 0x08) & 0xff);

            // Read mode 9 is sent as 0x80; every other mode is sent as its own value.
            if (Convert.ToInt32(parameters.Setting3_ReadCardMode) == 9)
            {
                mOutputStream[mOutputStreamLength++] = 0x80;
            }
            else
            {
                mOutputStream[mOutputStreamLength++] = (byte)Convert.ToInt32(parameters.Setting3_ReadCardMode);
            }

            // Each enabled card type sets its bit: CPU 0, MF 1, SF 2, 15693 3, ID 4, A+ 5.
            // Priority bits exist only for the first four. Example: CPU and MF both read, with MF
            // selected, gives type 0x03 and priority 0x02. A flag counts as set only when it
            // equals "true".
            int cardType = 0;
            int readCardPriority = 0;
            if (parameters.Setting3_IsReadCpu.Equals("true"))
            {
                cardType = cardType | (1 << 0);
                if (Convert.ToInt32(parameters.Setting3_CpuSelect) == 1)
                {
                    readCardPriority = readCardPriority | (1 << 0);
                }
            }
            if (parameters.Setting3_IsReadMf.Equals("true"))
            {
                cardType = cardType | (1 << 1);
                if (Convert.ToInt32(parameters.Setting3_MfSelect) == 1)
                {
                    readCardPriority = readCardPriority | (1 << 1);
                }
            }
            if (parameters.Setting3_IsReadSf.Equals("true"))
            {
                cardType = cardType | (1 << 2);
                if (Convert.ToInt32(parameters.Setting3_SfSelect) == 1)
                {
                    readCardPriority = readCardPriority | (1 << 2);
                }
            }
            if (parameters.Setting3_IsRead15693.Equals("true"))
            {
                cardType = cardType | (1 << 3);
                if (Convert.ToInt32(parameters.Setting3_15693Select) == 1)
                {
                    readCardPriority = readCardPriority | (1 << 3);
                }
            }
            if (parameters.Setting3_IsReadID.Equals("true"))
            {
                cardType = cardType | (1 << 4);
            }

            if (parameters.Setting3_IsReadAplus.Equals("true"))
            {
                cardType = cardType | (1 << 5);
            }

            mOutputStream[mOutputStreamLength++] = (byte)cardType;
            mOutputStream[mOutputStreamLength++] = (byte)readCardPriority;
            mOutputStream[mOutputStreamLength++] = (byte)Convert.ToInt32(parameters.Setting3_PriorSelect);

            mOutputStream[mOutputStreamLength++] = 0;
            mOutputStream[mOutputStreamLength++] = cpuKeyId;
            mOutputStream[mOutputStreamLength++] = (byte)Convert.ToInt32(parameters.Setting3_ContentStart);
            // Content length, like the two UID lengths below, is sent as its index + 1.
            mOutputStream[mOutputStreamLength++] = (byte)(Convert.ToInt32(parameters.Setting3_ContentLength) + 1);


            mOutputStream[mOutputStreamLength++] = 0;
            mOutputStream[mOutputStreamLength++] = 0;
            mOutputStream[mOutputStreamLength++] = 0x00;
            mOutputStream[mOutputStreamLength++] = 0x00;

            // Fixed bytes sent in every card frame at offsets 42 and 43.
            mOutputStream[mOutputStreamLength++] = 0x09;
            mOutputStream[mOutputStreamLength++] = 0x09;

            mOutputStream[mOutputStreamLength++] = (byte)Convert.ToInt32(parameters.Setting3_4UidStartByte);
            mOutputStream[mOutputStreamLength++] = (byte)(Convert.ToInt32(parameters.Setting3_4UidLength) + 1);
            mOutputStream[mOutputStreamLength++] = (byte)Convert.ToInt32(parameters.Setting3_8UidStartByte);
            mOutputStream[mOutputStreamLength++] = (byte)(Convert.ToInt32(parameters.Setting3_8UidLength) + 1);

            // MF UID authentication goes in bit 0 and CPU UID authentication in bit 1.
            mOutputStream[mOutputStreamLength++] = (byte)(Convert.ToInt32(parameters.Setting3_MifareUIDAuthKey) | (Convert.ToInt32(parameters.Setting3_CPUUIDAuthKey) << 1));


            // Bit 0 is set for 4-byte UID reserve, bit 1 for 8-byte UID reserve and bit 2 for
            // content reserve, each when its value is above 0.
            int reserveFlags = 0;
            if (Convert.ToInt32(parameters.Setting3_4UidReserve) > 0)
            {
                reserveFlags |= (0x01);
            }
            if (Convert.ToInt32(parameters.Setting3_8UidReserve) > 0)
            {
                reserveFlags |= (0x02);
            }
            if (Convert.ToInt32(parameters.Setting3_ContentReserve) > 0)
            {
                reserveFlags |= (0x04);
            }
            mOutputStream[mOutputStreamLength++] = (byte)reserveFlags;


            if (parameters.Setting3_NFC.Equals("true"))
            {
                mOutputStream[mOutputStreamLength++] = 1;
            }
            else
            {
                mOutputStream[mOutputStreamLength++] = 0;
            }

            if (UsbHidHelper.ReaderTransfer(mComAddr, ref mOutputStream[0], mOutputStreamLength, ref mInputStream[0], ref mInputStreamLen, mInputStream.Length) != 0)
            {
                throw new Exception("Write configuration failed");
            }
        }

        /// <summary>
        /// Sends 0x05 0x01 followed by seconds, minutes, hour, day of week (Sunday = 0), day, month
        /// and the year as an offset from 2000. Each value goes through Utils.IntToHex before it is
        /// narrowed to a byte.
        /// </summary>
        private void SetSysTime()
        {
            mOutputStreamLength = 0;
            Array.Clear(mOutputStream, 0, mOutputStream.Length);
            Array.Clear(mInputStream, 0, mInputStream.Length);
            mInputStreamLen = 0;
            mOutputStream[mOutputStreamLength++] = 0x05;
            mOutputStream[mOutputStreamLength++] = 0x01;
            DateTime dateTime = System.DateTime.Now;

            mOutputStream[mOutputStreamLength++] = (byte)Utils.IntToHex(dateTime.Second);
            mOutputStream[mOutputStreamLength++] = (byte)Utils.IntToHex(dateTime.Minute);
            mOutputStream[mOutputStreamLength++] = (byte)Utils.IntToHex(dateTime.Hour);
            mOutputStream[mOutputStreamLength++] = (byte)Utils.IntToHex((int)(dateTime.DayOfWeek));
            mOutputStream[mOutputStreamLength++] = (byte)Utils.IntToHex(dateTime.Day);
            mOutputStream[mOutputStreamLength++] = (byte)Utils.IntToHex(dateTime.Month);
            mOutputStream[mOutputStreamLength++] = (byte)Utils.IntToHex(dateTime.Year - 2000);

            if (UsbHidHelper.ReaderTransfer(mComAddr, ref mOutputStream[0], mOutputStreamLength, ref mInputStream[0], ref mInputStreamLen, mInputStream.Length) != 0)
            {
                throw new Exception("Setting the system time failed");
            }
        }

        /// <summary>
        /// A two-byte frame: 0x06, then 1 when the control mode is 0 and 0 for any other mode. The
        /// operation name is used only in the failure message.
        /// </summary>
        private void ControlDoor(PageConfigerParameters parameters)
        {
            mOutputStreamLength = 0;
            Array.Clear(mOutputStream, 0, mOutputStream.Length);
            Array.Clear(mInputStream, 0, mInputStream.Length);
            mInputStreamLen = 0;
            mOutputStream[mOutputStreamLength++] = 0x06;
            String operationType = "";
            if (Convert.ToInt32(parameters.Setting4_DoorControlMode) == 0)
            {
                operationType = "Open the door remotely";
                mOutputStream[mOutputStreamLength++] = 1;
            }
            else
            {
                operationType = "Remote the door closing";
                mOutputStream[mOutputStreamLength++] = 0;
            }
            if (UsbHidHelper.ReaderTransfer(mComAddr, ref mOutputStream[0], mOutputStreamLength, ref mInputStream[0], ref mInputStreamLen, mInputStream.Length) != 0)
            {
                throw new Exception(operationType + "failed");
            }
        }

        /// <summary>
        /// Sends 0x18 0x01, the voice type, a byte count and then the welcome text encoded as GBK,
        /// where each Chinese character takes two bytes.
        /// </summary>
        private void SaveVoice(PageConfigerParameters parameters)
        {
            mOutputStreamLength = 0;
            Array.Clear(mOutputStream, 0, mOutputStream.Length);
            Array.Clear(mInputStream, 0, mInputStream.Length);
            mInputStreamLen = 0;
            mOutputStream[mOutputStreamLength++] = 0x18;
            mOutputStream[mOutputStreamLength++] = 0x01;
            mOutputStream[mOutputStreamLength++] = (byte)Convert.ToInt32(parameters.Setting4_VoiceType);
            byte[] voiceTextBytes = System.Text.Encoding.GetEncoding("GBK").GetBytes(parameters.Setting4_WelcomeText);
            mOutputStream[mOutputStreamLength++] = (byte)voiceTextBytes.Length;
            Array.Copy(voiceTextBytes, 0, mOutputStream, mOutputStreamLength, voiceTextBytes.Length);
            mOutputStreamLength += voiceTextBytes.Length;
            if (UsbHidHelper.ReaderTransfer(mComAddr, ref mOutputStream[0], mOutputStreamLength, ref mInputStream[0], ref mInputStreamLen, mInputStream.Length) != 0)
            {
                throw new Exception("Failed to save voice");
            }
        }

        /// <summary>
        /// Opens the advanced settings form, unless a download is in progress.
        /// </summary>
        private void 进入主页面ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            lock (mLockObject)
            {
                if (mIsLoading)
                {
                    MyMessageBox.ShowWarning("Please wait while downloading the configuration!");
                    return;
                }                
            }            
            this.ShowMainForm();
        }



        /// <summary>
        /// Clears mIsRunning so ScanThread returns at its next 50 ms check; the 100 ms sleep gives
        /// it that much time before the form closes.
        /// </summary>
        private void ConnnectForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            lock (mLockObject)
            {
                mIsRunning = false;
            }
            Thread.Sleep(100);  
        }

        private void 固件在线升级UToolStripMenuItem_Click(object sender, EventArgs e)
        {
            UpgradeDialogForm dialog = new UpgradeDialogForm();
            dialog.ShowDialog();
        }

        private string GetVersion()
        {
            int inputLength = 2;
            Byte[] sendData = new Byte[50];
            sendData[0] = 0x12;
            sendData[1] = 0x00;
            Byte[] recvData = new Byte[50];

            // inputLength is both the send length (2) and, by ref, the reply length. A 2-byte
            // reply counts as no version. The global address 0xFF is used here, not mComAddr.
            if (UsbHidHelper.ReaderTransfer(StaticGlobalValue.GlobalDeviceAddress, ref sendData[0], inputLength, ref recvData[0], ref inputLength, recvData.Length) != 0 || (inputLength == 2))
            {
                return "";
            }
            // Decodes only the reported reply length and uppercases it, so GetVerMode also matches
            // lowercase mode letters.
            return Encoding.ASCII.GetString(recvData, 0, inputLength).ToUpper();
        }

        /// <summary>
        /// Checks for "A", then "M", then "E", and the first match wins: a reply "V1.2M" gives "M",
        /// and one holding both A and M gives "A". A failed or unmatched query reuses mVerMode; a
        /// match is stored in it for later calls.
        /// </summary>
        private string GetVerMode()
        {
            String firmwareVersion = GetVersion();
            String version = "";
            if (firmwareVersion.Contains("A"))
            {
                version = "A";
            }
            else if (firmwareVersion.Contains("M"))
            {
                version = "M";
            }
            else if (firmwareVersion.Contains("E"))
            {
                version = "E";
            }
            else
            {
                version = "";
            }

            if (String.IsNullOrEmpty(version))
            {
                version = mVerMode;
            }
            else
            {
                mVerMode = version;
            }
            return version;
        }



        /// <summary>
        /// These delegates match the signatures of WriteLogcat and HandleMessage so that those
        /// methods can re-invoke themselves on the UI thread.
        /// </summary>
        private delegate void DelegateWriteLogcat(string logcat, int flag);
        private delegate void ClearLogcatDelegate();
        private delegate void DelegateHandleMessage(int cmd, string str);
    }
}
