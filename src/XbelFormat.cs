using System;
using System.Collections.Generic;

internal sealed class XbelFormat : BrowserBase
{
    private ImportTaskBase importTask = new XbelImportTask();
    private BackgroundTask exportTask = new XbelExporter();

    public XbelFormat()
    {
    }

    public override string FormatKey()
    {
        return "XBEL";
    }
    public override string FormatName()
    {
        return "XBEL";
    }

    public override string DisplayName()
    {
        return String.Format(StringResources.GetString("125"), FormatName());
    }

    public override string SaveDialogTitle()
    {
        return String.Format(StringResources.GetString("127"), DisplayName());
    }

    public override string OpenDialogTitle()
    {
        return String.Format(StringResources.GetString("128"), DisplayName());
    }

    public override string DefaultExtension()
    {
        return null;
    }

    public override System.Drawing.Image FormatIcon()
    {
        return IconResources.smethod_34();
    }

    public override ImportTaskBase GetSerializer()
    {
        return importTask;
    }

    public override BackgroundTask GetIconProvider()
    {
        return exportTask;
    }
    public override string FileFilter()
    {
        return String.Format("{0} (*.xml)|*.xml|{0} (*.xbel)|*.xbel|{1} (*.*)|*.*", DisplayName(), StringResources.GetString("129"));
    }
    public override BookmarkFormat GetImportFlags()
    {
        return BookmarkFormat.None;
    }
    public override bool SupportsImport()
    {
        return true;
    }

    public override bool SupportsExport()
    {
        return true;
    }
    public override bool SupportsFolders()
    {
        return true;
    }
    public override bool SupportsSeparators()
    {
        return true;
    }
    public override bool SupportsAliases()
    {
        return true;
    }
    public override bool SupportsTags()
    {
        return false;
    }
    public override bool SupportsKeywords()
    {
        return false;
    }
    public override bool SupportsDescriptions()
    {
        return true;
    }
    public override bool SupportsVisitDates()
    {
        return false;
    }
    public override bool SupportsIdentifiers()
    {
        return false;
    }
    public override bool RequiresTargetFolder()
    {
        return false;
    }
    public override List<string> AlternateExtensions()
    { return new List<string>(); }
}
