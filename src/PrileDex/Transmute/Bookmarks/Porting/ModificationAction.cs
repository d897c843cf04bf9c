namespace PrileDex.Transmute.Bookmarks.Porting
{
  /// <summary>
  /// What an export or a sync does with a node: NoChange and Use leave it as it is, Replace,
  /// Create and Delete write it, Detach drops a node that was only ever created.
  /// </summary>
  public enum ModificationAction
  {
    NoChange,
    Use,
    Replace,
    Create,
    Delete,
    Detach
  }
}
