using System;
using System.IO;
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
    }
}
