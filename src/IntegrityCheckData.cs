/// <summary>
/// Holds the maker's public key that licence signatures are checked against. The first commit does
/// not hold that key and nobody may supply it, so no key data stands here and no signature
/// verifies: every licence key is refused and the program runs on its DemoLicense.
/// </summary>
internal static class IntegrityCheckData
{
	public static byte[] smethod_1()
	{
		return new byte[0];
	}
}
