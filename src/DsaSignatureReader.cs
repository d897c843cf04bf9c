using System.Security.Cryptography;

/// <summary>
/// Reads the DER form of a DSA signature or key: a SEQUENCE of INTEGERs.
/// </summary>
internal sealed class DsaSignatureReader
{
	private byte[] data;
	private int position;

	public DsaSignatureReader(byte[] data)
	{
		this.data = data;
	}

	/// <summary>
	/// Reads the SEQUENCE header and returns the length of its content.
	/// </summary>
	public int method_9()
	{
		return ReadHeader(0x30);
	}

	/// <summary>
	/// Reads the next INTEGER and returns its content bytes as they stand.
	/// </summary>
	public byte[] method_15()
	{
		int length = ReadHeader(0x02);
		byte[] value = new byte[length];
		System.Array.Copy(data, position, value, 0, length);
		position += length;
		return value;
	}

	private int ReadHeader(byte tag)
	{
		if (position + 2 > data.Length || data[position] != tag)
		{
			throw new CryptographicException();
		}
		position++;
		int length = data[position++];
		// A first byte 0x8n says that the length follows in the next n bytes.
		if ((length & 0x80) != 0)
		{
			int count = length & 0x7F;
			length = 0;
			for (int i = 0; i < count; i++)
			{
				length = (length << 8) | ReadByte();
			}
		}
		if (length < 0 || position + length > data.Length)
		{
			throw new CryptographicException();
		}
		return length;
	}

	private int ReadByte()
	{
		if (position >= data.Length)
		{
			throw new CryptographicException();
		}
		return data[position++];
	}
}
