/*
 * Keeps an ordered list of child nodes under a node and settles pending edits across the whole
 * subtree. The child collection reports each list change to its owner, so adding or removing a
 * child marks the container changed, and its ancestors too. Copying clones the children
 * recursively only when the source has cleared its suppression flag. CommitChanges walks the
 * subtree twice: it first drops nodes flagged Delete or Detach and resets the other change states,
 * then it sets each node's changed flag from the state that is left.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using PrileDex.Transmute.Bookmarks.Porting;

namespace PrileDex.Transmute.Bookmarks.Structure
{
  [Serializable]
  public class ContainerNode : Node, ICloneable, IBookmarkNode, IBookmarkContainer
  {
    /// <summary>
    /// Defaults to true, so a Clone has no children unless this was set false on the source first;
    /// the copy constructor does not carry this flag over.
    /// </summary>
    public bool _suppressChildCloning = true;

    #region Children

    private NodeCollection _children = new NodeCollection();

    public NodeCollection GetChildren ()
    {
      return _children;
    }

    /// <summary>
    /// Stores the collection as given without setting its owner, so list changes reach this
    /// container only if the caller sets the owner.
    /// </summary>
    public void SetChildren (NodeCollection value)
    {
      _children = value;
    }

    #endregion

    #region Constructor

    public ContainerNode ()
    {
      GetChildren().SetOwner(this);
    }

    public ContainerNode (Node node) : base(node)
    {
      GetChildren().SetOwner(this);
    }

    /// <summary>
    /// The flag read here belongs to the source, so children are copied only when the source has
    /// cleared its cloning suppression.
    /// </summary>
    public ContainerNode (ContainerNode containerNode) : base(containerNode)
    {
      // Each child is cloned through its own Clone, so nested containers apply their own
      // suppression flag; the clones' parent is not set here.
      if (!containerNode.IsCloningSuppressed())
        foreach (Node child in containerNode.GetChildren())
          GetChildren().Add((IBookmarkNode)child.Clone());
      // The owner is attached after copying, so filling the new collection does not mark the new
      // container changed.
      GetChildren().SetOwner(this);
    }

    public bool IsCloningSuppressed ()
    {
      return _suppressChildCloning;
    }

    public void SetCloningSuppressed (bool value)
    {
      _suppressChildCloning = value;
    }

    #endregion

    #region ICloneable Members

    public override object Clone ()
    {
      return new ContainerNode(this);
    }

    #endregion

    #region CommitChanges

    public void CommitChanges (bool changedOnly, bool forceRegeneration)
    {
      // The settled state is null when changedOnly is set and NoChange otherwise; SetChange raises
      // no changed flag for either.
      ModificationAction? changeAction = null;
      if (!changedOnly)
        changeAction = ModificationAction.NoChange;

      Stack<IBookmarkContainer> containerStack = new Stack<IBookmarkContainer>();
      containerStack.Push(this);

      while (containerStack.Count > 0)
      {
        IBookmarkContainer container = containerStack.Pop();
        if (container == null)
          continue;

        // A container flagged Delete or Detach is unlinked from its parent instead, and its
        // subtree is never visited.
        if (container.GetChange() != ModificationAction.Delete && container.GetChange() != ModificationAction.Detach)
        {
          // Other states survive unless forced. Example: with changedOnly set, a node in Create
          // stays Create and ends changed; with forceRegeneration it becomes null and ends
          // unchanged.
          if (container.GetChange() == null || container.GetChange() == ModificationAction.NoChange || forceRegeneration)
            container.SetChange(changeAction);

          for (int i = 0; i < container.GetChildren().Count; i++)
          {
            IBookmarkNode child = container.GetChildren()[i];
            
            IBookmarkContainer childContainer = child as IBookmarkContainer;
            if (childContainer != null)
            {
              // Child containers are settled when popped, including their own removal if flagged.
              containerStack.Push(childContainer);
              continue;
            }

            if (child.GetChange() == ModificationAction.Delete || child.GetChange() == ModificationAction.Detach)
            {
              // Removal shifts the next child into index i, so the index steps back to revisit it.
              container.GetChildren().Remove(child);
              i--;
              continue;
            }

            if (child.GetChange() == null || child.GetChange() == ModificationAction.NoChange || forceRegeneration)
              child.SetChange(changeAction);
          }
        }
        else
        {
          container.GetParent().GetChildren().Remove((IBookmarkNode)container);
        }
      }

      containerStack = new Stack<IBookmarkContainer>();
      containerStack.Push(this);

      while (containerStack.Count > 0)
      {
        IBookmarkContainer container = containerStack.Pop();
        if (container == null)
          continue;

        // Parents are visited before their children, so a child set changed later still raises its
        // ancestors unless its parent propagation is suppressed.
        if (container.GetChange() == null || container.GetChange() == ModificationAction.NoChange || forceRegeneration)
          container.SetIsChanged(false);
        else
          container.SetIsChanged(true);

        foreach (IBookmarkNode child in container.GetChildren())
        {
          IBookmarkContainer childContainer = child as IBookmarkContainer;
          if (childContainer != null)
            containerStack.Push(childContainer);
          else if (child.GetChange() == null || child.GetChange() == ModificationAction.NoChange || forceRegeneration)
            child.SetIsChanged(false);
          else
            child.SetIsChanged(true);
        }
      }
    }

    /// <summary>
    /// Descends through ContainerNode children only; clearing does not reach ancestors above this
    /// container.
    /// </summary>
    internal void ClearChangedFlags ()
    {
      SetIsChanged(false);
      foreach (IBookmarkNode child in GetChildren())
      {
        ContainerNode childContainer = child as ContainerNode;
        if (childContainer != null)
          childContainer.ClearChangedFlags();
        else
          child.SetIsChanged(false);
      }
    }

    /// <summary>
    /// This container and each nested container get the action, while their non-container children
    /// end with a null state; with markRecursively false only this container is touched.
    /// </summary>
    internal void SetChangeRecursive (ModificationAction? action, bool markRecursively)
    {
      SetChange(action);
      if (markRecursively)
        foreach (IBookmarkNode child in GetChildren())
        {
          child.SetChange(null);

          ContainerNode childContainer = child as ContainerNode;
          if (childContainer != null)
            childContainer.SetChangeRecursive(action, true);
        }
    }

    #endregion

    #region Child Operations

    public IBookmarkNode AddChild (IBookmarkNode node)
    {
      return NodeTreeOperations.AddChild(this, node);
    }

    public IBookmarkNode InsertChild (IBookmarkNode node, IBookmarkNode position)
    {
      return NodeTreeOperations.InsertChild(this, node, position);
    }

    public void RemoveChild (IBookmarkNode node)
    {
      NodeTreeOperations.RemoveChild(this, node);
    }

    public void MoveChild (IBookmarkNode node)
    {
      NodeTreeOperations.MoveChild(this, node, false);
    }

    public IBookmarkNode ExtractChild (IBookmarkNode node)
    {
      return NodeTreeOperations.ExtractChild(this, node);
    }

    public Folder FindFolder (string location)
    {
      return NodeTreeOperations.FindFolder(this, location);
    }

    #endregion
  }
}
