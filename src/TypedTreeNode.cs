/*
 * Tree node that carries an optional kind, null until SetNodeKind is called; the constructors pass
 * text and image indices straight to TreeNode.
 */
using System.Windows.Forms;

internal partial class TypedTreeNode : TreeNode
{
	/// <summary>
	/// Nullable so that null stands for a node with no kind assigned.
	/// </summary>
	private TypedTreeNode.NodeKind? nodeKind;

	public TypedTreeNode()
	{
	}

	public TypedTreeNode(string text) : base(text)
	{
	}

	public TypedTreeNode(string text, int imageIndex, int selectedImageIndex) : base(text, imageIndex, selectedImageIndex)
	{
	}

	public TypedTreeNode.NodeKind? GetNodeKind()
	{
		return this.nodeKind;
	}

	public void SetNodeKind(TypedTreeNode.NodeKind? kind)
	{
		this.nodeKind = kind;
	}
}
