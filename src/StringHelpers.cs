using System;
using System.Text;

/// <summary>
/// Text helpers for licence keys: hex conversion and grouping.
/// </summary>
internal static class StringHelpers
{
	/// <summary>
	/// Splits the text into pieces of the given size and joins them with the separator.
	/// </summary>
	public static string ChunkAndJoin(string text, int size, string separator)
	{
		StringBuilder builder = new StringBuilder();
		for (int i = 0; i < text.Length; i += size)
		{
			if (i > 0)
			{
				builder.Append(separator);
			}
			builder.Append(text.Substring(i, Math.Min(size, text.Length - i)));
		}
		return builder.ToString();
	}

	/// <summary>
	/// Upper-case hex, two digits a byte.
	/// </summary>
	public static string BytesToHex(byte[] data)
	{
		return BitConverter.ToString(data).Replace("-", string.Empty);
	}

	/// <summary>
	/// Throws FormatException on an odd length or a character that is not a hex digit.
	/// </summary>
	public static byte[] HexToBytes(string hex)
	{
		if (hex.Length % 2 != 0)
		{
			throw new FormatException();
		}
		byte[] data = new byte[hex.Length / 2];
		for (int i = 0; i < data.Length; i++)
		{
			int high = HexConverter.HexDigitToValue(hex[i * 2]);
			int low = HexConverter.HexDigitToValue(hex[i * 2 + 1]);
			if (high < 0 || low < 0)
			{
				throw new FormatException();
			}
			data[i] = (byte)((high << 4) | low);
		}
		return data;
	}
}
