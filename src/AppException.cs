using System;

/// <summary>
/// An error of the program's own work, such as a collection that cannot be read, carrying the
/// error that caused it.
/// </summary>
internal sealed class AppException : Exception
{
	public AppException(string message, Exception innerException) : base(message, innerException)
	{
	}
}
