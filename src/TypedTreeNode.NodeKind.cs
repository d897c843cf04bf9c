internal partial class TypedTreeNode
{
	/// <summary>
	/// The kind of a tree node that is not an ordinary folder.
	/// </summary>
	internal enum NodeKind
	{
		Root
	}
}
