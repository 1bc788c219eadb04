/*
 * Tests of the firmware upgrade and About windows, both reached from the connection window's
 * settings menu. An upgrade reads the chosen file, passes it to the bootloader and reports its
 * progress. A missing file is refused before the bootloader is called.
 */
using System;
using System.IO;
using System.Windows.Forms;
using QRCode_Reader.Factory;
using QRCode_Reader.FormUI;
using QRCode_Reader.Properties;
using Xunit;

namespace QRCode_Reader.Tests
{
    public class UpgradeTests : ReaderTest
    {
        /// <summary>
        /// Choosing the menu entry shows UpgradeDialogForm, and the UpgradeForm is then taken from
        /// FormFactory.
        /// </summary>
        private UpgradeForm OpenUpgrade(ConnnectForm connect)
        {
            ChooseSetting(connect, "固件在线升级UToolStripMenuItem");
            Ui.WaitForForm<UpgradeDialogForm>();
            return Ui.Call(() => (UpgradeForm)FormFactory.CreateForm(FormType.UpgradeForm, null));
        }

        [Fact]
        public void UpgradeWritesTheFileThroughTheBootloaderAndTheDialogReopens()
        {
            var firmware = new byte[1000];
            // Seed 7 makes the 1000 firmware bytes the same on every run.
            new Random(7).NextBytes(firmware);
            string path = Path.Combine(Folder, "firmware.bin");
            File.WriteAllBytes(path, firmware);
            var connect = OpenConnectForm();
            var upgrade = OpenUpgrade(connect);

            Ui.Do(() => Ui.Get<TextBox>(upgrade, "mTextPath").Text = path);
            Ui.Click(upgrade, "mBtnUpgrade");
            Assert.Equal("Firmware upgrade succeeded!", Ui.CloseMessageBox());
            Ui.Do(() =>
            {
                // Success shows the bootloader version and a full progress bar.
                Assert.StartsWith("Bootloader version: BOOT-V1.0", Ui.Get<Label>(upgrade, "mLabStatus").Text);
                var progress = Ui.Get<ProgressBar>(upgrade, "mProgress");
                Assert.Equal(progress.Maximum, progress.Value);
            });
            // The bytes written to image.bin in Folder must match the file exactly.
            Assert.Equal(firmware, File.ReadAllBytes(Path.Combine(Folder, "image.bin")));

            var dialog = Ui.WaitForForm<UpgradeDialogForm>();
            Ui.Do(() => dialog.Close());
            // The dialog is closed and its ShowDialog allowed to return, then the dialog is opened
            // again to check that the upgrade window works a second time.
            Ui.WaitFor(() => !Ui.Busy, "the closed dialog's ShowDialog to return");
            var again = OpenUpgrade(connect);
            Ui.Do(() => Assert.True(again.Visible && !again.IsDisposed && Ui.Get<Button>(again, "mBtnUpgrade").Enabled));
        }

        [Fact]
        public void UpgradeWithoutAFileWarnsAndCallsNoBootloader()
        {
            var upgrade = OpenUpgrade(OpenConnectForm());
            Ui.Do(() => Ui.Get<TextBox>(upgrade, "mTextPath").Text = Path.Combine(Folder, "none.bin"));
            Ui.Click(upgrade, "mBtnUpgrade");
            // The warning names the missing file, the progress stays at 0 and no image.bin
            // appears.
            Assert.Contains("none.bin", Ui.CloseMessageBox());
            Ui.Do(() => Assert.Equal(0, Ui.Get<ProgressBar>(upgrade, "mProgress").Value));
            Assert.False(File.Exists(Path.Combine(Folder, "image.bin")));
        }

        [Fact]
        public void AboutShowsNameAndVersion()
        {
            var connect = OpenConnectForm();
            ChooseSetting(connect, "mMenuBtnOpenURL");
            var about = Ui.WaitForForm<AboutDialogForm>();
            Ui.Do(() =>
            {
                Assert.Equal(Resources.mSoftWareName, Ui.Get<Label>(about, "mLabName").Text);
                // The version label need only contain 1.0.0.
                Assert.Contains("1.0.0", Ui.Get<Label>(about, "mLabVersion").Text);
            });
        }
    }
}
