using System;

/// <summary>
/// Ends an edit of a property row: true keeps the edited value, false discards it.
/// </summary>
internal sealed class CommitEventArgs : EventArgs
{
	private bool commit;

	public CommitEventArgs(bool commit)
	{
		this.commit = commit;
	}

	public bool GetCommit()
	{
		return this.commit;
	}
}
