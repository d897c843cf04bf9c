using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PrileDex.Transmute.Bookmarks.Porting;
using PrileDex.Transmute.Bookmarks.Structure;
using PrileDex.TransmutePro;
using PrileDex.TransmutePro.Explore;
using PrileDex.TransmutePro.Properties;
using PrileDex.TransmutePro.Views.Collection;
using Xunit;

namespace TransmutePro.Tests
{
    public class ExplorerTests
    {
        private const string Xbel = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<xbel version=\"1.0\">\n"
            + "<folder><title>News</title><bookmark href=\"http://bbc.example/\"><title>BBC</title></bookmark><folder><title>Sub</title></folder></folder>\n"
            + "<folder><title>Tools</title></folder>\n<bookmark href=\"http://example.com/\"><title>Example</title></bookmark>\n</xbel>\n";

        private static string WriteXbel()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "bookmarks.xbel");
            File.WriteAllText(path, Xbel);
            return path;
        }

        private static void Pump(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            while (!done() && DateTime.Now < end);
            for (int i = 0; i < 20; i++)
            {
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        private static List<string> Names(BookmarkListView list)
        {
            List<string> names = new List<string>();
            foreach (ListViewItem item in list.Items)
                names.Add(item.Text);
            names.Sort();
            return names;
        }

        private static Folder Child(Folder folder, string name)
        {
            return NodeTreeOperations.FindFolder(folder, name);
        }

        // As the main window builds it: a CollectionView for the explore source, shown, loading in the background.
        private static CollectionView Open(string path, out Form form)
        {
            form = new Form();
            CollectionView view = new CollectionView(new ExploreItem { BookmarkFormat = "XBEL", Path = path, Name = "Mine" });
            form.Controls.Add(view);
            form.Show();
            view.ShowView();
            view.ShowView();   // shown again while it loads, as when the View menu comes back to it
            BookmarkListView list = Find<BookmarkListView>(view, "uxListView");
            Pump(() => view.GetCollectionModel().IsLoaded() && list.Items.Count > 0);
            return view;
        }

        [Fact]
        public void LoadsBrowsesAndFilters()
        {
            Form form;
            CollectionView view = Open(WriteXbel(), out form);
            BookmarkTreeView tree = Find<BookmarkTreeView>(view, "uxTreeView");
            BookmarkListView list = Find<BookmarkListView>(view, "uxListView");
            Assert.Equal(new[] { "Example", "News", "Tools" }, Names(list));
            Assert.Equal(2, tree.Nodes[0].Nodes.Count);   // folders only

            tree.SelectedNode = tree.FindNode(Child(view.GetCollectionModel().GetDocument().GetRootFolder(), "News"));
            Pump(() => list.Items.Count == 2);
            Assert.Equal(new[] { "BBC", "Sub" }, Names(list));
            list.Items[0].Selected = true;   // the property panel follows the selection
            Clipboard.Clear();   // under Mono an empty clipboard has no data object: nothing to paste
            Assert.False((bool)typeof(BookmarkListView).GetMethod("CanPaste", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, null));
            Assert.Equal(new[] { list.Items[0].Text }, new[] { Find<CollectionPropertyView>(view, "uxProperties").GetNodes()[0].GetName() });

            ToolStripItem filter = Find<ToolStrip>(view, "uxToolStrip").Items["uxFilterToolItem"];
            filter.Text = "bbc";
            Pump(() => list.Items.Count == 1);
            Assert.Equal(new[] { "BBC" }, Names(list));
            filter.Text = "-bbc";   // a negated term keeps the items it does not match
            Pump(() => list.Items.Count == 1 && list.Items[0].Text == "Sub");
            Assert.Equal(new[] { "Sub" }, Names(list));
            filter.Text = "\"bb\"";   // a quoted term matches a whole value
            Pump(() => list.Items.Count == 0);
            Assert.Empty(Names(list));
            filter.Text = "bbc or sub";   // the first term's hit counts for the "or" term
            Pump(() => list.Items.Count == 2);
            Assert.Equal(new[] { "BBC", "Sub" }, Names(list));
            filter.Text = "bbc";
            Pump(() => list.Items.Count == 1);
            Folder news = Child(view.GetCollectionModel().GetDocument().GetRootFolder(), "News");
            view.GetCollectionModel().CopyNodes(new List<Node> { (Node)news.GetChildren()[1] }, news, SaveOptions.None);
            Assert.Equal(new[] { "BBC" }, Names(list));   // a node added while the filter hides it stays out
            form.Close();
        }

        [Fact]
        public void RefreshBeforeTheCollectionLoadsShowsOnlyTheRoot()
        {
            CollectionView view = new CollectionView(new ExploreItem { BookmarkFormat = "XBEL", Path = WriteXbel(), Name = "Mine" });
            BookmarkTreeView tree = Find<BookmarkTreeView>(view, "uxTreeView");
            typeof(BookmarkTreeView).GetMethod("uxListRefreshMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(tree, new object[] { null, EventArgs.Empty });
            Assert.Equal(0, tree.Nodes[0].Nodes.Count);
        }

        [Fact]
        public void MixedValuesOfTheSelectionShowNoCommonValue()
        {
            // Three bookmarks: the first differs from the other two, which agree.
            List<Node> marks = new List<Node>();
            for (int i = 0; i < 3; i++)
            {
                Bookmark mark = new Bookmark();
                mark.SetRating(i == 0 ? 3 : 4);
                mark.SetCreated(new DateTime(i == 0 ? 2020 : 2021, 1, 1));
                mark.SetVisits(i == 0 ? 1 : 2);
                marks.Add(mark);
            }
            using (CollectionPropertyView panel = new CollectionPropertyView())
            {
                panel.SetNodes(marks);
                RatingBox rating = Find<RatingBox>(panel, "uxItemRatingValue");
                Assert.Equal(rating.ClearText, rating.Text);
                Assert.Equal(1970, Find<DateTimePicker>(panel, "uxItemCreatedValue").Value.Year);
                Assert.Equal("", Find<NumericUpDown>(panel, "uxItemVisitsValue").Text);
            }
        }

        [Fact]
        public void EditsMarkTheDocumentAndSaveIsRefusedUnderTheDemoLicense()
        {
            AppInfo.SetLicense(new FileLicenseProvider().GetLicense(LicenseManager.CurrentContext, typeof(CollectionView), null, false));
            Assert.IsType<DemoLicense>(AppInfo.GetLicense());
            string path = WriteXbel();
            Form form;
            CollectionView view = Open(path, out form);
            BookmarkTreeView tree = Find<BookmarkTreeView>(view, "uxTreeView");
            BookmarkListView list = Find<BookmarkListView>(view, "uxListView");
            BookmarkDocument model = view.GetCollectionModel();
            Folder root = model.GetDocument().GetRootFolder();
            Folder news = Child(root, "News");
            Node bbc = (Node)news.GetChildren()[0];
            Node example = (Node)root.GetChildren()[2];

            Folder added = list.CreateFolder();
            Bookmark bookmark = list.CreateBookmark();
            int index = list.Items.IndexOf(list.FindItemsFor(example, true)[0]);
            typeof(BookmarkListView).GetMethod("OnAfterLabelEdit", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(list, new object[] { new LabelEditEventArgs(index, "Renamed") });
            list.FindItemsFor(Child(root, "Tools"), true)[0].Selected = true;
            list.DeleteSelection();
            List<Node> copied = model.CopyNodes(new List<Node> { news }, added, SaveOptions.None);
            List<Node> moved = model.MoveNodes(new List<Node> { bbc }, added, SaveOptions.None);
            Pump(() => list.Items.Count == 4);

            Assert.Equal(new[] { "2027", "2028", "News", "Renamed" }, Names(list));
            Assert.Equal(ModificationAction.Create, added.GetChange());
            Assert.Equal(ModificationAction.Create, bookmark.GetChange());
            Assert.Equal(ModificationAction.Replace, example.GetChange());
            Assert.Equal(ModificationAction.Delete, Child(root, "Tools").GetChange());
            Assert.Equal(ModificationAction.Delete, bbc.GetChange());
            Assert.Equal(ModificationAction.Create, moved[0].GetChange());
            Assert.Same(added, moved[0].GetParent());
            // A copied folder keeps its children, in their order.
            NodeCollection copiedChildren = ((Folder)copied[0]).GetChildren();
            Assert.Equal(new[] { "BBC", "Sub" }, new[] { copiedChildren[0].GetName(), copiedChildren[1].GetName() });
            Assert.Equal(new[] { "2027", "News" }, new[] { tree.Nodes[0].Nodes[0].Text, tree.Nodes[0].Nodes[1].Text });   // Tools gone
            typeof(BookmarkListView).GetMethod("OnAfterLabelEdit", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(list, new object[] { new LabelEditEventArgs(list.Items.IndexOf(list.FindItemsFor(added, true)[0]), "Zed") });
            Assert.Equal(new[] { "News", "Zed" }, new[] { tree.Nodes[0].Nodes[0].Text, tree.Nodes[0].Nodes[1].Text });   // a renamed folder moves down
            Assert.True(model.HasUnsavedChanges());

            // The property panel edits every selected item.
            list.FindItemsFor(example, true)[0].Selected = true;
            list.FindItemsFor(bookmark, true)[0].Selected = true;
            Find<CollectionPropertyViewEditItem>(view, "uxItemRatingEdit").BeginEdit();
            Find<RatingBox>(view, "uxItemRatingValue").Text = "4";
            Find<CollectionPropertyViewEditItem>(view, "uxItemRatingEdit").CommitEdit();
            Assert.Equal(new float?[] { 4, 4 }, new[] { ((Bookmark)example).GetRating(), bookmark.GetRating() });
            Assert.Equal(ModificationAction.Create, bookmark.GetChange());
            list.SelectedItems.Clear();

            list.FindItemsFor(example, true)[0].Selected = true;
            list.MoveItemsToTop();
            Assert.Same(example, root.GetChildren()[0]);
            Pump(() => list.Items.Count == 4);
            list.FindItemsFor(bookmark, true)[0].Selected = true;
            list.DeleteSelection();
            Assert.Equal(ModificationAction.Detach, bookmark.GetChange());   // only ever created

            Assert.False(view.TrySave());
            Assert.Equal(Xbel, File.ReadAllText(path));
            tree.SelectedNode = tree.FindNode(news);
            typeof(CollectionView).GetMethod("BeginLoad", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { true });   // Revert
            Pump(() => Names(list).Contains("Tools"));
            Assert.Equal(new[] { "Example", "News", "Tools" }, Names(list));   // the list follows the reloaded document
            form.Close();
        }

        [Fact]
        public void ExploreSourcesAreEditedKeptAndShown()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            XmlUserSettingsProvider.SetCustomConfigPath(Path.Combine(dir, "user.config"));
            Settings.Default.UpdateCheckAutomatically = false;
            ExploreItemCollection items = new ExploreItemCollection();
            items.Add(new ExploreItem { BookmarkFormat = "XBEL", Path = WriteXbel(), Name = "First" });
            items.Add(new ExploreItem { BookmarkFormat = "XBEL", Path = "/x.xbel", Display = ExploreItem.DisplayMode.Hide });

            using (ExploreConfigForm config = new ExploreConfigForm(items))
            using (ExploreItemEditor editor = new ExploreItemEditor())
            {
                ExploreListBox list = Find<ExploreListBox>(config, "uxExploreItems");
                editor.LoadExploreItem(items[0]);
                Find<TextBox>(editor, "uxNameValue").Text = "Second";
                items.Add(editor.BuildExploreItem());
                list.SelectedIndices.Clear();
                list.SelectedIndices.Add(2);
                ((ToolStrip)Find<Control>(config, "uxActionMenu")).Items["uxMoveItemsUp"].PerformClick();
                Assert.Equal(items, list.Items.Cast<ExploreItem>());   // the rows it draws, in the new order
                Assert.Equal(new[] { 1 }, list.SelectedIndices.Cast<int>());   // the moved one alone selected
                ((ToolStrip)Find<Control>(config, "uxActionMenu")).Items["uxMoveItemsToTop"].PerformClick();
                Assert.Equal("Second", items[0].Name);
                Assert.Equal(items[1].Path, items[0].Path);
                Assert.Equal("XBEL", items[0].BookmarkFormat);
            }
            new ExploreConfigForm().Close();   // the form made without a list can still be made and closed

            items[1].State = new CollectionViewState { CollectionTreeViewWidth = 150 };
            Settings.Default.ExploreItems = items;
            Settings.Default.Save();
            ExploreItemCollection kept = new Settings().ExploreItems;
            Assert.Equal(new[] { "Second", "First", null }, new[] { kept[0].Name, kept[1].Name, kept[2].Name });
            Assert.Equal(150, kept[1].State.CollectionTreeViewWidth);

            Settings.Default.ExploreItems = kept;
            using (MainForm main = new MainForm(""))
            {
                main.Show();
                CollectionView shown = (CollectionView)kept[0].View;
                Pump(() => shown.GetCollectionModel().IsLoaded() || !shown.Visible);
                Assert.NotNull(kept[0].View);
                Assert.NotNull(kept[1].View);
                Assert.Null(kept[2].View);   // hidden
                main.Close();
            }
        }
    }
}
