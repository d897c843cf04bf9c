using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using PrileDex.Transmute.Bookmarks.Filtering;
using PrileDex.Transmute.Bookmarks.Porting;
using PrileDex.Transmute.Bookmarks.Structure;
using PrileDex.Transmute.Sync;
using Xunit;

namespace TransmutePro.Tests
{
    public class ModelTests
    {
        private static Bookmark NewBookmark(string name)
        {
            Bookmark bookmark = new Bookmark();
            bookmark.SetName(name);
            return bookmark;
        }

        [Fact]
        public void ChildOperationsMarkChangesAsExportersReadThemAndCommitDropsDeletedNodes()
        {
            Document document = new Document();
            Folder root = new Folder();
            root.SetParent(document);
            document.GetChildren().Add(root);
            Folder toolbar = (Folder)root.AddChild(new Folder());
            toolbar.SetName("Bookmarks Toolbar");
            Bookmark kept = (Bookmark)root.AddChild(NewBookmark("kept"));
            Bookmark created = (Bookmark)root.AddChild(NewBookmark("created"));
            kept.SetId("7");
            document.CommitChanges(false, true);
            Assert.False(document.GetIsChanged());
            Assert.Equal(ModificationAction.NoChange, kept.GetChange());

            Bookmark added = (Bookmark)root.AddChild(NewBookmark("added"));
            Assert.NotSame(added, kept);
            Assert.Null(added.GetId());
            Assert.Equal(ModificationAction.Create, added.GetChange());
            Assert.True(document.GetIsChanged());   // a change climbs to the document

            Bookmark replacement = (Bookmark)root.InsertChild(kept, NewBookmark("new title"));
            Assert.Equal(ModificationAction.Replace, replacement.GetChange());
            Assert.Equal("7", replacement.GetId());
            Assert.Equal(1, root.GetChildren().IndexOf(replacement));

            root.RemoveChild(replacement);
            root.RemoveChild(added);
            Assert.Equal(ModificationAction.Delete, replacement.GetChange());
            Assert.Equal(ModificationAction.Detach, added.GetChange());   // never written, so only dropped

            toolbar.MoveChild(created);
            Assert.Equal(ModificationAction.Delete, created.GetChange());
            Assert.Equal(ModificationAction.Create, ((Bookmark)toolbar.GetChildren()[0]).GetChange());
            Assert.Same(toolbar, root.FindFolder("Bookmarks Toolbar"));

            document.CommitChanges(true, false);
            Assert.Equal(new IBookmarkNode[] { toolbar }, root.GetChildren());
            Assert.Equal(ModificationAction.Create, toolbar.GetChildren()[0].GetChange());
            Assert.True(((Node)toolbar.GetChildren()[0]).GetIsChanged());
        }

        [Fact]
        public void ProfileWithTwoActivitiesRoundTripsThroughXmlSerializer()
        {
            Activity first = new Activity();
            first.Source.BookmarkHandler = "ChromeJson";
            first.Source.Path = "/tmp/Bookmarks";
            first.Target.BookmarkHandler = "Xbel";
            first.Target.PlacementKind = BookmarkPlacementKind.NewFolder;
            first.Target.FolderSortOrder = SortItemKind.LastModified;
            first.Target.FilterExpressions = new List<Expression> { new Expression { LeftValue = "name", RightValue1 = "news" } };
            first.Actions = ModificationActionSet.MirrorActionSet;
            Activity second = (Activity)first.Clone();
            second.Source.Path = "/tmp/other";
            second.Target.DuplicateRemoveKind = DuplicateSearchKind.RemovePerFolder;
            second.Actions = new ModificationActionSet();
            second.Actions.SourceActions.BookmarkOnly = ModificationAction.Delete;

            XmlSerializer serializer = new XmlSerializer(typeof(TransmuteProfile));
            StringWriter writer = new StringWriter();
            serializer.Serialize(writer, new TransmuteProfile(new List<Activity> { first, second }));
            TransmuteProfile read = (TransmuteProfile)serializer.Deserialize(new StringReader(writer.ToString()));

            Assert.Equal(2, read.Activities.Count);
            Assert.Equal("/tmp/Bookmarks", read.Activities[0].Source.Path);   // the clone's edit did not reach the first
            Assert.Equal("/tmp/other", read.Activities[1].Source.Path);
            Assert.Equal(BookmarkPlacementKind.NewFolder, read.Activities[0].Target.PlacementKind);
            Assert.Equal(SortItemKind.LastModified, read.Activities[1].Target.FolderSortOrder);
            Assert.Equal(DuplicateSearchKind.RemovePerFolder, read.Activities[1].Target.DuplicateRemoveKind);
            Assert.Equal("news", read.Activities[0].Target.FilterExpressions[0].RightValue1);
            Assert.Equal(ModificationActionSet.MirrorActionSet, read.Activities[0].Actions);
            Assert.Equal(second.Actions, read.Activities[1].Actions);
        }

        [Fact]
        public void ActionSetPresetsAreToldApartByValue()
        {
            ModificationActionSet[] presets = { ModificationActionSet.AddActionSet, ModificationActionSet.UpdateActionSet,
                ModificationActionSet.MirrorActionSet, ModificationActionSet.SynchronizeActionSet };
            for (int i = 0; i < presets.Length; i++)
                for (int j = 0; j < presets.Length; j++)
                    Assert.Equal(i == j, presets[i].Equals(presets[j]));

            ModificationActionSet custom = new ModificationActionSet();
            custom.TargetActions.BookmarkMissing = ModificationAction.Create;
            custom.TargetActions.FolderMatched = ModificationAction.Use;
            custom.TargetActions.FolderMissing = ModificationAction.Create;
            custom.MatchBookmarkToolbars = custom.MatchMenuFolders = custom.MatchOtherFolders = true;
            Assert.True(ModificationActionSet.AddActionSet.Equals(custom));
            custom.MatchOtherFolders = false;
            Assert.False(ModificationActionSet.AddActionSet.Equals(custom));
            Assert.Equal(ModificationActionSet.CustomId, custom.Id);
        }
    }
}
