using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Descriptor "Edge": the favorites of legacy Edge, a Favorites folder of .url shortcuts whose
/// order is kept in the registry value "Order" of each folder.
/// </summary>
internal sealed class EdgeFavoritesSource : InternetExplorerBrowser
{
    public EdgeFavoritesSource() : base(new EdgeFavoritesImporter(), new EdgeFavoritesOrderWriter())
    {
    }

    public override string GetId()
    {
        return "Edge";
    }

    public override string GetName()
    {
        return "Edge";
    }

    /// <summary>
    /// Edge's Favorites folder, when there is one.
    /// </summary>
    public override List<string> GetBookmarkFiles()
    {
        List<string> list = new List<string>();
        string favoritesPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"Packages\Microsoft.MicrosoftEdge_8wekyb3d8bbwe\AC\MicrosoftEdge\User\Default\Favorites");
        if (Directory.Exists(favoritesPath))
        {
            list.Add(favoritesPath);
        }
        return list;
    }

    /// <summary>
    /// The key below HKEY_CLASSES_ROOT that holds a key for each favorites folder, named by its
    /// path below the Favorites folder, with the folder's "Order" value.
    /// </summary>
    public static string GetFavOrderKeyPath()
    {
        return @"Local Settings\Software\Microsoft\Windows\CurrentVersion\AppContainer\Storage\microsoft.microsoftedge_8wekyb3d8bbwe\MicrosoftEdge\FavOrder";
    }
}
