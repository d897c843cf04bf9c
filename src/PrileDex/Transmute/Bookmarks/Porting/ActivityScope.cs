using System;

namespace PrileDex.Transmute.Bookmarks.Porting
{
  /// <summary>
  /// How a run of activities was started.
  /// </summary>
  [Flags]
  public enum ActivityScope
  {
    None                    = 0,
    ExecutedFromCommandLine = 1 << 0
  }
}
