using System;

namespace PrileDex.Transmute.Bookmarks.Structure
{
  /// <summary>
  /// Which well-known folders of a Document an imported folder becomes.
  /// </summary>
  [Flags]
  public enum FolderFlags
  {
    None           = 0,
    RootFolder     = 1 << 0,
    IncomingFolder = 1 << 1,
    ToolbarFolder  = 1 << 2,
    MenuFolder     = 1 << 3,
    OtherFolder    = 1 << 4
  }
}
