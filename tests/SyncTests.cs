using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Serialization;
using PrileDex.Transmute.Bookmarks.Filtering;
using PrileDex.Transmute.Bookmarks.Porting;
using PrileDex.Transmute.Bookmarks.Processing;
using PrileDex.Transmute.Bookmarks.Structure;
using PrileDex.Transmute.Sync;
using Xunit;

namespace TransmutePro.Tests
{
    public class SyncTests
    {
        static Bookmark B(string name, string url, int year = 2020)
        {
            Bookmark bookmark = new Bookmark();
            bookmark.SetName(name);
            bookmark.SetUri(new Uri(url));
            bookmark.SetModified(new DateTime(year, 1, 1));
            return bookmark;
        }

        static T Fill<T>(T folder, string name, IBookmarkNode[] children) where T : ContainerNode
        {
            folder.SetName(name);
            foreach (IBookmarkNode child in children)
            {
                child.SetParent(folder);
                folder.GetChildren().Add(child);
            }
            return folder;
        }

        static Folder F(string name, params IBookmarkNode[] children)
        {
            return Fill(new Folder(), name, children);
        }

        static Document Doc(params IBookmarkNode[] children)
        {
            Document doc = new Document();
            Folder root = Fill(new Folder(), "Root", children);
            root.SetParent(doc);
            doc.GetChildren().Add(root);
            doc.SetRootFolder(root);
            doc.ClearChangedFlags();
            return doc;
        }

        /// <summary>The live (not deleted or detached) nodes by name, sorted; a folder as name(children).</summary>
        static string Describe(Folder folder)
        {
            List<string> names = new List<string>();
            foreach (IBookmarkNode node in folder.GetChildren())
                if (node.GetChange() != ModificationAction.Delete && node.GetChange() != ModificationAction.Detach)
                    names.Add(node is Folder ? node.GetName() + "(" + Describe((Folder)node) + ")" : node.GetName());
            names.Sort(StringComparer.Ordinal);
            return string.Join(",", names.ToArray());
        }

        static string NewTempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Theory]
        [InlineData("Add", "A,B new,F(C),X old", "A,B old,D,F(C),G(E),X new")]
        [InlineData("Update", "A,B new,F(C),X old", "A,B new,D,F(C),G(E),X new")]
        [InlineData("Mirror", "A,B new,F(C),X old", "A,B new,F(C),X old")]
        [InlineData("Synchronize", "A,B new,D,F(C),G(E),X new", "A,B new,D,F(C),G(E),X new")]
        public void PresetsChangeEachSideAsNamed(string preset, string sourceAfter, string targetAfter)
        {
            Document source = Doc(B("A", "http://a.example/"), B("B new", "http://b.example/", 2022), F("F", B("C", "http://c.example/")), B("X old", "http://x.example/", 2020));
            Document target = Doc(B("B old", "http://b.example/", 2021), B("D", "http://d.example/"), F("G", B("E", "http://e.example/")), B("X new", "http://x.example/", 2023));
            Activity activity = new Activity();
            activity.Actions = new Dictionary<string, ModificationActionSet> {
                { "Add", ModificationActionSet.AddActionSet }, { "Update", ModificationActionSet.UpdateActionSet },
                { "Mirror", ModificationActionSet.MirrorActionSet }, { "Synchronize", ModificationActionSet.SynchronizeActionSet } }[preset];

            RunWorkerCompletedEventArgs result = new MergeTask().Execute(new PortingSession(activity, source, target, null));

            Assert.Null(result.Error);
            Assert.Equal(sourceAfter, Describe(source.GetRootFolder()));
            Assert.Equal(targetAfter, Describe(target.GetRootFolder()));
            Assert.Equal(sourceAfter != "A,B new,F(C),X old", source.GetIsChanged());   // only a changed side is written
        }

        [Fact]
        public void SourceItemsGoToTheNamedFolderAndFiltersLeaveNodesOut()
        {
            Document source = Doc(B("A", "http://a.example/"), B("Skip", "http://skip.example/"));
            Document target = Doc(B("T", "http://t.example/"));
            Activity activity = new Activity();
            activity.Actions = ModificationActionSet.MirrorActionSet;
            Expression notSkip = new Expression();
            notSkip.Scope = Expression.ItemKind.Bookmark;
            notSkip.LeftValue = "URL";
            notSkip.ComparisonOperator = ComparisonOperator.NotContains;
            notSkip.RightValue1 = "skip";
            activity.Source.FilterExpressions = new List<Expression> { notSkip };
            activity.Target.PlacementKind = BookmarkPlacementKind.SpecifiedFolder;
            activity.Target.Placement = "Imported";
            activity.Target.CreateNamedFolder = true;

            Assert.Null(new MergeTask().Execute(new PortingSession(activity, source, target, null)).Error);
            Assert.Equal("Imported(A),T", Describe(target.GetRootFolder()));   // the mirror stays inside the placement folder

            activity.Target.CreateNamedFolder = false;
            activity.Target.Placement = "Missing";
            Assert.IsType<DirectoryNotFoundException>(new MergeTask().Execute(new PortingSession(activity, source, target, null)).Error);

            // A yes/no rule on a value the bookmarks lack leaves them out instead of failing the run.
            Expression described = new Expression();
            described.LeftValue = "Description";
            described.RightValueKind = Expression.ValueKind.Boolean;
            described.RightValue1 = "true";
            activity.Source.FilterExpressions.Add(described);
            activity.Target.Placement = "Imported";
            Assert.Null(new MergeTask().Execute(new PortingSession(activity, source, Doc(F("Imported")), null)).Error);
        }

        [Fact]
        public void MatchedSpecialFoldersMeetWhenTheTargetsIncomingFolderIsOne()
        {
            Folder bar = F("Bar", B("A", "http://a.example/")), menu = F("Menu", B("M", "http://m.example/")), targetBar = F("Bar"), targetMenu = F("Menu");
            Document source = Doc(bar, menu), target = Doc(targetBar, targetMenu);
            source.SetToolbarFolder(bar);
            source.SetMenuFolder(menu);
            target.SetToolbarFolder(targetBar);
            target.SetMenuFolder(targetMenu);
            target.SetIncomingFolder(targetMenu);   // as Chrome's and Firefox's importers name it
            Activity activity = new Activity();
            activity.Actions = ModificationActionSet.AddActionSet;
            activity.Actions.MatchBookmarkToolbars = activity.Actions.MatchMenuFolders = true;

            Assert.Null(new MergeTask().Execute(new PortingSession(activity, source, target, null)).Error);
            Assert.Equal("Bar(A),Menu(M)", Describe(target.GetRootFolder()));
        }

        [Fact]
        public void CommandLineRunWritesTheTargetProfile()
        {
            string dir = NewTempDir();
            string xbel = Path.Combine(dir, "source.xbel"), html = Path.Combine(dir, "target.html"), profile = Path.Combine(dir, "p.transmute");
            File.WriteAllText(xbel, "<?xml version=\"1.0\"?><xbel version=\"1.0\"><folder><title>News</title>"
                + "<bookmark href=\"http://news.example/a\"><title>Daily</title></bookmark></folder></xbel>");
            Activity activity = new Activity();
            activity.Source.BookmarkHandler = "XBEL";
            activity.Source.Path = xbel;
            activity.Target.BookmarkHandler = "FirefoxHtml";
            activity.Target.Path = html;
            activity.Target.Create = true;
            activity.Target.Backup = true;
            activity.Target.BackupPath = Directory.CreateDirectory(Path.Combine(dir, "backup")).FullName;
            activity.Actions = ModificationActionSet.AddActionSet;
            TransmuteProfile written = new TransmuteProfile();
            written.Activities.Add(activity);
            using (FileStream stream = File.Create(profile))
                new XmlSerializer(typeof(TransmuteProfile)).Serialize(stream, written);

            SynchronizationContext context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                Assert.Equal(0, new ApplicationLauncher().RunSyncFromProfile(profile));
                string first = File.ReadAllText(html);
                Assert.Equal(0, new ApplicationLauncher().RunSyncFromProfile(profile));
                Assert.Equal(first, File.ReadAllText(html));   // a second run finds everything matched
                Assert.Equal(first, File.ReadAllText(Path.Combine(dir, "backup", "target.html")));   // backed up, changed or not
                Assert.Equal(2, new ApplicationLauncher().RunSyncFromProfile(Path.Combine(dir, "none.transmute")));
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
            string text = File.ReadAllText(html);
            Assert.Contains("http://news.example/a", text);
            Assert.Contains("Daily", text);
            Assert.Contains("News", text);
        }

        /// <summary>Saves the activity as a profile in the folder and runs it as /sync does; gives the exit code.</summary>
        static int RunProfile(Activity activity, string dir)
        {
            TransmuteProfile profile = new TransmuteProfile();
            profile.Activities.Add(activity);
            using (FileStream stream = File.Create(Path.Combine(dir, "p.transmute")))
                new XmlSerializer(typeof(TransmuteProfile)).Serialize(stream, profile);
            SynchronizationContext context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                return new ApplicationLauncher().RunSyncFromProfile(Path.Combine(dir, "p.transmute"));
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        [Fact]
        public void ARunKeepsTheSourcesOrderAndItsSeparators()
        {
            string dir = NewTempDir();
            File.WriteAllText(Path.Combine(dir, "a.html"), "<!DOCTYPE NETSCAPE-Bookmark-file-1>\n<DL><p>\n<DT><H3>Dev</H3>\n<DL><p>\n</DL><p>\n"
                + "<DT><A HREF=\"http://first.example/\">First</A>\n<HR>\n<DT><A HREF=\"http://last.example/\">Last</A>\n</DL><p>\n");
            Activity activity = new Activity();
            activity.Source.BookmarkHandler = activity.Target.BookmarkHandler = "FirefoxHtml";
            activity.Source.Path = Path.Combine(dir, "a.html");
            activity.Target.Path = Path.Combine(dir, "b.html");
            activity.Target.Create = true;
            activity.Actions = ModificationActionSet.AddActionSet;

            Assert.Equal(0, RunProfile(activity, dir));
            string first = File.ReadAllText(activity.Target.Path);
            Assert.Matches("Dev</H3>(.|\n)*</DL><p>\\s*<DT><A HREF=\"http://first.example/\"[^\n]*\n\\s*<HR>\n\\s*<DT><A HREF=\"http://last.example/\"", first);
            Assert.Equal(0, RunProfile(activity, dir));
            Assert.Equal(first, File.ReadAllText(activity.Target.Path));
        }

        [Fact]
        public void ACutOffChromeSourceStopsTheRunBeforeTheTargetIsWritten()
        {
            string dir = NewTempDir();
            File.WriteAllText(Path.Combine(dir, "Bookmarks"), "{\"roots\": {\"bookmark_bar\": {\"name\": \"Bar\", \"children\": [");
            string xbel = Path.Combine(dir, "target.xbel"), text = "<?xml version=\"1.0\"?><xbel version=\"1.0\">"
                + "<bookmark href=\"http://t.example/\"><title>T</title></bookmark></xbel>";
            File.WriteAllText(xbel, text);
            Activity activity = new Activity();
            activity.Source.BookmarkHandler = "ChromeJson";
            activity.Source.Path = Path.Combine(dir, "Bookmarks");
            activity.Target.BookmarkHandler = "XBEL";
            activity.Target.Path = xbel;
            activity.Actions = ModificationActionSet.MirrorActionSet;

            Assert.Equal(2, RunProfile(activity, dir));
            Assert.Equal(text, File.ReadAllText(xbel));
        }

        [Fact]
        public void ItemsArriveInTheTargetsIncomingFolder()
        {
            string dir = NewTempDir();
            File.WriteAllText(Path.Combine(dir, "a.xbel"), "<?xml version=\"1.0\"?><xbel version=\"1.0\">"
                + "<bookmark href=\"http://a.example/\"><title>A</title></bookmark></xbel>");
            Activity activity = new Activity();
            activity.Source.BookmarkHandler = "XBEL";
            activity.Source.Path = Path.Combine(dir, "a.xbel");
            activity.Target.BookmarkHandler = "ChromeJson";
            activity.Target.Path = Path.Combine(dir, "Bookmarks");
            activity.Target.Create = true;
            activity.Target.Backup = true;   // as the express editor sets it, with no backup path
            activity.Actions = ModificationActionSet.AddActionSet;
            Assert.Equal(0, RunProfile(activity, dir));
            Assert.Equal(0, RunProfile(activity, dir));
            Assert.True(File.Exists(activity.Target.Path + ".bak"));
            // Chrome's roots are written only through its bar, other and synced folders.
            ImportTaskBase importer = BookmarkRegistry.GetInstance().GetFormats()["ChromeJson"].GetImporter();
            importer.Reset();
            Document written = (Document)importer.Execute(new BookmarkImportSession(activity.Target, new Document(), null)).Result;
            Assert.Equal("A", written.GetMenuFolder().GetChildren()[0].GetName());
        }

        [Fact]
        public void ATaskStartedAgainOnceItCompletedCompletesAgain()
        {
            // The sync run imports both sides of an XBEL to XBEL activity with the one importer,
            // starting it again as soon as the first run's completion lets it go on.
            BookmarksPlace place = new BookmarksPlace { BookmarkHandler = "XBEL", Path = Path.Combine(NewTempDir(), "a.xbel") };
            File.WriteAllText(place.Path, "<?xml version=\"1.0\"?><xbel version=\"1.0\"></xbel>");
            ImportTaskBase importer = BookmarkRegistry.GetInstance().GetFormats()["XBEL"].GetImporter();
            ManualResetEvent second = new ManualResetEvent(false);
            int runs = 0;
            RunWorkerCompletedEventHandler handler = (sender, e) => { if (++runs == 1) { importer.Reset(); importer.StartAsync(new BookmarkImportSession(place, new Document(), null)); } else second.Set(); };
            SynchronizationContext context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            importer.Reset();
            importer.AddCompleted(handler);
            try
            {
                importer.StartAsync(new BookmarkImportSession(place, new Document(), null));
                Assert.True(second.WaitOne(10000));
            }
            finally
            {
                importer.RemoveCompleted(handler);
                SynchronizationContext.SetSynchronizationContext(context);
            }
        }

        [Fact]
        public void AStoppedRunCompletesAsCancelled()
        {
            string dir = NewTempDir();
            Activity activity = new Activity();
            activity.Source.BookmarkHandler = activity.Target.BookmarkHandler = "XBEL";
            activity.Source.Path = Path.Combine(dir, "a.xbel");
            activity.Target.Path = Path.Combine(dir, "b.xbel");
            activity.Source.Create = activity.Target.Create = true;
            SynchronizationTask task = new SynchronizationTask();
            RunWorkerCompletedEventArgs result = null;
            ManualResetEvent done = new ManualResetEvent(false);
            task.AddCompleted(delegate (object sender, RunWorkerCompletedEventArgs e) { result = e; done.Set(); });

            SynchronizationContext context = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                task.Reset();
                task.StartAsync(new ActivityContainer(new List<Activity> { activity }));
                Assert.Throws<Exception>(() => task.StartAsync(new ActivityContainer(new List<Activity> { activity })));   // not a second run beside it
                task.Cancel();
                Assert.True(done.WaitOne(20000));   // the view learns that the run ended
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(context);
            }
            Assert.True(result.Cancelled);
            Assert.False(task.IsBusy());
            Assert.False(task.GetSupportsCancellation() || task.IsCancellationPending());   // asked once the run has dropped its worker
        }

        [Fact]
        public void ValidationMarksOnlyTheDeadLinkDeleted()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            HttpListener server = new HttpListener();
            server.Prefixes.Add("http://127.0.0.1:" + port + "/");
            server.Start();
            new Thread(delegate ()
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext request = server.GetContext();
                        request.Response.StatusCode = request.Request.Url.AbsolutePath == "/live" ? 200 : 404;
                        request.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            try
            {
                Bookmark live = B("live", "http://127.0.0.1:" + port + "/live"), dead = B("dead", "http://127.0.0.1:" + port + "/dead");
                Document doc = Doc(live, F("sub", dead));
                BookmarksPlace place = new BookmarksPlace();
                place.ValidateBookmarks = true;

                Assert.Null(new BookmarkValidationWorker().Execute(new BookmarkContext(place, doc, null)).Error);
                Assert.Null(live.GetChange());
                Assert.Equal(ModificationAction.Delete, dead.GetChange());   // marked for the exporters, still in its folder
                Assert.Equal("live,sub()", Describe(doc.GetRootFolder()));
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void SortKeepsFoldersFirstAndSortsByNameAlone()
        {
            Document doc = Doc(F("z"), F("a"), B("m", "http://m.example/"));
            BookmarksPlace place = new BookmarksPlace();
            place.TypeSortOrder = SortTypeKind.FoldersFirst;
            place.AllSortOrder = SortItemKind.Name;
            Assert.Null(new ResolveTask().Execute(new PlaceDocumentArgs(place, doc, null)).Error);
            Assert.Equal(new[] { "a", "z", "m" }, Names(doc.GetRootFolder()));

            doc = Doc(B("b", "http://b.example/"), F("c"), B("a", "http://a.example/"));
            place.TypeSortOrder = SortTypeKind.None;
            Assert.Null(new ResolveTask().Execute(new PlaceDocumentArgs(place, doc, null)).Error);
            Assert.Equal(new[] { "a", "b", "c" }, Names(doc.GetRootFolder()));
        }

        static string[] Names(Folder folder)
        {
            List<string> names = new List<string>();
            foreach (IBookmarkNode node in folder.GetChildren())
                names.Add(node.GetName());
            return names.ToArray();
        }

        [Fact]
        public void DuplicatesNeedTheWholeUrlAndEmptiedFoldersGo()
        {
            Bookmark inbox = B("inbox", "http://mail.example/#inbox"), sent = B("sent", "http://mail.example/#sent");
            Bookmark first = B("a", "http://a.example/"), second = B("a again", "http://a.example/"), nested = B("a nested", "http://a.example/");
            Folder emptied = F("dups", nested);
            Document doc = Doc(inbox, sent, first, second, emptied);
            BookmarksPlace place = new BookmarksPlace();
            place.DuplicateRemoveKind = DuplicateSearchKind.RemoveAll;
            place.RemoveEmptyFolders = true;

            Assert.Null(new NormalizeTask().Execute(new NormalizeArgs(place, doc, null)).Error);
            Assert.Equal("a,inbox,sent", Describe(doc.GetRootFolder()));
            Assert.Equal(ModificationAction.Delete, emptied.GetChange());

            doc = Doc(first = B("a", "http://a.example/"), F("sub", nested = B("a nested", "http://a.example/")), second = B("a again", "http://a.example/"));
            place.DuplicateRemoveKind = DuplicateSearchKind.RemovePerFolder;
            Assert.Null(new NormalizeTask().Execute(new NormalizeArgs(place, doc, null)).Error);
            Assert.Equal("a,sub(a nested)", Describe(doc.GetRootFolder()));   // per folder: the nested copy stays
        }
    }
}
