using System;

namespace PrileDex.Transmute.Bookmarks.Porting
{
  /// <summary>
  /// The actions taken on one side of an activity, for each way a bookmark or a folder can compare
  /// with its match on the other side.
  /// </summary>
  [Serializable]
  public class ModificationActionGroup
  {
    public ModificationAction BookmarkSame { get; set; }

    public ModificationAction BookmarkNewer { get; set; }

    public ModificationAction BookmarkOlder { get; set; }

    /// <summary>
    /// The bookmark is missing on this side and exists on the other.
    /// </summary>
    public ModificationAction BookmarkMissing { get; set; }

    /// <summary>
    /// The bookmark exists on this side only.
    /// </summary>
    public ModificationAction BookmarkOnly { get; set; }

    public ModificationAction FolderMatched { get; set; }

    public ModificationAction FolderMissing { get; set; }

    public ModificationAction FolderOnly { get; set; }

    public override bool Equals (object obj)
    {
      ModificationActionGroup group = obj as ModificationActionGroup;
      return group != null &&
        BookmarkSame == group.BookmarkSame && BookmarkNewer == group.BookmarkNewer &&
        BookmarkOlder == group.BookmarkOlder && BookmarkMissing == group.BookmarkMissing &&
        BookmarkOnly == group.BookmarkOnly && FolderMatched == group.FolderMatched &&
        FolderMissing == group.FolderMissing && FolderOnly == group.FolderOnly;
    }

    public override int GetHashCode ()
    {
      return (int)BookmarkMissing | (int)BookmarkOlder << 4 | (int)FolderMissing << 8 | (int)BookmarkOnly << 12;
    }
  }
}
