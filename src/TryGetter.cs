using System;

/// <summary>
/// Turns a getter that throws into a try-pattern call.
/// </summary>
static class TryGetter
{
	/// <summary>
	/// Runs the getter. Returns <b>false</b> and the default value if it throws.
	/// </summary>
	public static bool TryGet<T> (Func<T> getter, out T value)
	{
		try
		{
			value = getter();
			return true;
		}
		catch (Exception)
		{
			value = default (T);
			return false;
		}
	} // TryGet<T>(Func<T>, out T)
} // TryGetter
