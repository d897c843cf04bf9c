using System;

using PrileDex.Transmute.Bookmarks.Structure;
using PrileDex.Transmute.Bookmarks.Formats.Opera;

internal sealed partial class DefaultPasswordSource
{
    #region Methods

    /// <summary>
    /// Writes one #URL entry. The ID is the lowest one still free; the Opera fields are written
    /// only for bookmarks read from a hotlist.
    /// </summary>
    private void GenerateLevel0TransmuteBookmark(Bookmark bookmark)
    {
        this.GenerateLine("#URL");
        this.GenerateLine(string.Format("\tID={0}", this.GenerateValidId()));
        this.GeneratePropertyFromString("NAME", bookmark.GetName());
        // The Uri as it is written everywhere; the text as it was read when there is none.
        this.GeneratePropertyFromString("URL", bookmark.GetUri() != null ? Bookmark.ToUrlString(bookmark.GetUri()) : bookmark.GetUrl());
        this.GeneratePropertyFromString("CREATED", this.GenerateLocalDateHexadecimal(bookmark.GetCreated()));
        this.GeneratePropertyFromString("VISITED", this.GenerateLocalDateHexadecimal(bookmark.GetVisited()));
        this.GeneratePropertyFromString("DESCRIPTION", bookmark.GetDescription());

        if (bookmark is OperaBookmark) {
            OperaBookmark operaBookmark = (OperaBookmark)bookmark;

            this.GeneratePropertyFromString("UNIQUEID", operaBookmark.GetUniqueId());

            if (operaBookmark.IsOnPersonalBar()) {
                this.GeneratePropertyFromString("ON PERSONALBAR", "YES");
                this.GeneratePropertyFromString("PERSONALBAR_POS", operaBookmark.GetPersonalBarPosition() == null ? null : operaBookmark.GetPersonalBarPosition().ToString());
            }
            if (operaBookmark.IsInPanel()) {
                this.GeneratePropertyFromString("IN PANEL", "YES");
                this.GeneratePropertyFromString("PANEL_POS", operaBookmark.GetPanelPosition() == null ? null : operaBookmark.GetPanelPosition().ToString());
            }
            if (!operaBookmark.IsActive()) {
                this.GeneratePropertyFromString("ACTIVE", "NO");
            }
        }

        this.GenerateLine(string.Empty);
    }

    /// <summary>
    /// Writes the fields of a #FOLDER entry and the blank line that ends them. The document's trash
    /// folder, and any folder read as one, is marked TRASH FOLDER, so no extra trash is added.
    /// </summary>
    private void GenerateSubFolderExtended(Folder folder)
    {
        this.GenerateLine(string.Format("\tID={0}", this.GenerateValidId()));
        this.GeneratePropertyFromString("NAME", folder.GetName());
        this.GeneratePropertyFromString("CREATED", this.GenerateLocalDateHexadecimal(folder.GetCreated()));

        if (folder == this.GetContext().GetDocument().GetTrashFolder() || (folder is OperaFolder && ((OperaFolder)folder).IsTrash())) {
            this.GeneratePropertyFromString("TRASH FOLDER", "YES");
            this.SetTrashWritten(true);
        }

        if (folder is OperaFolder) {
            OperaFolder operaFolder = (OperaFolder)folder;

            this.GeneratePropertyFromString("SHORT NAME", operaFolder.GetShortName());
            this.GeneratePropertyFromString("UNIQUEID", operaFolder.GetUniqueId());

            if (operaFolder.IsOnPersonalBar()) {
                this.GeneratePropertyFromString("ON PERSONALBAR", "YES");
                this.GeneratePropertyFromString("PERSONALBAR_POS", operaFolder.GetPersonalBarPosition() == null ? null : operaFolder.GetPersonalBarPosition().ToString());
            }
            if (operaFolder.IsActive()) {
                this.GeneratePropertyFromString("ACTIVE", "YES");
            }
        }

        this.GenerateLine(string.Empty);
    }
    #endregion


    #region Enumerations

    /// <summary>
    /// Part of the hotlist being written.
    /// </summary>
    protected enum ExportStage
    {
        Start
    }
    #endregion
}
