using System.Windows.Forms;

/// <summary>
/// Base of the bookmark folder tree.
/// </summary>
internal class BookmarkTreeViewBase : TreeView
{
}
