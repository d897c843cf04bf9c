using System;
using System.Collections.Generic;
using System.Drawing;

namespace PrileDex.Transmute.Bookmarks.Structure
{
  /// <summary>
  /// Bookmark entry: an address with its description, icon, keywords, tags, notes, rating, visits
  /// and validation dates.
  /// </summary>
  [Serializable]
  public class Bookmark : Node
  {
    /// <summary>
    /// The text a Uri is written and compared as; null for no Uri.
    /// </summary>
    public static string ToUrlString (Uri uri)
    {
      return uri != null ? uri.AbsoluteUri : null;
    }

    #region Uri

    private Uri _uri;

    public Uri GetUri ()
    {
      return _uri;
    }

    public void SetUri (Uri value)
    {
      _uri = value;
    }

    #endregion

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

    private string _iconData;

    public void SetIconData (string value)
    {
      _iconData = value;
    }

    #endregion

    #region Keywords

    private List<string> _keywords = new List<string>();

    public List<string> GetKeywords ()
    {
      return _keywords;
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

    #region FolderName

    private string _folderName;

    public void SetFolderName (string value)
    {
      _folderName = value;
    }

    #endregion

    #region Rating

    private float? _rating;

    public float? GetRating ()
    {
      return _rating;
    }

    public void SetRating (float? value)
    {
      _rating = value;
    }

    #endregion

    #region Url

    private string _url;

    /// <summary>
    /// The address as it was read, kept beside the Uri for addresses a Uri would alter.
    /// </summary>
    public string GetUrl ()
    {
      return _url;
    }

    public void SetUrl (string value)
    {
      _url = value;
    }

    #endregion

    #region Tags

    private List<string> _tags = new List<string>();

    public List<string> GetTags ()
    {
      return _tags;
    }

    #endregion

    #region Visits

    private DateTime? _visited;

    public DateTime? GetVisited ()
    {
      return _visited;
    }

    public void SetVisited (DateTime? value)
    {
      _visited = value;
    }

    private int? _visits;

    public int? GetVisits ()
    {
      return _visits;
    }

    public void SetVisits (int? value)
    {
      _visits = value;
    }

    #endregion

    #region Validation

    private DateTime? _validationSucceeded;

    public DateTime? GetValidationSucceeded ()
    {
      return _validationSucceeded;
    }

    public void SetValidationSucceeded (DateTime? value)
    {
      _validationSucceeded = value;
    }

    private DateTime? _validationAttempted;

    public DateTime? GetValidationAttempted ()
    {
      return _validationAttempted;
    }

    #endregion

    #region Text Forms

    public string GetTagsText ()
    {
      return string.Join(", ", GetTags().ToArray());
    }

    public string GetKeywordsText ()
    {
      return string.Join(", ", GetKeywords().ToArray());
    }

    #endregion

    #region Constructor

    public Bookmark ()
    {
    }

    /// <summary>
    /// Icon and lists are copied so edits to the clone do not reach the source.
    /// </summary>
    public Bookmark (Bookmark bookmark) : base(bookmark)
    {
      SetUri(bookmark.GetUri());
      SetUrl(bookmark.GetUrl());
      SetDescription(bookmark.GetDescription());
      SetIcon(bookmark.GetIcon() != null ? (Image)bookmark.GetIcon().Clone() : null);
      _iconData = bookmark._iconData;
      _keywords = new List<string>(bookmark.GetKeywords());
      _tags = new List<string>(bookmark.GetTags());
      _notes = bookmark.GetNotes();
      _folderName = bookmark._folderName;
      _rating = bookmark.GetRating();
      _visited = bookmark.GetVisited();
      _visits = bookmark.GetVisits();
      _validationSucceeded = bookmark.GetValidationSucceeded();
      _validationAttempted = bookmark.GetValidationAttempted();
    }

    #endregion

    #region ICloneable Members

    public override object Clone ()
    {
      return new Bookmark(this);
    }

    #endregion
  }
}
