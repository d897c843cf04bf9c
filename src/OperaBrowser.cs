using System;
using Microsoft.Win32;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

internal sealed class OperaBrowser : BrowserBase
{
    private string executablePath;
    private ImportTaskBase bookmarkSource = new OperaBookmarkImporter();
    private BackgroundTask passwordSource = new DefaultPasswordSource();

    public OperaBrowser()
    {
    }

    public override string GetId()
    {
        return "Opera";
    }

    public override string GetName()
    {
        return "Opera";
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
        return IconResources.GetOperaIcon();
    }

    public override ImportTaskBase GetImporter()
    {
        return this.bookmarkSource;
    }

    public override BackgroundTask GetExporter()
    {
        return this.passwordSource;
    }

    public override string GetFileFilter()
    {
        return string.Format("{0} (*.adr)|*.adr|{1} (*.*)|*.*", this.GetDisplayName(), StringResources.GetString("129"));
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

    public override string GetExecutablePath()
    {
        if (this.executablePath == null)
        {
            this.executablePath = string.Empty;
            try
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Opera Software", false))
                {
                    foreach (string valueName in key.GetValueNames())
                    {
                        if (valueName.StartsWith("Last Directory"))
                        {
                            string path = key.GetValue(valueName) as string;
                            if (!string.IsNullOrEmpty(path) && Directory.Exists(path) && File.Exists(Path.Combine(path, "Opera.exe")))
                            {
                                this.executablePath = Path.Combine(path, "Opera.exe");
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        return this.executablePath;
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

    public override bool CanUseExternalBrowser()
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
        string bookmarkFile;
        List<string> list = new List<string>();
        try
        {
            bookmarkFile = null;
            string profileFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Opera\Opera\profile");
            if (Directory.Exists(profileFolder))
            {
                string searchPattern = "*.ini";
                string iniName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Opera\Opera\profile\opera6.ini");
                if (File.Exists(iniName))
                {
                    IniFile iniFile = new IniFile(iniName);
                    bookmarkFile = iniFile.GetValueOr<string>("User Prefs", "Hot List File Ver2", null);
                }
                if (string.IsNullOrEmpty(bookmarkFile))
                {
                    iniName = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Opera\Opera\profile\opera6.adr");
                    if (File.Exists(iniName))
                    {
                        bookmarkFile = iniName;
                    }
                }
                if (string.IsNullOrEmpty(bookmarkFile))
                {
                    foreach (string file in Directory.GetFiles(profileFolder, searchPattern, SearchOption.TopDirectoryOnly))
                    {
                        IniFile candidate = new IniFile(file);
                        bookmarkFile = candidate.GetValueOr<string>("User Prefs", "Hot List File Ver2", null);
                        if (!string.IsNullOrEmpty(bookmarkFile))
                        {
                            break;
                        }
                    }
                }
                if (!string.IsNullOrEmpty(bookmarkFile) && File.Exists(bookmarkFile))
                {
                    list.Add(bookmarkFile);
                }
            }
            if (string.IsNullOrEmpty(bookmarkFile))
            {
                string fallbackFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Opera\Opera\bookmarks.adr");
                if (File.Exists(fallbackFile))
                {
                    list.Add(fallbackFile);
                }
            }
        }
        catch (Exception)
        {
        }
        return list;
    }
}
