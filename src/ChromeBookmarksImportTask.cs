using PrileDex.Transmute.Bookmarks.Processing;
using PrileDex.Transmute.Bookmarks.Structure;
using System;
using System.IO;

/// <summary>
/// Builds the folder tree from a Chrome bookmarks file as ChromeBookmarksExportTask writes it: the
/// bookmark bar becomes the toolbar, the other bookmarks the menu and the synced bookmarks the
/// other folder.
/// </summary>
internal sealed class ChromeBookmarksImportTask : ImportTaskBase
{
    /// <summary>
    /// The task's steps.
    /// </summary>
    protected enum ImportProgressKey
    {
        Import
    }

    protected override void InitializeTasks()
    {
        this.GetProgressTracker().GetCounters().Clear();
        this.GetProgressTracker().GetCounters().Add(ImportProgressKey.Import.ToString(), new FloatSetting(100));
    }

    protected override void OnImporting()
    {
        JsonObject bookmarks;
        using (JsonReader reader = new JsonReader(File.OpenText(this.GetContext().GetPlace().Path)))
        {
            bookmarks = new JsonSerializer().Deserialize(reader) as JsonObject;
        }
        JsonObject roots = (bookmarks != null && bookmarks.ContainsKey("roots")) ? bookmarks["roots"] as JsonObject : null;
        if (roots == null)
        {
            throw new Exception(StringResources.GetString("305"));
        }
        Document document = this.GetContext().GetDocument();
        document.SetToolbarFolder(this.ImportRoot(roots, "bookmark_bar"));
        document.SetMenuFolder(this.ImportRoot(roots, "other"));
        document.SetOtherFolder(this.ImportRoot(roots, "synced"));
        document.SetIncomingFolder(document.GetMenuFolder());
    }

    /// <summary>
    /// A new file starts with its three roots, created under Chrome's names.
    /// </summary>
    protected override void OnCreating()
    {
        Document document = this.GetContext().GetDocument();
        document.SetToolbarFolder(LockFolder(document.GetRootFolder().FindFolder("Bookmarks bar")));
        document.SetMenuFolder(LockFolder(document.GetRootFolder().FindFolder("Other bookmarks")));
        document.SetOtherFolder(LockFolder(document.GetRootFolder().FindFolder("Mobile bookmarks")));
        document.SetIncomingFolder(document.GetMenuFolder());
    }

    /// <summary>
    /// A root the file lacks gives null.
    /// </summary>
    private Folder ImportRoot(JsonObject roots, string key)
    {
        if (!roots.ContainsKey(key))
        {
            return null;
        }
        return LockFolder(this.ImportFolder(this.GetContext().GetDocument().GetRootFolder(), (JsonObject)roots[key]));
    }

    private static Folder LockFolder(Folder folder)
    {
        folder.SetCanDelete(false);
        folder.SetCanRename(false);
        folder.SetCanMove(false);
        return folder;
    }

    /// <summary>
    /// Children of type "folder" and "url" are read; any other entry is skipped.
    /// </summary>
    private Folder ImportFolder(IBookmarkContainer container, JsonObject data)
    {
        if (this.GetContext().GetProgressReporter() != null && this.GetContext().GetProgressReporter().IsCancellationPending())
        {
            throw new TaskCancelException();
        }
        Folder folder = new Folder();
        ReadEntry(folder, container, data);
        container.GetChildren().Add(folder);
        if (data.ContainsKey("children"))
        {
            foreach (object current in (JsonArray)data["children"])
            {
                JsonObject child = current as JsonObject;
                string type = (child != null && child.ContainsKey("type")) ? child["type"] as string : null;
                if (type == "folder")
                {
                    this.ImportFolder(folder, child);
                }
                else if (type == "url")
                {
                    Bookmark bookmark = new Bookmark();
                    ReadEntry(bookmark, folder, child);
                    bookmark.SetFolderName(folder.GetName());
                    Uri uri;
                    if (child.ContainsKey("url") && Uri.TryCreate(child["url"] as string, UriKind.Absolute, out uri))
                    {
                        bookmark.SetUri(uri);
                    }
                    folder.GetChildren().Add(bookmark);
                }
            }
        }
        return folder;
    }

    private static void ReadEntry(Node node, IBookmarkContainer container, JsonObject data)
    {
        node.SetId(data.ContainsKey("id") ? Convert.ToString(data["id"]) : null);
        node.SetParent(container);
        node.SetName(data.ContainsKey("name") ? data["name"] as string : null);
        node.SetCreated(ReadTime(data, "date_added"));
        node.SetModified(ReadTime(data, "date_modified"));
    }

    /// <summary>
    /// Chrome times count microseconds since 1601 in UTC; a missing time or "0" gives null.
    /// </summary>
    private static DateTime? ReadTime(JsonObject data, string key)
    {
        long value = data.ContainsKey(key) ? Convert.ToInt64(data[key]) : 0;
        if (value == 0)
        {
            return null;
        }
        return new DateTime(1601, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddTicks(value * 10);
    }
}
