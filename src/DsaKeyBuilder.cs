using System.Security.Cryptography;

/// <summary>
/// Builds DSA parameters from the DER key data: a SEQUENCE of the INTEGERs P, Q, G, Y and, for a
/// private key, X.
/// </summary>
internal sealed class DsaKeyBuilder
{
	private byte[] keyData;
	private bool publicOnly;

	public DsaKeyBuilder(byte[] keyData, bool publicOnly)
	{
		this.keyData = keyData;
		this.publicOnly = publicOnly;
	}

	/// <summary>
	/// Throws CryptographicException when the key data is not such a sequence.
	/// </summary>
	public DSAParameters method_4()
	{
		DsaSignatureReader reader = new DsaSignatureReader(keyData);
		reader.method_9();
		DSAParameters parameters = new DSAParameters();
		parameters.P = TrimSign(reader.method_15());
		parameters.Q = TrimSign(reader.method_15());
		parameters.G = TrimSign(reader.method_15());
		parameters.Y = TrimSign(reader.method_15());
		if (!publicOnly)
		{
			parameters.X = TrimSign(reader.method_15());
		}
		return parameters;
	}

	/// <summary>
	/// Drops the zero byte DER puts before a value whose top bit is set.
	/// </summary>
	private static byte[] TrimSign(byte[] value)
	{
		if (value.Length > 1 && value[0] == 0)
		{
			byte[] trimmed = new byte[value.Length - 1];
			System.Array.Copy(value, 1, trimmed, 0, trimmed.Length);
			return trimmed;
		}
		return value;
	}
}
