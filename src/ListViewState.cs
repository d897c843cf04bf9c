using System;
using System.Windows.Forms;

/// <summary>
/// The kept layout of a BookmarkListView: sorting, view mode and columns.
/// </summary>
[Serializable]
public sealed class ListViewState
{
	public int SortColumn { get; set; }

	public SortOrder SortOrder { get; set; }

	public View View { get; set; }

	public ListViewColumnState[] ColumnStates { get; set; }
}
