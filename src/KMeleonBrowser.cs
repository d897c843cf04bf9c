using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

internal sealed class KMeleonBrowser : BrowserBase
{
    private ImportTaskBase importer = new BookmarkHtmlImporter();

    private BackgroundTask exporter = new DefaultImportMapper();

    public override string Name
    {
        get
        {
            return "KMeleon";
        }
    }

    public override string DisplayName
    {
        get
        {
            return "K-Meleon";
        }
    }

    public override string ImportTitle
    {
        get
        {
            return string.Format(StringResources.GetString("125"), this.DisplayName);
        }
    }

    public override string ImportDescription
    {
        get
        {
            return string.Format(StringResources.GetString("127"), this.ImportTitle);
        }
    }

    public override string ImportInstructions
    {
        get
        {
            return string.Format(StringResources.GetString("128"), this.ImportTitle);
        }
    }

    public override string HelpUrl
    {
        get
        {
            return null;
        }
    }

    public override Image Icon
    {
        get
        {
            return IconResources.GetKMeleonImage();
        }
    }

    public override ImportTaskBase GetOptions
    {
        get
        {
            return this.importer;
        }
    }

    public override BackgroundTask GetMapper
    {
        get
        {
            return this.exporter;
        }
    }

    public override string FileFilter
    {
        get
        {
            return string.Format("{0} (*.html)|*.html|{1} (*.*)|*.*", this.ImportTitle, StringResources.GetString("129"));
        }
    }

    public override BookmarkFormat BookmarkFormat
    {
        get
        {
            return BookmarkFormat.Html;
        }
    }

    public override bool IsAvailable
    {
        get
        {
            return true;
        }
    }

    public override bool IsSupported
    {
        get
        {
            return true;
        }
    }

    public override bool SupportsFolders
    {
        get
        {
            return true;
        }
    }

    public override bool SupportsFavicons
    {
        get
        {
            return false;
        }
    }

    public override bool SupportsTags
    {
        get
        {
            return false;
        }
    }

    public override bool SupportsRatings
    {
        get
        {
            return false;
        }
    }

    public override bool SupportsDescriptions
    {
        get
        {
            return false;
        }
    }

    public override bool SupportsOrdering
    {
        get
        {
            return true;
        }
    }

    public override bool RequiresElevation
    {
        get
        {
            return false;
        }
    }

    public override bool IsBeta
    {
        get
        {
            return false;
        }
    }

    public override bool IsDeprecated
    {
        get
        {
            return false;
        }
    }

    public override List<string> FindBookmarkFiles()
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
