/*
 * Exports the document's bookmark tree as one JSON object of nested place containers and entries,
 * and writes it to the context's file path. ExportToDocument runs first: it builds a fixed root
 * holding menu, toolbar, tags and unsorted containers, then walks the document's menu, toolbar and
 * other folders recursively into the matching containers. SaveDocument then serialises rootFolder
 * in a single pass. Ids come from the shared nextId counter, which ResetState sets to 6 and which
 * each generated tag folder and tag entry moves on by one. Cancellation is checked throughout the
 * walk and ends the export by throwing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

internal sealed partial class MozillaBookmarkExporter : BackgroundTask
{
    /// <summary>
    /// Bookmark count taken from the document's children at the start of ExportToDocument.
    /// </summary>
    private int itemCount;
    /// <summary>
    /// Next id to hand out. It is written into the JSON as a string and then incremented, so no two
    /// generated nodes share an id.
    /// </summary>
    private int nextId;
    private JsonObject rootFolder;
    /// <summary>
    /// The fixed Tags container (id "4"). AddBookmarkTags looks up and adds per-tag folders in its
    /// children array.
    /// </summary>
    private JsonObject tagsFolder;
    private StringBuilder buffer = new StringBuilder();

    protected override void ResetState()
    {
        // rootFolder and tagsFolder are not cleared here. ExportToDocument nulls them and rebuilds
        // them itself.
        base.ResetState();
        this.itemCount = 0;
        // The fixed containers take ids 1 to 5, so generated ids start after them.
        this.nextId = 6;
        this.buffer = new StringBuilder();
    }
    protected override void InitializeProgress()
    {
        // Clears the counters and registers a single one, keyed by the name of ExportMode.Export,
        // with a value of 100.
        this.GetProgressTracker().GetCounters().Clear();
        this.GetProgressTracker().GetCounters().Add(ExportMode.Export.ToString(), new FloatSetting(100f));
    }

    /// <summary>
    /// Protected accessors for the export state. ExportToDocument uses SetItemCount, and
    /// AddBookmarkTags uses the nextId pair to allocate ids.
    /// </summary>
    protected int GetItemCount()
    {
        return this.itemCount;
    }
    protected void SetItemCount(int value)
    {
        this.itemCount = value;
    }
    protected int GetNextId()
    {
        return this.nextId;
    }
    protected void SetNextId(int value)
    {
        this.nextId = value;
    }
    protected StringBuilder GetBuffer()
    {
        return this.buffer;
    }
    protected void SetBuffer(StringBuilder value)
    {
        this.buffer = value;
    }
    protected JsonObject GetRootFolder()
    {
        return this.rootFolder;
    }
    protected void SetRootFolder(JsonObject value)
    {
        this.rootFolder = value;
    }
    protected JsonObject GetTagsFolder()
    {
        return this.tagsFolder;
    }
    protected void SetTagsFolder(JsonObject value)
    {
        this.tagsFolder = value;
    }

    protected override void ExportToDocument()
    {
        // CountOfType is called on the document's own child collection, so what it counts depends
        // on that collection's CountOfType.
        this.SetItemCount(base.GetContext().GetDocument().GetChildren().CountOfType(typeof(PrileDex.Transmute.Bookmarks.Structure.Bookmark)));
        this.rootFolder = null;
        JsonObject menuFolder = null;
        JsonObject toolbarFolder = null;
        this.tagsFolder = null;
        JsonObject unsortedFolder = null;
        // Assigns the fields directly through out, so rootFolder and tagsFolder are fixed before
        // any folder is walked and before AddBookmarkTags can run.
        this.CreateRootFolders(out this.rootFolder, out menuFolder, out toolbarFolder, out this.tagsFolder, out unsortedFolder);
        if (this.GetRootFolder() == null)
        {
            throw new Exception(StringResources.GetString("305"));
        }
        // Each of the three document roots is optional. A missing one leaves its container with an
        // empty children array.
        if (base.GetContext().GetDocument().GetMenuFolder() != null)
        {
            // isRoot is true, so the folder's children go straight into the prebuilt container and
            // no extra folder node is added.
            this.WriteFolder(base.GetContext().GetDocument().GetMenuFolder(), menuFolder, true);
        }
        if (base.GetContext().GetDocument().GetToolbarFolder() != null)
        {
            this.WriteFolder(base.GetContext().GetDocument().GetToolbarFolder(), toolbarFolder, true);
        }
        if (base.GetContext().GetDocument().GetOtherFolder() != null)
        {
            this.WriteFolder(base.GetContext().GetDocument().GetOtherFolder(), unsortedFolder, true);
        }
    }

    protected override void SaveDocument()
    {
        using (StreamWriter writer = FileOpener.CreateText(
            base.GetContext().GetPlace().Path))
        {
            using (JsonWriter jsonWriter = new JsonWriter(writer))
            {
                // The whole tree is built in memory by ExportToDocument first and serialised in one
                // pass here. rootFolder must be set before this runs.
                jsonWriter.SetWriteMode(WriteMode.Normal);
                // The jsonWriter using block ends before the StreamWriter block, so the JSON
                // writer is disposed before the underlying stream.
                new JsonSerializer().Serialize(jsonWriter, this.GetRootFolder());
            }
        }
    }

    private void WriteFolder(PrileDex.Transmute.Bookmarks.Structure.Folder folder, JsonObject parent, bool isRoot)
    {
        // Cancellation is polled once on entry and again before each child, so a long folder can
        // stop partway through.
        if ((base.GetContext().GetProgressReporter() != null) && base.GetContext().GetProgressReporter().IsCancellationPending())
        {
            throw new PrileDex.Transmute.Bookmarks.Processing.TaskCancelException();
        }
        // A root folder maps onto its prebuilt container. A non-root folder gets a new node from
        // AppendFolder, and its children are nested under that node.
        JsonObject target = parent;
        if (!isRoot)
        {
            target = this.AppendFolder(folder, parent, isRoot);
        }
        foreach (IBookmarkNode node in folder.GetChildren())
        {
            if ((base.GetContext().GetProgressReporter() != null) && base.GetContext().GetProgressReporter().IsCancellationPending())
            {
                throw new PrileDex.Transmute.Bookmarks.Processing.TaskCancelException();
            }
            // An exception from one child folder is swallowed, so that subtree is dropped and the
            // loop goes on with the next sibling; a cancel from it still ends the export. Anything
            // that subtree already appended to the JSON stays in place.
            try
            {
                if (node is PrileDex.Transmute.Bookmarks.Structure.Folder)
                {
                    PrileDex.Transmute.Bookmarks.Porting.ModificationAction? change = node.GetChange();
                    PrileDex.Transmute.Bookmarks.Porting.ModificationAction? secondChange = node.GetChange();
                    // The child folder is written unless its change is Delete or Detach. A child
                    // with no change at all passes both tests and is written.
                    if (((change.GetValueOrDefault() != PrileDex.Transmute.Bookmarks.Porting.ModificationAction.Delete) || !change.HasValue) && 
                        ((secondChange.GetValueOrDefault() != PrileDex.Transmute.Bookmarks.Porting.ModificationAction.Detach) || !secondChange.HasValue))
                    {
                        this.WriteFolder((PrileDex.Transmute.Bookmarks.Structure.Folder)node, target, false);
                    }
                }
            }
            catch (PrileDex.Transmute.Bookmarks.Processing.TaskCancelException)
            {
                throw;
            }
            catch (Exception)
            {
            }
            try
            {
                // A node that is a Folder fails this test, so each child goes through at most one
                // of the two branches.
                if (node is PrileDex.Transmute.Bookmarks.Structure.Bookmark)
                {
                    PrileDex.Transmute.Bookmarks.Porting.ModificationAction? change = node.GetChange();
                    PrileDex.Transmute.Bookmarks.Porting.ModificationAction? secondChange = node.GetChange();
                    if (((change.GetValueOrDefault() != PrileDex.Transmute.Bookmarks.Porting.ModificationAction.Delete) || !change.HasValue) && 
                        ((secondChange.GetValueOrDefault() != PrileDex.Transmute.Bookmarks.Porting.ModificationAction.Detach) || !secondChange.HasValue))
                    {
                        // An exception from AppendBookmark is caught below, so only that bookmark
                        // is skipped and the loop moves to the next sibling.
                        this.AppendBookmark((PrileDex.Transmute.Bookmarks.Structure.Bookmark)node, target);
                    }
                }
                continue;
            }
            catch (Exception)
            {
                continue;
            }
        }
    } 

    private void CreateRootFolders(out JsonObject root, out JsonObject menu, out JsonObject toolbar, out JsonObject tags, out JsonObject unsorted)
    {
        // All five containers share this one timestamp string, taken once from the local clock.
        string timestamp = this.ToTimestampString(new DateTime?(DateTime.Now));
        root = new JsonObject();
        root.Add("title", string.Empty);
        // Ids and indexes are written as JSON strings, not numbers. The fixed containers take ids
        // "1" to "5", and nextId starts at 6 after ResetState.
        root.Add("id", "1");
        root.Add("dateAdded", timestamp);
        root.Add("lastModified", timestamp);
        root.Add("type", "text/x-moz-place-container");
        root.Add("root", "placesRoot");
        JsonArray children = new JsonArray();
        root.Add("children", children);

        menu = new JsonObject();
        menu.Add("title", "Bookmarks Menu");
        // The menu container carries no "index" key, while toolbar, tags and unsorted carry "1",
        // "2" and "3".
        menu.Add("id", "2");
        menu.Add("parent", "1");
        menu.Add("dateAdded", timestamp);
        menu.Add("lastModified", timestamp);
        menu.Add("type", "text/x-moz-place-container");
        menu.Add("root", "bookmarksMenuFolder");
        menu.Add("children", new JsonArray());
        children.Add(menu);

        toolbar = new JsonObject();
        toolbar.Add("index", "1");
        toolbar.Add("title", "Bookmarks Toolbar");
        toolbar.Add("id", "3");
        toolbar.Add("parent", "1");
        toolbar.Add("dateAdded", timestamp);
        toolbar.Add("lastModified", timestamp);
        toolbar.Add("type", "text/x-moz-place-container");
        toolbar.Add("root", "toolbarFolder");
        toolbar.Add("children", new JsonArray());
        children.Add(toolbar);

        tags = new JsonObject();
        tags.Add("index", "2");
        tags.Add("title", "Tags");
        tags.Add("id", "4");
        tags.Add("parent", "1");
        tags.Add("dateAdded", timestamp);
        tags.Add("lastModified", timestamp);
        tags.Add("type", "text/x-moz-place-container");
        tags.Add("root", "tagsFolder");
        tags.Add("children", new JsonArray());
        children.Add(tags);

        unsorted = new JsonObject();
        unsorted.Add("index", "3");
        unsorted.Add("title", "Unsorted Bookmarks");
        unsorted.Add("id", "5");
        unsorted.Add("parent", "1");
        unsorted.Add("dateAdded", timestamp);
        unsorted.Add("lastModified", timestamp);
        unsorted.Add("type", "text/x-moz-place-container");
        unsorted.Add("root", "unfiledBookmarksFolder");
        unsorted.Add("children", new JsonArray());
        children.Add(unsorted);
    }
    private void AddBookmarkTags(PrileDex.Transmute.Bookmarks.Structure.Bookmark bookmark, JsonObject parent)
    {
        // tagsFolder is set only by ExportToDocument through CreateRootFolders, so calling this
        // before that fails straight away.
        if (this.tagsFolder == null)
        {
            throw new NullReferenceException();
        }
        // Each existing tag folder is one object in this array, and its "title" is the tag text it
        // groups.
        JsonArray tagFolders = this.tagsFolder["children"] as JsonArray;
        foreach (string tag in bookmark.GetTags())
        {
            int num;
            // Captured once per tag, so a new tag folder and its entry get the same dateAdded and
            // lastModified values.
            DateTime time = DateTime.Now;
            JsonObject tagFolder = null;
            foreach (JsonObject candidate in tagFolders)
            {
                if (candidate.ContainsKey("title"))
                {
                    string title = candidate["title"] as string;
                    // The match is case-sensitive under the current culture, so "News" and "news"
                    // get separate folders. An empty title never matches, so an empty tag creates
                    // a new folder on each call.
                    if ((!string.IsNullOrEmpty(title) && string.Equals(title, tag, StringComparison.CurrentCulture)))
                    {
                        tagFolder = candidate;
                        break;
                    }
                }
            }
            // Runs only when no folder matched. It creates one, assigns it a non-null value, and
            // so exits after one pass.
            while (tagFolder == null)
            {
                tagFolder = new JsonObject();
                tagFolder.Add("title", tag);
                tagFolder.Add("id", this.GetNextId().ToString());
                // New tag folders always point to the fixed Tags container id "4".
                tagFolder.Add("parent", "4");
                tagFolder.Add("dateAdded", ToTimestamp(time).ToString());
                tagFolder.Add("lastModified", ToTimestamp(time).ToString());
                tagFolder.Add("type", "text/x-moz-place-container");
                tagFolder.Add("children", new JsonArray());
                tagFolders.Add(tagFolder);
                num = this.GetNextId();
                 this.SetNextId(num + 1);
            }
            JsonObject entry = new JsonObject();
            entry.Add("title", bookmark.GetName());
            // Example with nextId 6 and two new tags "a" and "b": folder "a" gets id 6 and its
            // entry 7, folder "b" gets 8 and its entry 9, and nextId ends at 10. A later bookmark
            // tagged "a" reuses folder 6 and its entry takes id 10.
            entry.Add("id", this.GetNextId().ToString());
            // The entry's parent is the tag folder's id, read back as a string, which holds for
            // both a reused folder and a new one.
            entry.Add("parent", tagFolder["id"] as string);
            entry.Add("dateAdded", ToTimestamp(time).ToString());
            entry.Add("lastModified", ToTimestamp(time).ToString());
            entry.Add("type", "text/x-moz-place");
            entry.Add("uri", PrileDex.Transmute.Bookmarks.Structure.Bookmark.ToUrlString(bookmark.GetUri()));
            (tagFolder["children"] as JsonArray).Add(entry);
            num = this.GetNextId();
            this.SetNextId(num + 1);
        }
    }

    private string ToTimestampString(DateTime? value)
    {
        // A null input gives null, not a string, so any caller that adds the result to the JSON
        // would write a null value.
        if (!value.HasValue)
        {
            return null;
        }
        return this.ToTimestamp(value.Value).ToString();
    }

    private long ToTimestamp(DateTime value)
    {
        DateTime time = new DateTime(0x7b2, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        // DateTime ticks are 100-nanosecond units, so dividing by 10 gives microseconds since the
        // fixed reference date above. The Kind of the incoming value is not used in the
        // subtraction.
        return (value.Ticks - time.Ticks) / 10L;
    }

	/// <summary>
	/// Its only member, Export, supplies the progress counter's key through ToString.
	/// </summary>
	protected enum ExportMode { Export }
}
