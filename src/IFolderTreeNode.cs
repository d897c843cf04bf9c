/// <summary>
/// Marks a tree node that stands for a bookmark folder.
/// </summary>
internal interface IFolderTreeNode
{
}
