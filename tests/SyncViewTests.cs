using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using PrileDex.Transmute.Bookmarks.Filtering;
using PrileDex.Transmute.Bookmarks.Porting;
using PrileDex.TransmutePro.Properties;
using Xunit;

namespace TransmutePro.Tests
{
    /// <summary>
    /// The sync view's windows run alone: a main window alive elsewhere would show another
    /// test's update check result over them.
    /// </summary>
    [CollectionDefinition("Sync view", DisableParallelization = true)]
    public class SyncViewCollection
    {
    }

    [Collection("Sync view")]
    public class SyncViewTests
    {
        public SyncViewTests()
        {
            Settings.Default.UpdateCheckAutomatically = false;
        }

        static IEnumerable<Control> All(Control root)
        {
            foreach (Control child in root.Controls)
            {
                yield return child;
                foreach (Control inner in All(child))
                    yield return inner;
            }
        }

        static T Find<T>(Control root, string name) where T : Control
        {
            return All(root).OfType<T>().First(c => c.Name == name);
        }

        static ToolStripItem Item(Control root, string item)
        {
            return All(root).OfType<ToolStrip>().SelectMany(s => s.Items.Find(item, true)).First();
        }

        static void Click(Control root, string item)
        {
            Item(root, item).PerformClick();
        }

        static void Commit(ComboBox box, object item)
        {
            box.SelectedItem = item;
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// The sync view as the main window builds it, shown.
        /// </summary>
        static BookmarkViewControl NewView(MainForm form)
        {
            form.Show();
            return All(form).OfType<BookmarkViewControl>().Single();
        }

        [Fact]
        public void ProfileWithTwoActivitiesIsSavedAndOpenedAgain()
        {
            string profile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".transmute");
            using (MainForm form = new MainForm(null))
            {
                BookmarkViewControl view = NewView(form);
                EditActivityDialog.SetCurrentMode(0);
                foreach (string name in new[] { "a", "b" })
                {
                    // The express dialog as the list's Add builds it: a path per side and an action preset.
                    using (EditActivityDialog dialog = new EditActivityDialog())
                    {
                        dialog.Show();
                        Find<FileSelector>(dialog, "uxSourcePath").SetPath(" \"/tmp/" + name + ".json\" ");   // pasted with its quotes
                        Find<FileSelector>(dialog, "uxTargetPath").SetPath("/tmp/" + name + ".xbel");
                        ActionDropDownButton action = Find<ActionDropDownButton>(dialog, "uxAction");
                        action.SetSelectedItem(action.GetMenu().Items[name == "a" ? "uxActionMirrorMenuItem" : "uxActionUpdateMenuItem"]);
                        Find<Button>(dialog, "uxOK").PerformClick();
                        Assert.Equal(DialogResult.OK, dialog.DialogResult);
                        view.GetActivities().Add(dialog.GetActivity());
                    }
                }
                Assert.True(view.SaveProfileTo(profile));
                view.NewProfile();
                Assert.Empty(view.GetActivities());
            }
            // A profile named at the start opens in the sync view.
            using (MainForm form = new MainForm(profile))
            {
                BookmarkViewControl view = NewView(form);
                List<Activity> read = view.GetActivities().ToList();
                Assert.Equal(2, Find<ActivityListBox>(view, "uxActivities").Items.Count);
                Assert.Equal(new[] { "/tmp/a.json", "/tmp/b.json" }, read.Select(a => a.Source.Path));
                Assert.Equal("/tmp/b.xbel", read[1].Target.Path);
                Assert.Equal(ModificationActionSet.MirrorActionSet, read[0].Actions);
                Assert.Equal(ModificationActionSet.UpdateActionSet, read[1].Actions);
                Assert.True(read[1].Target.Backup);   // the express default
            }
        }

        [Fact]
        public void AdvancedEditIsReadBackFromTheDialog()
        {
            EditActivityDialog.SetCurrentMode(1);
            using (EditActivityDialog dialog = new EditActivityDialog())
            {
                dialog.Show();
                ActionPanel actions = All(dialog).OfType<ActionPanel>().Single();
                Assert.Equal(ModificationActionSet.AddActionSet, new ActionPanel().GetCurrentActionSet());   // the preset shown is the one read

                BookmarkPlacePanel source = All(dialog).OfType<BookmarkPlacePanel>().First();
                Find<RadioButton>(source, "uxTargetExistingFolderChoice").Checked = true;
                Find<TextBox>(source, "uxTargetExistingFolderValue").Text = "Imported";
                Find<RadioButton>(source, "uxTargetSortingTypeFoldersFirst").Checked = true;
                Find<CheckBox>(source, "uxTargetSortingItemSortAllOption").Checked = true;
                Find<ComboBox>(source, "uxTargetSortingItemSortAllProperty").SelectedIndex = 2;

                // One filter rule, added by the list's add button: Created on or after a date and time.
                Find<TabControl>(source, "uxTargetPages").SelectedTab = Find<TabPage>(source, "uxFilteringPage");
                ReorderableRowPanel rows = All(source).OfType<ListPanel>().Single().GetControlGrid();
                ((Button)rows.GetControlFromPosition(0, rows.RowCount - 1)).PerformClick();
                ExpressionVisualizerContainer rule = All(source).OfType<ExpressionVisualizerContainer>().Single();
                Commit(Find<ComboBox>(rule, "uxProperty"), "Created");
                DateTimeExpressionVisualizer when = All(rule).OfType<DateTimeExpressionVisualizer>().Single();
                Find<ComboBox>(when, "uxChoice").SelectedIndex = 4;
                Find<DateTimePicker>(when, "uxDate1").Value = new DateTime(2021, 3, 4, 8, 0, 0);
                Find<DateTimePicker>(when, "uxTime1").Value = new DateTime(2000, 1, 1, 13, 45, 0);

                // A custom action set: Custom unlocks the details, then one detail is changed.
                ActionDropDownButton preset = Find<ActionDropDownButton>(actions, "uxActionValue");
                preset.SetSelectedItem(preset.GetMenu().Items["uxActionCustomMenuItem"]);
                Find<ComboBox>(actions, "uxActionDetailsTargetOnlyValue").SelectedItem = StringResources.GetString("404");

                // Express mode and back keeps what was entered.
                Find<Button>(dialog, "uxMode").PerformClick();
                Find<Button>(dialog, "uxMode").PerformClick();
                Find<Button>(dialog, "uxOK").PerformClick();

                Activity activity = dialog.GetActivity();
                Assert.Equal(BookmarkPlacementKind.SpecifiedFolder, activity.Source.PlacementKind);
                Assert.Equal("Imported", activity.Source.Placement);
                Assert.Equal(SortTypeKind.FoldersFirst, activity.Source.TypeSortOrder);
                Assert.Equal(SortItemKind.Created, activity.Source.AllSortOrder);
                Expression filter = activity.Source.FilterExpressions.Single();
                Assert.Equal("Created", filter.LeftValue);
                Assert.Equal(ComparisonOperator.GreaterOrEqual, filter.ComparisonOperator);
                Assert.Equal(new DateTime(2021, 3, 4, 13, 45, 0), DateTime.Parse(filter.RightValue1));
                Assert.Equal(ModificationAction.Delete, activity.Actions.TargetActions.BookmarkOnly);
                Assert.Equal(ModificationActionSet.AddActionSet.SourceActions, activity.Actions.SourceActions);
            }
        }

        [Fact]
        public void ABetweenRuleOpensWithItsSecondValueShown()
        {
            EditActivityDialog.SetCurrentMode(1);
            Activity activity = new Activity();
            Expression created = new Expression();
            created.LeftValue = "Created";
            created.RightValueKind = Expression.ValueKind.DateAndTime;
            created.ComparisonOperator = ComparisonOperator.BetweenInc;
            created.RightValue1 = "2021-03-04 08:00:00Z";
            created.RightValue2 = "2021-05-06 08:00:00Z";
            activity.Source.FilterExpressions = new List<Expression> { created };
            using (EditActivityDialog dialog = new EditActivityDialog())
            {
                dialog.SetActivity(activity);
                dialog.Show();
                BookmarkPlacePanel source = All(dialog).OfType<BookmarkPlacePanel>().First();
                Find<TabControl>(source, "uxTargetPages").SelectedTab = Find<TabPage>(source, "uxFilteringPage");
                DateTimeExpressionVisualizer when = All(source).OfType<DateTimeExpressionVisualizer>().Single();
                Assert.True(Find<DateTimePicker>(when, "uxDate2").Visible);
                Assert.Equal(new DateTime(2021, 5, 6, 8, 0, 0, DateTimeKind.Utc), Find<DateTimePicker>(when, "uxDate2").Value.ToUniversalTime());
            }
        }

        [Fact]
        public void MoveCommandsMoveTheSelection()
        {
            using (MainForm form = new MainForm(null))
            {
                BookmarkViewControl view = NewView(form);
                foreach (string name in new[] { "a", "b", "c", "d" })
                {
                    Activity activity = new Activity();
                    activity.Source.Path = name;
                    activity.Actions = ModificationActionSet.AddActionSet;
                    view.GetActivities().Add(activity);
                }
                ActivityListBox list = Find<ActivityListBox>(view, "uxActivities");
                Func<string> order = () => string.Concat(view.GetActivities().Select(a => a.Source.Path));
                list.ClearSelected();
                list.SetSelected(2, true);
                Click(view, "uxMoveActivitiesUp");
                Assert.Equal("acbd", order());
                Click(view, "uxMoveActivitiesToTop");
                Assert.Equal("cabd", order());
                Click(view, "uxMoveActivitiesDown");
                Assert.Equal("acbd", order());
                Click(view, "uxMoveActivitiesToBottom");
                Assert.Equal("abdc", order());
                Assert.Equal(new[] { 3 }, list.SelectedIndices.Cast<int>());
            }
        }
    
        /// <summary>
        /// Starts a run with the view's Start button and waits for it to end, answering the
        /// preview if one opens: OK (with "skip previews") or Cancel.
        /// </summary>
        static bool RunAndPreview(BookmarkViewControl view, bool confirm)
        {
            bool previewed = false;
            using (System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer())
            {
                answer.Interval = 50;
                answer.Tick += delegate
                {
                    PreviewForm preview = Application.OpenForms.OfType<PreviewForm>().FirstOrDefault();
                    if (preview != null && !previewed)
                    {
                        previewed = true;
                        Find<CheckBox>(preview, "uxSkipPreviews").Checked = confirm;
                        Find<Button>(preview, confirm ? "uxOK" : "uxCancel").PerformClick();
                    }
                };
                answer.Start();
                // As under Application.Run: the run reports back on the window's thread.
                SynchronizationContext context = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                Click(view, "uxStart");
                Stopwatch clock = Stopwatch.StartNew();
                while (!Item(view, "uxStart").Enabled && clock.ElapsedMilliseconds < 30000)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                SynchronizationContext.SetSynchronizationContext(context);
            }
            Assert.True(Item(view, "uxStart").Enabled);
            return previewed;
        }

        [Fact]
        public void RunFromTheViewPreviewsThenWritesTheTarget()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            string xbel = Path.Combine(dir, "source.xbel"), html = Path.Combine(dir, "target.html");
            File.WriteAllText(xbel, "<?xml version=\"1.0\"?><xbel version=\"1.0\"><folder><title>News</title>"
                + "<bookmark href=\"http://news.example/a\"><title>Daily</title></bookmark></folder></xbel>");
            using (MainForm form = new MainForm(null))
            {
                BookmarkViewControl view = NewView(form);
                Activity activity = new Activity();
                activity.Source.BookmarkHandler = "XBEL";
                activity.Source.Path = xbel;
                activity.Target.BookmarkHandler = "FirefoxHtml";
                activity.Target.Path = html;
                activity.Target.Create = true;
                activity.Actions = ModificationActionSet.AddActionSet;
                view.GetActivities().Add(activity);
                ToolStripItem status = Item(view, "uxStatusText");

                Assert.True(RunAndPreview(view, false));   // Cancel in the preview cancels the run
                Assert.Equal(StringResources.GetString("301"), status.Text);
                Assert.False(File.Exists(html));
                Assert.True(RunAndPreview(view, true));    // OK goes on to the export
                Assert.Equal(StringResources.GetString("300"), status.Text);
                string text = File.ReadAllText(html);
                Assert.Contains("http://news.example/a", text);
                Assert.Contains("Daily", text);
                File.Delete(html);
                Assert.False(RunAndPreview(view, true));   // "skip previews" holds for the session
                Assert.True(File.Exists(html));
            }
        }
    }
}
