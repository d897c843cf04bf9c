using System;
using System.Collections.Generic;
using PrileDex.Transmute.Bookmarks.Filtering;

namespace PrileDex.Transmute.Bookmarks.Porting
{
  /// <summary>
  /// A bookmark collection an activity reads or writes: its format and path, where the bookmarks
  /// go inside it, and how it is backed up, sorted, cleaned and filtered. Saved as XML with the
  /// profile.
  /// </summary>
  [Serializable]
  public class BookmarksPlace
  {
    #region Location

    /// <summary>
    /// The key of the bookmark format in the registry.
    /// </summary>
    public string BookmarkHandler { get; set; }

    public string Path { get; set; }

    public string Username { get; set; }

    public string Password { get; set; }

    public bool Create { get; set; }

    public bool Overwrite { get; set; }

    #endregion

    #region Placement

    public BookmarkPlacementKind PlacementKind { get; set; }

    /// <summary>
    /// The name of the new or existing folder PlacementKind points at.
    /// </summary>
    public string Placement { get; set; }

    public bool CreateNamedFolder { get; set; }

    public bool AppendTimestamp { get; set; }

    public string TimestampFormat { get; set; }

    #endregion

    #region Backup

    public bool Backup { get; set; }

    public bool BackupOnlyWhenChanged { get; set; }

    public string BackupPath { get; set; }

    #endregion

    #region Sorting

    public SortTypeKind TypeSortOrder { get; set; }

    public SortItemKind AllSortOrder { get; set; }

    public bool AllSortOrderReversed { get; set; }

    public SortItemKind BookmarkSortOrder { get; set; }

    public bool BookmarkSortOrderReversed { get; set; }

    public SortItemKind FolderSortOrder { get; set; }

    public bool FolderSortOrderReversed { get; set; }

    #endregion

    #region Optimizing, Validation and Filtering

    public DuplicateSearchKind DuplicateRemoveKind { get; set; }

    public bool RemoveEmptyFolders { get; set; }

    public bool ValidateBookmarks { get; set; }

    public List<Expression> FilterExpressions { get; set; }

    /// <summary>
    /// Free text options for the format.
    /// </summary>
    public string Options { get; set; }

    #endregion

    /// <summary>
    /// The filter list is copied, the expressions in it are shared.
    /// </summary>
    public BookmarksPlace Clone ()
    {
      BookmarksPlace place = (BookmarksPlace)MemberwiseClone();
      if (FilterExpressions != null)
        place.FilterExpressions = new List<Expression>(FilterExpressions);
      return place;
    }

    /// <summary>
    /// The place as the preview names it: its path, or its format key where it has none.
    /// </summary>
    public override string ToString ()
    {
      return string.IsNullOrEmpty(Path) ? BookmarkHandler : Path;
    }
  }
}
