/*
 * An exception type with the three usual constructors, adding no members of its own.
 */
using System;
using System.Windows.Forms;
internal sealed class LicenseSetupException : Exception
{
	public LicenseSetupException()
	{
	}
	public LicenseSetupException(string message) : base(message)
	{
	}
	public LicenseSetupException(string message, Exception innerException) : base(message, innerException)
	{
	}
}
