/// <summary>
/// A TableLayoutPanel whose constructor enables double buffering, so repaints draw off-screen
/// before showing.
/// </summary>
internal sealed class TableLayout : System.Windows.Forms.TableLayoutPanel
{
    public TableLayout()
    {
        this.DoubleBuffered = true;
    }
}
