/*
 * Carries one display string with an event, set through the constructor or the protected
 * SetMessage and read by GetMessage; it stays null after the parameterless constructor.
 */
using System;

public sealed class MessageEventArgs : EventArgs
{
    private string f_sUserDisplayString;

    public MessageEventArgs()
    {
    }

    public MessageEventArgs(string sUserDisplayString)
    {
        f_sUserDisplayString = sUserDisplayString;
    }

    public string GetMessage()
    {
        return f_sUserDisplayString;
    }


    protected void SetMessage(string sUserDisplayString)
    {
        f_sUserDisplayString = sUserDisplayString;
    }
}
