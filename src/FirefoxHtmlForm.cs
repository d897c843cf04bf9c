using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using PrileDex.Transmute.Bookmarks.Structure;

#region Provider
/// <summary>
/// Provides an implementation of Firefox 1 and 2 HTML bookmarks handling.
/// </summary>
internal sealed class FirefoxBrowser : BrowserBase
{
    #region Field
    /// <summary>
    /// The importer used to read bookmarks.
    /// </summary>
    private ImportTaskBase importer = new BookmarkHtmlImporter();

    /// <summary>
    /// The exporter used to write bookmarks.
    /// </summary>
    private BackgroundTask exporter = new DefaultImportMapper();
    #endregion

    #region Method
    public override string GetId()
    {
        return "FirefoxHtml";
    }

    public override string GetName()
    {
        return "Firefox 1-2";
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
        return true;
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
    /// Gets the bookmark files of all Firefox profiles listed in the profiles file.
    /// </summary>
    public override List<string> GetBookmarkFiles()
    {
        List<string> files = new List<string>();
        try
        {
            string firefoxDirectory = null;
            PlatformID platform = Environment.OSVersion.Platform;
            if (platform == PlatformID.MacOSX || (platform == PlatformID.Unix && PlatformInfo.IsMacOS()))
            {
                firefoxDirectory = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "Library/Application Support/Firefox/Profiles");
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
                    if (string.Compare(section, "General", true) == 0)
                    {
                        continue;
                    }

                    try
                    {
                        bool isRelative = true;
                        string relativeValue = iniFile.GetValueOr<string>(section, "IsRelative", null);
                        if (!string.IsNullOrEmpty(relativeValue))
                        {
                            if (string.Compare(relativeValue, "0", false) == 0)
                            {
                                isRelative = false;
                            }
                            else if (string.Compare(relativeValue, "1", false) == 0)
                            {
                                isRelative = true;
                            }
                        }

                        string profileDirectory = null;
                        string pathValue = iniFile.GetValueOr<string>(section, "Path", null);
                        if (!string.IsNullOrEmpty(pathValue))
                        {
                            if (isRelative)
                            {
                                profileDirectory = Path.GetFullPath(Path.Combine(firefoxDirectory, pathValue));
                            }
                            else
                            {
                                profileDirectory = Path.GetFullPath(pathValue);
                            }
                        }

                        if (!string.IsNullOrEmpty(profileDirectory) && Directory.Exists(profileDirectory))
                        {
                            string bookmarksFile = Path.Combine(profileDirectory, "bookmarks.html");
                            if (File.Exists(bookmarksFile))
                            {
                                files.Add(bookmarksFile);
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        catch (Exception)
        {
        }
        return files;
    }
    #endregion
}
#endregion

#region NodeListItem
/// <summary>
/// Provides a derived <see cref="ListViewItem"/> class that wraps an underlying node structure.
/// </summary>
internal sealed class NodeListItem : ListViewItem
{
    #region Field
    /// <summary>
    /// The wrapped bookmark node object.
    /// </summary>
    private Node node = null;
    #endregion

    #region Method
    /// <summary>
    /// Gets the underlying bookmark node object.
    /// </summary>
    public Node GetNode()
    {
        return node;
    }

    /// <summary>
    /// Sets the underlying bookmark node object.
    /// </summary>
    /// <param name="node">The node to be set.</param>
    public void SetNode(Node node)
    {
        this.node = node;
    }
    #endregion
}
#endregion

#region BookmarkRecord
/// <summary>
/// Provides a structure for parcing Firefox bookmark 1-2 formatted structures.
/// </summary>
internal sealed class BookmarkRecord
{
    #region Field
    /// <summary>
    /// The title of the bookmark.
    /// </summary>
    private string title = null;

    /// <summary>
    /// The address of the bookmark.
    /// </summary>
    private string address = null;

    /// <summary>
    /// The description of the bookmark.
    /// </summary>
    private string description = null;

    /// <summary>
    /// The folder of the bookmark.
    /// </summary>
    private string folder = null;

    /// <summary>
    /// The comment of the bookmark.
    /// </summary>
    private string comment = null;

    /// <summary>
    /// The attributes of the bookmark.
    /// </summary>
    private Dictionary<string, string> attributes = new Dictionary<string, string>();
    #endregion

    #region Method
    /// <summary>
    /// Gets the title of the bookmark.
    /// </summary>
    public string GetTitle()
    {
        return title;
    }

    /// <summary>
    /// Sets the title of the bookmark.
    /// </summary>
    /// <param name="title">The title to be set.</param>
    public void SetTitle(string title)
    {
        this.title = title;
    }

    /// <summary>
    /// Gets the address of the bookmark.
    /// </summary>
    public string GetAddress()
    {
        return address;
    }

    /// <summary>
    /// Sets the address of the bookmark.
    /// </summary>
    /// <param name="address">The address to be set.</param>
    public void SetAddress(string address)
    {
        this.address = address;
    }

    /// <summary>
    /// Gets the description of the bookmark.
    /// </summary>
    public string GetDescription()
    {
        return description;
    }

    /// <summary>
    /// Sets the description of the bookmark.
    /// </summary>
    /// <param name="description">The description to be set.</param>
    public void SetDescription(string description)
    {
        this.description = description;
    }

    /// <summary>
    /// Gets the folder of the bookmark.
    /// </summary>
    public string GetFolder()
    {
        return folder;
    }

    /// <summary>
    /// Sets the folder of the bookmark.
    /// </summary>
    /// <param name="folder">The folder to be set.</param>
    public void SetFolder(string folder)
    {
        this.folder = folder;
    }

    /// <summary>
    /// Gets the comment of the bookmark.
    /// </summary>
    public string GetComment()
    {
        return comment;
    }

    /// <summary>
    /// Sets the comment of the bookmark.
    /// </summary>
    /// <param name="comment">The comment to be set.</param>
    public void SetComment(string comment)
    {
        this.comment = comment;
    }

    /// <summary>
    /// Gets the attributes of the bookmark.
    /// </summary>
    public Dictionary<string, string> GetAttributes()
    {
        return attributes;
    }

    /// <summary>
    /// Sets the attributes of the bookmark.
    /// </summary>
    /// <param name="attributes">The attributes to be set.</param>
    public void SetAttributes(Dictionary<string, string> attributes)
    {
        this.attributes = attributes;
    }
    #endregion
}
#endregion
