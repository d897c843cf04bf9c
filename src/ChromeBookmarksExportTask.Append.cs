using System;
using PrileDex.Transmute.Bookmarks.Structure;

/// <summary>
/// Builds the entries of the Chrome bookmarks file.
/// </summary>
internal sealed partial class ChromeBookmarksExportTask
{
    /// <summary>
    /// Adds a folder entry to the parent's children or, for a root, to the roots under Chrome's
    /// key, in the order the checksum hashes them: the toolbar is the bookmark bar, the menu the
    /// other bookmarks and the other folder the synced bookmarks.
    /// </summary>
    /// <returns>The entry the folder's children go into.</returns>
    private JsonObject AddFolderEntry(Folder folder, JsonObject parentEntry, Boolean createRoot)
    {
        JsonObject entry = this.CreateEntry(folder, "folder");
        entry.Add("children", new JsonArray());
        if (createRoot)
        {
            Document document = this.GetContext().GetDocument();
            parentEntry[folder == document.GetToolbarFolder() ? "bookmark_bar" : (folder == document.GetMenuFolder() ? "other" : "synced")] = entry;
        }
        else
        {
            ((JsonArray)parentEntry["children"]).Add(entry);
        }
        return entry;
    }

    /// <summary>
    /// A bookmark without an address throws before its entry is added.
    /// </summary>
    private void AddBookmarkEntry(Bookmark bookmark, JsonObject parentEntry)
    {
        JsonObject entry = this.CreateEntry(bookmark, "url");
        entry.Add("url", bookmark.GetUri().AbsoluteUri);
        ((JsonArray)parentEntry["children"]).Add(entry);
    }

    /// <summary>
    /// The id is the node's own, as the checksum hashes it; dates are written only when set.
    /// </summary>
    private JsonObject CreateEntry(Node node, String type)
    {
        JsonObject entry = new JsonObject();
        if (node.GetCreated().HasValue)
        {
            entry.Add("date_added", this.FormatChromeTime(node.GetCreated()));
        }
        if (node.GetModified().HasValue)
        {
            entry.Add("date_modified", this.FormatChromeTime(node.GetModified()));
        }
        entry.Add("id", node.GetId());
        entry.Add("name", node.GetName());
        entry.Add("type", type);
        return entry;
    }
}
