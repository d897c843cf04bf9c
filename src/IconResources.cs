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
	public static Image GetKonquerorIcon()
	{
		return CreatePlaceholder();
	}

	/// <summary>The XBEL format icon.</summary>
	public static Image GetXbelIcon()
	{
		return CreatePlaceholder();
	}

	/// <summary>The bookmark icon marked "add".</summary>
	public static Image GetBookmarkAddIcon()
	{
		return CreatePlaceholder();
	}

	/// <summary>The plain bookmark icon.</summary>
	public static Image GetBookmarkBaseIcon()
	{
		return CreatePlaceholder();
	}

	/// <summary>The bookmark icon marked "modify".</summary>
	public static Image GetBookmarkModifyIcon()
	{
		return CreatePlaceholder();
	}

	/// <summary>The bookmark icon marked "remove".</summary>
	public static Image GetBookmarkRemoveIcon()
	{
		return CreatePlaceholder();
	}

	/// <summary>The folder icon marked "add".</summary>
	public static Image GetFolderAddIcon()
	{
		return CreatePlaceholder();
	}

	/// <summary>The plain folder icon.</summary>
	public static Image GetFolderBaseIcon()
	{
		return CreatePlaceholder();
	}

	/// <summary>The folder icon marked "modify".</summary>
	public static Image GetFolderModifyIcon()
	{
		return CreatePlaceholder();
	}

	/// <summary>The folder icon marked "remove".</summary>
	public static Image GetFolderRemoveIcon()
	{
		return CreatePlaceholder();
	}

	private static Image CreatePlaceholder()
	{
		return new Bitmap(16, 16);
	}
}
