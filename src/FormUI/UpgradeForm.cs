/*
 * Lets a user pick a firmware file and sends it to the reader on a background thread. The Upgrade
 * click reads the whole file, sizes the progress bar to the piece count and starts UpgradeThread.
 * WriteFirmware then runs the bootloader steps in order and stops at the first nonzero return
 * code. Every UI change from the worker goes through PostToForm, and EndUpgrade reports the
 * result. CloseThread and the worker share mIsStopping, and the worker closes the communication
 * before CloseThread's Join returns.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using QRCode_Reader.Helper;
using QRCode_Reader.Static;

namespace QRCode_Reader.FormUI
{
    /// <summary>
    /// Writes a firmware file to the reader through its USB-HID bootloader: read version, erase,
    /// write in pieces, check the sum, switch to the application. The work runs on its own
    /// thread. Made to sit in a panel (UpgradeDialogForm), so it is not a top-level window.
    /// </summary>
    public class UpgradeForm : Form
    {
        /// <summary>
        /// WriteFlash takes the piece length as one byte.
        /// </summary>
        private const int PIECE_SIZE = 255;

        private Label mLabPath;
        private TextBox mTextPath;
        private Button mBtnBrowse;
        private Button mBtnUpgrade;
        private ProgressBar mProgress;
        private Label mLabStatus;
        private Thread mUpgradeThread;
        /// <summary>
        /// Set on the UI thread and read by the worker before each piece; volatile so the worker
        /// sees the change.
        /// </summary>
        private volatile bool mIsStopping;

        public UpgradeForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stops a running upgrade after the piece being written and waits until its thread has
        /// closed the communication. Returns at once when no upgrade is running.
        /// </summary>
        public void CloseThread()
        {
            Thread thread = this.mUpgradeThread;
            // The field stays null until the first upgrade starts.
            if (thread == null || !thread.IsAlive)
            {
                return;
            }
            // The flag is read only inside the write loop. A stop during erase or the checksum
            // waits for that step, and a stop after the last piece still lets the checksum and
            // switch run.
            this.mIsStopping = true;
            thread.Join();
        }

        private void mBtnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Firmware files (*.bin)|*.bin|All files (*.*)|*.*";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    this.mTextPath.Text = dialog.FileName;
                }
            }
        }

        private void mBtnUpgrade_Click(object sender, EventArgs e)
        {
            string path = this.mTextPath.Text.Trim();
            if (path.Length == 0)
            {
                MyMessageBox.ShowWarning("Please choose a firmware file!");
                return;
            }
            if (!File.Exists(path))
            {
                MyMessageBox.ShowWarning("The firmware file " + path + " does not exist!");
                return;
            }
            byte[] firmware = File.ReadAllBytes(path);

            this.mBtnUpgrade.Enabled = false;
            this.mBtnBrowse.Enabled = false;
            this.mProgress.Value = 0;
            // The maximum is the number of pieces, rounded up: 600 bytes gives (600 + 254) / 255 =
            // 3 pieces of 255, 255 and 90 bytes. An empty file gives 0, so no piece is written.
            this.mProgress.Maximum = (firmware.Length + PIECE_SIZE - 1) / PIECE_SIZE;
            this.mLabStatus.Text = "Upgrading ...";
            // Cleared so a stop left over from an earlier run does not end this one at its first
            // piece.
            this.mIsStopping = false;
            this.mUpgradeThread = new Thread(UpgradeThread);
            // A background thread does not keep the process alive after the windows close.
            this.mUpgradeThread.IsBackground = true;
            this.mUpgradeThread.Start(firmware);
        }

        private void UpgradeThread(object state)
        {
            bool stopped;
            string error = WriteFirmware((byte[])state, out stopped);
            // Runs on every outcome, including a failed init, because WriteFirmware leaves closing
            // to its caller.
            UsbHidHelper.USBHidExitCommunicate();
            PostToForm(delegate { EndUpgrade(error, stopped); });
        }

        /// <summary>
        /// Runs the bootloader steps. Returns null on success or when stopped, otherwise the
        /// message for the failed step. The caller closes the communication.
        /// </summary>
        private string WriteFirmware(byte[] firmware, out bool stopped)
        {
            stopped = false;
            byte address = StaticGlobalValue.GlobalDeviceAddress;
            int ret = UsbHidHelper.USBHidInitCommunicate();
            if (ret != 0)
            {
                return StepFailed("USBHidInitCommunicate", ret);
            }

            byte[] version = new byte[256];
            byte versionLength = 0;
            // Gets a reference to the buffer's first element and a capacity of 255; versionLength
            // receives the number of bytes filled.
            ret = UsbHidHelper.GetBootladerVersion(address, ref version[0], ref versionLength, 255);
            if (ret != 0)
            {
                return StepFailed("GetBootladerVersion", ret);
            }
            string versionText = Encoding.ASCII.GetString(version, 0, versionLength).TrimEnd('\0');
            PostToForm(delegate { this.mLabStatus.Text = "Bootloader version: " + versionText; });

            ret = UsbHidHelper.EarseFlashApp(address);
            if (ret != 0)
            {
                return StepFailed("EarseFlashApp", ret);
            }

            int pieces = 0;
            for (int offset = 0; offset < firmware.Length; offset += PIECE_SIZE)
            {
                if (this.mIsStopping)
                {
                    stopped = true;
                    return null;
                }
                // Only the last piece can be shorter: for 600 bytes it is 600 - 510 = 90.
                int length = Math.Min(PIECE_SIZE, firmware.Length - offset);
                // The length is at most 255, so the byte cast never truncates it.
                ret = UsbHidHelper.WriteFlash(address, offset, ref firmware[offset], (byte)length);
                if (ret != 0)
                {
                    return StepFailed("WriteFlash at " + offset, ret);
                }
                // A fresh local on each pass, so each queued delegate sets its own count rather
                // than the loop's later value.
                int written = ++pieces;
                PostToForm(delegate { this.mProgress.Value = written; });
            }

            uint checkSum = 0;
            foreach (byte b in firmware)
            {
                // Byte sum wrapping at 2^32; bytes 0xFF and 0x01 give 256.
                checkSum = unchecked(checkSum + b);
            }
            ret = UsbHidHelper.CheckBootloader(address, 0, (uint)firmware.Length, checkSum);
            if (ret != 0)
            {
                return StepFailed("CheckBootloader", ret);
            }

            ret = UsbHidHelper.SwitchApp(address);
            if (ret != 0)
            {
                return StepFailed("SwitchApp", ret);
            }
            return null;
        }

        private static string StepFailed(string step, int code)
        {
            return "Firmware upgrade failed: " + step + " returned " + code + "!";
        }

        private void EndUpgrade(string error, bool stopped)
        {
            this.mBtnUpgrade.Enabled = true;
            this.mBtnBrowse.Enabled = true;
            // Stop is checked first; a stopped run returns a null error as well.
            if (stopped)
            {
                this.mLabStatus.Text = "Upgrade stopped";
            }
            else if (error != null)
            {
                this.mLabStatus.Text = error;
                MyMessageBox.ShowError(error);
            }
            else
            {
                // Appends to the bootloader version text that WriteFirmware left in the label.
                this.mLabStatus.Text += ", upgrade succeeded";
                MyMessageBox.ShowMessage("Firmware upgrade succeeded!");
            }
        }

        /// <summary>
        /// Queues a UI update without waiting for it (BeginInvoke, not Invoke): CloseThread joins
        /// the upgrade thread on the UI thread, so a waiting Invoke there would never return.
        /// Updates are dropped once the form's window is gone.
        /// </summary>
        private void PostToForm(MethodInvoker action)
        {
            try
            {
                // The window can still be destroyed between this check and BeginInvoke, which then
                // throws the InvalidOperationException caught below.
                if (IsHandleCreated && !IsDisposed)
                {
                    BeginInvoke(action);
                }
            }
            catch (InvalidOperationException)
            {
            }
        }

        private void InitializeComponent()
        {
            this.mLabPath = new Label();
            this.mTextPath = new TextBox();
            this.mBtnBrowse = new Button();
            this.mBtnUpgrade = new Button();
            this.mProgress = new ProgressBar();
            this.mLabStatus = new Label();
            this.SuspendLayout();
            // 
            // mLabPath
            // 
            this.mLabPath.AutoSize = true;
            this.mLabPath.Location = new Point(40, 44);
            this.mLabPath.Name = "mLabPath";
            this.mLabPath.TabIndex = 0;
            this.mLabPath.Text = "Firmware file";
            // 
            // mTextPath
            // 
            this.mTextPath.Location = new Point(140, 40);
            this.mTextPath.Name = "mTextPath";
            this.mTextPath.Size = new Size(640, 25);
            this.mTextPath.TabIndex = 1;
            // 
            // mBtnBrowse
            // 
            this.mBtnBrowse.Location = new Point(790, 38);
            this.mBtnBrowse.Name = "mBtnBrowse";
            this.mBtnBrowse.Size = new Size(110, 30);
            this.mBtnBrowse.TabIndex = 2;
            this.mBtnBrowse.Text = "Browse ...";
            this.mBtnBrowse.Click += new EventHandler(this.mBtnBrowse_Click);
            // 
            // mBtnUpgrade
            // 
            this.mBtnUpgrade.Location = new Point(790, 90);
            this.mBtnUpgrade.Name = "mBtnUpgrade";
            this.mBtnUpgrade.Size = new Size(110, 30);
            this.mBtnUpgrade.TabIndex = 3;
            this.mBtnUpgrade.Text = "Upgrade";
            this.mBtnUpgrade.Click += new EventHandler(this.mBtnUpgrade_Click);
            // 
            // mProgress
            // 
            this.mProgress.Location = new Point(40, 140);
            this.mProgress.Name = "mProgress";
            this.mProgress.Size = new Size(860, 24);
            this.mProgress.TabIndex = 4;
            // 
            // mLabStatus
            // 
            this.mLabStatus.Location = new Point(40, 176);
            this.mLabStatus.Name = "mLabStatus";
            this.mLabStatus.Size = new Size(860, 48);
            this.mLabStatus.TabIndex = 5;
            // 
            // UpgradeForm
            // 
            this.BackColor = Color.FromArgb(246, 246, 246);
            this.ClientSize = new Size(946, 591);
            this.Controls.Add(this.mLabPath);
            this.Controls.Add(this.mTextPath);
            this.Controls.Add(this.mBtnBrowse);
            this.Controls.Add(this.mBtnUpgrade);
            this.Controls.Add(this.mProgress);
            this.Controls.Add(this.mLabStatus);
            this.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "UpgradeForm";
            this.Text = "UpgradeForm";
            this.TopLevel = false;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
