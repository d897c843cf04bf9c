using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

/// <summary>
/// Provides the Firefox 3 and later places.sqlite bookmarks handling.
/// </summary>
internal sealed class FirefoxSqlBrowser : BrowserBase
{
    private ImportTaskBase importer = new SqliteBookmarkImporter();

    private BackgroundTask exporter = new FirefoxExportTask();

    public override string GetId()
    {
        return "FirefoxSql";
    }

    public override string GetName()
    {
        return "Firefox 3+";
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
        return IconResources.GetFirefoxIcon();
    }

    public override ImportTaskBase GetImporter()
    {
        return importer;
    }

    public override BackgroundTask GetExporter()
    {
        return exporter;
    }

    public override string GetFileFilter()
    {
        return string.Format("{0} (*.sqlite)|*.sqlite|{1} (*.*)|*.*", this.GetDisplayName(), StringResources.GetString("129"));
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
    /// Gets the places.sqlite of every Firefox profile listed in the profiles file.
    /// </summary>
    public override List<string> GetBookmarkFiles()
    {
        List<string> files = new List<string>();
        try
        {
            string firefoxDirectory;
            PlatformID platform = Environment.OSVersion.Platform;
            if (platform == PlatformID.MacOSX || (platform == PlatformID.Unix && PlatformInfo.IsMacOS()))
            {
                firefoxDirectory = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "Library/Application Support/Firefox");
            }
            else if (platform == PlatformID.Unix)
            {
                firefoxDirectory = Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".mozilla/firefox");
            }
            else
            {
                firefoxDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Mozilla\\Firefox");
            }

            string profilesFile = Path.Combine(firefoxDirectory, "profiles.ini");
            if (File.Exists(profilesFile))
            {
                IniFile iniFile = new IniFile(profilesFile);
                foreach (string section in iniFile.GetSectionNames())
                {
                    string pathValue = iniFile.GetValueOr<string>(section, "Path", null);
                    if (string.IsNullOrEmpty(pathValue))
                    {
                        continue;
                    }

                    // A relative path ("IsRelative=1", the default) is taken from the Firefox folder.
                    string profileDirectory = iniFile.GetValueOr<string>(section, "IsRelative", "1") == "0" ? pathValue : Path.Combine(firefoxDirectory, pathValue);
                    string placesFile = Path.GetFullPath(Path.Combine(profileDirectory, "places.sqlite"));
                    if (File.Exists(placesFile))
                    {
                        files.Add(placesFile);
                    }
                }
            }
        }
        catch (Exception)
        {
        }
        return files;
    }
}
