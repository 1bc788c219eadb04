using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QRCode_Reader.Configer;
using QRCode_Reader.FormUI;
using QRCode_Reader.Util;

namespace QRCode_Reader.Tests
{
    /// <summary>
    /// Gives each test a fresh working folder and points the stand-ins' files into it, so a test
    /// reads what the stand-in reader recorded.
    /// </summary>
    public abstract class ReaderTest : IDisposable
    {
        protected readonly string Folder;

        protected ReaderTest()
        {
            Folder = Path.Combine(Path.GetTempPath(), "qrcode_reader_tests", GetType().Name + "_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            Directory.SetCurrentDirectory(Folder);
            Environment.SetEnvironmentVariable("QRLIB_FRAME_LOG", Path.Combine(Folder, "frames.txt"));
            Environment.SetEnvironmentVariable("QRLIB_VERSION", "V1.0M");
            Environment.SetEnvironmentVariable("LOGCAT_FILE", Path.Combine(Folder, "logcat.txt"));
            Environment.SetEnvironmentVariable("ICREADER_IMAGE", Path.Combine(Folder, "image.bin"));
        }

        public virtual void Dispose()
        {
            // A download's worker resets the Download button last, so its frames and boxes are all
            // done before the forms close.
            Ui.WaitFor(() => Application.OpenForms.OfType<ConnnectForm>().All(f => Ui.Get<Button>(f, "mBtnDownload").Text == "Download"), "the download to end");
            // Closing, newest first, ends each modal loop and so the posted click that opened it.
            Ui.Do(() =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Reverse().ToList())
                {
                    form.Close();
                }
            });
            Ui.WaitFor(() => !Ui.Busy, "the posted clicks to return");
        }

        protected string[] Frames()
        {
            string path = Path.Combine(Folder, "frames.txt");
            return File.Exists(path) ? File.ReadAllLines(path) : new string[0];
        }

        protected string CfgPath(string variant)
        {
            return Path.Combine(Folder, "config", variant, "cfg.json");
        }

        protected void WriteCfg(string variant, PageConfigerParameters parameters)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(CfgPath(variant)));
            JsonUtils.WriteJsonFile(JsonUtils.DoMainToJson(parameters), CfgPath(variant));
        }

        /// <summary>Opens the Connect window as Program.Main does and waits for its port lists.</summary>
        protected ConnnectForm OpenConnectForm()
        {
            var form = Ui.Call(() =>
            {
                var f = new ConnnectForm();
                f.Show();
                return f;
            });
            Ui.WaitFor(() => Ui.Get<ToolStrip>(form, "MenuId2").Items.Count == 5, "the baud list");
            return form;
        }

        /// <summary>Opens the title-bar settings menu and picks an item, as a user does.</summary>
        protected void ChooseSetting(ConnnectForm form, string item)
        {
            Ui.Do(() => ((Button)form.Controls.Find("mSystemBtnSetting", false).Single()).PerformClick());
            Ui.Post(() => Ui.Get<ToolStripMenuItem>(form, item).PerformClick());
        }

        protected void Connect(ConnnectForm form)
        {
            Ui.Do(() => Ui.Get<Button>(form, "mBtnConnect").PerformClick());
            Ui.WaitFor(() => Ui.Get<Button>(form, "mBtnConnect").Text == "DisConnect", "the connection");
        }
    }
}
