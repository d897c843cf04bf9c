/*
 * Pairs CancelEventArgs' Cancel flag with the Node an action concerns, so a handler can inspect it
 * and veto; the parameterless constructor leaves the node null.
 */
using System.ComponentModel;

internal sealed class NodeCancelEventArgs : CancelEventArgs
{
	private PrileDex.Transmute.Bookmarks.Structure.Node node;

	public NodeCancelEventArgs()
	{
	}

	public NodeCancelEventArgs(PrileDex.Transmute.Bookmarks.Structure.Node node)
	{
		this.node = node;
	}

	public NodeCancelEventArgs(PrileDex.Transmute.Bookmarks.Structure.Node node, bool cancel) : base(cancel)
	{
		this.node = node;
	}

	public PrileDex.Transmute.Bookmarks.Structure.Node GetNode()
	{
		return this.node;
	}

	protected void SetNode(PrileDex.Transmute.Bookmarks.Structure.Node node)
	{
		this.node = node;
	}
}
