using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

internal sealed class KMeleonBrowser : BrowserBase
{
    private ImportTaskBase importer = new BookmarkHtmlImporter();

    private BackgroundTask exporter = new DefaultImportMapper();

    public override string GetId()
    {
        return "KMeleon";
    }

    public override string GetName()
    {
        return "K-Meleon";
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

    public override Image GetIcon()
    {
        return IconResources.GetKMeleonImage();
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
        return string.Format("{0} (*.html)|*.html|{1} (*.*)|*.*", this.GetDisplayName(), StringResources.GetString("129"));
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

    public override List<string> GetBookmarkFiles()
    {
        List<string> list = new List<string>();
        try
        {
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "K-Meleon");
            string path2 = Path.Combine(path, "profiles.ini");
            if (File.Exists(path2))
            {
                IniFile iniFile = new IniFile(path2);
                string[] array = iniFile.GetSectionNames();
                for (int i = 0; i < array.Length; i++)
                {
                    string text = array[i];
                    if (string.Compare(text, "General", true) != 0)
                    {
                        try
                        {
                            bool flag = true;
                            string isRelativeValue = iniFile.GetValueOr<string>(text, "IsRelative", null);
                            if (!string.IsNullOrEmpty(isRelativeValue))
                            {
                                if (string.Compare(isRelativeValue, "0", false) == 0)
                                {
                                    flag = false;
                                }
                                else if (string.Compare(isRelativeValue, "1", false) == 0)
                                {
                                    flag = true;
                                }
                            }
                            string path3 = null;
                            string pathValue = iniFile.GetValueOr<string>(text, "Path", null);
                            if (!string.IsNullOrEmpty(pathValue))
                            {
                                if (!flag)
                                {
                                    path3 = Path.GetFullPath(pathValue);
                                }
                                else
                                {
                                    path3 = Path.GetFullPath(Path.Combine(path, pathValue));
                                }
                            }
                            string text2 = null;
                            if (!string.IsNullOrEmpty(path3) && Directory.Exists(path3))
                            {
                                text2 = Path.Combine(path3, "bookmarks.html");
                                if (File.Exists(text2))
                                {
                                    list.Add(text2);
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }
        catch (Exception)
        {
        }
        return list;
    }
}
