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
        static string NewTempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void SettingsRoundTripThroughTheXmlProvider()
        {
            string config = Path.Combine(NewTempDir(), "user.config");
            XmlUserSettingsProvider.SetCustomConfigPath(config);
            Settings written = new Settings();
            written.UpdateUrl = "http://h/u?a=1&b=<2>";
            written.UpdateCheckFrequency = TimeSpan.FromDays(30);
            written.LastUpdateCheck = new DateTime(2020, 5, 6, 7, 8, 9);
            written.Save();

            Settings read = new Settings();
            Assert.Equal("http://h/u?a=1&b=<2>", read.UpdateUrl);   // a string comes back as written
            Assert.Equal(TimeSpan.FromDays(30), read.UpdateCheckFrequency);
            Assert.Equal(new DateTime(2020, 5, 6, 7, 8, 9), read.LastUpdateCheck);
            Assert.True(read.UpdateCheckAutomatically);              // unset: the default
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

        [Fact]
        public void MainWindowOpens()
        {
            Settings.Default.UpdateCheckAutomatically = false;
            using (MainForm form = new MainForm(null))
            {
                form.Show();
                Application.DoEvents();
                Assert.True(form.Visible);
                form.Close();
            }
        }
    }
}
