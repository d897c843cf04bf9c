/*
 * Builds one shared 32-bit ImageList the first time the class is used. It holds eight named
 * images: bookmark and folder icons, each in base, add, modify and remove states, which every
 * caller of GetIcons shares.
 */
using System.Drawing;
using System.Windows.Forms;

internal static class TreeIcons
{
	private static ImageList icons;

	static TreeIcons()
	{
		TreeIcons.icons = new ImageList();
		// 32-bit depth keeps the icons' alpha channel intact.
		TreeIcons.icons.ColorDepth = ColorDepth.Depth32Bit;
		TreeIcons.icons.TransparentColor = Color.Transparent;

		// Register Bookmarks

		TreeIcons.icons.Images.Add("Bookmark_Add", IconResources.GetBookmarkAddIcon());
		// Insertion order sets the indices, from Bookmark_Add at 0 through Folder_Remove at 7, so
		// inserting an image shifts every later index for code that looks images up by index
		// instead of key.
		TreeIcons.icons.Images.Add("Bookmark_Base", IconResources.GetBookmarkBaseIcon());
		TreeIcons.icons.Images.Add("Bookmark_Modify", IconResources.GetBookmarkModifyIcon());
		TreeIcons.icons.Images.Add("Bookmark_Remove", IconResources.GetBookmarkRemoveIcon());

		// Register Folders

		TreeIcons.icons.Images.Add("Folder_Add", IconResources.GetFolderAddIcon());
		TreeIcons.icons.Images.Add("Folder_Base", IconResources.GetFolderBaseIcon());
		TreeIcons.icons.Images.Add("Folder_Modify", IconResources.GetFolderModifyIcon());
		TreeIcons.icons.Images.Add("Folder_Remove", IconResources.GetFolderRemoveIcon());
	}

	/// <summary>
	/// Returns the same instance on every call.
	/// </summary>
	public static ImageList GetIcons()
	{
		return TreeIcons.icons;
	}
}
