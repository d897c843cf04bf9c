/// <summary>
/// Marks a view that opens its own dialogs over the main window.
/// </summary>
internal interface IDialogHost
{
}
