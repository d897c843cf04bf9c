/// <summary>
/// Where a bookmark format keeps its bookmarks: the kind of location a place of that format has.
/// </summary>
internal enum BookmarkFormat
{
    /// <summary>
    /// A file; its path is chosen with a file dialog.
    /// </summary>
    File,

    /// <summary>
    /// A folder; its path is chosen with a folder dialog.
    /// </summary>
    Folder,

    /// <summary>
    /// A location the format provides itself; no path is chosen or looked for.
    /// </summary>
    Provided
}
