/// <summary>
/// Extends CancelEventArgs with one extra flag, set by the two-argument constructor or the
/// protected SetConfirmed and returned by IsConfirmed, kept apart from the inherited Cancel value.
/// </summary>
internal sealed class ConfirmCancelEventArgs : System.ComponentModel.CancelEventArgs
{
    private bool f_bUserCancelled;

    public ConfirmCancelEventArgs()
    {
    }

    public ConfirmCancelEventArgs(bool bCancel) : base(bCancel)
    {
    }

    public ConfirmCancelEventArgs(bool bCancel, bool bUserCancelled) : base(bCancel)
    {
        f_bUserCancelled = bUserCancelled;
    }

    public bool IsConfirmed()
    {
        return f_bUserCancelled;
    }

    protected void SetConfirmed(bool bUserCancelled)
    {
        f_bUserCancelled = bUserCancelled;
    }
}
