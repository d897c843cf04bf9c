using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

internal sealed class KonquerorBrowserFormat : BrowserBase
{
    private BackgroundTask exporter = new DefaultBookmarkExporter();
    private ImportTaskBase importTask = new XbelImportTask();

    public KonquerorBrowserFormat()
    {
    }

    public override ImportTaskBase GetImporter()
    {
        return this.importTask;
    }

    public override BackgroundTask GetExporter()
    {
        return this.exporter;
    }

    public override string GetId()
    {
        return "Konqueror";
    }

    public override string GetName()
    {
        return "Konqueror";
    }

    public override string GetDisplayName()
    {
        return string.Format(StringResources.GetString("125"), this.GetName());
    }

    public override string GetBrowseTitle()
    {
        return string.Format(StringResources.GetString("127"), this.GetDisplayName());
    }

    public override List<string> GetBookmarkFiles()
    {
        string path = null;
        try
        {
            if (Environment.OSVersion.Platform == PlatformID.MacOSX)
            {
                path = Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".kde/share/apps/konqueror/bookmarks.xml");
            }
            else if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                path = Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".kde/share/apps/konqueror/bookmarks.xml");
            }
            else
            {
                path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @".kde\share\apps\konqueror\bookmarks.xml");
            }
            if (!(string.IsNullOrEmpty(path) || !File.Exists(path)))
            {
                List<string> list = new List<string>();
                list.Add(path);
                return list;
            }
        }
        catch (Exception)
        {
        }
        return new List<string>();
    }

    public override string GetDescription()
    {
        return string.Format(StringResources.GetString("128"), this.GetDisplayName());
    }

    public override string GetDefaultExtension()
    {
        return null;
    }

    public override Image GetIcon()
    {
        return IconResources.GetKonquerorIcon();
    }

    public override string GetFileFilter()
    {
        return string.Format("{0} (*.xml)|*.xml|{1} (*.*)|*.*", this.GetDisplayName(), StringResources.GetString("129"));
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
        return true;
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
}
