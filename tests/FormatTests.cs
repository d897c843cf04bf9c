using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using PrileDex.Transmute.Bookmarks.Porting;
using PrileDex.Transmute.Bookmarks.Structure;
using Xunit;

namespace TransmutePro.Tests
{
    public class FormatTests
    {
        private static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static BookmarksPlace Place(string key, string path)
        {
            BookmarksPlace place = new BookmarksPlace();
            place.BookmarkHandler = key;
            place.Path = path;
            return place;
        }

        // As SynchronizationTask.ImportDocument: the importer of the place's format, run with a session.
        private static Document Import(BookmarksPlace place)
        {
            ImportTaskBase importer = BookmarkRegistry.GetInstance().GetFormats()[place.BookmarkHandler].GetImporter();
            importer.Reset();
            RunWorkerCompletedEventArgs result = importer.Execute(new BookmarkImportSession(place, new Document(), null));
            if (result.Error != null)
                throw result.Error;
            return (Document)result.Result;
        }

        // As SynchronizationTask.ExportDocument.
        private static void Export(BookmarksPlace place, Document document)
        {
            BackgroundTask exporter = BookmarkRegistry.GetInstance().GetFormats()[place.BookmarkHandler].GetExporter();
            exporter.Reset();
            document.SetIsChanged(true);
            RunWorkerCompletedEventArgs result = exporter.Execute(new BookmarkImportSession(place, document, null));
            Assert.Null(result.Error);
        }

        private static string Utc(DateTime? date)
        {
            return date.HasValue ? date.Value.ToUniversalTime().ToString("u") : "-";
        }

        // One line a node, indented by depth: what the formats keep.
        private static List<string> Lines(Document document)
        {
            List<string> lines = new List<string>();
            Describe(document.GetRootFolder(), "", lines);
            return lines;
        }

        private static void Describe(Folder folder, string indent, List<string> lines)
        {
            foreach (IBookmarkNode node in folder.GetChildren())
            {
                if (node is Folder)
                {
                    Folder child = (Folder)node;
                    lines.Add(indent + "F " + child.GetName() + " | " + child.GetDescription() + " | " + Utc(child.GetCreated()));
                    Describe(child, indent + "  ", lines);
                }
                else if (node is Bookmark)
                {
                    Bookmark b = (Bookmark)node;
                    lines.Add(indent + "B " + b.GetName() + " | " + Bookmark.ToUrlString(b.GetUri()) + " | " + b.GetDescription() + " | "
                        + Utc(b.GetCreated()) + " " + Utc(b.GetVisited()) + " " + Utc(b.GetModified()));
                }
                else
                    lines.Add(indent + "-");
            }
        }

        private const string XbelBody =
            "  <folder id=\"f1\" added=\"2008-01-02 03:04:05Z\"><title>News</title><desc>Daily</desc>\n"
            + "    <bookmark href=\"http://example.com/a?x=1&amp;y=2\" added=\"2008-01-02 03:04:05Z\" visited=\"2009-02-03 04:05:06Z\" modified=\"2010-03-04 05:06:07Z\">"
            + "<title>A &amp; B</title><desc>First</desc></bookmark>\n"
            + "    <separator/>\n"
            + "    <folder><title>Empty</title></folder>\n"
            + "  </folder>\n"
            + "  <folder><title>Tools</title><bookmark href=\"https://example.org/\"><title>Org</title></bookmark></folder>\n"
            + "</xbel>\n";

        private static readonly string[] XbelNodes =
        {
            "F News | Daily | 2008-01-02 03:04:05Z",
            "  B A & B | http://example.com/a?x=1&y=2 | First | 2008-01-02 03:04:05Z 2009-02-03 04:05:06Z 2010-03-04 05:06:07Z",
            "  F Empty |  | -",
            "F Tools |  | -",
            "  B Org | https://example.org/ |  | - - -",
        };

        private static void ImportExportAndReadBack(string key, string text, string[] expected)
        {
            string dir = NewFolder();
            File.WriteAllText(Path.Combine(dir, "in"), text);
            Document document = Import(Place(key, Path.Combine(dir, "in")));
            Assert.Equal(expected, Lines(document));

            Export(Place(key, Path.Combine(dir, "out")), document);
            Assert.Equal(expected, Lines(Import(Place(key, Path.Combine(dir, "out")))));
            Directory.Delete(dir, true);
        }

        [Fact]
        public void XbelFileImportsWithItsDtdServedLocallyAndReadsBackWhatItExports()
        {
            // The DOCTYPE names the DTD's web address: the resolver serves it from the program.
            // The importer skips separators; dates, which the exporter writes as attributes, come back.
            ImportExportAndReadBack("XBEL", "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n"
                + "<!DOCTYPE xbel PUBLIC \"+//IDN python.org//DTD XML Bookmark Exchange Language 1.0//EN//XML\" \"http://www.python.org/topics/xml/dtds/xbel-1.0.dtd\">\n"
                + "<xbel version=\"1.0\">\n" + XbelBody, XbelNodes);
        }

        [Fact]
        public void KonquerorBookmarksImportAndReadBackWhatTheyExport()
        {
            ImportExportAndReadBack("Konqueror", "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<!DOCTYPE xbel>\n"
                + "<xbel xmlns:bookmark=\"http://www.freedesktop.org/standards/desktop-bookmarks\" dbusName=\"konqueror\">\n" + XbelBody, XbelNodes);
        }

        [Fact]
        public void NetscapeHtmlImportsLineByLineAndReadsBackWhatItExports()
        {
            string html = "<!DOCTYPE NETSCAPE-Bookmark-file-1>\n<META HTTP-EQUIV=\"Content-Type\" CONTENT=\"text/html; charset=UTF-8\">\n"
                + "<TITLE>Bookmarks</TITLE>\n<H1>Bookmarks</H1>\n\n<DL><p>\n"
                + "    <DT><H3 ADD_DATE=\"1199243045\" PERSONAL_TOOLBAR_FOLDER=\"true\">News</H3>\n"
                + "    <DD>Daily\n"
                + "    <DL><p>\n"
                + "        <DT><A HREF=\"http://example.com/a?x=1&y=2\" ADD_DATE=\"1199243045\" LAST_VISIT=\"1233633906\" LAST_MODIFIED=\"1267679167\" SHORTCUTURL=\"ex\">A &amp; B</A>\n"
                + "        <DD>First\n"
                + "        <HR>\n"
                + "        <DT><H3>Empty</H3>\n"
                + "        <DL><p>\n        </DL><p>\n"
                + "    </DL><p>\n"
                + "    <DT><H3>Tools</H3>\n    <DL><p>\n        <DT><A HREF=\"https://example.org/\">Org</A>\n    </DL><p>\n"
                + "</DL><p>\n";
            // As in the XBEL file, and the separator, which HTML keeps.
            ImportExportAndReadBack("FirefoxHtml", html, new[] { XbelNodes[0], XbelNodes[1], "  -", XbelNodes[2], XbelNodes[3], XbelNodes[4] });

            string dir = NewFolder();
            File.WriteAllText(Path.Combine(dir, "b.html"), html);
            Document document = Import(Place("SeaMonkeyHtml", Path.Combine(dir, "b.html")));
            Assert.Equal("News", document.GetToolbarFolder().GetName());
            Assert.Same(document.GetRootFolder(), document.GetMenuFolder());
            Assert.Equal(new[] { "ex" }, ((Bookmark)document.GetToolbarFolder().GetChildren()[0]).GetKeywords());
            Directory.Delete(dir, true);
        }

        [Fact]
        public void MissingTargetIsCreatedEmptyOnlyWhenThePlaceSaysCreate()
        {
            string dir = NewFolder();
            BookmarksPlace place = Place("XBEL", Path.Combine(dir, "new.xml"));
            Assert.Equal(StringResources.GetString("319"), Assert.ThrowsAny<Exception>(() => Import(place)).Message);

            place.Create = true;
            Document document = Import(place);
            Assert.Equal("Root", document.GetRootFolder().GetName());
            Assert.Empty(document.GetRootFolder().GetChildren());
            Directory.Delete(dir, true);
        }
    }

    // Runs alone: it points HOME at a temporary folder.
    [CollectionDefinition("HOME", DisableParallelization = true)]
    public class HomeCollection
    {
    }

    [Collection("HOME")]
    public class ProfileDiscoveryTests
    {
        [Fact]
        public void BookmarkFilesAreFoundThroughProfilesIni()
        {
            // Firefox keeps profiles.ini in ~/.mozilla/firefox here; a profile path is relative to it or absolute.
            string home = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            string firefox = Path.Combine(home, ".mozilla", "firefox");
            string absolute = Path.Combine(home, "elsewhere");
            Directory.CreateDirectory(Path.Combine(firefox, "Profiles", "ab.default"));
            Directory.CreateDirectory(Path.Combine(firefox, "Profiles", "no.bookmarks"));
            Directory.CreateDirectory(absolute);
            File.WriteAllText(Path.Combine(firefox, "Profiles", "ab.default", "bookmarks.html"), "");
            File.WriteAllText(Path.Combine(absolute, "bookmarks.html"), "");
            File.WriteAllText(Path.Combine(firefox, "profiles.ini"), "[General]\nStartWithLastProfile=1\n\n[Profile0]\nName=default\nIsRelative=1\nPath=Profiles/ab.default\n\n"
                + "[Profile1]\nIsRelative=1\nPath=Profiles/no.bookmarks\n\n[Profile2]\nIsRelative=0\nPath=" + absolute + "\n");
            string saved = Environment.GetEnvironmentVariable("HOME");
            try
            {
                Environment.SetEnvironmentVariable("HOME", home);
                Assert.Equal(new[] { Path.Combine(firefox, "Profiles", "ab.default", "bookmarks.html"), Path.Combine(absolute, "bookmarks.html") },
                    BookmarkRegistry.GetInstance().GetFormats()["FirefoxHtml"].GetBookmarkFiles());
            }
            finally
            {
                Environment.SetEnvironmentVariable("HOME", saved);
                Directory.Delete(home, true);
            }
        }
    }
}
