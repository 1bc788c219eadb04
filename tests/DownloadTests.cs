/*
 * Tests of the download button, which writes the variant M configuration from cfg.json to a
 * connected device as a series of frames. One test follows a good download frame by frame. The
 * other checks each refusal in turn: no connection, no file, and invalid values, none of which may
 * send the later frames.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QRCode_Reader.Util;
using Xunit;

namespace QRCode_Reader.Tests
{
    public class DownloadTests : ReaderTest
    {
        [Fact]
        public void DownloadSendsQRCodeWGCardAndDeviceFramesInOrder()
        {
            var parameters = CfgParametersUtils.GetDefaultParameters("M");
            parameters.Setting2_QRCodeDoorID = "7";
            parameters.Setting1_SerialNumber = "0102030405AB";
            WriteCfg("M", parameters);
            var form = OpenConnectForm();
            Connect(form);
            Ui.Do(() => Ui.Get<ComboBox>(form, "mComSetAddr").SelectedIndex = 5);

            Ui.Click(form, "mBtnDownload");
            Assert.Equal("Download configuration is complete！", Ui.CloseMessageBox());

            // Keeps only the logged frames whose first byte starts with 8. Substring(3, 2) takes
            // that byte after the "0: " prefix, and the frames must come in the order 82, 81, 80,
            // 83.
            var frames = Frames().Where(line => line.StartsWith("0: 8")).ToArray();
            Assert.Equal(new[] { "82", "81", "80", "83" }, frames.Select(f => f.Substring(3, 2)));
            // The 82 frame carries door ID 7 as its third byte and has sixteen zero bytes in the
            // middle.
            Assert.Equal("0: 82 01 07 08 31 32 33 34 35 36 37 38" + string.Concat(Enumerable.Repeat(" 00", 16)) + " 00 00 1E 00 04", frames[0]);
            // Splitting on spaces also yields the "0:" prefix, so subtracting one gives a count of
            // 34 bytes.
            Assert.Equal(34, frames[1].Split(' ').Length - 1);
            // The serial number 0102030405AB appears as the bytes 01 02 03 04 05 AB.
            Assert.Equal("0: 83 01 05 05 00 21 01 01 02 03 04 05 AB 00", frames[3]);
        }

        [Fact]
        public void DownloadRefusesWithoutConnectionFileOrValidValues()
        {
            var form = OpenConnectForm();
            Ui.Click(form, "mBtnDownload");
            Assert.Equal("Device is not connected！", Ui.CloseMessageBox());

            Connect(form);
            Ui.Click(form, "mBtnDownload");
            // The missing-file message comes in a MessageBoxForm, so its text is read from the
            // msgbox_text field before the box is closed.
            var box = Ui.WaitForForm<Form>(f => f.GetType().Name == "MessageBoxForm");
            string message = Ui.Call(() => Ui.Get<string>(box, "msgbox_text"));
            Ui.Do(() => box.Close());
            Assert.Equal("In the directory " + Folder + "\\config\\M\\cfg.json cfg.json configuration file no found！", message);

            var parameters = CfgParametersUtils.GetDefaultParameters("M");
            parameters.Setting2_QRCodeEffectiveTime = "300";
            WriteCfg("M", parameters);
            Ui.Click(form, "mBtnDownload");
            Assert.Equal("Write configuration failed！", Ui.CloseMessageBox());
            // An effective time of 300 is rejected before any 8x frame is sent, and the reason is
            // written to logcat.txt in Folder.
            Assert.Contains("The valid time of the QR code is error", File.ReadAllText(Path.Combine(Folder, "logcat.txt")));
            Assert.DoesNotContain(Frames(), line => line.StartsWith("0: 8"));

            // The next attempt must not start until the button's caption is back to Download.
            Ui.WaitFor(() => Ui.Get<Button>(form, "mBtnDownload").Text == "Download", "the failed download to end");
            parameters = CfgParametersUtils.GetDefaultParameters("M");
            parameters.Setting3_CpuKid = "x";
            WriteCfg("M", parameters);
            Ui.Click(form, "mBtnDownload");
            // A non-decimal CPU key ID brings two boxes in turn: the specific error first, then
            // the general failure.
            Assert.Equal("The CPU key ID is input error, please input a decimal number!", Ui.CloseMessageBox());
            Assert.Equal("Write configuration failed！", Ui.CloseMessageBox());
            // Only 80 and 83 frames are ruled out here.
            Assert.DoesNotContain(Frames(), line => line.StartsWith("0: 80") || line.StartsWith("0: 83"));
        }
    }
}
