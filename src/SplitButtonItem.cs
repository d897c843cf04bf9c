/*
 * A tool-strip split button that also implements ISplitItem and adds no members of its own.
 */
using System.Windows.Forms;

internal sealed class SplitButtonItem : ToolStripSplitButton, ISplitItem
{
    public SplitButtonItem()
    {
    }
}
