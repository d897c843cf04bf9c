/*
 * Describes one bookmark source for browsing: a format key, a path, optional credentials, a
 * display mode, and the view and view state attached to it. The format key is looked up in the
 * shared BookmarkRegistry to supply an icon and a fallback name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PrileDex.TransmutePro.Views.Collection;
using PrileDex.Transmute.Bookmarks.Porting;

namespace PrileDex.TransmutePro.Explore
{
  [Serializable]
  public class ExploreItem
  {
    #region Name

    private string _name;

    public string Name
    {
      get { return _name; }
      set { _name = value; }
    }

    #endregion

    #region Format

    private string _bookmarkFormat;

    public string BookmarkFormat
    {
      get { return _bookmarkFormat; }
      set { _bookmarkFormat = value; }
    }

    #endregion

    #region Path

    private string _path;

    public string Path
    {
      get { return _path; }
      set { _path = value; }
    }

    #endregion

    #region Username

    private string _username;

    public string Username
    {
      get { return _username; }
      set { _username = value; }
    }

    #endregion

    #region Password

    private string _password;

    public string Password
    {
      get { return _password; }
      set { _password = value; }
    }

    #endregion

    #region Display

    private DisplayMode _display = DisplayMode.ShowWhenAvailableOrUndiscoverable;

    public DisplayMode Display
    {
      get { return _display; }
      set { _display = value; }
    }

    public enum DisplayMode
    {
      Show,
      Hide,
      ShowWhenAvailable,
      ShowWhenAvailableOrUndiscoverable
    }

    #endregion

    #region View

    private IContentView _view;

    internal IContentView View
    {
      get { return _view; }
      set { _view = value; }
    }

    #endregion

    #region CollectionViewState

    private CollectionViewState _state;

    public CollectionViewState State
    {
      get { return _state; }
      set { _state = value; }
    }

    #endregion

    /// <summary>
    /// Copies the six settings only; the view and its view state stay with this item.
    /// </summary>
    public void Copy (ExploreItem item)
    {
      Name = item.Name;
      BookmarkFormat = item.BookmarkFormat;
      Path = item.Path;
      Username = item.Username;
      Password = item.Password;
      Display = item.Display;
    }

    public Image GetIcon ()
    {
      // An empty or unregistered format key gives null instead of a lookup.
      Image icon = string.IsNullOrEmpty(BookmarkFormat) ? null : BookmarkRegistry.GetInstance().GetFormats().ContainsKey(BookmarkFormat) ? BookmarkRegistry.GetInstance().GetFormats()[BookmarkFormat].GetIcon() : null;
      return icon == null ? null : (Image)icon;
    }

    public override string ToString ()
    {
      // Falls back in order: name, then path, then the registered format's name, then an empty
      // string. An item with no name but a path shows the path.
      if (!string.IsNullOrEmpty(Name))
        return Name;
      else if (!string.IsNullOrEmpty(Path))
        return Path;
      else if (!string.IsNullOrEmpty(BookmarkFormat) && BookmarkRegistry.GetInstance().GetFormats().ContainsKey(BookmarkFormat))
        return BookmarkRegistry.GetInstance().GetFormats()[BookmarkFormat].GetName();
      else
        return string.Empty;
    }
  }
}
