using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using Microsoft.Win32;
using PrileDex.Transmute.Bookmarks.Formats.Opera;
using PrileDex.Transmute.Bookmarks.Porting;
using PrileDex.Transmute.Bookmarks.Structure;
using Xunit;

namespace TransmutePro.Tests
{
    public class OperaFavoritesTests
    {
        // Runs the format's importer from the registry on a session, as the sync run's ImportDocument does.
        static Document Import(string key, string path)
        {
            ImportTaskBase importer = BookmarkRegistry.GetInstance().GetFormats()[key].GetImporter();
            importer.Reset();
            Document document = new Document();
            RunWorkerCompletedEventArgs result = importer.Execute(new BookmarkImportSession(new BookmarksPlace { BookmarkHandler = key, Path = path }, document, null));
            Assert.Null(result.Error);
            return document;
        }

        static void Export(string key, string path, Document document)
        {
            BackgroundTask exporter = BookmarkRegistry.GetInstance().GetFormats()[key].GetExporter();
            exporter.Reset();
            RunWorkerCompletedEventArgs result = exporter.Execute(new BookmarkImportSession(new BookmarksPlace { BookmarkHandler = key, Path = path }, document, null));
            Assert.Null(result.Error);
        }

        // One line per node, depth first: indent, name, address and, for the Opera nodes, their own fields.
        static List<string> Lines(Folder folder, bool dates)
        {
            List<string> lines = new List<string>();
            AddLines(folder, "", dates, lines);
            return lines;
        }

        static void AddLines(Folder folder, string indent, bool dates, List<string> lines)
        {
            foreach (IBookmarkNode node in folder.GetChildren())
            {
                string line = indent + node.GetName();
                if (dates)
                    line += "|" + node.GetCreated();
                OperaFolder operaFolder = node as OperaFolder;
                if (operaFolder != null)
                    line += string.Format("|{0}|{1}|{2}|{3}|{4}|{5}", operaFolder.IsActive(), operaFolder.GetUniqueId(), operaFolder.IsOnPersonalBar(), operaFolder.GetPersonalBarPosition(), operaFolder.GetShortName(), operaFolder.IsTrash());
                Bookmark bookmark = node as Bookmark;
                if (bookmark != null)
                    line += "|" + bookmark.GetUrl() + "|" + bookmark.GetUri() + (dates ? "|" + bookmark.GetVisited() + "|" + bookmark.GetDescription() : "");
                OperaBookmark operaBookmark = node as OperaBookmark;
                if (operaBookmark != null)
                    line += string.Format("|{0}|{1}|{2}|{3}|{4}|{5}", operaBookmark.IsActive(), operaBookmark.GetUniqueId(), operaBookmark.IsOnPersonalBar(), operaBookmark.GetPersonalBarPosition(), operaBookmark.IsInPanel(), operaBookmark.GetPanelPosition());
                lines.Add(line);
                if (node is Folder)
                    AddLines((Folder)node, indent + "  ", dates, lines);
            }
        }

        static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        static void WriteShortcut(string path, string url)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "[InternetShortcut]\r\nURL=" + url + "\r\n");
        }

        [Fact]
        public void OperaHotlistImportsAndExportsThroughTheRegistry()
        {
            string dir = NewFolder();
            string path = Path.Combine(dir, "opera6.adr");
            File.WriteAllText(path, "Opera Hotlist version 2.0\nOptions: encoding = utf8, version=3\n\n"
                + "#FOLDER\n\tID=1\n\tNAME=News\n\tCREATED=86400\n\tSHORT NAME=n\n\tON PERSONALBAR=yes\n\tPERSONALBAR_POS=2\n\tUNIQUEID=abc\n\tACTIVE=YES\n\n"
                + "#FOLDER\n\tID=3\n\tNAME=Inner\n\tPERSONALBAR_POS=5\n\n-\n\n"
                + "#SEPARATOR\n\tID=9\n\n"
                + "#URL\n\tID=2\n\tNAME=Paper; daily\n\tURL=http://example.com/a?x=1\n\tCREATED=172800\n\tVISITED=259200\n\tDESCRIPTION=d=1\n\tIN PANEL=YES\n\tPANEL_POS=3\n\tUNIQUEID=ABC\n\n-\n\n"
                + "#FOLDER\n\tID=6\n\tNAME=Trash\n\tTRASH FOLDER=YES\n\n#URL\n\tID=7\n\tNAME=Old\n\tURL=http://old.example/\n\n-\n\n"
                + "#URL\n\tID=5\n\tNAME=Top\n\tURL=not a uri\n\tON PERSONALBAR=YES\n\tPERSONALBAR_POS=x\n\tACTIVE=NO\n\n");

            Document document = Import("Opera", path);

            List<string> lines = Lines(document.GetRootFolder(), true);
            Assert.Equal(new[] {
                "News|" + new DateTime(1970, 1, 2) + "|True|ABC|True|2|n|False",
                "  Inner||False||False|||False",   // a position is kept only on the bar
                "  Paper; daily|" + new DateTime(1970, 1, 3) + "|http://example.com/a?x=1|http://example.com/a?x=1|" + new DateTime(1970, 1, 4) + "|d=1|True||False||True|3",   // the id taken by the folder, in other case, is not kept
                "Trash||False||False|||True",
                "  Old||http://old.example/|http://old.example/|||True||False||False|",
                "Top||not a uri||||False||True||False|" }, lines);
            Assert.Equal("Trash", document.GetTrashFolder().GetName());

            string copy = Path.Combine(dir, "copy.adr");
            Export("Opera", copy, document);
            Document readBack = Import("Opera", copy);
            Assert.Equal(lines, Lines(readBack.GetRootFolder(), true));
            Assert.Same(readBack.GetRootFolder().GetChildren()[1], readBack.GetTrashFolder());
            Directory.Delete(dir, true);
        }

        [Fact]
        public void OperaShortNameIsTheBookmarksKeyword()
        {
            string dir = NewFolder();
            string path = Path.Combine(dir, "opera6.adr");
            File.WriteAllText(path, "Opera Hotlist version 2.0\n\n#URL\n\tID=1\n\tNAME=Wiki\n\tURL=http://wiki.example/\n\tSHORT NAME=w\n\n");

            Document document = Import("Opera", path);

            Assert.Equal(new[] { "w" }, ((Bookmark)document.GetRootFolder().GetChildren()[0]).GetKeywords());
            Directory.Delete(dir, true);
        }

        [Fact]
        public void OperaHotlistIsFoundThroughOpera6Ini()
        {
            string dir = NewFolder();
            string old = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
            try
            {
                string profile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Opera\Opera\profile");
                Directory.CreateDirectory(profile);
                string hotlist = Path.Combine(dir, "my hotlist.adr");
                File.WriteAllText(hotlist, "Opera Hotlist version 2.0\n");
                File.WriteAllText(Path.Combine(profile, "opera6.ini"), "[User Prefs]\nHot List File Ver2=" + hotlist + "\n");

                Assert.Equal(new[] { hotlist }, BookmarkRegistry.GetInstance().GetFormats()["Opera"].GetBookmarkFiles());
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", old);
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void FavoritesFolderImportsAndExportsThroughTheRegistry()
        {
            string dir = NewFolder();
            string favorites = Path.Combine(dir, "Favorites");
            WriteShortcut(Path.Combine(favorites, "b.url"), "http://b.example/");
            WriteShortcut(Path.Combine(favorites, "A.url"), "http://a.example/?q=1;2");
            WriteShortcut(Path.Combine(favorites, "Sub", "c.url"), "http://c.example/");
            WriteShortcut(Path.Combine(favorites, "Sub", "Deep", "d.url"), "relative");
            File.WriteAllText(Path.Combine(favorites, "notes.txt"), "not a shortcut");

            Document document = Import("InternetExplorer", favorites);

            List<string> lines = Lines(document.GetRootFolder(), false);
            Assert.Equal(new[] { "Sub", "  Deep", "    d|relative|", "  c|http://c.example/|http://c.example/",
                "A|http://a.example/?q=1;2|http://a.example/?q=1;2", "b|http://b.example/|http://b.example/" }, lines);

            string copy = Path.Combine(dir, "Copy");
            Export("InternetExplorer", copy, document);
            Assert.True(File.Exists(Path.Combine(copy, "Sub", "Deep", "d.url")));
            Assert.Equal(lines, Lines(Import("InternetExplorer", copy).GetRootFolder(), false));
            Directory.Delete(dir, true);
        }

        // An Edge "Order" value listing the names given; a name ending in '\\' is a folder.
        static byte[] Order(params string[] names)
        {
            FavoriteOrder order = new FavoriteOrder();
            foreach (string name in names)
            {
                LicenseRecord record = new LicenseRecord();
                record.SetIsTrial(name.EndsWith("\\"));
                record.SetName(name.TrimEnd('\\'));
                record.SetEmail(name);
                order.GetEntries().Add(record);
            }
            return order.Serialize().ToArray();
        }

        [Fact]
        public void EdgeFavoritesKeepTheirRegistryOrder()
        {
            string dir = NewFolder();
            string old = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dir);
            try
            {
                string favorites = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"Packages\Microsoft.MicrosoftEdge_8wekyb3d8bbwe\AC\MicrosoftEdge\User\Default\Favorites");
                WriteShortcut(Path.Combine(favorites, "a.url"), "http://a.example/");
                WriteShortcut(Path.Combine(favorites, "b.url"), "http://b.example/");
                WriteShortcut(Path.Combine(favorites, "Sub", "c.url"), "http://c.example/");
                WriteShortcut(Path.Combine(favorites, "Sub", "d.url"), "http://d.example/");
                using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(EdgeFavoritesSource.GetFavOrderKeyPath()))
                    key.SetValue("Order", Order("b", "Sub\\", "a"));
                using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(EdgeFavoritesSource.GetFavOrderKeyPath() + "\\Sub"))
                    key.SetValue("Order", Order("d", "c"));

                Document document = Import("Edge", favorites);

                List<string> lines = Lines(document.GetRootFolder(), false);
                Assert.Equal(new[] { "b|http://b.example/|http://b.example/", "Sub", "  d|http://d.example/|http://d.example/",
                    "  c|http://c.example/|http://c.example/", "a|http://a.example/|http://a.example/" }, lines);

                // The copy's order is written under its own key, and read back from there.
                string copy = Path.Combine(favorites, "Copy");
                Export("Edge", copy, document);
                Assert.NotNull(Registry.ClassesRoot.OpenSubKey(EdgeFavoritesSource.GetFavOrderKeyPath() + "\\Copy").GetValue("Order"));
                Assert.Equal(lines, Lines(Import("Edge", copy).GetRootFolder(), false));
            }
            finally
            {
                Registry.ClassesRoot.DeleteSubKeyTree(EdgeFavoritesSource.GetFavOrderKeyPath(), false);
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", old);
                Directory.Delete(dir, true);
            }
        }
    }
}
