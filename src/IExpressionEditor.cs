using PrileDex.Transmute.Bookmarks.Filtering;

/// <summary>
/// An editor of one filter rule's comparison: the operator and the values it compares with.
/// </summary>
internal interface IExpressionEditor
{
    Expression GetExpression();

    void SetExpression(Expression expression);
}
