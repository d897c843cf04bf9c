using System;

namespace PrileDex.Transmute.Bookmarks.Processing
{
	/// <summary>
	/// Thrown when a task that another task ran failed; the failure is the inner exception.
	/// </summary>
	public class TaskErrorException : Exception
	{
		public TaskErrorException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
