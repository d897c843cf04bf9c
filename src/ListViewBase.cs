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

	/// <summary>
	/// In the details view, widens the last column over the width the columns leave free, so the
	/// rows reach the list's right edge.
	/// </summary>
	public void UpdateVisibleContentWidth()
	{
		if (View != View.Details || Columns.Count == 0)
		{
			return;
		}
		int width = 0;
		ColumnHeader last = Columns[0];
		foreach (ColumnHeader column in Columns)
		{
			width += column.Width;
			if (column.DisplayIndex > last.DisplayIndex)
			{
				last = column;
			}
		}
		if (width < ClientSize.Width)
		{
			last.Width += ClientSize.Width - width;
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
