using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using PrileDex.TransmutePro;
using PrileDex.TransmutePro.Properties;
using Xunit;

namespace TransmutePro.Tests
{
    public class StartTests
    {
        public StartTests()
        {
            // Settings go to a file of this test's own, not the user's.
            XmlUserSettingsProvider.SetCustomConfigPath(Path.Combine(NewTempDir(), "user.config"));
        }

        static string NewTempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void OptionsAreSavedAndReadBackAtTheNextStart()
        {
            Settings.Default.UpdateUrl = "http://h/u?a=1&b=<2>";
            Settings.Default.LastUpdateCheck = new DateTime(2020, 5, 6, 7, 8, 9);
            System.Collections.Specialized.StringCollection history = Settings.Default.FilterHistory = new System.Collections.Specialized.StringCollection();
            using (OptionsForm form = new OptionsForm())
            {
                form.Show();
                ((CheckBox)form.Controls.Find("uxCheckForUpdates", true)[0]).Checked = false;
                ((ComboBox)form.Controls.Find("uxUpdateCheckFrequency", true)[0]).SelectedIndex = 2;
                ((Button)form.Controls.Find("uxOK", true)[0]).PerformClick();
            }
            history.Add("kept");   // a list changed in place after a save is written at the next
            Settings.Default.Save();

            Settings read = new Settings();
            Assert.Equal(new[] { "kept" }, new System.Collections.Generic.List<string>(System.Linq.Enumerable.Cast<string>(read.FilterHistory)));
            Assert.False(read.UpdateCheckAutomatically);
            Assert.Equal(TimeSpan.FromDays(30), read.UpdateCheckFrequency);
            Assert.Equal("http://h/u?a=1&b=<2>", read.UpdateUrl);   // a string comes back as written
            Assert.Equal(new DateTime(2020, 5, 6, 7, 8, 9), read.LastUpdateCheck);
        }

        [Fact]
        public void UpdateCheckReportsTheVersionTheStandInServes()
        {
            string root = Path.GetDirectoryName(typeof(StartTests).Assembly.Location);
            while (!Directory.Exists(Path.Combine(root, "stubs")))
                root = Path.GetDirectoryName(root);
            ProcessStartInfo start = new ProcessStartInfo("python3", "\"" + Path.Combine(root, "stubs", "update_server.py") + "\" 9.8.7.6 0");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            using (Process server = Process.Start(start))
            {
                try
                {
                    Settings.Default.UpdateUrl = server.StandardOutput.ReadLine();
                    UpdateCheckEventArgs result = null;
                    ManualResetEvent done = new ManualResetEvent(false);
                    EventHandler<UpdateCheckEventArgs> handler = (sender, e) => { result = e; done.Set(); };
                    UpdateChecker.AddUpdateChecked(handler);
                    UpdateChecker.CheckForUpdatesAsync(DateTime.Now);
                    Assert.True(done.WaitOne(30000));
                    UpdateChecker.RemoveUpdateChecked(handler);
                    Assert.Null(result.GetException());   // the stand-in refuses a POST without the checker's fields
                    Assert.Equal(new Version(9, 8, 7, 6), result.GetVersion());
                }
                finally
                {
                    server.Kill();
                }
            }
        }

        // A key of the right form (edition 1, a DER signature) signed by nobody.
        const string MadeUpKey = "5E4554F5-FF99BB2E-302C0214-11111111-11111111-11111111-11111111-11111111-02142222-22222222-22222222-22222222-22222222-222222";

        // Where the program looks for license.dat first, and where activation writes it.
        static string SharedLicensePath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Quasafen Software", AppInfo.ProductName(), "license.dat");
        }

        static object RunMain(params string[] args)
        {
            return typeof(AppInfo).Assembly.EntryPoint.Invoke(null, new object[] { args });
        }

        [Fact]
        public void StartGivesTheDemoLicenseWithoutLicenseFileAndWithAMadeUpKey()
        {
            string license = SharedLicensePath();
            Assert.False(File.Exists(license));
            string missingProfile = Path.Combine(NewTempDir(), "none.xml");
            AppInfo.SetLicense(null);
            Assert.Equal(2, RunMain("/sync", missingProfile));
            Assert.IsType<DemoLicense>(AppInfo.GetLicense());
            using (AboutForm about = new AboutForm())
            {
                Assert.Equal("<Demo>", about.Controls.Find("uxLicensee", true)[0].Text);
                Assert.NotEqual("", about.Controls.Find("uxAcknowledgmentsInfo", true)[0].Text);
            }

            bool madeFolder = !Directory.Exists(Path.GetDirectoryName(license));
            Directory.CreateDirectory(Path.GetDirectoryName(license));
            try
            {
                File.WriteAllText(license, "A. Tester\r\n" + MadeUpKey + "\r\n");
                AppInfo.SetLicense(null);
                Assert.Equal(2, RunMain("/sync", missingProfile));
                Assert.IsType<DemoLicense>(AppInfo.GetLicense());
                Assert.ThrowsAny<Exception>(() => FileLicenseProvider.ReadLicenseFile(license, typeof(ApplicationLauncher)));
            }
            finally
            {
                File.Delete(license);
                if (madeFolder)
                    Directory.Delete(Path.GetDirectoryName(license));
            }
        }

        [Fact]
        public void ActivationRefusesAKey()
        {
            using (ActivationForm form = new ActivationForm())
            {
                form.Show();
                form.Controls.Find("uxName", true)[0].Text = "A. Tester";
                form.Controls.Find("uxKey", true)[0].Text = MadeUpKey;
                bool messageShown = false;
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                timer.Interval = 200;
                timer.Tick += delegate
                {
                    foreach (Form open in Application.OpenForms)
                    {
                        if (open.Owner == form)
                        {
                            messageShown = true;
                            timer.Stop();
                            open.Close();
                            break;
                        }
                    }
                };
                timer.Start();
                ((Button)form.Controls.Find("uxOK", true)[0]).PerformClick();
                timer.Dispose();
                Assert.True(messageShown);
                Assert.False(File.Exists(SharedLicensePath()));   // refused: nothing written
                Assert.True(form.Visible);
            }
        }

        [Fact]
        public void MainWindowOpensFromTheStart()
        {
            Settings.Default.UpdateCheckAutomatically = false;
            MainForm opened = null;
            int views = 0, shown = 0;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 200;
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                    opened = opened ?? open as MainForm;
                if (opened == null || !opened.Visible)
                    return;
                timer.Stop();
                foreach (Control view in opened.Controls.Find("uxContent", true)[0].Controls)
                {
                    views++;
                    shown += view.Visible ? 1 : 0;
                }
                opened.Close();
            };
            timer.Start();
            Assert.Equal(0, RunMain());
            timer.Dispose();
            Assert.NotNull(opened);
            Assert.True(views > 0);
            Assert.Equal(1, shown);   // one view at a time
        }
    }
}
