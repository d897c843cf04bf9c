using System;
using System.Drawing;
using System.Xml.Serialization;

namespace PrileDex.Transmute.Bookmarks.Porting
{
  /// <summary>
  /// The actions an activity takes on its source and its target, with the presets Add, Update,
  /// Mirror and Synchronize; any other set is Custom. Sets are equal when their values are.
  /// </summary>
  [Serializable]
  public class ModificationActionSet
  {
    #region Presets

    public const string CustomId = "Custom";

    public static string CustomName
    {
      get { return CustomId; }
    }

    public static string CustomDescription
    {
      get { return "Actions chosen one by one."; }
    }

    public static Image CustomIcon
    {
      get { return ImageResources2.GetAsteriskImage(); }
    }

    /// <summary>
    /// Creates the bookmarks and folders that the target lacks.
    /// </summary>
    public static ModificationActionSet AddActionSet
    {
      get
      {
        ModificationActionSet set = new ModificationActionSet("Add", "Adds to the target what only the source holds.");
        set.TargetActions.BookmarkMissing = ModificationAction.Create;
        set.TargetActions.FolderMatched = ModificationAction.Use;
        set.TargetActions.FolderMissing = ModificationAction.Create;
        return set;
      }
    }

    /// <summary>
    /// Add, and older bookmarks of the target are replaced by the source's.
    /// </summary>
    public static ModificationActionSet UpdateActionSet
    {
      get
      {
        ModificationActionSet set = new ModificationActionSet("Update", "Adds to the target what only the source holds and replaces older bookmarks of the target.");
        set.TargetActions.BookmarkMissing = ModificationAction.Create;
        set.TargetActions.BookmarkOlder = ModificationAction.Replace;
        set.TargetActions.FolderMatched = ModificationAction.Use;
        set.TargetActions.FolderMissing = ModificationAction.Create;
        return set;
      }
    }

    /// <summary>
    /// The target becomes a copy of the source.
    /// </summary>
    public static ModificationActionSet MirrorActionSet
    {
      get
      {
        ModificationActionSet set = new ModificationActionSet("Mirror", "Makes the target a copy of the source.");
        set.TargetActions.BookmarkMissing = ModificationAction.Create;
        set.TargetActions.BookmarkOlder = ModificationAction.Replace;
        set.TargetActions.BookmarkNewer = ModificationAction.Replace;
        set.TargetActions.BookmarkOnly = ModificationAction.Delete;
        set.TargetActions.FolderMatched = ModificationAction.Use;
        set.TargetActions.FolderMissing = ModificationAction.Create;
        set.TargetActions.FolderOnly = ModificationAction.Delete;
        return set;
      }
    }

    /// <summary>
    /// Each side gets what only the other holds and the newer of two matching bookmarks.
    /// </summary>
    public static ModificationActionSet SynchronizeActionSet
    {
      get
      {
        ModificationActionSet set = new ModificationActionSet("Synchronize", "Brings both sides up to date with each other.");
        foreach (ModificationActionGroup group in new ModificationActionGroup[] { set.SourceActions, set.TargetActions })
        {
          group.BookmarkMissing = ModificationAction.Create;
          group.BookmarkOlder = ModificationAction.Replace;
          group.FolderMatched = ModificationAction.Use;
          group.FolderMissing = ModificationAction.Create;
        }
        return set;
      }
    }

    #endregion

    #region Actions

    public ModificationActionGroup SourceActions { get; set; } = new ModificationActionGroup();

    public ModificationActionGroup TargetActions { get; set; } = new ModificationActionGroup();

    public bool MatchBookmarkToolbars { get; set; }

    public bool MatchMenuFolders { get; set; }

    public bool MatchOtherFolders { get; set; }

    #endregion

    #region Description

    private string _id = CustomId;

    private string _description;

    [XmlIgnore]
    public string Id
    {
      get { return _id; }
    }

    [XmlIgnore]
    public string Name
    {
      get { return _id; }
    }

    [XmlIgnore]
    public string Description
    {
      get { return _description ?? CustomDescription; }
    }

    [XmlIgnore]
    public Image Icon
    {
      get { return _id == CustomId ? CustomIcon : ImageResources.GetSyncImage(); }
    }

    #endregion

    public ModificationActionSet ()
    {
    }

    /// <summary>
    /// Presets match the toolbars, menu folders and other folders of both sides.
    /// </summary>
    private ModificationActionSet (string id, string description)
    {
      _id = id;
      _description = description;
      MatchBookmarkToolbars = true;
      MatchMenuFolders = true;
      MatchOtherFolders = true;
    }

    public override bool Equals (object obj)
    {
      ModificationActionSet set = obj as ModificationActionSet;
      return set != null && Equals(SourceActions, set.SourceActions) && Equals(TargetActions, set.TargetActions) &&
        MatchBookmarkToolbars == set.MatchBookmarkToolbars && MatchMenuFolders == set.MatchMenuFolders &&
        MatchOtherFolders == set.MatchOtherFolders;
    }

    public override int GetHashCode ()
    {
      return (SourceActions != null ? SourceActions.GetHashCode() : 0) ^ (TargetActions != null ? TargetActions.GetHashCode() << 1 : 0);
    }
  }
}
