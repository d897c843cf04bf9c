using PrileDex.Transmute.Bookmarks.Structure;

/// <summary>
/// Builds the backup entries of folders and bookmarks. Each entry is appended to its parent's
/// children, takes the next id and names the parent's id, as the tag entries do.
/// </summary>
internal sealed partial class MozillaBookmarkExporter
{
    /// <summary>
    /// The returned folder entry is where the folder's own children are appended.
    /// </summary>
    private JsonObject AppendFolder(Folder folder, JsonObject parent, bool isRoot)
    {
        JsonObject entry = this.AppendEntry(folder, parent, "text/x-moz-place-container");
        entry.Add("children", new JsonArray());
        return entry;
    }

    private void AppendBookmark(Bookmark bookmark, JsonObject parent)
    {
        JsonObject entry = this.AppendEntry(bookmark, parent, "text/x-moz-place");
        entry.Add("uri", Bookmark.ToUrlString(bookmark.GetUri()));
        this.AddBookmarkTags(bookmark, entry);
    }

    /// <summary>
    /// Dates are written only when the node has them, since the importer reads every date it finds.
    /// </summary>
    private JsonObject AppendEntry(Node node, JsonObject parent, string type)
    {
        JsonArray children = (JsonArray)parent["children"];
        JsonObject entry = new JsonObject();
        entry.Add("index", children.Count.ToString());
        entry.Add("title", node.GetName());
        entry.Add("id", this.GetNextId().ToString());
        entry.Add("parent", parent["id"]);
        if (node.GetCreated().HasValue)
        {
            entry.Add("dateAdded", this.ToTimestampString(node.GetCreated()));
        }
        if (node.GetModified().HasValue)
        {
            entry.Add("lastModified", this.ToTimestampString(node.GetModified()));
        }
        entry.Add("type", type);
        children.Add(entry);
        this.SetNextId(this.GetNextId() + 1);
        return entry;
    }
}
