using System;
using System.Drawing;
using System.IO;

/// <summary>
/// Turns pictures stored as text back into images.
/// </summary>
internal static class ImageCodec
{
	/// <summary>
	/// Decodes a base64 string holding a PNG (or any other format GDI+ reads) into an image.
	/// </summary>
	public static Image FromBase64(string base64)
	{
		// The stream stays open: an image read from a stream needs it for its whole life.
		return Image.FromStream(new MemoryStream(Convert.FromBase64String(base64)));
	}
}
