using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

/// <summary>
/// Descriptor "Edge": the favorites of legacy Edge, a Favorites folder of .url shortcuts whose
/// order is kept in the registry value "Order" of each folder.
/// </summary>
internal sealed class EdgeFavoritesSource : BrowserBase
{
    private ImportTaskBase importTask = new EdgeFavoritesImporter();
    private BackgroundTask exportTask = new EdgeFavoritesOrderWriter();

    public EdgeFavoritesSource()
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

    public override string GetDisplayName()
    {
        return string.Format(StringResources.GetString("125"), this.GetName());
    }

    public override string GetBrowseTitle()
    {
        return string.Format(StringResources.GetString("127"), this.GetDisplayName());
    }

    public override string GetDescription()
    {
        return string.Format(StringResources.GetString("128"), this.GetDisplayName());
    }

    public override string GetDefaultExtension()
    {
        return null;
    }

    /// <summary>
    /// A blank placeholder: the picture is not part of the sources.
    /// </summary>
    public override Image GetIcon()
    {
        return new Bitmap(16, 16);
    }

    public override ImportTaskBase GetImporter()
    {
        return this.importTask;
    }

    public override BackgroundTask GetExporter()
    {
        return this.exportTask;
    }

    /// <summary>
    /// A folder is chosen, so there is no file filter.
    /// </summary>
    public override string GetFileFilter()
    {
        return null;
    }

    public override BookmarkFormat GetAccessType()
    {
        return BookmarkFormat.Folder;
    }

    public override bool SupportedBackup()
    {
        return false;
    }

    public override bool GetFileCreationSupport()
    {
        return true;
    }

    public override bool SupportsFolders()
    {
        return true;
    }

    public override bool SupportsDescriptions()
    {
        return false;
    }

    public override bool SupportsDates()
    {
        return false;
    }

    public override bool IsExperimental()
    {
        return false;
    }

    public override bool IsHidden()
    {
        return false;
    }

    public override bool SupportsUnicode()
    {
        return true;
    }

    public override bool RequiresElevation()
    {
        return false;
    }

    public override bool GetFileMustExist()
    {
        return false;
    }

    public override bool IsDeprecated()
    {
        return false;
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
