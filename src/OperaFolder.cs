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

    /// <summary>SHORT NAME.</summary>
    public string GetShortName ()
    {
      return _shortName;
    }

    public void SetShortName (string value)
    {
      _shortName = value;
    }

    /// <summary>The trash folder (TRASH FOLDER=YES).</summary>
    public bool IsTrash ()
    {
      return _trash;
    }

    public void SetTrash (bool value)
    {
      _trash = value;
    }
  }
}
