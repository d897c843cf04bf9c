/*
 * A bindable list of nodes that marks its owning container changed on each list change, plus two
 * tree-wide queries. Both queries read this list first and then descend into Folder children only,
 * using an explicit stack.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace PrileDex.Transmute.Bookmarks.Structure
{
  [Serializable]
  public sealed class NodeCollection : BindingList<IBookmarkNode>
  {
    #region Owner

    private IBookmarkContainer _owner;

    public IBookmarkContainer GetOwner() 
    {
      return _owner;
    }

    public void SetOwner (IBookmarkContainer value) 
    {
      _owner = value;
    }

    #endregion

    public NodeCollection()
    {
    }

    public NodeCollection (IList<IBookmarkNode> list) : base(list)
    {
    }

    protected override void OnListChanged (ListChangedEventArgs e)
    {
      // The base event fires first; with no owner, as for query results, nothing is marked.
      base.OnListChanged(e);

      if (GetOwner() != null)
        GetOwner().SetIsChanged(true);
    }

    public int CountOfType (Type type)
    {
      int count = 0;
      Stack<NodeCollection> stack = new Stack<NodeCollection>();
      stack.Push(this);

      while (stack.Count > 0)
      {
        NodeCollection collection = stack.Pop();
        foreach (IBookmarkNode node in collection)
        {
          // Matches the exact runtime type, so subclasses are not counted; a null type counts
          // every node.
          if (type == null || type == node.GetType())
            count++;
        }

        foreach (IBookmarkNode node in collection)
        {
          if (node is Folder)
            stack.Push(((Folder)node).GetChildren());
        }
      }

      return count;
    }

    public NodeCollection FilterByKind (NodeKinds flags)
    {
      // The results list has no owner, so filling it marks nothing; only the Folder, Bookmark and
      // Separator kinds are tested.
      NodeCollection collection, results = new NodeCollection();

      Stack<NodeCollection> stack = new Stack<NodeCollection>();
      stack.Push(this);

      while (stack.Count > 0)
      {
        collection = stack.Pop();
        foreach (IBookmarkNode n in collection)
          if ((Convert.ToBoolean(flags & NodeKinds.Folder) && n is Folder) ||
              (Convert.ToBoolean(flags & NodeKinds.Bookmark) && n is Bookmark) ||
              (Convert.ToBoolean(flags & NodeKinds.Separator) && n is Separator))
            results.Add(n);

        foreach (IBookmarkNode n in collection)
          if (n is Folder)
            stack.Push(((Folder)n).GetChildren());

      }

      return results;
    }
  }
}
