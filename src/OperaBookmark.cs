using System;
using PrileDex.Transmute.Bookmarks.Structure;

namespace PrileDex.Transmute.Bookmarks.Formats.Opera
{
  /// <summary>
  /// Bookmark read from an Opera hotlist, with the hotlist's own fields: active, unique id, personal
  /// bar and panel, each with its position.
  /// </summary>
  [Serializable]
  internal sealed class OperaBookmark : Bookmark
  {
    private bool _active;
    private string _uniqueId;
    private bool _onPersonalBar;
    private int? _personalBarPosition;
    private bool _inPanel;
    private int? _panelPosition;

    /// <summary>Active unless ACTIVE=NO.</summary>
    public bool IsActive ()
    {
      return _active;
    }

    public void SetActive (bool value)
    {
      _active = value;
    }

    /// <summary>UNIQUEID.</summary>
    public string GetUniqueId ()
    {
      return _uniqueId;
    }

    public void SetUniqueId (string value)
    {
      _uniqueId = value;
    }

    /// <summary>On the personal bar (ON PERSONALBAR=YES).</summary>
    public bool IsOnPersonalBar ()
    {
      return _onPersonalBar;
    }

    public void SetOnPersonalBar (bool value)
    {
      _onPersonalBar = value;
    }

    /// <summary>PERSONALBAR_POS.</summary>
    public int? GetPersonalBarPosition ()
    {
      return _personalBarPosition;
    }

    public void SetPersonalBarPosition (int? value)
    {
      _personalBarPosition = value;
    }

    /// <summary>In the panel (IN PANEL=YES).</summary>
    public bool IsInPanel ()
    {
      return _inPanel;
    }

    public void SetInPanel (bool value)
    {
      _inPanel = value;
    }

    /// <summary>PANEL_POS.</summary>
    public int? GetPanelPosition ()
    {
      return _panelPosition;
    }

    public void SetPanelPosition (int? value)
    {
      _panelPosition = value;
    }
  }
}
