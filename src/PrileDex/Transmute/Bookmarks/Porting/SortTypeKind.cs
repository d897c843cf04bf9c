namespace PrileDex.Transmute.Bookmarks.Porting
{
  /// <summary>
  /// Whether folders or bookmarks come first when a folder is sorted.
  /// </summary>
  public enum SortTypeKind
  {
    None,
    FoldersFirst,
    BookmarksFirst
  }
}
