using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A group of controls under a caption with a line. A collapsible group folds to its caption when
/// the caption is clicked.
/// </summary>
internal sealed class CollapsibleDetailsGroup : Panel
{
	private int? expandedHeight;

	private Color headerLineColor = SystemColors.ControlDark;

	private Color headerTextColor = SystemColors.ControlText;

	private bool collapsible = true;

	private bool expanded = true;

	private bool captionVisible = true;

	public CollapsibleDetailsGroup()
	{
		SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
	}

	public override string Text
	{
		get { return base.Text; }
		set { base.Text = value; Invalidate(); }
	}

	/// <summary>
	/// The height when expanded; null keeps the size the layout gives.
	/// </summary>
	public void SetExpandedHeight(int? expandedHeight)
	{
		this.expandedHeight = expandedHeight;
	}

	public void SetHeaderLineColor(Color headerLineColor)
	{
		this.headerLineColor = headerLineColor;
		Invalidate();
	}

	public void SetHeaderTextColor(Color headerTextColor)
	{
		this.headerTextColor = headerTextColor;
		Invalidate();
	}

	public void SetCollapsible(bool collapsible)
	{
		this.collapsible = collapsible;
	}

	/// <summary>
	/// A group without its caption shows its controls alone.
	/// </summary>
	public void SetCaptionVisible(bool captionVisible)
	{
		this.captionVisible = captionVisible;
		PerformLayout();
		Invalidate();
	}

	public void SetExpanded(bool expanded)
	{
		this.expanded = expanded;
		foreach (Control control in Controls)
		{
			control.Visible = expanded;
		}
		if (!expanded)
		{
			Height = GetHeaderHeight() + Padding.Bottom;
		}
		else if (expandedHeight.HasValue)
		{
			Height = expandedHeight.Value;
		}
		Invalidate();
	}

	private int GetHeaderHeight()
	{
		if (!captionVisible)
		{
			return 0;
		}
		return Font.Height + 4;
	}

	/// <summary>
	/// The children start below the caption.
	/// </summary>
	public override Rectangle DisplayRectangle
	{
		get
		{
			Rectangle rectangle = base.DisplayRectangle;
			return new Rectangle(rectangle.Left, rectangle.Top + GetHeaderHeight(), rectangle.Width, Math.Max(0, rectangle.Height - GetHeaderHeight()));
		}
	}

	/// <summary>
	/// A group that sizes itself leaves room for its caption.
	/// </summary>
	public override Size GetPreferredSize(Size proposedSize)
	{
		Size size = base.GetPreferredSize(proposedSize);
		return new Size(size.Width, size.Height + GetHeaderHeight());
	}

	protected override void OnPaint(PaintEventArgs e)
	{
		base.OnPaint(e);
		if (!captionVisible)
		{
			return;
		}
		string caption = (collapsible ? (expanded ? "- " : "+ ") : string.Empty) + Text;
		Size size = TextRenderer.MeasureText(e.Graphics, caption, Font);
		TextRenderer.DrawText(e.Graphics, caption, Font, new Point(0, 0), headerTextColor);
		using (Pen pen = new Pen(headerLineColor))
		{
			e.Graphics.DrawLine(pen, size.Width + 2, size.Height / 2, Width - 1, size.Height / 2);
		}
	}

	protected override void OnMouseClick(MouseEventArgs e)
	{
		base.OnMouseClick(e);
		if (collapsible && e.Y < GetHeaderHeight())
		{
			SetExpanded(!expanded);
		}
	}
}
