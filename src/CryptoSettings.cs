/// <summary>
/// Holds three mutable public static integers; creating an instance adds no state.
/// </summary>
internal sealed class CryptoSettings
{
    public CryptoSettings()
    {
    }

    public static int FirstValue = 3;
    public static int SecondValue = 13;
    public static int ThirdValue = 2;
}
