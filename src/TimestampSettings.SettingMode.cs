public sealed partial class TimestampSettings
{
	/// <summary>
	/// How the timestamp is used; constructors that take no mode keep Default.
	/// </summary>
	public enum SettingMode
	{
		Default
	}
}
