namespace PrileDex.Transmute.Bookmarks.Filtering
{
  /// <summary>
  /// One filter condition of a bookmarks place.
  /// </summary>
  public class Expression
  {
  }
}
