/*
 * Tests of the advanced settings window and of CfgParametersUtils, which keep per-variant
 * configuration files under config in step with the values shown on the device pages. The pages
 * are reached through FormFactory, so edits made on them are what a save writes and what a load
 * replaces. One test walks through defaults, save, load, a failed load and the download that uses
 * the saved values. The others check the defaults for each variant and that bad files leave the
 * pages alone.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QRCode_Reader.Configer;
using QRCode_Reader.Factory;
using QRCode_Reader.FormUI;
using QRCode_Reader.Util;
using Xunit;

namespace QRCode_Reader.Tests
{
    public class SettingsTests : ReaderTest
    {
        /// <summary>
        /// Fetched from FormFactory on every access rather than kept in a field.
        /// </summary>
        private static DeviceOper2Form QRCodePage
        {
            get { return (DeviceOper2Form)FormFactory.CreateForm((int)FormFactory.Form.FORM_DEVICE_2); }
        }

        private static T CardPage<T>(FormFactory.DeviceForm page) where T : Form
        {
            return (T)FormFactory.CreateDeviceForm((int)page);
        }

        [Fact]
        public void AdvancedSettingsWriteSaveLoadAndFeedTheDownload()
        {
            var connect = OpenConnectForm();
            // Picks the settings menu entry that opens MainForm.
            ChooseSetting(connect, "进入主页面ToolStripMenuItem");
            var main = Ui.WaitForForm<MainForm>();

            Ui.Do(() => Ui.Get<ComboBox>(main, "mComVariant").SelectedItem = "E");
            Ui.Click(main, "mBtnDefault");
            // Defaults for E write E's cfg.json and set WG mode 0 on the QR code page.
            Ui.WaitFor(() => File.Exists(CfgPath("E")) && QRCodePage.GetCfgParameters().WGMode == "0", "E's defaults");
            Assert.Equal("true", CardPage<DeviceOper31Form>(FormFactory.DeviceForm.FORM_DEVICE_31).GetCfgParameters().Check_ID);

            Ui.Do(() =>
            {
                // Edits on three pages, made directly on their parameter objects and controls,
                // must all reach the saved file.
                QRCodePage.GetCfgParameters().QRCodeDoorID = "7";
                var page3 = (DeviceOper3Form)FormFactory.CreateForm((int)FormFactory.Form.FORM_DEVICE_3);
                Ui.Get<CheckBox>(page3, "mCheckDevelopMode").Checked = true;
                CardPage<DeviceOper32Form>(FormFactory.DeviceForm.FORM_DEVICE_32).GetCfgParameters().ContentStart = "2";
            });
            Ui.Click(main, "mBtnSave");
            Func<PageConfigerParameters> saved = () => (PageConfigerParameters)JsonUtils.JsonToDoMain<PageConfigerParameters>(JsonUtils.ReadJsonFile(CfgPath("E")));
            // saved reads the file again on each call, so the wait ends once the save has written
            // it.
            Ui.WaitFor(() => saved().Setting2_QRCodeDoorID == "7", "the saved file");
            Assert.Equal("true", saved().Setting3_IsOpenDevelopMode);
            Assert.Equal("2", saved().Setting3_ContentStart);

            // Changing the page to 9 lets the load be seen restoring 7.
            Ui.Do(() => QRCodePage.GetCfgParameters().QRCodeDoorID = "9");
            Ui.Click(main, "mBtnLoad");
            Ui.WaitFor(() => QRCodePage.GetCfgParameters().QRCodeDoorID == "7", "the loaded file");

            Ui.Do(() => Ui.Get<ComboBox>(main, "mComVariant").SelectedItem = "A");
            Ui.Click(main, "mBtnLoad");
            // Variant A has no file, so the load warns with its config/A path. Both kinds of
            // separator are turned into the platform's separator before comparing.
            Assert.Contains(Path.Combine("config", "A"), Ui.CloseMessageBox().Replace('\\', '/').Replace('/', Path.DirectorySeparatorChar));
            // The failed load leaves the pages with the values from E.
            Ui.Do(() => Assert.Equal("7", QRCodePage.GetCfgParameters().QRCodeDoorID));

            Ui.Click(main, "mBtnBack");
            Ui.WaitFor(() => connect.Visible && !main.Visible, "the Connect window");
            // With QRLIB_VERSION set to V1.0E, the download's 82 frame carries the door ID 7 saved
            // under E.
            Environment.SetEnvironmentVariable("QRLIB_VERSION", "V1.0E");
            Connect(connect);
            Ui.Click(connect, "mBtnDownload");
            Assert.Equal("Download configuration is complete！", Ui.CloseMessageBox());
            Assert.StartsWith("0: 82 01 07", Frames().First(line => line.StartsWith("0: 82")));
        }

        [Fact]
        public void DefaultsDifferByVariantAndUnknownGivesM()
        {
            var a = CfgParametersUtils.GetDefaultParameters("A");
            var e = CfgParametersUtils.GetDefaultParameters("E");
            var m = CfgParametersUtils.GetDefaultParameters("M");
            // Each row compares WG mode, WG format and three card-reading flags. M's row checks Mf
            // where the other rows check ID.
            Assert.Equal(new[] { "1", "1", "false", "false", "true" }, new[] { a.Setting2_WGMode, a.Setting2_WGFormat, a.Setting3_IsReadCpu, a.Setting3_IsReadID, a.Setting3_IsReadAplus });
            Assert.Equal(new[] { "0", "0", "false", "true", "false" }, new[] { e.Setting2_WGMode, e.Setting2_WGFormat, e.Setting3_IsReadCpu, e.Setting3_IsReadID, e.Setting3_IsReadAplus });
            Assert.Equal(new[] { "1", "1", "true", "true", "false" }, new[] { m.Setting2_WGMode, m.Setting2_WGFormat, m.Setting3_IsReadCpu, m.Setting3_IsReadMf, m.Setting3_IsReadAplus });
            // An unknown variant and null both fall back to M's defaults, compared as JSON.
            Assert.Equal(JsonUtils.DoMainToJson(m), JsonUtils.DoMainToJson(CfgParametersUtils.GetDefaultParameters("x")));
            Assert.Equal(JsonUtils.DoMainToJson(m), JsonUtils.DoMainToJson(CfgParametersUtils.GetDefaultParameters(null)));
        }

        [Fact]
        public void ShowCfgParametersRefusesMissingAndNullFilesLeavingPagesAsTheyWere()
        {
            Ui.Do(() =>
            {
                // InitForm prepares the pages before the QR code page's parameters are read.
                FormFactory.InitForm();
                var shown = QRCodePage.GetCfgParameters();
                shown.QRCodeDoorID = "42";
                // A file holding the JSON literal null parses to no object, the second refused
                // case.
                File.WriteAllText(Path.Combine(Folder, "null.json"), "null");

                Assert.False(CfgParametersUtils.ShowCfgParameters(Path.Combine(Folder, "missing.json")));
                Assert.False(CfgParametersUtils.ShowCfgParameters(Path.Combine(Folder, "null.json")));
                // Neither refusal may replace or alter the parameter object the page shows.
                Assert.Same(shown, QRCodePage.GetCfgParameters());
                Assert.Equal("42", shown.QRCodeDoorID);
            });
        }
    }
}
