using System;
using PrileDex.Transmute.Bookmarks.Structure;

namespace PrileDex.Transmute.Bookmarks.Formats.Opera
{
  /// <summary>
  /// Folder read from an Opera hotlist, with the hotlist's own fields: active, unique id, personal
  /// bar and its position, short name and the trash mark.
  /// </summary>
  [Serializable]
  internal sealed class OperaFolder : Folder
  {
    private bool _active;
    private string _uniqueId;
    private bool _onPersonalBar;
    private int? _personalBarPosition;
    private string _shortName;
    private bool _trash;

    /// <summary>Active (ACTIVE=YES).</summary>
    public bool method_39 ()
    {
      return _active;
    }

    public void method_40 (bool value)
    {
      _active = value;
    }

    /// <summary>UNIQUEID.</summary>
    public string method_41 ()
    {
      return _uniqueId;
    }

    public void method_42 (string value)
    {
      _uniqueId = value;
    }

    /// <summary>On the personal bar (ON PERSONALBAR=YES).</summary>
    public bool method_43 ()
    {
      return _onPersonalBar;
    }

    public void method_44 (bool value)
    {
      _onPersonalBar = value;
    }

    /// <summary>PERSONALBAR_POS.</summary>
    public int? method_45 ()
    {
      return _personalBarPosition;
    }

    public void method_46 (int? value)
    {
      _personalBarPosition = value;
    }

    /// <summary>SHORT NAME.</summary>
    public string method_47 ()
    {
      return _shortName;
    }

    public void method_48 (string value)
    {
      _shortName = value;
    }

    /// <summary>The trash folder (TRASH FOLDER=YES).</summary>
    public bool method_49 ()
    {
      return _trash;
    }

    public void method_50 (bool value)
    {
      _trash = value;
    }
  }
}
