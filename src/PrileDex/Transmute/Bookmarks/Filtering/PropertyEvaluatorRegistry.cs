using System;
using System.Collections.Generic;
using PrileDex.Transmute.Bookmarks.Structure;

namespace PrileDex.Transmute.Bookmarks.Filtering
{
  /// <summary>
  /// Reads one property of a node for FilterEvaluator; the type tells it how to compare.
  /// </summary>
  public interface IPropertyEvaluator
  {
    Type GetValueType ();

    object GetValue (IBookmarkNode node);
  }

  /// <summary>
  /// The node properties a filter Expression can name in its LeftValue, by key.
  /// </summary>
  public sealed class PropertyEvaluatorRegistry
  {
    private delegate object ValueReader (IBookmarkNode node);

    private sealed class PropertyEvaluator : IPropertyEvaluator
    {
      private Type _type;
      private ValueReader _reader;

      public PropertyEvaluator (Type type, ValueReader reader)
      {
        _type = type;
        _reader = reader;
      }

      public Type GetValueType ()
      {
        return _type;
      }

      public object GetValue (IBookmarkNode node)
      {
        return _reader(node);
      }
    }

    private static PropertyEvaluatorRegistry _instance = new PropertyEvaluatorRegistry();

    public static PropertyEvaluatorRegistry GetInstance ()
    {
      return _instance;
    }

    private Dictionary<string, IPropertyEvaluator> _evaluators = new Dictionary<string, IPropertyEvaluator>();

    public IDictionary<string, IPropertyEvaluator> GetEvaluators ()
    {
      return _evaluators;
    }

    private PropertyEvaluatorRegistry ()
    {
      _evaluators.Add("Name", new PropertyEvaluator(typeof(string), delegate (IBookmarkNode node) { return node.GetName(); }));
      _evaluators.Add("URL", new PropertyEvaluator(typeof(string), delegate (IBookmarkNode node) { return node is Bookmark ? Bookmark.ToUrlString(((Bookmark)node).GetUri()) : null; }));
      _evaluators.Add("Description", new PropertyEvaluator(typeof(string), delegate (IBookmarkNode node) { return node is Bookmark ? ((Bookmark)node).GetDescription() : node is Folder ? ((Folder)node).GetDescription() : null; }));
      _evaluators.Add("Created", new PropertyEvaluator(typeof(DateTime?), delegate (IBookmarkNode node) { return node.GetCreated(); }));
      _evaluators.Add("Modified", new PropertyEvaluator(typeof(DateTime?), delegate (IBookmarkNode node) { return node.GetModified(); }));
      _evaluators.Add("Visited", new PropertyEvaluator(typeof(DateTime?), delegate (IBookmarkNode node) { return node is Bookmark ? ((Bookmark)node).GetVisited() : null; }));
    }
  }
}
