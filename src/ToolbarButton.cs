using System.Windows.Forms;

internal sealed class ToolbarButton : ToolStripButton, ISplitItem
{
	public ToolbarButton()
	{
	}
}
