using System;
using System.Net;

/// <summary>
/// Writes bytes to an address: a file:// path or an http(s) address (sent with PUT).
/// </summary>
internal static class RemoteFileTransfer
{
	public static void UploadBytes(byte[] data, Uri uri, NetworkCredential credential)
	{
		using (WebClient client = new WebClient())
		{
			client.Credentials = credential;
			client.UploadData(uri, "PUT", data);
		}
	}
}
