/// <summary>
/// A text carried by a progress report.
/// </summary>
public sealed class StringPayload
{
	private string text;

	public StringPayload(string text)
	{
		this.text = text;
	}
}
