/// <summary>
/// How a query term joins the result of the terms before it.
/// </summary>
public enum CombineMode
{
	And,
	Or,
	Xor
}
