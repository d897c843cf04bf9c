/*
 * A node with no data beyond the base node, labelled Separator, whose copies follow the base
 * node's copy rules.
 */
using System;

namespace PrileDex.Transmute.Bookmarks.Structure
{
  [Serializable]
  internal sealed class Separator : Node
  {
    #region Constructor

    public Separator ()
    {
    }

    public Separator (Node node) : base(node)
    {
    }

    #endregion

    #region ICloneable Members

    public override object Clone ()
    {
      return new Separator(this);
    }

    #endregion

    #region ToString Members

    public override string ToString ()
    {
      return "Separator";
    }

    #endregion
  }
}
