/*
 * Pairs a node with a text string as one request; both stay null after the parameterless
 * constructor and are set without checks.
 */
using PrileDex.Transmute.Bookmarks.Structure;

public sealed class SearchRequest
{
	public SearchRequest()
	{
	}

	public SearchRequest(Node node, string text)
	{
		this.node = node;
		this.text = text;
	}

	public Node GetNode()
	{
		return this.node;
	}

	public void SetNode(Node node)
	{
		this.node = node;
	}

	public string GetText()
	{
		return this.text;
	}

	public void SetText(string text)
	{
		this.text = text;
	}

	private Node node;

	private string text;
}
