/*
 * Serializable holder for a list of activities, with a version written as an XML attribute that
 * defaults to 1.0.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using PrileDex.Transmute.Bookmarks.Porting;

namespace PrileDex.Transmute.Sync
{
  [Serializable]
  public class TransmuteProfile
  {
    #region Version

    private string _version = "1.0";

    [XmlAttribute(AttributeName = "version")]
    public string Version
    {
      get { return _version; }
      set { _version = value; }
    }

    #endregion

    #region Activities

    private List<Activity> _actities = new List<Activity>();

    public List<Activity> Activities
    {
      get { return _actities; }
      set { _actities = value; }
    }

    #endregion

    public TransmuteProfile ()
    { 
    }

    public TransmuteProfile (List<Activity> activities)
    {
      // Stores the given list itself rather than a copy.
      _actities = activities;
    }
  }
}
