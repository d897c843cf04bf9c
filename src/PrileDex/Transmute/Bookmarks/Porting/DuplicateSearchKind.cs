namespace PrileDex.Transmute.Bookmarks.Porting
{
  /// <summary>
  /// Which duplicate bookmarks are removed: none, every repeat, or repeats within one folder.
  /// </summary>
  public enum DuplicateSearchKind
  {
    RemoveNone,
    RemoveAll,
    RemovePerFolder
  }
}
