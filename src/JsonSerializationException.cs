/*
 * Exception type for JSON serialization failures, with the standard no-argument, message and
 * message-with-inner-exception constructors.
 */
using System;

internal sealed class JsonSerializationException : Exception
{
	public JsonSerializationException()
	{
	}

	public JsonSerializationException(string message) : base(message)
	{
	}

	public JsonSerializationException(string message, Exception innerException) : base(message, innerException)
	{
	}
}
