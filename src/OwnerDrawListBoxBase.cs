using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Base of the program's drawn list boxes: the control paints itself, each row through OnDrawItem,
/// so a derived list can draw over the rows in OnPaint (a hint on an empty list).
/// </summary>
internal class OwnerDrawListBoxBase : ListBox
{
	public OwnerDrawListBoxBase()
	{
		DrawMode = DrawMode.OwnerDrawFixed;
		SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
	}

	protected override void OnPaint(PaintEventArgs e)
	{
		e.Graphics.Clear(BackColor);
		for (int index = TopIndex; index >= 0 && index < Items.Count; index++)
		{
			Rectangle bounds = GetItemRectangle(index);
			if (bounds.Top > ClientRectangle.Bottom)
			{
				break;
			}
			DrawItemState state = SelectedIndices.Contains(index) ? DrawItemState.Selected : DrawItemState.None;
			OnDrawItem(new DrawItemEventArgs(e.Graphics, Font, bounds, index, state, ForeColor, BackColor));
		}
		base.OnPaint(e);
	}
}
