using System.Windows.Forms;

/// <summary>
/// A view that the main window's content area holds; the window shows one view at a time.
/// </summary>
internal interface IContentView
{
	/// <summary>
	/// Shows the view in the content area.
	/// </summary>
	void ShowView();

	/// <summary>
	/// Hides the view.
	/// </summary>
	void HideView();

	/// <summary>
	/// Whether the view lets the main window close; it may ask the user first.
	/// </summary>
	bool CanClose(CloseReason closeReason);
}
