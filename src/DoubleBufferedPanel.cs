/*
 * A panel that paints through an off-screen buffer to reduce flicker.
 */
using System.Windows.Forms;

internal sealed class DoubleBufferedPanel : Panel
{
	public DoubleBufferedPanel()
	{
		this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
		this.UpdateStyles();
	}
}
