using System;

/// <summary>
/// Checks of method arguments.
/// </summary>
static class ArgumentValidator
{
	/// <summary>
	/// Throws an <see cref="ArgumentNullException"/> naming the parameter when the value is <b>null</b>.
	/// </summary>
	public static void ThrowIfNull (object value, string parameterName)
	{
		if (value == null)
		{
			throw new ArgumentNullException (parameterName);
		}
	} // ThrowIfNull(object, string)
} // ArgumentValidator
