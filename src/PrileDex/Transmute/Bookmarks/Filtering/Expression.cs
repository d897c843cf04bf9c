namespace PrileDex.Transmute.Bookmarks.Filtering
{
  /// <summary>
  /// One filter rule of a place: which nodes it applies to, the property it reads (a key of
  /// PropertyEvaluatorRegistry), how the value is compared and the one or two values compared
  /// with. Stored in profiles through XmlSerializer.
  /// </summary>
  public class Expression
  {
    public enum ItemKind
    {
      Folder,
      Bookmark,
      Separator,
      All
    }

    public enum ValueKind
    {
      Boolean,
      Date,
      DateAndTime,
      Time,
      Number,
      Text,
      TextLength
    }

    private ItemKind _scope = ItemKind.All;

    public ItemKind Scope
    {
      get { return _scope; }
      set { _scope = value; }
    }

    private string _leftValue;

    public string LeftValue
    {
      get { return _leftValue; }
      set { _leftValue = value; }
    }

    private ValueKind _rightValueKind = ValueKind.Text;

    public ValueKind RightValueKind
    {
      get { return _rightValueKind; }
      set { _rightValueKind = value; }
    }

    private string _rightValue1;

    public string RightValue1
    {
      get { return _rightValue1; }
      set { _rightValue1 = value; }
    }

    private string _rightValue2;

    public string RightValue2
    {
      get { return _rightValue2; }
      set { _rightValue2 = value; }
    }

    private ComparisonOperator _comparisonOperator;

    public ComparisonOperator ComparisonOperator
    {
      get { return _comparisonOperator; }
      set { _comparisonOperator = value; }
    }

    private bool _caseSensitive;

    public bool CaseSensitive
    {
      get { return _caseSensitive; }
      set { _caseSensitive = value; }
    }

    public Expression ()
    {
    }
  }
}
