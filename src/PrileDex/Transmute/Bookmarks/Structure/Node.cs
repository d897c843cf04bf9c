/*
 * Base tree node holding identity, timestamps, a change state, a changed flag and edit
 * permissions. Setting the id, parent, created or modified time raises the changed flag unless
 * auto-change is suppressed, and raising it walks up through each parent unless parent propagation
 * is suppressed. A copy takes each permission only when the source's matching clone flag allows
 * it.
 */
using System;
using PrileDex.Transmute.Bookmarks.Porting;

namespace PrileDex.Transmute.Bookmarks.Structure
{
  [Serializable]
  public class Node : ICloneable, IBookmarkNode
  {
    #region ID

    private string _id;

    public string GetId ()
    {
      return _id;
    }

    public void SetId (string value)
    {
      _id = value;
      if (!GetSuppressAutoChanged())
        SetIsChanged(true);
    }

    #endregion

    #region Parent

    private IBookmarkContainer _parent;

    public IBookmarkContainer GetParent ()
    {
      return _parent;
    }

    public void SetParent (IBookmarkContainer value)
    {
      _parent = value;
      if (!GetSuppressAutoChanged())
        SetIsChanged(true);
    }

    #endregion

    #region Name

    private string _name;

    public string GetName ()
    {
      return _name;
    }

    /// <summary>
    /// Unlike the other setters, renaming does not raise the changed flag.
    /// </summary>
    public void SetName (string value)
    {
      _name = value;
    }

    #endregion

    #region Created

    private DateTime? _created;

    public DateTime? GetCreated ()
    {
      return _created;
    }

    public void SetCreated (DateTime? value)
    {
      _created = value;
      if (!GetSuppressAutoChanged())
        SetIsChanged(true);
    }

    #endregion

    #region Modified

    private DateTime? _modified;

    public DateTime? GetModified ()
    {
      return _modified;
    }

    public void SetModified (DateTime? value)
    {
      _modified = value;
      if (!GetSuppressAutoChanged())
        SetIsChanged(true);
    }

    #endregion

    #region IsChanged

    private bool _isChanged;

    public bool GetIsChanged ()
    {
      return _isChanged;
    }

    /// <summary>
    /// Only true propagates upward; each parent repeats the check with its own suppression flag,
    /// and clearing leaves parents as they are.
    /// </summary>
    public void SetIsChanged (bool value)
    {
      _isChanged = value;

      if (_isChanged && !GetSuppressAutoParentChanged() && GetParent() != null)
        GetParent().SetIsChanged(true);
    }

    #endregion

    #region SuppressAutoChanged

    private bool _suppressAutoChanged = false;

    public bool GetSuppressAutoChanged ()
    {
      return _suppressAutoChanged;
    }

    public void SetSuppressAutoChanged (bool value)
    {
      _suppressAutoChanged = value;
    }

    #endregion

    #region SuppressAutoParentChanged

    private bool _suppressAutoParentChanged = false;

    public bool GetSuppressAutoParentChanged ()
    {
      return _suppressAutoParentChanged;
    }

    public void SetSuppressAutoParentChanged (bool value)
    {
      _suppressAutoParentChanged = value;
    }

    #endregion

    #region Action

    private ModificationAction? _change;

    public ModificationAction? GetChange ()
    {
      return _change;
    }

    public void SetChange (ModificationAction? value)
    {
      _change = value;
      // Null, NoChange and Use leave the flag alone; any other state, such as Delete, raises it.
      if (_change.HasValue && _change != ModificationAction.NoChange && _change != ModificationAction.Use && !GetSuppressAutoChanged())
        SetIsChanged(true);
    }

    #endregion

    #region CanDelete

    private bool _canDelete = true;

    public bool GetCanDelete ()
    {
      return _canDelete;
    }

    public void SetCanDelete (bool value)
    {
      _canDelete = value;
    }

    /// <summary>
    /// Clone flags for delete, rename and move default to false, so copies keep the default true
    /// permission unless the source opts in; create-children defaults to true and is copied.
    /// </summary>
    private bool _cloneCanDelete;
    public bool GetCloneCanDelete ()
    {
      return _cloneCanDelete;
    }

    public void SetCloneCanDelete (bool value)
    {
      _cloneCanDelete = value;
    }

    #endregion

    #region CanRename

    private bool _canRename = true;

    public bool GetCanRename ()
    {
      return _canRename;
    }

    public void SetCanRename (bool value)
    {
      _canRename = value;
    }

    private bool _cloneCanRename;
    public bool GetCloneCanRename ()
    {
      return _cloneCanRename;
    }

    public void SetCloneCanRename (bool value)
    {
      _cloneCanRename = value;
    }

    #endregion

    #region CanMove

    private bool _canMove = true;

    public bool GetCanMove ()
    {
      return _canMove;
    }

    public void SetCanMove (bool value)
    {
      _canMove = value;
    }

    private bool _cloneCanMove;
    public bool GetCloneCanMove ()
    {
      return _cloneCanMove;
    }

    public void SetCloneCanMove (bool value)
    {
      _cloneCanMove = value;
    }

    #endregion

    #region CanCreateChildren

    private bool _canCreateChildren = true;

    public bool GetCanCreateChildren ()
    {
      return _canCreateChildren;
    }

    public void SetCanCreateChildren (bool value)
    {
      _canCreateChildren = value;
    }

    private bool _cloneCanCreateChildren = true;
    public bool GetCloneCanCreateChildren ()
    {
      return _cloneCanCreateChildren;
    }

    public void SetCloneCanCreateChildren (bool value)
    {
      _cloneCanCreateChildren = value;
    }

    #endregion

    public Node ()
    {
    }

    /// <summary>
    /// The setters run before the suppression flags are copied, so they first raise the changed
    /// flag; SetIsChanged then replaces it with the source's value. SetChange can raise it again
    /// when the source holds a state such as Create, unless the copied suppression flag blocks it.
    /// The parent is not copied, so nothing propagates.
    /// </summary>
    public Node (Node node)
    {
      SetId(node.GetId());
      SetName(node.GetName());
      SetCreated(node.GetCreated());
      SetModified(node.GetModified());
      SetIsChanged(node.GetIsChanged());
      SetSuppressAutoChanged(node.GetSuppressAutoChanged());
      SetSuppressAutoParentChanged(node.GetSuppressAutoParentChanged());
      SetChange(node.GetChange());

      // The clone flags themselves are not copied, so the new node keeps their defaults.
      if (node.GetCloneCanDelete())
        SetCanDelete(node.GetCanDelete());
      if (node.GetCloneCanRename())
        SetCanRename(node.GetCanRename());
      if (node.GetCloneCanMove())
        SetCanMove(node.GetCanMove());
      if (node.GetCloneCanCreateChildren())
        SetCanCreateChildren(node.GetCanCreateChildren());
    }

    #region ICloneable Members

    public virtual object Clone ()
    {
      return new Node(this);
    }

    #endregion

    #region ToString Members

    public override string ToString ()
    {
      return GetName() ?? base.ToString();
    }

    #endregion

    /// <summary>
    /// True when no state is set or it is NoChange, Replace, Use or Create; false for any other,
    /// such as Delete or Detach.
    /// </summary>
    public bool HasPendingChange ()
    {
      ModificationAction? change = GetChange();
      return !change.HasValue || change == ModificationAction.NoChange || change == ModificationAction.Replace || change == ModificationAction.Use || change == ModificationAction.Create;
    }

    /// <summary>
    /// Follows Link targets until a non-link node; a link without a target yields null, and a
    /// non-link node returns itself.
    /// </summary>
    public Node ResolveTarget ()
    {
      Node target = this;
      while (target != null)
      {
        if (!(target is Link))
          break;
        target = ((Link)target).GetTarget();
      }
      return target;
    }
 
  }
}
