using System.Windows.Forms;

/// <summary>
/// A menu entry made at run time for one option, such as a column; the menus remove these before
/// they add them again.
/// </summary>
internal sealed class OptionMenuItem : ToolStripMenuItem
{
	public OptionMenuItem()
	{
	}

	public OptionMenuItem(string text) : base(text)
	{
	}
}
