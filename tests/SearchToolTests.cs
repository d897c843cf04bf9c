using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PrileDex.Transmute.Bookmarks.Structure;
using PrileDex.TransmutePro.Properties;
using Xunit;

namespace TransmutePro.Tests
{
    // Mono's windows on two test threads at once hang: this window runs alone.
    [CollectionDefinition("SearchWindow", DisableParallelization = true)]
    public class SearchWindowCollection
    {
    }

    [Collection("SearchWindow")]
    public class SearchToolTests
    {
        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        static Bookmark B(string name, string url, float rating, int year)
        {
            Bookmark bookmark = new Bookmark();
            bookmark.SetName(name);
            bookmark.SetUri(new Uri(url));
            bookmark.SetRating(rating);
            bookmark.SetCreated(new DateTime(year, 6, 1));
            return bookmark;
        }

        static SearchToolView FindView(Control control)
        {
            foreach (Control child in control.Controls)
            {
                SearchToolView view = child as SearchToolView ?? FindView(child);
                if (view != null)
                    return view;
            }
            return null;
        }

        // Types the query, clicks Search and waits for the worker; the names listed, sorted.
        static string Search(SearchToolView view, string query)
        {
            Field<TextBox>(view, "uxStandardQueryTextBox").Text = query;
            Button search = Field<Button>(view, "uxSearch");
            // Mono posts a worker's completion to the first thread that made a window, which may be
            // another test's: without a context it comes on a pool thread and the view invokes itself.
            SynchronizationContext.SetSynchronizationContext(null);
            search.PerformClick();
            DateTime end = DateTime.Now.AddSeconds(20);
            while ((!search.Enabled || Field<System.ComponentModel.BackgroundWorker>(view, "searchWorker").IsBusy) && DateTime.Now < end)
                Application.DoEvents();
            return string.Join(",", Field<ListView>(view, "uxListView").Items.Cast<ListViewItem>().Select(i => i.Text).OrderBy(n => n));
        }

        [Fact]
        public void SearchesTheDroppedFolderByTheQuery()
        {
            Folder root = new Folder();
            root.SetName("Root");
            root.AddChild(B("Mono project", "http://mono-project.com/", 5, 2019));
            root.AddChild(B("Example news", "http://example.com/news", 2, 2021));
            Folder projects = (Folder)root.AddChild(new Folder());
            projects.SetName("Projects");
            projects.AddChild(B("Nested mono", "http://nested.org/", 4, 2022));

            Settings.Default.UpdateCheckAutomatically = false;
            using (MainForm form = new MainForm(null))
            {
                form.Show();
                Field<ToolStripMenuItem>(form, "uxViewMenu").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "&Search").PerformClick();
                SearchToolView view = FindView(form);
                Assert.True(view.Visible);
                CollectionSelector selector = Field<CollectionSelector>(view, "uxLocationSelector");
                typeof(CollectionSelector).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(selector, new object[] { new DragEventArgs(new DataObject(new List<Node> { root }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy) });
                Assert.Same(root, selector.GetSelectedNode());

                Assert.Equal("Mono project,Nested mono", Search(view, "mono"));
                // none of name, url, description, keywords or tags may hold a negated term
                Assert.Equal("Example news,Projects", Search(view, "-mono"));
                // a first term that hits counts for the "or" or "xor" term after it
                Assert.Equal("Example news,Nested mono", Search(view, "news or nested"));
                Assert.Equal("Mono project", Search(view, "mono xor nested"));
                Assert.Equal("Mono project", Search(view, "created:\"< 2021-01-01\""));
                Field<CheckBox>(view, "uxStandardFoldersTypesCheckBox").Checked = false;   // a folder has no rating to fail
                Assert.Equal("Mono project,Nested mono", Search(view, "rating:\">= 4\""));
                Field<CheckBox>(view, "uxStandardSubFoldersCheckBox").Checked = false;     // the root's own bookmarks only
                Assert.Equal("Example news,Mono project", Search(view, "o"));

                // no query: the list is cleared and no search runs
                Field<TextBox>(view, "uxStandardQueryTextBox").Text = "";
                Field<Button>(view, "uxSearch").PerformClick();
                Assert.Empty(Field<ListView>(view, "uxListView").Items);
                Assert.False(Field<System.ComponentModel.BackgroundWorker>(view, "searchWorker").IsBusy);
                form.Close();
            }
        }
    }
}
