/*
 * Writes a changed bookmark collection into a places-style SQLite database. WriteDatabase may
 * first read the existing file for a backup and may lay down an embedded template. It then loads
 * moz_bookmarks, moz_places and moz_favicons into an in-memory DataSet, maps the document's menu,
 * toolbar and other folders onto the database's root folder ids, and walks each of them with
 * WriteFolder. WriteFolder sends each node's change to helpers that add, rewrite or mark rows
 * deleted in the DataSet, using lazily built id, position and URL caches. The adapters then push
 * every edit inside one transaction, which commits only after the optional backup upload;
 * ResetState must run before each export so those caches start empty.
 */
using System;
using System.Collections.Generic;
using PrileDex.Transmute.Bookmarks.Structure;
using System.Data;
using PrileDex.Transmute.Bookmarks.Porting;
using System.IO;
using System.ComponentModel;
using System.Data.SQLite;
using System.Net;
using System.Reflection;
using System.Drawing;
using System.Drawing.Imaging;
using PrileDex.Transmute.Bookmarks.Processing;

internal sealed partial class FirefoxExportTask : BackgroundTask
{
    /// <summary>
    /// Sets every per-run cache back to null or empty. The Next helpers, FindPlaceId and
    /// NextFaviconUrl rebuild a cache only when it is null or lacks a key, so values left from an
    /// earlier run would carry ids and URLs from a previous database into this one.
    /// </summary>
    protected override void ResetState()
    {
        base.ResetState();
        
        bookmarkCount = 0;
        folderCount = 0;
        database = null;
        // A new empty list is needed here because WriteDatabase appends root ids with Add rather
        // than replacing the list; without this, ids from an earlier run would remain and be
        // protected from deletion.
        rootFolderIds = new List<long>();
        
        lastBookmarkId = null;
        // Emptying the dictionary makes NextPosition rescan each parent on its first request in
        // this run.
        lastPositions = new Dictionary<long, long>();
        
        lastPlaceId = null;
        lastFaviconId = null;
        lastTagPosition = null;
        
        placeIds = null;
        faviconUrls = null;
    }

    /// <summary>
    /// Replaces any existing counters with one entry keyed by the name of ExportOperation.Export,
    /// so the tracker holds exactly one counter for this task.
    /// </summary>
    protected override void InitializeProgress()
    {
        GetProgressTracker().GetCounters().Clear();
        GetProgressTracker().GetCounters().Add(ExportOperation.Export.ToString(), 
            new FloatSetting(100f));
    }
            
    protected int GetBookmarkCount()
    {
        return bookmarkCount;
    }
        
    protected void SetBookmarkCount(int count)
    {
        bookmarkCount = count;
    }
       
    protected int GetFolderCount()
    {
        return folderCount;
    }
        
    protected void SetFolderCount(int count)
    {
        folderCount = count;
    }

    public DataSet GetDatabase()
    {
        return database;
    }
        
    public void SetDatabase(DataSet dataSet)
    {
        database = dataSet;
    }
        
    public List<long> GetRootFolderIds()
    {
        return rootFolderIds;
    }
        
    public void SetRootFolderIds(List<long> ids)
    {
        rootFolderIds = ids;
    }
        
    /// <summary>
    /// Stores the number of Bookmark nodes that CountOfType reports for the document's children;
    /// nothing is written to the database here.
    /// </summary>
    protected override void ExportToDocument()
    {
        SetBookmarkCount(GetContext().GetDocument().GetChildren().CountOfType(
            typeof(Bookmark)));
    }
    
    /// <summary>
    /// Applies one folder's change, and recursively its children's changes, to the in-memory tables
    /// only; nothing reaches the file until WriteDatabase calls the adapters' Update. Cancellation
    /// is checked on entry and again before each child, and raises TaskCancelException so the
    /// transaction in WriteDatabase is never committed.
    /// </summary>
    private void WriteFolder(Folder folder)
    {
        if (GetContext().GetProgressReporter() != null && 
            GetContext().GetProgressReporter().IsCancellationPending())
        {
            throw new TaskCancelException();
        }
        else
        {
            // A folder whose GetIsChanged is false ends the descent here: neither it nor any node
            // below it is visited, even if deeper nodes changed.
            if (folder.GetIsChanged())
            {
                if (folder.GetChange() == ModificationAction.Create)
                {
                    // The folder's own row is added before any child is handled, so the children
                    // are processed after their container's row is in the table.
                    CreateFolder(folder, folder.GetParent());
                        
                    // In the create and delete branches, errors from a single child are swallowed.
                    // One bad child therefore does not stop its siblings; a TaskCancelException
                    // from a nested folder still ends the export. In the other branch, errors
                    // propagate.
                    foreach (IBookmarkNode child in folder.GetChildren())
                    {
                        if (GetContext().GetProgressReporter() != null &&
                            GetContext().GetProgressReporter().IsCancellationPending())
                        {
                            throw new TaskCancelException();
                        }
                                        
                        try
                        {
                            // A child folder goes back through WriteFolder and is written
                            // according to its own change; a child bookmark is created here
                            // whatever its own change value is.
                            if (child is Folder)
                            {
                                WriteFolder((Folder)child);
                            }
                            
                            if (child is Bookmark)
                            {
                                CreateBookmark((Bookmark)child,
                                    child.GetParent());
                            }
                        }
                        catch (TaskCancelException)
                        {
                            throw;
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                else if (folder.GetChange() == ModificationAction.Delete)
                {
                    // Only this folder's own row is marked deleted here; its bookmarks and
                    // subfolders are removed by the loop below, each bookmark through
                    // DeleteBookmark so that its tag entries go as well.
                    DeleteFolder(folder);
                        
                    foreach (IBookmarkNode child in folder.GetChildren())
                    {
                        if (GetContext().GetProgressReporter() != null && 
                            GetContext().GetProgressReporter().IsCancellationPending())
                        {
                            throw new TaskCancelException();
                        }
                                        
                        try
                        {
                            // As in the create branch, a nested folder follows its own change,
                            // while every direct bookmark is deleted whatever its own change value
                            // is.
                            if (child is Folder)
                            {
                                WriteFolder((Folder)child);
                            }
                            
                            if (child is Bookmark)
                            {
                                DeleteBookmark((Bookmark)child);
                            }
                        }
                        catch (TaskCancelException)
                        {
                            throw;
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                else if (folder.GetChange() != ModificationAction.Detach)
                {
                    // Any other change apart from Detach, such as the Use that WriteDatabase gives
                    // to root folders, leaves this folder's own row as it is and only visits the
                    // children. A detached folder and its whole subtree are skipped.
                    foreach (IBookmarkNode child in folder.GetChildren())
                    {
                        if (GetContext().GetProgressReporter() != null && 
                            GetContext().GetProgressReporter().IsCancellationPending())
                        {
                            throw new TaskCancelException();
                        }
                           
                        if (child is Folder)
                        {
                            WriteFolder((Folder)child);
                        }
                            
                        if (child is Bookmark)
                        {
                            // Each bookmark is handled by its own change: Delete, Create and
                            // Replace go to the matching helper, and any other value leaves the
                            // bookmark's row untouched.
                            if (child.GetChange() ==
                                ModificationAction.Delete)
                            {
                                DeleteBookmark((Bookmark)child);
                            }
                            else if (child.GetChange() ==
                                ModificationAction.Create)
                            {
                                CreateBookmark((Bookmark)child,
                                    child.GetParent());
                            }
                            else if (child.GetChange() ==
                                ModificationAction.Replace)
                            {
                                ReplaceBookmark((Bookmark)child,
                                    child.GetParent());
                            }
                        }
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Returns one more than the largest id among live moz_bookmarks rows. The table is scanned
    /// only on the first call; later calls count up from the cached value. Example: live ids 1, 5
    /// and 12 give 13, then 14 on the next call; an empty table gives 0 because the cache starts at
    /// -1. Tag folders and tag entries draw from this same sequence, so ids handed out in one run
    /// do not repeat.
    /// </summary>
    private long NextBookmarkId()
    {
        if (lastBookmarkId == null)
        {
            long id = -1;
                
            lastBookmarkId = -1;
                
            foreach (DataRow row in
                GetDatabase().Tables[BookmarksTable].Rows)
            {
                // Rows in the Deleted state are skipped because reading a field of such a row
                // throws.
                if (row.RowState != DataRowState.Deleted &&
                    row.RowState != DataRowState.Detached)
                {    
                    id = (long)row["id"];
                    
                    if (id > lastBookmarkId)
                    {
                        lastBookmarkId = id;
                    }
                }
            }
        }
                
        lastBookmarkId = lastBookmarkId + 1;
            
        return (long)lastBookmarkId;
    }
        
    /// <summary>
    /// Returns the next position under parentId. The first call for a parent scans the live rows
    /// with that parent and caches their largest position plus one; later calls add one to the
    /// cached value. Example: children at positions 0, 1 and 2 give 3, then 4. Because maxPosition
    /// starts at 0, a parent with no live children, or with a single child at position 0, gets 1.
    /// </summary>
    private long NextPosition(long parentId)
    {   
        if (!lastPositions.ContainsKey(parentId))
        {
            long position = -1;
            long maxPosition = 0;
                
            foreach (DataRow row in
                GetDatabase().Tables[BookmarksTable].Rows)
            {
                if (row.RowState != DataRowState.Deleted &&
                    row.RowState != DataRowState.Detached &&
                    (long)row["parent"] == parentId)
                {        
                    position = (long)row["position"];
                        
                    if (position > maxPosition)
                    {
                        maxPosition = position;
                    }
                }
            }
                
            lastPositions.Add(parentId, maxPosition + 1);
        }
        else
        {
            lastPositions[parentId] = ++lastPositions[parentId];
        }
            
        return lastPositions[parentId];
    }
        
    /// <summary>
    /// Works like NextBookmarkId, but over the positions of live rows whose parent is 4, the parent
    /// that CreateTagFolder gives tag folders. With positions 0 to 5 in use, the first call returns
    /// 6; with none, it returns 0.
    /// </summary>
    private long NextTagPosition()
    {
        if (lastTagPosition == null)
        {
            long position = -1;
            long parentId = -1;
                
            lastTagPosition = -1;
                
            foreach (DataRow row in
                GetDatabase().Tables[BookmarksTable].Rows)
            {
                if (row.RowState != DataRowState.Deleted && 
                    row.RowState != DataRowState.Detached)
                {
                    parentId = (long)row["parent"];
                    position = (long)row["position"];
                        
                    if (parentId == 4)
                    {
                        if (position > lastTagPosition)
                        {
                            lastTagPosition = position;
                        }
                    }
                }
            }
        }
            
        lastTagPosition = lastTagPosition + 1;
            
        return (long)lastTagPosition;
    }
        
    /// <summary>
    /// Marks a folder's row for deletion unless GetCanDelete is false, the id is null or empty, or
    /// the id is one of the root folder ids read from moz_bookmarks_roots, so root rows survive
    /// even when the document deletes those folders. long.Parse throws on a non-numeric id.
    /// </summary>
    private void DeleteFolder(Folder folder)
    {
        if (!folder.GetCanDelete())
        {
            return;
        }
        else
        {
            if (!string.IsNullOrEmpty(folder.GetId()))
            {
                long id = long.Parse(folder.GetId());

                if (GetRootFolderIds().Contains(id))
                {
                    return;
                }
                else
                {
                    // The filter uses CurrentRows, so a row already marked deleted is not matched
                    // again. Delete only marks the row; the SQL delete runs when the adapter's
                    // Update is called.
                    foreach (DataRow row in
                        GetDatabase().Tables[BookmarksTable].Select(
                            "id = " + folder.GetId(), null,
                            DataViewRowState.CurrentRows))
                    {
                        row.Delete();
                    }
                }
            }
        }
    }
        
    /// <summary>
    /// Rewrites, in place, the existing row that has the bookmark's id. fk is pointed at the place
    /// found or created for the bookmark's URL, and the title and both dates are copied, with the
    /// current time used for a null date. The row keeps its parent and position. If no current row
    /// has this id, nothing happens, and no place is created.
    /// </summary>
    private void ReplaceBookmark(Bookmark bookmark,
        IBookmarkContainer parent)
    {
        DataRow[] rows = GetDatabase().Tables[BookmarksTable].Select(
            "id = " + bookmark.GetId(), null,
            DataViewRowState.CurrentRows);

        if (rows.Length > 0)
        {
            DateTime now = DateTime.Now;
                
            long placeId = GetPlaceId(bookmark);
            string title = bookmark.GetName();
            // Dates are stored as microsecond counts by ToTimestamp.
            long dateAdded = ToTimestamp(bookmark.GetCreated() ??
                now);
            long lastModified = ToTimestamp(bookmark.GetModified() ??
                now);
                
            rows[0]["fk"] = placeId;
            rows[0]["title"] = title;
            rows[0]["dateAdded"] = dateAdded;
            rows[0]["lastModified"] = lastModified;
                    
            // Removal has to come before the AddTag loop: AddTag skips a tag whose entry already
            // exists, so without it, tags dropped from the bookmark would stay.
            RemoveTagEntries((long)rows[0]["id"], placeId);
            
            foreach (string tag in bookmark.GetTags())
            {
                AddTag(placeId, tag);
            }
        }
    }
        
    /// <summary>
    /// Removes the tag entries first, while the row's fk can still be read, and then marks the row
    /// deleted, after which its fields can no longer be read. A row with a null fk has no place and
    /// so no tag entries to remove.
    /// </summary>
    private void DeleteBookmark(Bookmark bookmark)
    {
        DataRow[] rows = GetDatabase().Tables[BookmarksTable].Select(
            "id = " + bookmark.GetId(), null,
            DataViewRowState.CurrentRows);
            
        if (rows.Length > 0)
        {
            long? placeId = null;
                
            if (!rows[0].IsNull("fk"))
            {
                placeId = (long)rows[0]["fk"];
            }
                
            if (placeId != null)
            {
                RemoveTagEntries((long)rows[0]["id"], (long)placeId);
            }
                
            rows[0].Delete();
        }
    }
        
    /// <summary>
    /// Removes each type 1 row other than bookmarkId that points at placeId from inside a tag
    /// folder, meaning a type 2 row whose parent is 4. Type 1 rows for the same place in ordinary
    /// folders are left alone. A tag folder is also deleted when the entry being removed is its
    /// last type 1 child. Example: place 7 has entry 31 under tag folder 30 and nothing else there,
    /// so removing for bookmark 20 deletes both 31 and 30. If entry 32 is also under 30, only 31
    /// goes.
    /// </summary>
    private void RemoveTagEntries(long bookmarkId, long placeId)
    {
        DataRow[] entries = GetDatabase().Tables[BookmarksTable].Select(
            "id <> " + bookmarkId.ToString() +
            " AND fk = " + placeId.ToString() +
            " AND type = 1", null, DataViewRowState.CurrentRows);
            
        for (int i = 0; i < entries.Length; i++)
        {
            DataRow[] tagFolders = GetDatabase().Tables[BookmarksTable].Select(
                "id = " + entries[i]["parent"].ToString() + 
                " AND [parent] = 4 AND type = 2", null,
                DataViewRowState.CurrentRows);
                
            if (tagFolders.Length > 0)
            {
                // Counts the type 1 rows in the tag folder other than this entry. Entries removed
                // earlier in this loop are already Deleted and outside CurrentRows, so the last of
                // several removed entries still empties and deletes its folder.
                if (GetDatabase().Tables[BookmarksTable].Select("id <> " +
                    entries[i]["id"].ToString() +
                    " AND [parent] = " +
                    ((long)tagFolders[0]["id"]).ToString() +
                    " AND type = 1", null,
                    DataViewRowState.CurrentRows).Length == 0)
                {
                    tagFolders[0].Delete();
                }
                    
                entries[i].Delete();
            }
        }
    }
        
    /// <summary>
    /// Passes the folder's id to AddFolderRow only when it parses as a long; any other id,
    /// including null or empty, is passed on as null.
    /// </summary>
    private long CreateFolder(Folder folder,
        IBookmarkContainer parent)
    {
        long? id = null;

        long parsedId;

        if (long.TryParse(folder.GetId(), out parsedId))
        {
            id = parsedId;
        }
            
        return AddFolderRow(folder, parent, id);
    }
    
    /// <summary>
    /// Passes the bookmark's id to AddBookmarkRow only when it parses as a long, otherwise null,
    /// and returns whatever AddBookmarkRow returns.
    /// </summary>
    private long? CreateBookmark(Bookmark bookmark,
        IBookmarkContainer parent)
    {
        long? id = null;

        long parsedId;

        if (long.TryParse(bookmark.GetId(), out parsedId))
        {
            id = parsedId;
        }
            
        return AddBookmarkRow(bookmark, parent, id);
    }
    
    /// <summary>
    /// Makes sure placeId has an entry in the tag folder whose title equals tag, compared ignoring
    /// case under the invariant culture. If no such folder exists, one is created and the entry
    /// added. If the folder exists and already holds a row with this fk, nothing is added, so
    /// repeating a tag creates no duplicate. When several folders match, the scan keeps the last
    /// one in table order because it does not stop at the first.
    /// </summary>
    private void AddTag(long placeId, string tag)
    {
        long? tagFolderId = null;

        for (int i = 0; i < GetDatabase().Tables[
            BookmarksTable].Rows.Count; i++)
        {
            DataRow row = GetDatabase().Tables[BookmarksTable].Rows[i];

            if (row.RowState != DataRowState.Deleted &&
                row.RowState != DataRowState.Detached)
            {
                long type = (long)row["type"];
                long parentId = (long)row["parent"];
                // The as cast gives null for a DBNull title, which never equals a non-null tag.
                string title = row["title"] as string;
                    
                if (type == 2 && parentId == 4 && string.Equals(tag,
                    title, StringComparison.InvariantCultureIgnoreCase))
                {
                    tagFolderId = (long)row["id"];
                }
            }
        }
            
        if (tagFolderId != null)
        {
            for (int i = 0; i < GetDatabase().Tables[
                BookmarksTable].Rows.Count; i++)
            {
                DataRow row = GetDatabase().Tables[BookmarksTable].Rows[i];

                if (row.RowState != DataRowState.Deleted &&
                    row.RowState != DataRowState.Detached)
                {
                    long parentId = (long)row["parent"];
                    long? entryPlaceId = null;
                        
                    if (!row.IsNull("fk"))
                    {
                        entryPlaceId = (long)row["fk"];
                    }
                        
                    // The existing-entry test checks only parent and fk, not type, so any live row
                    // under the tag folder with this fk counts as the entry.
                    if (parentId == tagFolderId && entryPlaceId == placeId)
                    {
                        return;
                    }
                }
            }
        }
        else
        {
            tagFolderId = CreateTagFolder(tag);
        }
            
        CreateTagEntry(placeId, (long)tagFolderId);
    }
        
    /// <summary>
    /// Adds a tag folder row: type 2, parent 4, no fk, the tag as its title, the next free bookmark
    /// id and tag position, and both dates set to now. The new id is returned so CreateTagEntry can
    /// place the entry under it.
    /// </summary>
    private long CreateTagFolder(string tag)
    {
        DateTime now = DateTime.Now;
            
        long id = NextBookmarkId();
        long parentId = 4;
        long position = NextTagPosition();
        string title = tag;
        long dateAdded = ToTimestamp(now);
        long lastModified = ToTimestamp(now);

        DataRow row = GetDatabase().Tables[BookmarksTable].NewRow();

        row["id"] = id;
        row["type"] = 2;
        row["fk"] = DBNull.Value;
        row["parent"] = parentId;
        row["position"] = position;
        row["title"] = title;
        row["dateAdded"] = dateAdded;
        row["lastModified"] = lastModified;

        GetDatabase().Tables[BookmarksTable].Rows.Add(row);
            
        return id;
    }

    /// <summary>
    /// Adds a type 1 row linking placeId to the tag folder, with the next free bookmark id and a
    /// null title. Position is always 0, so several entries in one folder share position 0.
    /// </summary>
    private void CreateTagEntry(long placeId, long tagFolderId)
    {
        DateTime now = DateTime.Now;
            
        long id = NextBookmarkId();
        long type = 1;
        long parentId = tagFolderId;
        long dateAdded = ToTimestamp(now);
        long lastModified = ToTimestamp(now);

        DataRow row = GetDatabase().Tables[BookmarksTable].NewRow();

        row["id"] = id;
        row["type"] = type;
        row["fk"] = placeId;
        row["parent"] = parentId;
        row["position"] = 0;
        row["title"] = DBNull.Value;
        row["dateAdded"] = dateAdded;
        row["lastModified"] = lastModified;

        GetDatabase().Tables[BookmarksTable].Rows.Add(row);
    }
        
    /// <summary>
    /// Looks up the place id for the bookmark's URL, inserts a new moz_places row when there is
    /// none, and never returns null.
    /// </summary>
    private long GetPlaceId(Bookmark bookmark)
    {
        long? placeId = FindPlaceId(bookmark);

        if (placeId == null)
        {
            placeId = CreatePlace(bookmark);
        }

        return (long)placeId;
    }
        
    /// <summary>
    /// Keeps the first id seen for a URL and ignores later ones, so when two place rows share a
    /// URL, the earlier row in table order is used. placeIds must already exist; GetPlaceId calls
    /// FindPlaceId, which builds it, before any insert can reach here.
    /// </summary>
    private void RegisterPlaceUrl(string url, long id)
    {
        if (!placeIds.ContainsKey(url))
        {
            placeIds.Add(url, id);
        }
    }
        
    /// <summary>
    /// On first use, builds placeIds from every live moz_places row, mapping url to id. Places
    /// added later by InsertPlace are registered there too, so later lookups in the same run find
    /// them without rescanning. Returns null when neither URL form is present.
    /// </summary>
    private long? FindPlaceId(Bookmark bookmark)
    {
        if (placeIds == null)
        {
            placeIds = new Dictionary<string, long>();

            long id = -1;
            string url = null;

            for (int i = 0; i < GetDatabase().Tables[
                PlacesTable].Rows.Count; i++)
            {
                DataRow row = GetDatabase().Tables[PlacesTable].Rows[i];

                if (row.RowState != DataRowState.Deleted &&
                    row.RowState != DataRowState.Detached)
                {
                    id = (long)row["id"];
                    url = (string)row["url"];

                    RegisterPlaceUrl(url, id);
                }
            }
        }
            
        // A javascript bookmark whose GetUrl value is set is keyed by that value with spaces
        // changed to %20. This matches the URL that InsertPlace stores for the same bookmark. If
        // there is no match, it falls back to the normal URL form.
        if (bookmark.GetUri().Scheme.Equals("javascript") &&
            bookmark.GetUrl() != null)
        {
            if (placeIds.ContainsKey(EncodeSpaces(
                bookmark.GetUrl())))
            {
                return placeIds[EncodeSpaces(bookmark.GetUrl())];
            }
        }
            
        if (placeIds.ContainsKey(
            Bookmark.ToUrlString(bookmark.GetUri())))
        {
            return placeIds[Bookmark.ToUrlString(
                bookmark.GetUri())];
        }
            
        return null;
    }
        
    /// <summary>
    /// Replaces each space with %20 and returns null or empty input unchanged. Example:
    /// "javascript:alert('a b')" becomes "javascript:alert('a%20b')".
    /// </summary>
    private string EncodeSpaces(string value)
    {
        if (string.IsNullOrEmpty(value))
        {
            return value;
        }
        else
        {
            return value.Replace(" ", "%20");
        }
    }
        
    /// <summary>
    /// Always inserts with a freshly allocated id, since null is passed for placeId.
    /// </summary>
    private long CreatePlace(Bookmark bookmark)
    {
        return InsertPlace(bookmark, null);
    }
        
    /// <summary>
    /// Adds a moz_places row for the bookmark and returns its id, using placeId when one is given
    /// and otherwise the next id from NextPlaceId. Visit count, hidden, typed and frecency all
    /// start at 0.
    /// </summary>
    private long InsertPlace(Bookmark bookmark, long? placeId)
    {
        long id;
            
        if (placeId != null)
        {
            id = (long)placeId;
        }
        else
        {
            id = NextPlaceId();
        }

        // The URL form chosen here must match the one FindPlaceId looks up: the space-encoded
        // GetUrl value for a javascript bookmark that has one, otherwise ToUrlString of the Uri.
        // If the two differed, the next lookup for the same bookmark would miss and insert a
        // second place row.
        string url = null;
            
        if (bookmark.GetUri().Scheme.Equals("javascript") &&
            bookmark.GetUrl() != null)
        {
            url = EncodeSpaces(bookmark.GetUrl());
        }
        else
        {
            url = Bookmark.ToUrlString(bookmark.GetUri());
        }
            
        // The URL is registered before the row is added, so FindPlaceId resolves it at once for
        // later bookmarks with the same URL in this run.
        RegisterPlaceUrl(url, id);

        string title = bookmark.GetName();
        string reversedHost = ReverseString(bookmark.GetUri().Host) + ".";
        
        long visitCount = 0;
        long hidden = 0;
        long typed = 0;

        long? faviconId = null;

        // A favicon row is created only for a bookmark that has an icon; otherwise favicon_id is
        // not assigned here. Each such bookmark gets its own favicon row, even when an identical
        // image was stored before.
        if (bookmark.GetIcon() != null)
        {
            faviconId = CreateFavicon(bookmark);
        }
            
        long frecency = 0;

        DataRow row = GetDatabase().Tables[PlacesTable].NewRow();

        row["id"] = id;
        row["url"] = url;
        row["title"] = title;
        row["rev_host"] = reversedHost;
        row["visit_count"] = visitCount;
        row["hidden"] = hidden;
        row["typed"] = typed;
            
        if (faviconId != null)
        {
            row["favicon_id"] = (long)faviconId;
        }
            
        row["frecency"] = frecency;

        GetDatabase().Tables[PlacesTable].Rows.Add(row);
            
        return id;
    }

    /// <summary>
    /// Stores the bookmark's icon as PNG bytes in a new moz_favicons row. The row gets a generated
    /// unique URL, image/png as its mime type and the current time as its expiration, and the new
    /// id is returned so InsertPlace can write it into favicon_id.
    /// </summary>
    private long CreateFavicon(Bookmark bookmark)
    {
        DataRow row;

        long id = NextFaviconId();
        string url = NextFaviconUrl();
        byte[] data = ImageToPng(bookmark.GetIcon());
        string mimeType = "image/png";
        long expiration = ToTimestamp(DateTime.Now);

        row = GetDatabase().Tables[FaviconsTable].NewRow();

        row["id"] = id;
        row["url"] = url;
        row["data"] = data;
        row["mime_type"] = mimeType;
        row["expiration"] = expiration;

        GetDatabase().Tables[FaviconsTable].Rows.Add(row);

        return id;
    }
        
    /// <summary>
    /// faviconUrls is used as a set of taken URLs; its values are always null.
    /// </summary>
    private void RegisterFaviconUrl(string url)
    {
        if (!faviconUrls.ContainsKey(url))
        {
            faviconUrls.Add(url, null);
        }
    }
        
    /// <summary>
    /// Returns a generated favicon URL not used by any live moz_favicons row or by an earlier call
    /// in this run. The first call loads the existing URLs, passing each parseable one through Uri
    /// so it compares with the AbsoluteUri form used below; unparseable URLs are skipped. Every
    /// call then counts from 0, zero-padded to ten digits under the fixed prefix, takes the first
    /// free value and registers it. Example: with counters 0 and 1 taken, the result ends in
    /// 0000000002.ico.
    /// </summary>
    private string NextFaviconUrl()
    {
        if (faviconUrls == null)
        {
            faviconUrls = new Dictionary<string, object>();

            Uri existingUri = null;

            for (int i = 0; i < GetDatabase().Tables[
                FaviconsTable].Rows.Count; i++)
            {
                DataRow row = GetDatabase().Tables[FaviconsTable].Rows[i];

                if (row.RowState != DataRowState.Deleted &&
                    row.RowState != DataRowState.Detached)
                {
                    if (Uri.TryCreate((string)row["url"],
                        UriKind.RelativeOrAbsolute, out existingUri))
                    {
                        if (existingUri.IsAbsoluteUri)
                        {
                            RegisterFaviconUrl(existingUri.AbsoluteUri);
                        }
                        else
                        {
                            RegisterFaviconUrl(existingUri.ToString());
                        }
                    }
                }
            }
        }

        Uri faviconUri;
        int counter = -1;

        do
        {
            counter++;

            // PadLeft to ten digits keeps every generated name the same length: counter 7 becomes
            // 0000000007.
            faviconUri = new Uri("http://www.mozilla.org/2005/" +
                "made-up-favicon/" + counter.ToString().PadLeft(10, '0') +
                ".ico");
        }
        while (faviconUrls.ContainsKey(faviconUri.AbsoluteUri));

        RegisterFaviconUrl(faviconUri.AbsoluteUri);
            
        return faviconUri.AbsoluteUri;
    }
    
    /// <summary>
    /// Encodes the image as PNG into a memory stream and returns the bytes. ToArray copies them, so
    /// the array stays usable after the stream is disposed.
    /// </summary>
    private byte[] ImageToPng(Image image)
    {
        byte[] data = null;
            
        using (MemoryStream memoryStream = new MemoryStream())
        {
            image.Save(memoryStream, ImageFormat.Png);

            data = memoryStream.ToArray();
        }
            
        return data;
    }

    /// <summary>
    /// Reverses the UTF-16 code units one by one, so "abc" becomes "cba".
    /// </summary>
    private string ReverseString(string value)
    {
        char[] chars = value.ToCharArray();

        Array.Reverse(chars);

        return new string(chars);
    }
    
    /// <summary>
    /// Works like NextBookmarkId, but over live moz_places ids: with ids up to 40, the first call
    /// returns 41 and the next returns 42.
    /// </summary>
    private long NextPlaceId()
    {
        if (lastPlaceId == null)
        {
            long id = -1;

            lastPlaceId = -1;

            for (int i = 0; i < GetDatabase().Tables[
                PlacesTable].Rows.Count; i++)
            {
                DataRow row = GetDatabase().Tables[PlacesTable].Rows[i];

                if (row.RowState != DataRowState.Deleted &&
                    row.RowState != DataRowState.Detached)
                {
                    id = (long)row["id"];

                    if (id > lastPlaceId)
                    {
                        lastPlaceId = id;
                    }
                }
            }
        }
            
        lastPlaceId = lastPlaceId + 1;

        return (long)lastPlaceId;
    }
        
    /// <summary>
    /// Works like NextBookmarkId, but over live moz_favicons ids; an empty table gives 0 first.
    /// </summary>
    private long NextFaviconId()
    {
        if (lastFaviconId == null)
        {
            long id = -1;

            lastFaviconId = -1;

            for (int i = 0; i < GetDatabase().Tables[
                FaviconsTable].Rows.Count; i++)
            {
                DataRow row = GetDatabase().Tables[FaviconsTable].Rows[i];

                if (row.RowState != DataRowState.Deleted &&
                    row.RowState != DataRowState.Detached)
                {
                    id = (long)row["id"];

                    if (id > lastFaviconId)
                    {
                        lastFaviconId = id;
                    }
                }
            }
        }
            
        lastFaviconId = lastFaviconId + 1;

        return (long)lastFaviconId;
    }
        
    /// <summary>
    /// Converts to microseconds since 1970-01-01 00:00 by subtracting the epoch's ticks and
    /// dividing by 10, since one tick is 100 nanoseconds. Example: one second after the epoch is
    /// 10,000,000 ticks later, which gives 1,000,000. Integer division drops any remainder below a
    /// microsecond.
    /// </summary>
    private long ToTimestamp(DateTime dateTime)
    {
        DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

        return (dateTime.Ticks - epoch.Ticks) / 10;
    }

    /// <summary>
    /// Loads the target database, applies the document's changes to in-memory copies of its tables,
    /// and writes them back inside one SQLite transaction. The root folder mapping must happen
    /// before the WriteFolder calls, and the adapter updates and optional backup must both finish
    /// before Commit.
    /// </summary>
    protected void WriteDatabase()
    {
        // fileData stays null unless a backup is enabled; the upload further down runs only when
        // it holds bytes.
        byte[] fileData = null;
            
        // When GetBackupEnabled() is true, the file's current bytes are read before any template copy
        // or edit. These are the bytes UploadDatabase sends later.
        if (GetBackupEnabled())
        {
            using (FileStream fileStream = File.OpenRead(
                GetContext().GetPlace().Path))
            {
                using (BinaryReader binaryReader = 
                    new BinaryReader(fileStream))
                {
                    fileData = binaryReader.ReadBytes(
                        (int)fileStream.Length);
                }
            }
        }
            
        // The template copy comes after the backup read, so the backup holds the previous content,
        // and before the connection opens, so the connection sees the template.
        if (ShouldCreateDatabase())
        {
            CreateDatabaseFromTemplate();
        }
            
        // The path is quoted inside the connection string so that spaces or semicolons in it do
        // not split the setting.
        using (SQLiteConnection connection =
            new SQLiteConnection("Data Source=\"" +
            GetContext().GetPlace().Path + "\";"))
        {
            connection.Open();

            // If any later step throws, including the backup upload, the using block disposes the
            // transaction without Commit and every write made through it is rolled back.
            using (SQLiteTransaction transaction =
                connection.BeginTransaction())
            {
                using (SQLiteCommand bookmarksCommand =
                    new SQLiteCommand("select * from moz_bookmarks;",
                    connection))
                {
                    using (SQLiteDataAdapter bookmarksAdapter =
                        new SQLiteDataAdapter(bookmarksCommand))
                    {
                        // The command builders generate the insert, update and delete statements
                        // that Update runs later; passing true names the parameters after the
                        // columns.
                        SQLiteCommandBuilder bookmarksBuilder =
                            new SQLiteCommandBuilder(bookmarksAdapter);

                        bookmarksAdapter.UpdateCommand =
                            bookmarksBuilder.GetUpdateCommand(true);
                        bookmarksAdapter.InsertCommand =
                            bookmarksBuilder.GetInsertCommand(true);
                        bookmarksAdapter.DeleteCommand =
                            bookmarksBuilder.GetDeleteCommand(true);
                               
                        using (SQLiteCommand placesCommand =
                            new SQLiteCommand("select * from moz_places;",
                            connection))
                        {
                            using (SQLiteDataAdapter placesAdapter =
                                new SQLiteDataAdapter(placesCommand))
                            {
                                SQLiteCommandBuilder placesBuilder =
                                    new SQLiteCommandBuilder(placesAdapter);

                                placesAdapter.UpdateCommand =
                                    placesBuilder.GetUpdateCommand(true);
                                placesAdapter.InsertCommand =
                                    placesBuilder.GetInsertCommand(true);
                                placesAdapter.DeleteCommand =
                                    placesBuilder.GetDeleteCommand(true);
                                    
                                using (SQLiteCommand faviconsCommand =
                                    new SQLiteCommand(
                                        "select * from moz_favicons;",
                                        connection))
                                {
                                    using (SQLiteDataAdapter faviconsAdapter =
                                        new SQLiteDataAdapter(faviconsCommand))
                                    {
                                        SQLiteCommandBuilder faviconsBuilder =
                                            new SQLiteCommandBuilder(
                                                faviconsAdapter);

                                        faviconsAdapter.UpdateCommand =
                                            faviconsBuilder
                                                .GetUpdateCommand(true);
                                        faviconsAdapter.InsertCommand =
                                            faviconsBuilder
                                                .GetInsertCommand(true);
                                        faviconsAdapter.DeleteCommand =
                                            faviconsBuilder
                                                .GetDeleteCommand(true);
                                            
                                        using (SQLiteCommand rootsCommand =
                                            new SQLiteCommand(
                                                "select * from " +
                                                "moz_bookmarks_roots;",
                                                connection))
                                        {
                                            // Root folder ids are appended to the list that
                                            // ResetState emptied; DeleteFolder checks this list so
                                            // these rows are never deleted.
                                            using (SQLiteDataReader rootsReader =
                                                rootsCommand.ExecuteReader())
                                            {
                                                while (rootsReader.Read())
                                                {
                                                    long folderId = (long)
                                                        rootsReader["folder_id"];

                                                    GetRootFolderIds().Add(
                                                        folderId);
                                                }
                                            }
                                        }
                                                
                                        // A new DataSet is made for each write. Its tables are
                                        // named with the same strings as BookmarksTable,
                                        // PlacesTable and FaviconsTable, which every helper uses
                                        // to look them up.
                                        SetDatabase(new DataSet());
                                                
                                        DataTable bookmarksTable =
                                            new DataTable("moz_bookmarks");

                                        bookmarksAdapter.Fill(bookmarksTable);

                                        // Making id the primary key means the table enforces
                                        // unique ids, so adding a row whose id is already present
                                        // throws ConstraintException instead of being queued.
                                        bookmarksTable.PrimaryKey =
                                            new DataColumn[]
                                                { bookmarksTable.Columns["id"] };

                                        GetDatabase().Tables.Add(
                                            bookmarksTable);

                                        DataTable placesTable =
                                            new DataTable("moz_places");

                                        placesAdapter.Fill(placesTable);

                                        placesTable.PrimaryKey =
                                            new DataColumn[]
                                                { placesTable.Columns["id"] };

                                        GetDatabase().Tables.Add(placesTable);

                                        DataTable faviconsTable =
                                            new DataTable("moz_favicons");

                                        faviconsAdapter.Fill(faviconsTable);

                                        faviconsTable.PrimaryKey =
                                            new DataColumn[]
                                                { faviconsTable.Columns["id"] };

                                        GetDatabase().Tables.Add(
                                            faviconsTable);

                                        // Each of the three root names is resolved separately.
                                        // ExecuteScalar gives null when no row matches, and then
                                        // the document's folder keeps its id and change.
                                        object menuResult = null;

                                        using (SQLiteCommand menuCommand =
                                            new SQLiteCommand(connection))
                                        {
                                            menuCommand.CommandText =
                                                "select folder_id from " +
                                                "moz_bookmarks_roots where " +
                                                "root_name = 'menu'";

                                            menuResult =
                                                menuCommand.ExecuteScalar();
                                        }

                                        if (menuResult != null)
                                        {
                                            long menuId = (long)menuResult;

                                            // The document's menu folder takes the database's id
                                            // so that its children attach to the existing root
                                            // row. A Create change becomes Use, so WriteFolder
                                            // walks its children without adding a second root row.
                                            if (GetContext().GetDocument()
                                                .GetMenuFolder() != null)
                                            {
                                                GetContext().GetDocument()
                                                    .GetMenuFolder()
                                                    .SetId(menuId.ToString());

                                                if (GetContext().GetDocument()
                                                    .GetMenuFolder().GetChange() ==
                                                    ModificationAction.Create)
                                                {
                                                    GetContext().GetDocument()
                                                        .GetMenuFolder()
                                                        .SetChange(
                                                        ModificationAction.Use);
                                                }
                                            }
                                        }

                                        object toolbarResult = null;

                                        using (SQLiteCommand toolbarCommand =
                                            new SQLiteCommand(connection))
                                        {
                                            toolbarCommand.CommandText =
                                                "select folder_id from " +
                                                "moz_bookmarks_roots where " +
                                                "root_name = 'toolbar'";

                                            toolbarResult =
                                                toolbarCommand.ExecuteScalar();
                                        }

                                        if (toolbarResult != null)
                                        {
                                            long toolbarId = (long)
                                                toolbarResult;

                                            // The toolbar folder is mapped the same way as the
                                            // menu folder.
                                            if (GetContext().GetDocument()
                                                .GetToolbarFolder() != null)
                                            {
                                                GetContext().GetDocument()
                                                    .GetToolbarFolder()
                                                    .SetId(
                                                    toolbarId.ToString());

                                                if (GetContext().GetDocument()
                                                    .GetToolbarFolder().GetChange() ==
                                                    ModificationAction.Create)
                                                {
                                                    GetContext().GetDocument()
                                                        .GetToolbarFolder()
                                                        .SetChange(
                                                        ModificationAction.Use);
                                                }
                                            }
                                        }

                                        object unfiledResult = null;

                                        using (SQLiteCommand unfiledCommand =
                                            new SQLiteCommand(connection))
                                        {
                                            unfiledCommand.CommandText =
                                                "select folder_id from " +
                                                "moz_bookmarks_roots where " +
                                                "root_name = 'unfiled'";

                                            unfiledResult =
                                                unfiledCommand.ExecuteScalar();
                                        }

                                        if (unfiledResult != null)
                                        {
                                            long unfiledId = (long)
                                                unfiledResult;

                                            // The document's other folder is mapped onto the root
                                            // named 'unfiled', in the same way as the menu folder.
                                            if (GetContext().GetDocument()
                                                .GetOtherFolder() != null)
                                            {
                                                GetContext().GetDocument()
                                                    .GetOtherFolder()
                                                    .SetId(
                                                    unfiledId.ToString());

                                                if (GetContext().GetDocument()
                                                    .GetOtherFolder().GetChange() ==
                                                    ModificationAction.Create)
                                                {
                                                    GetContext().GetDocument()
                                                        .GetOtherFolder()
                                                        .SetChange(
                                                        ModificationAction.Use);
                                                }
                                            }
                                        }

                                        // Folders are written in menu, toolbar, other order. New
                                        // ids and tag positions come from shared counters, so this
                                        // order decides which values each part receives.
                                        if (GetContext().GetDocument()
                                            .GetMenuFolder() != null)
                                        {
                                            WriteFolder(
                                                GetContext().GetDocument()
                                                    .GetMenuFolder());
                                        }

                                        if (GetContext().GetDocument()
                                            .GetToolbarFolder() != null)
                                        {
                                            WriteFolder(
                                                GetContext().GetDocument()
                                                    .GetToolbarFolder());
                                        }

                                        if (GetContext().GetDocument()
                                            .GetOtherFolder() != null)
                                        {
                                            WriteFolder(
                                                GetContext().GetDocument()
                                                    .GetOtherFolder());
                                        }

                                        // Update sends each table's Added, Modified and Deleted
                                        // rows through the generated commands, in the order
                                        // bookmarks, places, favicons.
                                        bookmarksAdapter.Update(bookmarksTable);
                                        placesAdapter.Update(placesTable);
                                        faviconsAdapter.Update(faviconsTable);
                                                
                                        // The backup upload runs after the updates but before
                                        // Commit, using the bytes read at the start; if the upload
                                        // throws, Commit is never reached.
                                        if (GetBackupEnabled() &&
                                            fileData != null)
                                        {
                                            UploadDatabase(fileData);
                                        }
                                            
                                        transaction.Commit();
                                    }
                                }
                            }
                        }    
                    }
                }
            }
        }
    }
        
    /// <summary>
    /// Decides whether the template should be laid down. This happens only when the path parses as
    /// a file URI, and then either when the file is missing and Create is set, or when it exists
    /// and Overwrite is set. Every other outcome returns false.
    /// </summary>
    protected bool ShouldCreateDatabase()
    {
        try
        {
            Uri uri = null;
            
            if (Uri.TryCreate(GetContext().GetPlace().Path,
                UriKind.RelativeOrAbsolute, out uri))
            {
                if (uri.Scheme == Uri.UriSchemeFile)
                {
                    if (!File.Exists(GetContext().GetPlace().Path))
                    {
                        if (GetContext().GetPlace().Create)
                        {
                            return true;
                        }
                        else
                        {
                            throw new FileNotFoundException(
                                GetContext().GetPlace().Path);
                        }
                    }
                    else
                    {
                        if (GetContext().GetPlace().Overwrite)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }
        }
        catch (Exception)
        {
        }
        
        return false;
    }

    /// <summary>
    /// Reads the embedded template database from the assembly's resources and writes its bytes to
    /// the target path through RemoteFileTransfer.UploadBytes with no credentials. This replaces
    /// the content that WriteDatabase then opens.
    /// </summary>
    protected void CreateDatabaseFromTemplate()
    {
        byte[] templateData = null;

        using (Stream stream = GetType().Assembly.GetManifestResourceStream(
            "PrileDex.Transmute.Bookmarks.Formats.Firefox" +
            "Sql.places.sqlite"))
        {
            using (BinaryReader binaryReader =
                new BinaryReader(stream))
            {
                templateData = binaryReader.ReadBytes((int)stream.Length);
            }
        }
            
        RemoteFileTransfer.UploadBytes(templateData,
            new Uri(GetContext().GetPlace().Path), null);
    }
        
    /// <summary>
    /// Sends data to GetBackupUri, with credentials taken from the URI's user info. The part before
    /// the first colon is the user name and everything after it is the password; because the split
    /// is limited to two parts, "name:pass:word" gives "name" and "pass:word". With no user info,
    /// both stay empty strings.
    /// </summary>
    protected void UploadDatabase(byte[] data)
    {
        Uri uri = GetBackupUri();
            
        string userName = string.Empty;
        string password = string.Empty;

        string[] userInfo = uri.UserInfo.Split(new string[] { ":" }, 2,
            StringSplitOptions.RemoveEmptyEntries);

        if (userInfo.Length >= 1)
        {
            userName = userInfo[0];
        }

        if (userInfo.Length >= 2)
        {
            password = userInfo[1];
        }
            
        RemoteFileTransfer.UploadBytes(data, uri,
            new NetworkCredential(userName, password));
    }

    /// <summary>
    /// Entry point of the background worker. It resets the caches and progress before the context
    /// is loaded, so nothing from an earlier run reaches the table scans, then validates the
    /// context before any file is touched.
    /// </summary>
    protected override void backgroundWorker_0_DoWork(object sender,
        DoWorkEventArgs e)
    {
        ResetState();
        InitializeProgress();
        
        SetProgress(0);

        LoadContext(e);
        ValidateContext();
        
        // The database is written only when the collection has changes. When nothing changed but
        // GetBackupEnabled() is true, BackupUnchangedTarget runs instead.
        if (GetContext().GetDocument().GetIsChanged())
        {
            WriteDatabase();
        }
        else if (GetBackupEnabled())
        {
            BackupUnchangedTarget();
        }
            
        // Progress moves straight from 0 to 100; no values in between are reported here.
        SetProgress(100);
    }
        
    /// <summary>
    /// The single member's name serves as the key of the only progress counter set up in
    /// InitializeProgress.
    /// </summary>
    protected enum ExportOperation
    {
        Export
    }
    
    /// <summary>
    /// Set only through SetBookmarkCount, which ExportToDocument calls.
    /// </summary>
    private int bookmarkCount;
    private int folderCount;
    /// <summary>
    /// Holds the three tables loaded by WriteDatabase; every row helper edits it, and it is null
    /// until WriteDatabase sets it.
    /// </summary>
    private DataSet database;
    /// <summary>
    /// Folder ids read from moz_bookmarks_roots; DeleteFolder never deletes a row whose id is
    /// listed here.
    /// </summary>
    private List<long> rootFolderIds;
    /// <summary>
    /// Null means the table has not been scanned yet; otherwise this is the last bookmark id handed
    /// out.
    /// </summary>
    private long? lastBookmarkId;
    /// <summary>
    /// Maps a parent id to the last position handed out under it by NextPosition.
    /// </summary>
    private Dictionary<long, long> lastPositions = new
        Dictionary<long, long>();
    private long? lastPlaceId;
    private long? lastFaviconId;
    /// <summary>
    /// Null until NextTagPosition first scans; after that, the last position given to a tag folder.
    /// </summary>
    private long? lastTagPosition;
    /// <summary>
    /// URL to place id, built lazily by FindPlaceId and extended by InsertPlace.
    /// </summary>
    private Dictionary<string, long> placeIds;
    /// <summary>
    /// Favicon URLs already taken, built lazily by NextFaviconUrl.
    /// </summary>
    private Dictionary<string, object> faviconUrls;
    /// <summary>
    /// Used both as the DataTable names in WriteDatabase and as keys into GetDatabase().Tables.
    /// </summary>
    private static string BookmarksTable = "moz_bookmarks";
    private static string PlacesTable = "moz_places";
    private static string FaviconsTable = "moz_favicons";
}
