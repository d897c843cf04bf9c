using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using PrileDex.Transmute.Bookmarks.Porting;
using PrileDex.Transmute.Bookmarks.Structure;
using Xunit;

namespace TransmutePro.Tests
{
    public class JsonFormatTests
    {
        static string NewPath(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return Path.Combine(dir, name);
        }

        // Through the registry, as the sync run reads and writes a place.
        static Document Import(string key, string path, bool create = false)
        {
            ImportTaskBase importer = BookmarkRegistry.GetInstance().GetFormats()[key].GetImporter();
            importer.Reset();
            BookmarksPlace place = new BookmarksPlace { BookmarkHandler = key, Path = path, Create = create };
            var result = importer.Execute(new BookmarkImportSession(place, new Document(), null));
            Assert.Null(result.Error);
            return (Document)result.Result;
        }

        static void Export(string key, string path, Document document)
        {
            BackgroundTask exporter = BookmarkRegistry.GetInstance().GetFormats()[key].GetExporter();
            exporter.Reset();
            document.SetIsChanged(true);
            BookmarksPlace place = new BookmarksPlace { BookmarkHandler = key, Path = path };
            Assert.Null(exporter.Execute(new BookmarkImportSession(place, document, null)).Error);
        }

        // One line a node: depth, kind, id (when asked), name, address, tags, dates.
        static string Describe(Folder folder, bool ids, int depth = 0)
        {
            StringBuilder text = new StringBuilder();
            foreach (IBookmarkNode child in folder.GetChildren())
            {
                Node node = (Node)child;
                Bookmark bookmark = node as Bookmark;
                text.AppendFormat("{0}{1}|{2}|{3}|{4}|{5}|{6:o}|{7:o}\n", new string(' ', depth), bookmark == null ? "F" : "B", ids ? node.GetId() : "",
                    node.GetName(), bookmark == null ? "" : Bookmark.ToUrlString(bookmark.GetUri()), bookmark == null ? "" : string.Join(",", bookmark.GetTags()),
                    node.GetCreated(), node.GetModified());
                if (bookmark == null)
                    text.Append(Describe((Folder)node, ids, depth + 1));
            }
            return text.ToString();
        }

        static string DescribeRoots(Document document, bool ids)
        {
            return Describe(document.GetMenuFolder(), ids) + "|" + Describe(document.GetToolbarFolder(), ids) + "|" + Describe(document.GetOtherFolder(), ids);
        }

        const string FirefoxBackup = @"{'title':'','id':1,'type':'text/x-moz-place-container','root':'placesRoot','children':[
 {'title':'Bookmarks Menu','id':2,'type':'text/x-moz-place-container','root':'bookmarksMenuFolder','children':[
  {'title':'Dev','id':7,'dateAdded':1262304000000000,'type':'text/x-moz-place-container','children':[
   {'title':'Sub','id':8,'type':'text/x-moz-place-container','children':[
    {'title':'Mono','id':9,'type':'text/x-moz-place','uri':'http://mono-project.com/','dateAdded':1262304000123000,'lastModified':1262304001000000}]}]},
  {'id':10,'type':'text/x-moz-place-separator'},
  {'title':'News','id':11,'type':'text/x-moz-place','uri':'http://example.org/news'}]},
 {'title':'Bookmarks Toolbar','id':3,'type':'text/x-moz-place-container','root':'toolbarFolder','children':[
  {'title':'News again','id':12,'type':'text/x-moz-place','uri':'http://example.org/news'}]},
 {'title':'Tags','id':4,'type':'text/x-moz-place-container','root':'tagsFolder','children':[
  {'title':'daily','id':13,'type':'text/x-moz-place-container','children':[
   {'title':null,'id':14,'type':'text/x-moz-place','uri':'http://example.org/news'},
   {'title':null,'id':15,'type':'text/x-moz-place','uri':''}]},
  {'title':'mono','id':16,'type':'text/x-moz-place-container','children':[
   {'title':null,'id':17,'type':'text/x-moz-place','uri':'http://mono-project.com/'}]}]},
 {'title':'Unsorted Bookmarks','id':5,'type':'text/x-moz-place-container','root':'unfiledBookmarksFolder','children':[
  {'title':'Later','id':18,'type':'text/x-moz-place','uri':'https://example.com/later'}]}]}";

        [Fact]
        public void FirefoxBackupImportsNodeByNodeAndRoundTrips()
        {
            string path = NewPath("bookmarks.json");
            File.WriteAllText(path, FirefoxBackup.Replace('\'', '"'));
            Document document = Import("FirefoxJson", path);

            // Numeric ids are read; the tag folders (one holding an entry without an address)
            // become tags and leave the tree.
            Assert.Equal(
                "F|2|Bookmarks Menu||||\n" +
                " F|7|Dev|||2010-01-01T00:00:00.0000000Z|\n" +
                "  F|8|Sub||||\n" +
                "   B||Mono|http://mono-project.com/|mono|2010-01-01T00:00:00.1230000Z|2010-01-01T00:00:01.0000000Z\n" +
                " B||News|http://example.org/news|daily||\n" +
                "F|3|Bookmarks Toolbar||||\n" +
                " B||News again|http://example.org/news|daily||\n" +
                "F|5|Unsorted Bookmarks||||\n" +
                " B||Later|https://example.com/later|||\n",
                Describe(document.GetRootFolder(), true));
            Assert.Equal(new[] { "Bookmarks Menu", "Bookmarks Toolbar", "Unsorted Bookmarks", "Bookmarks Menu" },
                new[] { document.GetMenuFolder().GetName(), document.GetToolbarFolder().GetName(), document.GetOtherFolder().GetName(), document.GetIncomingFolder().GetName() });

            // Written as a backup and read back, the tree under the roots is the same (the roots get
            // new dates); the unsorted root keeps its own id.
            string copy = NewPath("copy.json");
            Export("FirefoxJson", copy, document);
            var ids = Regex.Matches(File.ReadAllText(copy), "\"id\"\\s*:\\s*\"(\\d+)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
            Assert.Equal(16, ids.Count);
            Assert.Equal(ids.Count, ids.Distinct().Count());   // the entries' and tags' ids after the containers' own
            Document read = Import("FirefoxJson", copy);
            Assert.Equal(DescribeRoots(document, false), DescribeRoots(read, false));
            Assert.Equal("5", read.GetOtherFolder().GetId());
        }

        const string ChromeBookmarks = @"{'checksum':'','roots':{
 'bookmark_bar':{'children':[
  {'children':[{'date_added':'13222222222000000','id':'4','name':'Mono','type':'url','url':'http://mono-project.com/'}],
   'date_added':'13222222220000000','date_modified':'0','id':'3','name':'Dev','type':'folder'},
  {'id':'5','name':'News','type':'url','url':'http://example.org/news'}],
  'date_added':'13222222220000000','date_modified':'13222222221000000','id':'1','name':'Bookmarks bar','type':'folder'},
 'other':{'children':[{'id':'6','name':'Later','type':'url','url':'https://example.com/later'}],'id':'2','name':'Other bookmarks','type':'folder'},
 'synced':{'children':[],'id':'7','name':'Mobile bookmarks','type':'folder'}},'version':1}";

        // Chrome's checksum: MD5 over each node's id, name (UTF-16), type word and address, roots in
        // the order bookmark bar, other, synced.
        static void Hash(MD5 md5, JsonObject entry)
        {
            foreach (string text in new[] { (string)entry["id"], (string)entry["name"], (string)entry["type"] })
            {
                byte[] bytes = (text == (string)entry["name"] ? Encoding.Unicode : Encoding.UTF8).GetBytes(text);
                md5.TransformBlock(bytes, 0, bytes.Length, null, 0);
            }
            if (entry.ContainsKey("url"))
            {
                byte[] bytes = Encoding.UTF8.GetBytes((string)entry["url"]);
                md5.TransformBlock(bytes, 0, bytes.Length, null, 0);
            }
            else
                foreach (object child in (JsonArray)entry["children"])
                    Hash(md5, (JsonObject)child);
        }

        [Fact]
        public void ChromeBookmarksImportNodeByNodeAndRoundTripWithTheirChecksum()
        {
            string path = NewPath("Bookmarks");
            File.WriteAllText(path, ChromeBookmarks.Replace('\'', '"'));
            Document document = Import("ChromeJson", path);

            Assert.Equal(
                "F|1|Bookmarks bar|||2019-12-30T23:30:20.0000000Z|2019-12-30T23:30:21.0000000Z\n" +
                " F|3|Dev|||2019-12-30T23:30:20.0000000Z|\n" +
                "  B|4|Mono|http://mono-project.com/||2019-12-30T23:30:22.0000000Z|\n" +
                " B|5|News|http://example.org/news|||\n" +
                "F|2|Other bookmarks||||\n" +
                " B|6|Later|https://example.com/later|||\n" +
                "F|7|Mobile bookmarks||||\n",
                Describe(document.GetRootFolder(), true));
            Assert.Equal(new[] { "Bookmarks bar", "Other bookmarks", "Mobile bookmarks" },
                new[] { document.GetToolbarFolder().GetName(), document.GetMenuFolder().GetName(), document.GetOtherFolder().GetName() });

            string copy = NewPath("Bookmarks");
            Export("ChromeJson", copy, document);
            Assert.Equal(Describe(document.GetRootFolder(), true), Describe(Import("ChromeJson", copy).GetRootFolder(), true));
            JsonObject written = (JsonObject)JsonHelper.Deserialize(File.ReadAllText(copy));
            MD5 md5 = MD5.Create();
            foreach (string root in new[] { "bookmark_bar", "other", "synced" })
                Hash(md5, (JsonObject)((JsonObject)written["roots"])[root]);
            md5.TransformFinalBlock(new byte[0], 0, 0);
            Assert.Equal(BitConverter.ToString(md5.Hash).Replace("-", "").ToLowerInvariant(), written["checksum"]);
        }

        [Fact]
        public void AMissingPlaceIsCreatedEmptyWhenThePlaceSaysCreate()
        {
            foreach (string key in new[] { "FirefoxJson", "ChromeJson" })
            {
                string path = NewPath("new");
                Document document = Import(key, path, true);
                Assert.Equal(0, document.GetToolbarFolder().GetChildren().Count + document.GetMenuFolder().GetChildren().Count + document.GetOtherFolder().GetChildren().Count);
                Assert.False(File.Exists(path));

                Bookmark bookmark = new Bookmark();
                bookmark.SetName("Mono");
                bookmark.SetUri(new Uri("http://mono-project.com/"));
                bookmark.SetParent(document.GetToolbarFolder());
                document.GetToolbarFolder().GetChildren().Add(bookmark);
                Export(key, path, document);
                Assert.Equal("B||Mono|http://mono-project.com/|||\n", Describe(Import(key, path).GetToolbarFolder(), false));
            }
        }
    }
}
