/// <summary>
/// A field that a typed query can name, as in "rating:&gt; 3", with the kind of value it holds.
/// </summary>
public sealed class SearchField
{
	private string name;

	private FieldKind kind;

	public SearchField(string name, FieldKind kind)
	{
		this.name = name;
		this.kind = kind;
	}

	public string GetName()
	{
		return this.name;
	}

	public FieldKind GetKind()
	{
		return this.kind;
	}
}
