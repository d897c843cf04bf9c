namespace PrileDex.Transmute.Bookmarks.Porting
{
  /// <summary>
  /// The property a folder's items are sorted by.
  /// </summary>
  public enum SortItemKind
  {
    None,
    Name,
    LastModified,
    Created,
    Reversed
  }
}
