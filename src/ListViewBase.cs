using System.Windows.Forms;

/// <summary>
/// Base of the bookmark list: the list's own hooks, its items and the sort mark in the column
/// headers.
/// </summary>
internal class ListViewBase : ListView
{
	private const string AscendingMark = " \u25B2";

	private const string DescendingMark = " \u25BC";

	/// <summary>
	/// Hook for a click that brings the list into focus; derived lists override it.
	/// </summary>
	public virtual void OnFocusClick(MouseEventArgs e)
	{
	}

	public void ClearItems()
	{
		Items.Clear();
	}

	/// <summary>
	/// Marks the sorted column's header with an arrow pointing the way of the order.
	/// </summary>
	public void SetSortIndicator(int column, SortOrder sortOrder)
	{
		ClearSortIndicator();
		if (sortOrder != SortOrder.None)
		{
			Columns[column].Text += sortOrder == SortOrder.Ascending ? AscendingMark : DescendingMark;
		}
	}

	public void ClearSortIndicator()
	{
		foreach (ColumnHeader column in Columns)
		{
			if (column.Text.EndsWith(AscendingMark) || column.Text.EndsWith(DescendingMark))
			{
				column.Text = column.Text.Substring(0, column.Text.Length - AscendingMark.Length);
			}
		}
	}
}
