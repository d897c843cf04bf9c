using System;

namespace PrileDex.Transmute.Bookmarks.Structure
{
  /// <summary>
  /// Kinds of nodes a filter or a selector lets through.
  /// </summary>
  [Flags]
  public enum NodeKinds
  {
    None      = 0,
    Folder    = 1 << 0,
    Bookmark  = 1 << 1,
    Separator = 1 << 2
  }
}
