/// <summary>
/// Marks the toolbar items that can stand in a split toolbar: SplitButtonItem and ToolbarButton.
/// </summary>
internal interface ISplitItem
{
}
