/// <summary>
/// The kind of a progress report.
/// </summary>
public enum ReportKind
{
	Info
}
