/// <summary>
/// The weight of one step of a task's progress, and the percentage of it done.
/// </summary>
public sealed class FloatSetting
{
	private float value;

	private float progress;

	public FloatSetting(float value)
	{
		this.value = value;
	}

	public float GetValue()
	{
		return this.value;
	}

	public float GetProgress()
	{
		return this.progress;
	}

	public void SetProgress(float progress)
	{
		this.progress = progress;
	}
}
