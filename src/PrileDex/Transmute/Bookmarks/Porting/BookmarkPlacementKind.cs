namespace PrileDex.Transmute.Bookmarks.Porting
{
  /// <summary>
  /// Where a place's bookmarks go: its root folder, a new folder or a named existing folder.
  /// </summary>
  public enum BookmarkPlacementKind
  {
    RootFolder,
    NewFolder,
    SpecifiedFolder
  }
}
