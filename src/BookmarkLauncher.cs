/*
 * Opens a URI, either by starting the browser registered in BookmarkRegistry under browserKey with
 * the absolute URI put into that browser's argument format, or by using the URI text itself as the
 * file name to start. URIs with the file scheme are refused unless the caller sets
 * AllowFileLaunch.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

public static class BookmarkLauncher
{
	[Flags]
	internal enum OpenOptions
	{
		None = 0,
		AllowFileLaunch = 1
	}

	internal static void OpenUri(Uri uri, string browserKey, BookmarkLauncher.OpenOptions options)
	{
		if (uri == null)
		{
			throw new ArgumentNullException();
		}
		// Masking with AllowFileLaunch leaves 1 only when that bit is set, so None refuses file
		// URIs.
		if (uri.Scheme == Uri.UriSchemeFile && !Convert.ToBoolean(options & BookmarkLauncher.OpenOptions.AllowFileLaunch))
		{
			throw new OperationFailedException();
		}
		string text = uri.ToString();
		ProcessStartInfo processStartInfo = new ProcessStartInfo();
		if (!string.IsNullOrEmpty(browserKey) && BookmarkRegistry.GetInstance().GetBrowsers().ContainsKey(browserKey))
		{
			// AbsoluteUri is the escaped form, while the text from ToString used in the other
			// branch is unescaped.
			string escapedText = uri.AbsoluteUri;
			processStartInfo.FileName = BookmarkRegistry.GetInstance().GetBrowsers()[browserKey].GetExecutablePath();
			string arguments = string.Format(BookmarkRegistry.GetInstance().GetBrowsers()[browserKey].GetArgumentsFormat(), escapedText);
			if (string.IsNullOrEmpty(arguments))
			{
				arguments = escapedText;
			}
			processStartInfo.Arguments = arguments;
		}
		else
		{
			processStartInfo.FileName = text;
		}
		try
		{
			Process.Start(processStartInfo);
		}
		catch (Win32Exception ex)
		{
			// The value is E_FAIL, an HRESULT that no native error code equals, so every failed launch
			// propagates to the caller, which tells the user.
			if (ex.NativeErrorCode != -2147467259)
			{
				throw;
			}
		}
	}
}
