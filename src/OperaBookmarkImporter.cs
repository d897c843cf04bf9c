/*
 * Builds Opera bookmark folders and bookmarks from key/value dictionaries, one per entry, and
 * attaches each to the container it is given. ResetState clears the per-run state and the set of
 * unique ids already taken; it must run before any Create method, because the id set is null until
 * then. Both Create methods fill optional fields only when their key is present and parses,
 * swallow timestamp parse failures, and add the new item to the container's children as their last
 * step.
 */
using System;
using System.Collections.Generic;
using PrileDex.Transmute.Bookmarks.Formats.Opera;
using PrileDex.Transmute.Bookmarks.Structure;

internal sealed partial class OperaBookmarkImporter : ImportTaskBase
{
    private ImportState state;
    /// <summary>
    /// Keys are uppercased unique ids already assigned in this run; only the keys are used, so the
    /// values stay null.
    /// </summary>
    private Dictionary<string, object> usedIds;

    public OperaBookmarkImporter()
    {
    }

    protected override void ResetState()
    {
        base.ResetState();
        this.state = default(ImportState);
        this.usedIds = new Dictionary<string, object>();
    }

    protected override void InitializeTasks()
    {
        // Clearing first leaves exactly one counter, keyed by the name of ImportAction.Import.
        this.GetProgressTracker().GetCounters().Clear();
        this.GetProgressTracker().GetCounters().Add(ImportAction.Import.ToString(), new FloatSetting(100f));
    }

    protected ImportState GetState()
    {
        return this.state;
    }

    protected void SetState(ImportState newState)
    {
        this.state = newState;
    }

    protected Dictionary<string, object> GetUsedIds()
    {
        return this.usedIds;
    }

    protected void SetUsedIds(Dictionary<string, object> ids)
    {
        this.usedIds = ids;
    }

    private PrileDex.Transmute.Bookmarks.Structure.Folder CreateFolder(IBookmarkContainer container, Dictionary<string, string> values)
    {
        OperaFolder operaFolder = new OperaFolder();
        operaFolder.SetParent(container);
        operaFolder.SetName(this.GetValue(values, "NAME"));
        operaFolder.SetShortName(this.GetValue(values, "SHORT NAME"));
        // The first item that uses an id, compared case-insensitively, keeps it; for "ab12" and
        // then "AB12" the second item gets no id.
        string text = this.GetValue(values, "UNIQUEID");
        if (!string.IsNullOrEmpty(text) && !this.GetUsedIds().ContainsKey(text.ToUpperInvariant()))
        {
            operaFolder.SetUniqueId(text.ToUpperInvariant());
            this.GetUsedIds()[text.ToUpperInvariant()] = null;
        }
        string text2 = this.GetValue(values, "CREATED");
        if (!string.IsNullOrEmpty(text2))
        {
            // A non-numeric or out-of-range CREATED value throws in ParseTimestamp, and the folder
            // is left without a created time.
            try
            {
                operaFolder.SetCreated(new DateTime?(this.ParseTimestamp(text2)));
            }
            catch (Exception)
            {
            }
        }
        string text3 = this.GetValue(values, "ON PERSONALBAR");
        if (!string.IsNullOrEmpty(text3) && string.Equals(text3, "YES", StringComparison.InvariantCultureIgnoreCase))
        {
            operaFolder.SetOnPersonalBar(true);
            int num;
            // A missing or non-integer PERSONALBAR_POS leaves the position unset while the folder
            // still counts as on the bar.
            if (int.TryParse(this.GetValue(values, "PERSONALBAR_POS"), out num))
            {
                operaFolder.SetPersonalBarPosition(new int?(num));
            }
        }
        else
        {
            operaFolder.SetOnPersonalBar(false);
            operaFolder.SetPersonalBarPosition(null);
        }
        string text4 = this.GetValue(values, "ACTIVE");
        // Folders count as inactive unless ACTIVE is YES, in any case.
        if (!string.IsNullOrEmpty(text4) && string.Equals(text4, "YES", StringComparison.InvariantCultureIgnoreCase))
        {
            operaFolder.SetActive(true);
        }
        else
        {
            operaFolder.SetActive(false);
        }
        string text5 = this.GetValue(values, "TRASH FOLDER");
        if (!string.IsNullOrEmpty(text5) && string.Equals(text5, "YES", StringComparison.InvariantCultureIgnoreCase))
        {
            operaFolder.SetTrash(true);
            // Every trash folder found is passed to the document in turn, so the document's trash
            // folder follows the order in which entries are processed.
            this.GetContext().GetDocument().SetTrashFolder(operaFolder);
        }
        else
        {
            operaFolder.SetTrash(false);
        }
        // The container must not be null, since the folder is added to its children here.
        container.GetChildren().Add(operaFolder);
        return operaFolder;
    }

    private Bookmark CreateBookmark(IBookmarkContainer container, Dictionary<string, string> values)
    {
        OperaBookmark operaBookmark = new OperaBookmark();
        operaBookmark.SetParent(container);
        if (container != null && container is Folder)
        {
            operaBookmark.SetFolderName(((Folder)container).GetName());
        }
        operaBookmark.SetName(this.GetValue(values, "NAME"));
        string shortName = this.GetValue(values, "SHORT NAME");
        // The short name is stored as a keyword on the bookmark, not as a short name as it is for
        // folders.
        if (!string.IsNullOrEmpty(shortName))
        {
            operaBookmark.GetKeywords().Add(shortName);
        }
        string text = this.GetValue(values, "UNIQUEID");
        if (!string.IsNullOrEmpty(text) && !this.GetUsedIds().ContainsKey(text.ToUpperInvariant()))
        {
            operaBookmark.SetUniqueId(text.ToUpperInvariant());
            this.GetUsedIds()[text.ToUpperInvariant()] = null;
        }
        string text2 = this.GetValue(values, "CREATED");
        if (!string.IsNullOrEmpty(text2))
        {
            try
            {
                operaBookmark.SetCreated(new DateTime?(this.ParseTimestamp(text2)));
            }
            catch (Exception)
            {
            }
        }
        string text3 = this.GetValue(values, "VISITED");
        if (!string.IsNullOrEmpty(text3))
        {
            try
            {
                operaBookmark.SetVisited(new DateTime?(this.ParseTimestamp(text3)));
            }
            catch (Exception)
            {
            }
        }
        string text4 = this.GetValue(values, "URL");
        if (!string.IsNullOrEmpty(text4))
        {
            operaBookmark.SetUrl(text4);
            Uri uri;
            // The raw URL text is always kept; only an absolute URL that parses also sets the Uri,
            // so relative or malformed text leaves it unset.
            if (Uri.TryCreate(text4, UriKind.Absolute, out uri))
            {
                operaBookmark.SetUri(uri);
            }
        }
        string text5 = this.GetValue(values, "ON PERSONALBAR");
        if (!string.IsNullOrEmpty(text5) && string.Equals(text5, "YES", StringComparison.InvariantCultureIgnoreCase))
        {
            operaBookmark.SetOnPersonalBar(true);
            int num;
            if (int.TryParse(this.GetValue(values, "PERSONALBAR_POS"), out num))
            {
                operaBookmark.SetPersonalBarPosition(new int?(num));
            }
        }
        else
        {
            operaBookmark.SetOnPersonalBar(false);
            operaBookmark.SetPersonalBarPosition(null);
        }
        string text6 = this.GetValue(values, "IN PANEL");
        if (!string.IsNullOrEmpty(text6) && string.Equals(text6, "YES", StringComparison.InvariantCultureIgnoreCase))
        {
            operaBookmark.SetInPanel(true);
            int num;
            if (int.TryParse(this.GetValue(values, "PANEL_POS"), out num))
            {
                operaBookmark.SetPanelPosition(new int?(num));
            }
        }
        else
        {
            operaBookmark.SetInPanel(false);
            operaBookmark.SetPanelPosition(null);
        }
        string text7 = this.GetValue(values, "ACTIVE");
        // Unlike folders, bookmarks count as active unless ACTIVE is NO, so a missing key gives
        // true.
        if (!string.IsNullOrEmpty(text7) && string.Equals(text7, "NO", StringComparison.InvariantCultureIgnoreCase))
        {
            operaBookmark.SetActive(false);
        }
        else
        {
            operaBookmark.SetActive(true);
        }
        operaBookmark.SetDescription(this.GetValue(values, "DESCRIPTION"));
        // As in CreateFolder, a null container throws here even though the folder-name check above
        // allows for null.
        container.GetChildren().Add(operaBookmark);
        return operaBookmark;
    }

    private string GetValue(Dictionary<string, string> values, string key)
    {
        // A missing key gives null, which the callers treat the same as an empty value; values
        // itself must not be null.
        if (!values.ContainsKey(key))
        {
            return null;
        }
        return values[key];
    }

    private DateTime ParseTimestamp(string value)
    {
        // int.Parse throws for non-numeric text and for anything above 2147483647; both callers
        // catch this.
        int seconds = int.Parse(value);
        return this.FromUnixTime(seconds);
    }

    private DateTime FromUnixTime(int seconds)
    {
        DateTime result = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        // The result is in UTC; 3600 gives one hour after the epoch, and a negative value gives a
        // time before it.
        return result.AddSeconds((double)seconds);
    }

    protected enum ImportAction
    {
        /// <summary>
        /// Its name is used as the key of the single progress counter.
        /// </summary>
        Import
    }
}
