using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// Describes a bookmark format: its key and names, its location, the tasks that read and write it,
/// and the browser that can open its links. The slots are listed atop <see cref="BrowserBase"/>.
/// </summary>
internal interface IBookmarkFormat
{
    string GetId();

    string GetName();

    string GetDisplayName();

    string GetBrowseTitle();

    string GetDefaultExtension();

    Image GetIcon();

    ImportTaskBase GetImporter();

    BackgroundTask GetExporter();

    string GetFileFilter();

    BookmarkFormat GetAccessType();

    bool SupportedBackup();

    bool GetFileCreationSupport();

    bool GetFileMustExist();

    bool CanUseExternalBrowser();

    string GetExecutablePath();

    string GetArgumentsFormat();

    List<string> GetBookmarkFiles();
}
