/// <summary>
/// Mixes bytes with a repeating key.
/// </summary>
internal static class StringMixer
{
	/// <summary>
	/// Each byte is combined (XOR) with the key byte at the same position, the key repeating.
	/// </summary>
	public static byte[] smethod_1(byte[] data, byte[] key)
	{
		byte[] result = new byte[data.Length];
		for (int i = 0; i < data.Length; i++)
		{
			result[i] = (byte)(data[i] ^ key[i % key.Length]);
		}
		return result;
	}
}
