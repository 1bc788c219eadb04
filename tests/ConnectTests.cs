/*
 * UI tests of the connection window, run through the ReaderTest helpers: each test opens the form,
 * drives its controls inside Ui.Do, and checks both what the window shows and the lines returned
 * by Frames(). Connection state carries from one step to the next within a test, so each click on
 * mBtnConnect toggles between Connect and DisConnect, and the order of clicks matters. The
 * QRLIB_VERSION environment variable is set before some connects; with "V1" the connect fails.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using QRCode_Reader.Helper;
using QRCode_Reader.Properties;
using Xunit;

namespace QRCode_Reader.Tests
{
    public class ConnectTests : ReaderTest
    {
        [Fact]
        public void StartShowsPortsBaudsAddressesAndTheSettingsMenu()
        {
            var form = OpenConnectForm();
            Ui.Do(() =>
            {
                Assert.Equal(Resources.mSoftWareName, form.Text);
                // The port menu lists USB-HID first, then the serial ports in the order
                // SerialPortHelper.GetSerialPort returns them.
                var ports = Ui.Get<ToolStrip>(form, "MenuId").Items.Cast<ToolStripItem>().Select(i => i.Text);
                Assert.Equal(new[] { "USB-HID" }.Concat(SerialPortHelper.GetSerialPort()), ports);
                var bauds = Ui.Get<ToolStrip>(form, "MenuId2").Items.Cast<ToolStripItem>().Select(i => i.Text);
                // Baud rates are offered from fastest to slowest.
                Assert.Equal(new[] { "115200", "57600", "38400", "19200", "9600" }, bauds);
                var address = Ui.Get<ComboBox>(form, "mComSetAddr");
                // Addresses run from 0 to 255, each shown with a trailing dot, and index 1 is
                // preselected.
                Assert.Equal(256, address.Items.Count);
                Assert.Equal("0.", address.Items[0]);
                Assert.Equal("255.", address.Items[255]);
                Assert.Equal("1.", address.SelectedItem);

                ((Button)form.Controls.Find("mSystemBtnSetting", false).Single()).PerformClick();
                var menu = Ui.Get<ContextMenuStrip>(form, "mSystemBtnSetting");
                Assert.True(menu.Visible);
                var items = menu.Items.OfType<ToolStripMenuItem>().Select(i => i.Text);
                Assert.Equal(new[] { "Enter advanced settings", "Firmware upgrade", "About" }, items);
                menu.Close();
            });
        }

        [Fact]
        public void ConnectOverUsbHidShowsTheVersionAndDisconnects()
        {
            var form = OpenConnectForm();
            Connect(form);
            Ui.Do(() =>
            {
                Assert.StartsWith("Connect successful.", Ui.Get<Label>(form, "mLabStatus").Text);
                Assert.Equal("Firmware version: V1.0M", Ui.Get<Label>(form, "mTextFirmwareVersion").Text);
            });
            // Choosing USB-HID leads to the "open 100 0" frame rather than to a COM number and a
            // baud rate.
            Assert.Contains("open 100 0", Frames());

            // A second click on the same button disconnects, which resets its caption and clears
            // the version label.
            Ui.Do(() => Ui.Get<Button>(form, "mBtnConnect").PerformClick());
            Ui.Do(() =>
            {
                Assert.Equal("Connect", Ui.Get<Button>(form, "mBtnConnect").Text);
                Assert.Equal("", Ui.Get<Label>(form, "mTextFirmwareVersion").Text);
            });
            // The disconnect is logged as the last frame, a close.
            Assert.Equal("close", Frames().Last());

            // A 2-byte reply carries no version.
            Environment.SetEnvironmentVariable("QRLIB_VERSION", "V1");
            Ui.Do(() => Ui.Get<Button>(form, "mBtnConnect").PerformClick());
            // The end of the attempt is detected by mLabBtnShowMainForm becoming enabled again,
            // and only then is the status read.
            Ui.WaitFor(() => Ui.Get<Label>(form, "mLabBtnShowMainForm").Enabled, "the failed connection");
            Ui.Do(() =>
            {
                Assert.StartsWith("Failed to connect to the QR code device.", Ui.Get<Label>(form, "mLabStatus").Text);
                Assert.Equal("Connect", Ui.Get<Button>(form, "mBtnConnect").Text);
            });
            // Even the failed connect closes the port again.
            Assert.Equal("close", Frames().Last());
        }

        [Fact]
        public void ConnectClickedWhileTheScanThreadReportsToTheWindowDoesNotHang()
        {
            var form = OpenConnectForm();
            // Captures the thread that runs the Ui callbacks, so that a hung click can be broken
            // by interrupting that thread.
            var ui = Ui.Call(() => Thread.CurrentThread);
            var button = Ui.Get<Button>(form, "mBtnConnect");
            var status = Ui.Get<Label>(form, "mLabStatus");
            var clicked = new ManualResetEvent(false);
            // Keeps the window busy while the scan thread reports to it, then clicks Connect.
            Action clickLater = () => Ui.Post(() =>
            {
                // The sleep keeps the window's thread busy while the scan thread tries to report,
                // so the click arrives during that report.
                Thread.Sleep(300);
                button.PerformClick();
                clicked.Set();
            });
            Action waitForTheClick = () =>
            {
                // Five seconds is the limit. On timeout the UI thread is interrupted so the test
                // fails instead of hanging, and Reset readies the event for the next phase.
                bool returned = clicked.WaitOne(5000);
                if (!returned)
                {
                    ui.Interrupt();
                }
                Assert.True(returned, "Connect waited for ever on the scan thread");
                clicked.Reset();
            };

            // Stop, and Connect while the scan thread reports from its finally block.
            Ui.Do(() =>
            {
                // The first click connects. The handler then arms a delayed click, and the second
                // click stops the scan.
                button.PerformClick();
                EventHandler stopped = null;
                // The handler removes itself before acting, so only the first status change after
                // the stop schedules the click.
                stopped = (sender, e) =>
                {
                    status.TextChanged -= stopped;
                    clickLater();
                };
                status.TextChanged += stopped;
                button.PerformClick();
            });
            waitForTheClick();
            // The delayed click must have opened a new connection. That connection is then closed,
            // so the next phase starts disconnected.
            Ui.WaitFor(() => button.Text == "DisConnect", "the new connection");
            Ui.Do(() => button.PerformClick());

            // Stop, and Connect while the scan thread reports from its wait loop.
            Ui.Do(() =>
            {
                // Connect and stop at once, then schedule the delayed click straight away without
                // waiting for a status change.
                button.PerformClick();
                button.PerformClick();
                clickLater();
            });
            waitForTheClick();
        }

        [Fact]
        public void ConnectOverSerialPortOpensTheComNumberLessOne()
        {
            var form = OpenConnectForm();
            Ui.Do(() =>
            {
                Ui.Get<TextBox>(form, "mTextComm").Text = "Serial port (COM7)";
                Ui.Get<TextBox>(form, "mTextBaud").Text = "115200";
            });
            Connect(form);
            // COM7 is opened as number 6 at the chosen baud rate.
            Assert.Contains("open 6 115200", Frames());
        }

        [Fact]
        public void ConnectWarnsAboutPortAndBaudMistakes()
        {
            var form = OpenConnectForm();
            // Each row holds the port text, the baud text and the warning expected for them;
            // "ttyS0" has no COM form.
            var cases = new[]
            {
                new[] { "", "115200", "Please select the port number！" },
                new[] { "Serial port (COM7)", "", "Please select baud rate！" },
                new[] { "ttyS0", "9600", "Serial port error！" },
            };
            foreach (var c in cases)
            {
                Ui.Do(() =>
                {
                    Ui.Get<TextBox>(form, "mTextComm").Text = c[0];
                    Ui.Get<TextBox>(form, "mTextBaud").Text = c[1];
                });
                Ui.Click(form, "mBtnConnect");
                // The warning's text is read as its box is closed, before the next row is tried.
                Assert.Equal(c[2], Ui.CloseMessageBox());
            }
            // None of the rejected attempts may have sent an open frame.
            Assert.DoesNotContain(Frames(), line => line.StartsWith("open"));
        }
    }
}
