/*
 * Exception type with only a parameterless constructor and no data.
 */
using System;

using System.Windows.Forms;

internal sealed class PlaceholderException : Exception
{
    #region Constructors

    public PlaceholderException()
    {
    }
    #endregion
}
