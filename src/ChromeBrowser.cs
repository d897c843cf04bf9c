using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

/// <summary>
/// The Chrome bookmarks file (key "ChromeJson"): read by ChromeBookmarksImportTask and written,
/// with its checksum, by ChromeBookmarksExportTask.
/// </summary>
internal sealed class ChromeBrowser : BrowserBase
{
    private ImportTaskBase importer = new ChromeBookmarksImportTask();
    private BackgroundTask exporter = new ChromeBookmarksExportTask();

    public override string GetId()
    {
        return "ChromeJson";
    }

    public override string GetName()
    {
        return "Chrome";
    }

    public override string GetDisplayName()
    {
        return String.Format(StringResources.GetString("125"), this.GetName());
    }

    public override string GetBrowseTitle()
    {
        return String.Format(StringResources.GetString("127"), this.GetDisplayName());
    }

    public override string GetDescription()
    {
        return String.Format(StringResources.GetString("128"), this.GetDisplayName());
    }

    public override string GetDefaultExtension()
    {
        return null;
    }

    public override Image GetIcon()
    {
        return IconResources.GetChromeIcon();
    }

    public override ImportTaskBase GetImporter()
    {
        return this.importer;
    }

    public override BackgroundTask GetExporter()
    {
        return this.exporter;
    }

    public override string GetFileFilter()
    {
        return String.Format("{0} (Bookmarks)|Bookmarks|{1} (*.*)|*.*", this.GetDisplayName(), StringResources.GetString("129"));
    }

    public override BookmarkFormat GetAccessType()
    {
        return BookmarkFormat.File;
    }

    public override bool SupportedBackup()
    {
        return true;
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
        return true;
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
    /// The default profile's Bookmarks file, where Chrome keeps it on this system.
    /// </summary>
    public override List<string> GetBookmarkFiles()
    {
        string home = Environment.GetEnvironmentVariable("HOME") ?? string.Empty;
        string path;
        if (Environment.OSVersion.Platform == PlatformID.MacOSX || (Environment.OSVersion.Platform == PlatformID.Unix && PlatformInfo.IsMacOS()))
        {
            path = Path.Combine(home, "Library/Application Support/Google/Chrome/Default/Bookmarks");
        }
        else if (Environment.OSVersion.Platform == PlatformID.Unix)
        {
            path = Path.Combine(home, ".config/google-chrome/Default/Bookmarks");
        }
        else
        {
            path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Google\\Chrome\\User Data\\Default\\Bookmarks");
        }
        List<string> files = new List<string>();
        if (File.Exists(path))
        {
            files.Add(path);
        }
        return files;
    }
}
