using System;

/// <summary>
/// Thrown when an operation, such as opening a bookmark, is refused or cannot be done.
/// </summary>
internal sealed class OperationFailedException : Exception
{
	public OperationFailedException()
	{
	}
}
