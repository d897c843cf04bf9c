using System;
using System.Collections;
using System.Windows.Forms;
using PrileDex.Transmute.Bookmarks.Structure;

/// <summary>
/// Orders the folders of a BookmarkTreeView: by name, or unsorted in the order they have in
/// their parent folder.
/// </summary>
internal sealed class NodeSorter : IComparer
{
	internal enum SortKey
	{
		Name,
		Unsorted
	}

	private SortKey sortKey = SortKey.Name;

	private SortOrder sortOrder = SortOrder.Ascending;

	public SortKey GetSortKey()
	{
		return this.sortKey;
	}

	public void SetSortKey(SortKey sortKey)
	{
		this.sortKey = sortKey;
	}

	public SortOrder GetSortOrder()
	{
		return this.sortOrder;
	}

	public void SetSortOrder(SortOrder sortOrder)
	{
		this.sortOrder = sortOrder;
	}

	public int Compare(object x, object y)
	{
		BookmarkTreeNode first = x as BookmarkTreeNode;
		BookmarkTreeNode second = y as BookmarkTreeNode;
		if (first == null || second == null || first.GetFolder() == null || second.GetFolder() == null)
		{
			return 0;
		}
		int result;
		if (this.sortKey == SortKey.Name && this.sortOrder != SortOrder.None)
		{
			result = string.Compare(first.GetFolder().GetName(), second.GetFolder().GetName(), StringComparison.CurrentCultureIgnoreCase);
		}
		else
		{
			result = GetPosition(first.GetFolder()).CompareTo(GetPosition(second.GetFolder()));
		}
		return this.sortOrder == SortOrder.Descending ? -result : result;
	}

	private static int GetPosition(Folder folder)
	{
		return folder.GetParent() != null ? folder.GetParent().GetChildren().IndexOf(folder) : 0;
	}
}
