using System;
using System.Windows.Forms;

/// <summary>
/// The kept layout of one list column: shown or not, alignment, width and display position.
/// </summary>
[Serializable]
public sealed class ListViewColumnState
{
	public ListViewColumnState()
	{
	}

	public ListViewColumnState(string key, bool visible, HorizontalAlignment textAlignment, int width, int index)
	{
		Key = key;
		Visible = visible;
		TextAlignment = textAlignment;
		Width = width;
		Index = index;
	}

	public string Key { get; set; }

	public bool Visible { get; set; }

	public HorizontalAlignment TextAlignment { get; set; }

	public int Width { get; set; }

	public int Index { get; set; }
}
