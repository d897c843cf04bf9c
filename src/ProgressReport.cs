/// <summary>
/// What a task reports along with its progress: a title, a status, a kind and a payload.
/// </summary>
public sealed class ProgressReport
{
	private string title;

	private string status;

	private ReportKind kind;

	private object data;

	public void SetTitle(string value)
	{
		this.title = value;
	}

	public void SetStatus(string value)
	{
		this.status = value;
	}

	public void SetKind(ReportKind value)
	{
		this.kind = value;
	}

	public void SetData(object value)
	{
		this.data = value;
	}
}
