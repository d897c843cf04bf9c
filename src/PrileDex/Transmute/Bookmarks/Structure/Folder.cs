/*
 * A bookmark container that adds descriptive data, per-folder creation permissions and a filtered
 * tree search. A copy gets its own clones of the icon and of the keyword and tag lists, while each
 * permission is copied only when the matching clone flag on the source is set. FindNodes does a
 * depth-first search whose scope and stopping point come from TraversalFlags, and it skips any
 * node that fails HasPendingChange together with everything below it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace PrileDex.Transmute.Bookmarks.Structure
{
  [Serializable]
  public class Folder : ContainerNode
  {
    /// <summary>
    /// Bit flags combined with OR: the Include kinds choose which node types below the root may
    /// match, and IncludeRoot also tests the starting folder. Default tests the root and every
    /// kind.
    /// </summary>
    [Flags]
    public enum TraversalFlags
    {
      None                  = 0,
      IncludeRoot           = 1 <<  0,
      StopAtFirst           = 1 <<  1,
      StopAtChildren        = 1 <<  2,
      IncludeBookmarks      = 1 <<  3,
      IncludeFolders        = 1 <<  4,
      IncludeShortcuts      = 1 <<  5,
      IncludeSeparators     = 1 <<  6,
      IncludeAllKinds       = IncludeBookmarks | IncludeFolders | IncludeShortcuts | IncludeSeparators,
      Default               = IncludeRoot | IncludeAllKinds
    }

    public Folder ()
    {
    }

    public Folder (Node node) : base(node)
    {
    }

    public Folder(Folder folder)
      : base(folder)
    {
      SetDescription(folder.GetDescription());
      // The icon is cloned so each folder holds its own image.
      SetIcon(folder.GetIcon() != null ? (Image)folder.GetIcon().Clone() : null);
      SetKeywords(new List<string>(folder.GetKeywords()));
      SetNotes(folder.GetNotes());
      SetTags(new List<string>(folder.GetTags()));
      // Clone flags default to false, so unless set on the source the copy keeps the default of
      // true for these permissions.
      if (folder.GetCloneCanCreateFolders())
        SetCanCreateFolders(folder.GetCanCreateFolders());
      if (folder.GetCloneCanCreateBookmarks())
        SetCanCreateBookmarks(folder.GetCanCreateBookmarks());
      if (folder.GetCloneCanSupportHierarchy())
        SetCanSupportHierarchy(folder.GetCanSupportHierarchy());
    }

    #region Description

    private string _description;

    public string GetDescription ()
    {
      return _description;
    }

    public void SetDescription (string value)
    {
      _description = value;
    }

    #endregion

    #region Icon

    private Image _icon;

    public Image GetIcon ()
    {
      return _icon;
    }

    public void SetIcon (Image value)
    {
      _icon = value;
    }

    #endregion

    #region IsFeedFolder

    private bool _isFeedFolder;

    public bool GetFeedFolder ()
    {
      return _isFeedFolder;
    }

    public void SetFeedFolder (bool value)
    {
      _isFeedFolder = value;
    }

    #endregion

    #region Keywords

    private List<string> _keywords = new List<string>();

    public List<string> GetKeywords ()
    {
      return _keywords;
    }

    public void SetKeywords (List<string> value)
    {
      _keywords = value;
    }

    #endregion

    #region Notes

    private string _notes;

    public string GetNotes ()
    {
      return _notes;
    }

    public void SetNotes (string value)
    {
      _notes = value;
    }

    #endregion

    #region Tags

    private List<string> _tags = new List<string>();

    public List<string> GetTags ()
    {
      return _tags;
    }

    public void SetTags (List<string> value)
    {
      _tags = value;
    }

    #endregion

    #region CanCreateFolders

    private bool _canCreateFolders = true;

    public bool GetCanCreateFolders ()
    {
      return _canCreateFolders;
    }

    public void SetCanCreateFolders (bool value)
    {
      _canCreateFolders = value;
    }

    private bool _cloneCanCreateFolders = false;

    public bool GetCloneCanCreateFolders ()
    {
      return _cloneCanCreateFolders;
    }

    public void SetCloneCanCreateFolders (bool value)
    {
      _cloneCanCreateFolders = value;
    }

    #endregion

    #region CanCreateBookmarks

    private bool _canCreateBookmarks = true;

    public bool GetCanCreateBookmarks ()
    {
      return _canCreateBookmarks;
    }

    public void SetCanCreateBookmarks (bool value)
    {
      _canCreateBookmarks = value;
    }

    private bool _cloneCanCreateBookmarks = false;

    public bool GetCloneCanCreateBookmarks ()
    {
      return _cloneCanCreateBookmarks;
    }

    public void SetCloneCanCreateBookmarks (bool value)
    {
      _cloneCanCreateBookmarks = value;
    }

    #endregion

    #region CanSupportHierarchy

    private bool _canSupportHierarchy = true;

    public bool GetCanSupportHierarchy ()
    {
      return _canSupportHierarchy;
    }

    public void SetCanSupportHierarchy (bool value)
    {
      _canSupportHierarchy = value;
    }

    private bool _cloneCanSupportHierarchy = false;

    public bool GetCloneCanSupportHierarchy ()
    {
      return _cloneCanSupportHierarchy;
    }

    public void SetCloneCanSupportHierarchy (bool value)
    {
      _cloneCanSupportHierarchy = value;
    }

    #endregion

    #region ICloneable Members

    public override object Clone ()
    {
      return new Folder(this);
    }

    #endregion

    #region Query Methods

    /// <summary>
    /// Looks only at direct children; deeper folders are not counted.
    /// </summary>
    public bool HasSubfolders ()
    {
      if (GetChildren().Count == 0)
        return false;

      for (int i = 0; i < GetChildren().Count; i++)
        if (GetChildren()[i] is Folder)
          return true;

      return false;
    }

    /// <summary>
    /// Called with each candidate node and the caller's context; a null filter accepts every
    /// candidate.
    /// </summary>
    public delegate bool NodeFilter(Node node, object context);

    /// <summary>
    /// Results follow visit order. Children are pushed in list order and popped last first, so for
    /// a root with children A, B and C, C and its subtree come before B.
    /// </summary>
    public List<Node> FindNodes (NodeFilter matcher, object context, TraversalFlags flags)
    {
      Node node;
      List<Node> results = new List<Node>();
      Stack<Node> stack = new Stack<Node>();

      bool firstIteration = true;
      // The root is checked against the matcher here without regard to its kind or pending state,
      // and a null matcher accepts it.
      if (Convert.ToBoolean(flags & TraversalFlags.IncludeRoot) && (matcher == null || matcher(this, context)))
      {
        results.Add(this);
        if (Convert.ToBoolean(flags & TraversalFlags.StopAtFirst))
          return results;
      }

      stack.Push(this);
      while (stack.Count > 0)
      {
        node = stack.Pop();
        // A node failing this test, such as one flagged Delete or Detach, is neither matched nor
        // descended into; if the root fails it, nothing below is searched.
        if (node.HasPendingChange())
        {
          // The root was tested above, so only the nodes below it are tested here.
          if (!firstIteration)
            if ((node is Bookmark && Convert.ToBoolean(flags & TraversalFlags.IncludeBookmarks)) ||
                (node is Link && Convert.ToBoolean(flags & TraversalFlags.IncludeShortcuts)) ||
                (node is Separator && Convert.ToBoolean(flags & TraversalFlags.IncludeSeparators)) ||
                (node is Folder && Convert.ToBoolean(flags & TraversalFlags.IncludeFolders)))
              if (matcher == null || matcher(node, context))
              {
                results.Add(node);
                if (Convert.ToBoolean(flags & TraversalFlags.StopAtFirst))
                  return results;
              }

          // With StopAtChildren only the root's children are pushed, since only the first
          // iteration may push past them.
          if (node is IBookmarkContainer)
            if (firstIteration || !Convert.ToBoolean(flags & TraversalFlags.StopAtChildren))
              foreach (Node child in ((IBookmarkContainer)(Folder)node).GetChildren())
                stack.Push(child);
        }

        // Only the root is popped on the first iteration, so this flag marks exactly the root.
        firstIteration = false;
      }

      return results;
    }

    #endregion
  }
}
