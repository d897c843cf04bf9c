using System;
using System.Collections.Generic;

internal sealed class XbelFormat : BrowserBase
{
    private ImportTaskBase importTask = new XbelImportTask();
    private BackgroundTask exportTask = new XbelExporter();

    public XbelFormat()
    {
    }

    public override string GetId()
    {
        return "XBEL";
    }
    public override string GetName()
    {
        return "XBEL";
    }

    public override string GetDisplayName()
    {
        return String.Format(StringResources.GetString("125"), GetName());
    }

    public override string GetBrowseTitle()
    {
        return String.Format(StringResources.GetString("127"), GetDisplayName());
    }

    public override string GetDescription()
    {
        return String.Format(StringResources.GetString("128"), GetDisplayName());
    }

    public override string GetDefaultExtension()
    {
        return null;
    }

    public override System.Drawing.Image GetIcon()
    {
        return IconResources.GetXbelIcon();
    }

    public override ImportTaskBase GetImporter()
    {
        return importTask;
    }

    public override BackgroundTask GetExporter()
    {
        return exportTask;
    }
    public override string GetFileFilter()
    {
        return String.Format("{0} (*.xml)|*.xml|{0} (*.xbel)|*.xbel|{1} (*.*)|*.*", GetDisplayName(), StringResources.GetString("129"));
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
    public override List<string> GetBookmarkFiles()
    { return new List<string>(); }
}
