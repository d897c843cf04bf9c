using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// The base of every bookmark format descriptor. Each descriptor overrides these slots, by these
/// names, in this order:
///  1 GetId                   the format key, the key of the registry and of a place's BookmarkHandler
///  2 GetName                 the format's name
///  3 GetDisplayName          StringResources "125" with the name
///  4 GetBrowseTitle          StringResources "127" with the display name (the path dialog's title)
///  5 GetDescription          StringResources "128" with the display name
///  6 GetDefaultExtension     the extension a new path gets, or null
///  7 GetIcon                 the format's image
///  8 GetImporter             the ImportTaskBase that reads a place into a Document
///  9 GetExporter             the BackgroundTask that writes a Document to a place
/// 10 GetFileFilter           the path dialog's filter
/// 11 GetAccessType           the kind of location: File, Folder or Provided
/// 12 SupportedBackup         a place can be backed up before it is written
/// 13 GetFileCreationSupport  a missing place can be created (Create, Overwrite)
/// 14 SupportsFolders
/// 15 SupportsDescriptions
/// 16 SupportsDates
/// 17 IsExperimental
/// 18 IsHidden
/// 19 SupportsUnicode
/// 20 RequiresElevation
/// 21 GetFileMustExist        the path dialog accepts existing paths only
/// 22 IsDeprecated
/// 23 GetBookmarkFiles        the bookmark files found where the browser keeps them
/// and, for a format whose browser can open a link (BookmarkRegistry.GetBrowsers):
///    CanUseExternalBrowser, GetExecutablePath, GetArgumentsFormat ("{0}" is the link).
/// </summary>
internal abstract class BrowserBase : IBookmarkFormat
{
    public abstract string GetId();

    public abstract string GetName();

    public abstract string GetDisplayName();

    public abstract string GetBrowseTitle();

    public abstract string GetDescription();

    public abstract string GetDefaultExtension();

    public abstract Image GetIcon();

    public abstract ImportTaskBase GetImporter();

    public abstract BackgroundTask GetExporter();

    public abstract string GetFileFilter();

    public abstract BookmarkFormat GetAccessType();

    public abstract bool SupportedBackup();

    public abstract bool GetFileCreationSupport();

    public abstract bool SupportsFolders();

    public abstract bool SupportsDescriptions();

    public abstract bool SupportsDates();

    public abstract bool IsExperimental();

    public abstract bool IsHidden();

    public abstract bool SupportsUnicode();

    public abstract bool RequiresElevation();

    public abstract bool GetFileMustExist();

    public abstract bool IsDeprecated();

    public abstract List<string> GetBookmarkFiles();

    public virtual bool CanUseExternalBrowser()
    {
        return false;
    }

    public virtual string GetExecutablePath()
    {
        return null;
    }

    public virtual string GetArgumentsFormat()
    {
        return "{0}";
    }
}
