/// <summary>
/// The weight of one step of a task's progress.
/// </summary>
public sealed class FloatSetting
{
	private float value;

	public FloatSetting(float value)
	{
		this.value = value;
	}
}
