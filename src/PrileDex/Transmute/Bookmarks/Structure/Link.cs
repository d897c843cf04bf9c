/*
 * A node that points to another node, is labelled by that node's name, and is followed by
 * Node.ResolveTarget.
 */
using System;

namespace PrileDex.Transmute.Bookmarks.Structure
{
  [Serializable]
  internal sealed class Link : Node
  {
    #region Target

    private Node _target;

    public Node GetTarget ()
    {
      return _target;
    }

    public void SetTarget (Node value)
    {
      _target = value;
    }

    #endregion

    #region Constructor

    public Link ()
    {
    }

    public Link (Node node) : base(node)
    {
    }

    public Link (Link link) : base(link)
    {
      // The copy refers to the same target object; the target is not cloned.
      SetTarget(link.GetTarget());
    }

    #endregion

    #region ICloneable Members

    public override object Clone ()
    {
      return new Link(this);
    }

    #endregion

    #region ToString Members

    public override string ToString ()
    {
      // Falls back to the plain label when there is no target or the target has no name.
      if (GetTarget() != null && GetTarget().GetName() != null)
        return string.Format("Shortcut to {0}", GetTarget().GetName().ToString());
      else
        return "Shortcut";
    }

    #endregion
  }
}
