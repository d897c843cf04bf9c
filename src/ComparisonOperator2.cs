/// <summary>
/// The comparison of a number or date query term, as in "visits:&gt;= 3".
/// </summary>
public enum ComparisonOperator2
{
	Is,
	Not,
	LessThan,
	LessThanOrEqual,
	GreaterThan,
	GreaterThanOrEqual
}
