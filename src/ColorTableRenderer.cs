using System.Windows.Forms;

/// <summary>
/// Draws tool strips and menus with a SystemColorTable.
/// </summary>
internal sealed class ColorTableRenderer : ToolStripProfessionalRenderer
{
	public ColorTableRenderer(SystemColorTable colorTable) : base(colorTable)
	{
	}
}
