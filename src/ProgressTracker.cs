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
	/// The weighted mean of the steps' percentages done; 0 with no steps. Steps of weights 100 and
	/// 20 with the first done make 83.3.
	/// </summary>
	public float GetPercent()
	{
		float weight = 0f;
		float done = 0f;
		foreach (FloatSetting counter in this.counters.Values)
		{
			weight += counter.GetValue();
			done += counter.GetValue() * counter.GetProgress();
		}
		return weight > 0f ? done / weight : 0f;
	}

	public void Reset()
	{
		this.counters.Clear();
	}
}
