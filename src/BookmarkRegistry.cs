using System.Collections.Generic;
using PrileDex.TransmutePro;

/// <summary>
/// Holds every bookmark format descriptor of the program, keyed by its format key.
/// </summary>
internal sealed class BookmarkRegistry
{
    private static BookmarkRegistry instance = new BookmarkRegistry();

    private Dictionary<string, IBookmarkFormat> formats = new Dictionary<string, IBookmarkFormat>();

    /// <summary>
    /// Registers the descriptors; the menus list them in this order.
    /// </summary>
    private BookmarkRegistry()
    {
        this.Register(new ChromeBrowser());
        this.Register(new FirefoxBrowser());
        this.Register(new FirefoxJsonImporter());
        this.Register(new FirefoxSqlBrowser());
        this.Register(new InternetExplorerBrowser());
        this.Register(new EdgeFavoritesSource());
        this.Register(new OperaBrowser());
        this.Register(new SeaMonkeyBrowser());
        this.Register(new KMeleonBrowser());
        this.Register(new KonquerorBrowserFormat());
        this.Register(new XbelFormat());
    }

    public static BookmarkRegistry GetInstance()
    {
        return instance;
    }

    private void Register(IBookmarkFormat format)
    {
        this.formats.Add(format.GetId(), format);
    }

    /// <summary>
    /// Gets the formats, keyed by format key.
    /// </summary>
    public Dictionary<string, IBookmarkFormat> GetFormats()
    {
        return this.formats;
    }

    /// <summary>
    /// Gets the formats whose browser can open a link, keyed by format key.
    /// </summary>
    public Dictionary<string, IBookmarkFormat> GetBrowsers()
    {
        Dictionary<string, IBookmarkFormat> browsers = new Dictionary<string, IBookmarkFormat>();
        foreach (KeyValuePair<string, IBookmarkFormat> format in this.formats)
        {
            if (format.Value.CanUseExternalBrowser() && !string.IsNullOrEmpty(format.Value.GetExecutablePath()))
            {
                browsers.Add(format.Key, format.Value);
            }
        }
        return browsers;
    }
}
