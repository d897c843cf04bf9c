using System;

namespace PrileDex.Transmute.Bookmarks.Processing
{
	/// <summary>
	/// Thrown when a task stops because it was cancelled.
	/// </summary>
	public class TaskCancelException : Exception
	{
		public TaskCancelException()
		{
		}
	}
}
