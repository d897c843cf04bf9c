namespace PrileDex.Transmute.Bookmarks.Filtering
{
  /// <summary>
  /// How an Expression compares a node's value with its right-hand values.
  /// </summary>
  public enum ComparisonOperator
  {
    Equal,
    NotEqual,
    Less,
    LessOrEqual,
    GreaterOrEqual,
    Greater,
    BetweenInc,
    BetweenNonInc,
    Contains,
    NotContains,
    MatchesWildcard,
    NotMatchesWildcard,
    MatchesRegEx,
    NotMatchesRegEx,
    BeginsWith,
    NotBeginsWith,
    EndsWith,
    NotEndsWith
  }
}
