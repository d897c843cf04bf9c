using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

/// <summary>
/// Descriptor "InternetExplorer": the Favorites folder of .url shortcuts. Edge's descriptor derives from it.
/// </summary>
internal class InternetExplorerBrowser : BrowserBase
{
    private ImportTaskBase importTask;
    private BackgroundTask exportTask;

    public InternetExplorerBrowser() : this(new BookmarkImporterBase(), new BookmarkOrderWriter())
    {
    }

    protected InternetExplorerBrowser(ImportTaskBase importTask, BackgroundTask exportTask)
    {
        this.importTask = importTask;
        this.exportTask = exportTask;
    }

    public override string GetId()
    {
        return "InternetExplorer";
    }

    public override string GetName()
    {
        return "Internet Explorer";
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
    /// The user's Favorites folder, when there is one.
    /// </summary>
    public override List<string> GetBookmarkFiles()
    {
        List<string> list = new List<string>();
        string favoritesPath = Environment.GetFolderPath(Environment.SpecialFolder.Favorites);
        if (!string.IsNullOrEmpty(favoritesPath) && Directory.Exists(favoritesPath))
        {
            list.Add(favoritesPath);
        }
        return list;
    }
}
