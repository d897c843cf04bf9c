using System.Windows.Forms;

#region BookmarkViewControl
/// <summary>
/// Provides the implementation of the <see cref="BookmarkViewControl"/> class.
/// </summary>
public sealed class BookmarkViewControl : SyncControl, IContentView, IDialogHost
{
    #region Constructor
    /// <summary>
    /// Initializes a new instance of the <see cref="BookmarkViewControl"/> class.
    /// </summary>
    public BookmarkViewControl()
    { }
    #endregion

    #region Method
    /// <summary>
    /// Deactivates the control from duty.
    /// </summary>
    public void HideView()
    {
        this.Hide();
    }

    /// <summary>
    /// Activates the control into duty.
    /// </summary>
    public void ShowView()
    {
        this.Dock = DockStyle.Fill;
        this.Show();
    }

    /// <summary>
    /// Reloads the localized display text of the control.
    /// </summary>
    public void ReloadView()
    {
        this.LocalizeText();
    }

    /// <summary>
    /// Determines whether the control may close.
    /// </summary>
    /// <param name="closeReason">The reason for the closing.</param>
    public bool CanClose(CloseReason closeReason)
    {
        return this.ConfirmProfileClose(closeReason);
    }

    /// <summary>
    /// Gets the view state object.
    /// </summary>
    public object GetViewState()
    {
        return null;
    }

    /// <summary>
    /// Sets the view state object.
    /// </summary>
    /// <param name="viewState">The object to be consumed.</param>
    public void SetViewState(object viewState)
    {
    }
    #endregion
}
#endregion
