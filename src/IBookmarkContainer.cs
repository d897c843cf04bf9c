using PrileDex.Transmute.Bookmarks.Structure;

/// <summary>
/// Entry of a bookmark tree that holds children; ContainerNode implements it.
/// </summary>
public interface IBookmarkContainer : IBookmarkNode
{
  NodeCollection GetChildren ();
}
