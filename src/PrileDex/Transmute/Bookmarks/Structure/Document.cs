/*
 * Top-level container of a bookmark tree that also holds direct references to six named folders.
 * The setters only store references and do not add the folders to the child collection.
 */
using System;

namespace PrileDex.Transmute.Bookmarks.Structure
{
  [Serializable]
  public sealed class Document : ContainerNode
  {
    #region Folders

    /// <summary>
    /// Each folder slot stays null until it is set.
    /// </summary>
    private Folder _incomingFolder;

    public Folder GetIncomingFolder ()
    {
      return _incomingFolder;
    }

    public void SetIncomingFolder (Folder value)
    {
      _incomingFolder = value;
    }

    private Folder _toolbarFolder;

    public Folder GetToolbarFolder ()
    {
      return _toolbarFolder;
    }

    public void SetToolbarFolder (Folder value)
    {
      _toolbarFolder = value;
    }

    private Folder _menuFolder;

    public Folder GetMenuFolder ()
    {
      return _menuFolder;
    }

    public void SetMenuFolder (Folder value)
    {
      _menuFolder = value;
    }

    private Folder _otherFolder;

    public Folder GetOtherFolder ()
    {
      return _otherFolder;
    }

    public void SetOtherFolder (Folder value)
    {
      _otherFolder = value;
    }

    private Folder _trashFolder;

    public Folder GetTrashFolder ()
    {
      return _trashFolder;
    }

    public void SetTrashFolder (Folder value)
    {
      _trashFolder = value;
    }

    private Folder _rootFolder;

    public Folder GetRootFolder ()
    {
      return _rootFolder;
    }

    public void SetRootFolder (Folder value)
    {
      // A root folder given here is made non-deletable; passing null only clears the slot.
      _rootFolder = value;
      if (_rootFolder != null)
        _rootFolder.SetCanDelete(false);
    }

    #endregion
  }
}
