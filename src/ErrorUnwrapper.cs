using System;

/// <summary>
/// Finds the exception that caused an error wrapped by a worker or a serializer.
/// </summary>
internal static class ErrorUnwrapper
{
	/// <summary>
	/// Returns the innermost exception.
	/// </summary>
	public static Exception Unwrap(Exception exception)
	{
		while (exception.InnerException != null)
		{
			exception = exception.InnerException;
		}
		return exception;
	}
}
