/*
 * Carries the result of an update check: a version on success or an exception on failure. The
 * version starts as an empty Version rather than null, and the exception constructor resets it to
 * that, so GetVersion still returns an object on failure.
 */
using System;

internal sealed class UpdateCheckEventArgs : EventArgs
{
    #region Instance Fields

    private Exception exception;
    private Version version = new Version();

    #endregion


    #region Constructors

    public UpdateCheckEventArgs()
    {
    }
    public UpdateCheckEventArgs(Version version)
    {
        this.version = version;
        this.exception = null;
    }
    public UpdateCheckEventArgs(Exception exception)
    {
        this.version = new Version();
        this.exception = exception;
    }
    #endregion


    #region Methods

    public Version GetVersion()
    {
        return this.version;
    }
    protected void SetVersion(Version version)
    {
        this.version = version;
    }
    public Exception GetException()
    {
        return this.exception;
    }
    protected void SetException(Exception exception)
    {
        this.exception = exception;
    }
    #endregion
}
