/// <summary>
/// The kind of value a search field holds, which decides how its query term is read.
/// </summary>
public enum FieldKind
{
	String,
	Numeric,
	Date
}
