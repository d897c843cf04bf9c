using System.Drawing;

/// <summary>
/// The icons of the browsers, the file formats and the preview tree. The pictures themselves are
/// not part of the sources: each getter gives a blank 16x16 placeholder.
/// </summary>
internal static class IconResources
{
	/// <summary>The Firefox icon.</summary>
	public static Image GetFirefoxIcon()
	{
		return CreatePlaceholder();
	}

	/// <summary>The K-Meleon icon.</summary>
	public static Image GetKMeleonImage()
	{
		return CreatePlaceholder();
	}

	/// <summary>The Opera icon.</summary>
	public static Image GetOperaIcon()
	{
		return CreatePlaceholder();
	}

	/// <summary>The Chrome icon.</summary>
	public static Image GetChromeIcon()
	{
		return CreatePlaceholder();
	}

	/// <summary>The SeaMonkey icon.</summary>
	public static Image GetSeaMonkeyImage()
	{
		return CreatePlaceholder();
	}

	/// <summary>The Konqueror format icon.</summary>
	public static Image smethod_28()
	{
		return CreatePlaceholder();
	}

	/// <summary>The XBEL format icon.</summary>
	public static Image smethod_34()
	{
		return CreatePlaceholder();
	}

	/// <summary>The bookmark icon marked "add".</summary>
	public static Image smethod_9()
	{
		return CreatePlaceholder();
	}

	/// <summary>The plain bookmark icon.</summary>
	public static Image smethod_10()
	{
		return CreatePlaceholder();
	}

	/// <summary>The bookmark icon marked "modify".</summary>
	public static Image smethod_11()
	{
		return CreatePlaceholder();
	}

	/// <summary>The bookmark icon marked "remove".</summary>
	public static Image smethod_12()
	{
		return CreatePlaceholder();
	}

	/// <summary>The folder icon marked "add".</summary>
	public static Image smethod_21()
	{
		return CreatePlaceholder();
	}

	/// <summary>The plain folder icon.</summary>
	public static Image smethod_22()
	{
		return CreatePlaceholder();
	}

	/// <summary>The folder icon marked "modify".</summary>
	public static Image smethod_23()
	{
		return CreatePlaceholder();
	}

	/// <summary>The folder icon marked "remove".</summary>
	public static Image smethod_24()
	{
		return CreatePlaceholder();
	}

	private static Image CreatePlaceholder()
	{
		return new Bitmap(16, 16);
	}
}
