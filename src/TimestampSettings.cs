/*
 * Holds an optional timestamp and a mode that starts as SettingMode.Default. The constructors only
 * preset these values, and the setters replace them, including setting the timestamp back to null.
 */
using System;

public sealed partial class TimestampSettings
{
	private DateTime? timestamp;
	
	private TimestampSettings.SettingMode mode = TimestampSettings.SettingMode.Default;
	
	public TimestampSettings()
	{
	}
	
	public TimestampSettings(DateTime timestamp)
	{
		this.timestamp = timestamp;
	}
	
	public TimestampSettings(DateTime timestamp, TimestampSettings.SettingMode mode)
	{
		this.timestamp = timestamp;
		this.mode = mode;
	}
	
	public TimestampSettings.SettingMode GetMode()
	{
		return mode;
	}
	
	public void SetMode(TimestampSettings.SettingMode value)
	{
		mode = value;
	}
	
	public DateTime? GetTimestamp()
	{
		return timestamp;
	}
	
	public void SetTimestamp(DateTime? value)
	{
		timestamp = value;
	}
}
