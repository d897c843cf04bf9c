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
    public bool method_35 ()
    {
      return _active;
    }

    public void method_36 (bool value)
    {
      _active = value;
    }

    /// <summary>UNIQUEID.</summary>
    public string method_37 ()
    {
      return _uniqueId;
    }

    public void method_38 (string value)
    {
      _uniqueId = value;
    }

    /// <summary>On the personal bar (ON PERSONALBAR=YES).</summary>
    public bool method_39 ()
    {
      return _onPersonalBar;
    }

    public void method_40 (bool value)
    {
      _onPersonalBar = value;
    }

    /// <summary>PERSONALBAR_POS.</summary>
    public int? method_41 ()
    {
      return _personalBarPosition;
    }

    public void method_42 (int? value)
    {
      _personalBarPosition = value;
    }

    /// <summary>In the panel (IN PANEL=YES).</summary>
    public bool method_43 ()
    {
      return _inPanel;
    }

    public void method_44 (bool value)
    {
      _inPanel = value;
    }

    /// <summary>PANEL_POS.</summary>
    public int? method_45 ()
    {
      return _panelPosition;
    }

    public void method_46 (int? value)
    {
      _panelPosition = value;
    }
  }
}
