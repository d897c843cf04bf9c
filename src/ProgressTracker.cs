using System.Collections.Generic;

/// <summary>
/// The weighted steps of a task's progress, by name.
/// </summary>
public sealed class ProgressTracker
{
	private Dictionary<string, FloatSetting> counters = new Dictionary<string, FloatSetting>();

	public Dictionary<string, FloatSetting> GetCounters()
	{
		return this.counters;
	}

	/// <summary>
	/// The steps carry weights only and none reports a share done, so the percentage stays 0;
	/// tasks report their progress with SetProgress instead.
	/// </summary>
	public float GetPercent()
	{
		return 0f;
	}

	public void Reset()
	{
		this.counters.Clear();
	}
}
