using System;
using System.Data;
using PrileDex.Transmute.Bookmarks.Structure;

internal sealed partial class FirefoxExportTask
{
    /// <summary>
    /// Adds a folder row (type 2) after its parent's last child and gives the folder the row's
    /// id, so that its children find their parent row.
    /// </summary>
    private long AddFolderRow(Folder folder, IBookmarkContainer parent, long? id)
    {
        long rowId = NewRowId(id);

        AddRow(rowId, 2, null, parent, folder);
        folder.SetId(rowId.ToString());

        return rowId;
    }

    /// <summary>
    /// Adds a bookmark row (type 1) pointing at the place of its address, then a tag entry for
    /// each of its tags. A bookmark without an address gets no row, and null is returned.
    /// </summary>
    private long? AddBookmarkRow(Bookmark bookmark, IBookmarkContainer parent, long? id)
    {
        if (bookmark.GetUri() == null)
        {
            return null;
        }

        long placeId = GetPlaceId(bookmark);
        long rowId = NewRowId(id);

        AddRow(rowId, 1, placeId, parent, bookmark);
        bookmark.SetId(rowId.ToString());

        foreach (string tag in bookmark.GetTags())
        {
            AddTag(placeId, tag);
        }

        return rowId;
    }

    /// <summary>
    /// Keeps the node's own id when no row holds it yet; otherwise takes the next free one.
    /// </summary>
    private long NewRowId(long? id)
    {
        if (id != null &&
            GetDatabase().Tables[BookmarksTable].Rows.Find(id) == null)
        {
            return (long)id;
        }

        return NextBookmarkId();
    }

    private void AddRow(long id, long type, long? placeId,
        IBookmarkContainer parent, IBookmarkNode node)
    {
        DateTime now = DateTime.Now;

        long parentId = long.Parse(parent.GetId());

        DataRow row = GetDatabase().Tables[BookmarksTable].NewRow();

        row["id"] = id;
        row["type"] = type;
        row["fk"] = placeId != null ? (object)placeId : DBNull.Value;
        row["parent"] = parentId;
        row["position"] = NextPosition(parentId);
        row["title"] = node.GetName();
        row["dateAdded"] = ToTimestamp(node.GetCreated() ?? now);
        row["lastModified"] = ToTimestamp(node.GetModified() ?? now);

        GetDatabase().Tables[BookmarksTable].Rows.Add(row);
    }
}
