/// <summary>
/// A flag carried by a progress report.
/// </summary>
public sealed class FlagPayload
{
	private bool flag;

	public FlagPayload(bool flag)
	{
		this.flag = flag;
	}
}
