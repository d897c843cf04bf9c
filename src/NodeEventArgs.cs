/*
 * Event data that carries one Node, which is null when the parameterless constructor is used; only
 * subclasses can replace it.
 */
using PrileDex.Transmute.Bookmarks.Structure;
using System;

public sealed class NodeEventArgs : EventArgs
{
	private Node node;

	public NodeEventArgs()
	{
	}

	public NodeEventArgs(Node node)
	{
		this.node = node;
	}

	public Node GetNode()
	{
		return this.node;
	}

	protected void SetNode(Node node)
	{
		this.node = node;
	}
}
