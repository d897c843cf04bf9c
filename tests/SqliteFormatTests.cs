using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using PrileDex.Transmute.Bookmarks.Porting;
using PrileDex.Transmute.Bookmarks.Structure;
using Xunit;

namespace TransmutePro.Tests
{
    public class SqliteFormatTests
    {
        // An older Firefox places.sqlite: the roots, a menu folder "Dev" holding "Example" (with a
        // favicon, tagged "news"), and "Mono" on the toolbar.
        private const string Places = @"
CREATE TABLE moz_bookmarks (id INTEGER PRIMARY KEY, type INTEGER, fk INTEGER, parent INTEGER, position INTEGER, title TEXT, dateAdded INTEGER, lastModified INTEGER);
CREATE TABLE moz_places (id INTEGER PRIMARY KEY, url TEXT, title TEXT, rev_host TEXT, visit_count INTEGER, hidden INTEGER, typed INTEGER, favicon_id INTEGER, frecency INTEGER);
CREATE TABLE moz_favicons (id INTEGER PRIMARY KEY, url TEXT, data BLOB, mime_type TEXT, expiration INTEGER);
CREATE TABLE moz_bookmarks_roots (root_name TEXT, folder_id INTEGER);
CREATE TABLE moz_items_annos (id INTEGER PRIMARY KEY, item_id INTEGER, anno_attribute_id INTEGER);
INSERT INTO moz_bookmarks_roots VALUES ('places', 1), ('menu', 2), ('toolbar', 3), ('tags', 4), ('unfiled', 5);
INSERT INTO moz_bookmarks VALUES (1, 2, NULL, 0, 0, '', 0, 0), (2, 2, NULL, 1, 0, 'Bookmarks Menu', 0, 0),
 (3, 2, NULL, 1, 1, 'Bookmarks Toolbar', 0, 0), (4, 2, NULL, 1, 2, 'Tags', 0, 0), (5, 2, NULL, 1, 3, 'Unsorted Bookmarks', 0, 0),
 (6, 2, NULL, 2, 0, 'Dev', 0, 0), (7, 1, 1, 6, 0, 'Example', 1000000, 2000000), (8, 1, 2, 3, 0, 'Mono', 0, 0),
 (9, 2, NULL, 4, 0, 'news', 0, 0), (10, 1, 1, 9, 0, NULL, 0, 0);
INSERT INTO moz_places (id, url, title, favicon_id) VALUES (1, 'http://example.com/', 'Example', 1), (2, 'http://www.mono-project.com/', 'Mono', NULL);
INSERT INTO moz_favicons VALUES (1, 'http://example.com/favicon.ico', @icon, 'image/png', 0);";

        private static string TempPath()
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".sqlite");
        }

        private static byte[] Png()
        {
            using (Bitmap bitmap = new Bitmap(16, 16))
            using (MemoryStream stream = new MemoryStream())
            {
                bitmap.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
                return stream.ToArray();
            }
        }

        private static string MakePlaces()
        {
            string path = TempPath();
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + path))
            using (SQLiteCommand command = new SQLiteCommand(Places, connection))
            {
                connection.Open();
                command.Parameters.AddWithValue("@icon", Png());
                command.ExecuteNonQuery();
            }
            return path;
        }

        private static object Scalar(string path, string sql)
        {
            using (SQLiteConnection connection = new SQLiteConnection("Data Source=" + path))
            using (SQLiteCommand command = new SQLiteCommand(sql, connection))
            {
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        private static BookmarksPlace Place(string path)
        {
            return new BookmarksPlace { BookmarkHandler = "FirefoxSql", Path = path };
        }

        private static Document Import(BookmarksPlace place)
        {
            Document document = new Document();
            RunWorkerCompletedEventArgs result = BookmarkRegistry.GetInstance().GetFormats()["FirefoxSql"].GetImporter().Execute(new BookmarkImportSession(place, document, null));
            Assert.Null(result.Error);
            return document;
        }

        private static void Export(BookmarksPlace place, Document document)
        {
            RunWorkerCompletedEventArgs result = BookmarkRegistry.GetInstance().GetFormats()["FirefoxSql"].GetExporter().Execute(new BookmarkImportSession(place, document, null));
            Assert.Null(result.Error);
        }

        private static T Child<T>(IBookmarkContainer folder, string name) where T : class, IBookmarkNode
        {
            return folder.GetChildren().OfType<T>().SingleOrDefault(node => node.GetName() == name);
        }

        [Fact]
        public void ImportReadsRootsFoldersBookmarksTagsDatesAndFavicons()
        {
            Document document = Import(Place(MakePlaces()));

            Folder dev = Child<Folder>(document.GetMenuFolder(), "Dev");
            Bookmark example = Child<Bookmark>(dev, "Example");
            Assert.Equal("http://example.com/", example.GetUri().AbsoluteUri);
            Assert.Equal(new[] { "news" }, example.GetTags());
            Assert.Equal(new DateTime(1970, 1, 1, 0, 0, 1), example.GetCreated());
            Assert.NotNull(example.GetIcon());
            Assert.NotNull(Child<Bookmark>(document.GetToolbarFolder(), "Mono"));
            Assert.Same(document.GetMenuFolder(), document.GetIncomingFolder());
            Assert.Empty(document.GetOtherFolder().GetChildren());
        }

        [Fact]
        public void ExportWritesCreatedAndDeletedBookmarksAndSendsTheBackupToAnAddress()
        {
            string path = MakePlaces();
            byte[] before = File.ReadAllBytes(path);
            BookmarksPlace place = Place(path);
            Document document = Import(place);
            document.CommitChanges(false, true);
            Folder dev = Child<Folder>(document.GetMenuFolder(), "Dev");
            dev.RemoveChild(Child<Bookmark>(dev, "Example"));
            Bookmark added = new Bookmark();
            added.SetName("Added");
            added.SetUri(new Uri("http://example.org/added"));
            added.SetIcon(new Bitmap(16, 16));
            added.GetTags().Add("news");
            document.GetToolbarFolder().AddChild(added);

            int port;
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            byte[] received = null;
            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                Thread server = new Thread(() =>
                {
                    HttpListenerContext context = listener.GetContext();
                    using (MemoryStream body = new MemoryStream())
                    {
                        context.Request.InputStream.CopyTo(body);
                        received = body.ToArray();
                    }
                    context.Response.Close();
                });
                server.Start();
                place.Backup = true;
                place.BackupPath = "http://user:secret@127.0.0.1:" + port + "/places.sqlite";
                Export(place, document);
                server.Join(5000);
            }
            Assert.Equal(before, received);

            Document reread = Import(Place(path));
            Assert.Empty(Child<Folder>(reread.GetMenuFolder(), "Dev").GetChildren());
            Bookmark readBack = Child<Bookmark>(reread.GetToolbarFolder(), "Added");
            Assert.Equal(new[] { "news" }, readBack.GetTags());
            Assert.NotNull(readBack.GetIcon());
            byte[] icon = (byte[])Scalar(path, "select data from moz_favicons where id = 2");
            Assert.Equal(0x82, icon[icon.Length - 1]);
            Assert.Equal(0L, Scalar(path, "select count(*) from moz_bookmarks where fk = 1"));
        }

        [Fact]
        public void NewTargetIsMadeFromTheTemplate()
        {
            BookmarksPlace place = Place(TempPath());
            place.Create = true;
            Document document = Import(place);
            Bookmark added = new Bookmark();
            added.SetName("First");
            added.SetUri(new Uri("http://example.net/"));
            document.GetToolbarFolder().AddChild(added);

            Export(place, document);

            Document reread = Import(Place(place.Path));
            Assert.Equal("http://example.net/", Child<Bookmark>(reread.GetToolbarFolder(), "First").GetUri().AbsoluteUri);
        }
    }
}
