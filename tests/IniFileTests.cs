using System.Collections.Generic;
using System.IO;
using Xunit;

namespace TransmutePro.Tests
{
    public class IniFileTests
    {
        [Fact]
        public void ReadsProfilesIniAsTheBrowserLookupsDo()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "profiles.ini");
            File.WriteAllText(path, "[General]\r\nStartWithLastProfile=1\r\n\r\n; a comment\r\n[Profile0]\r\nName=default\r\nIsRelative=1\r\nPath=Profiles/ab.default\r\n\r\n"
                + "[Profile1]\r\nIsRelative=0\r\nPath=/home/u/p;1\r\n[User Prefs]\r\nHot List File Ver2=/x/opera6.adr\r\n");

            IniFile ini = new IniFile(path);
            List<string> profiles = new List<string>();
            foreach (string section in ini.GetSectionNames())
            {
                string pathValue = ini.GetValueOr<string>(section, "Path", null);
                if (string.Compare(section, "General", true) != 0 && !string.IsNullOrEmpty(pathValue))
                    profiles.Add(ini.GetValueOr<string>(section, "IsRelative", null) + ":" + pathValue);
            }

            Assert.Equal(new[] { "1:Profiles/ab.default", "0:/home/u/p;1" }, profiles);   // a ';' inside a value is kept
            Assert.Equal("/x/opera6.adr", ini.GetValueOr<string>("User Prefs", "Hot List File Ver2", null));   // a key with spaces is read
            Directory.Delete(dir, true);
        }
    }
}
