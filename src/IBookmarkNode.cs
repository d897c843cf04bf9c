using System;
using PrileDex.Transmute.Bookmarks.Porting;

/// <summary>
/// Entry of a bookmark tree as the tree operations, importers and exporters see it; Node
/// implements it.
/// </summary>
public interface IBookmarkNode : ICloneable
{
  string GetId ();

  void SetId (string value);

  string GetName ();

  void SetName (string value);

  DateTime? GetCreated ();

  DateTime? GetModified ();

  IBookmarkContainer GetParent ();

  void SetParent (IBookmarkContainer value);

  ModificationAction? GetChange ();

  void SetChange (ModificationAction? value);

  void SetIsChanged (bool value);
}
