using System;
using System.Data;
using System.Drawing;
using System.IO;
using PrileDex.Transmute.Bookmarks.Structure;

internal sealed partial class SqliteBookmarkImporter
{
	/// <summary>
	/// Builds the folder of a moz_bookmarks row under parent and fills the Document's slots that
	/// flags name. A folder with an annotation is a feed folder.
	/// </summary>
	private Folder CreateFolder(Folder parent, long folderId, FolderFlags flags)
	{
		DataRow row = this.FindRow(folderId);
		Document document = base.GetContext().GetDocument();
		Folder folder = new Folder();
		folder.SetId(folderId.ToString());
		folder.SetParent(parent);
		folder.SetName(row["title"] as string);
		folder.SetCreated(this.GetDate(row, "dateAdded"));
		folder.SetModified(this.GetDate(row, "lastModified"));
		folder.SetFeedFolder(this.GetAnnotatedItemIds().Contains(folderId));
		if ((flags & FolderFlags.IncomingFolder) != FolderFlags.None)
		{
			document.SetIncomingFolder(folder);
		}
		if ((flags & FolderFlags.MenuFolder) != FolderFlags.None)
		{
			document.SetMenuFolder(folder);
		}
		if ((flags & FolderFlags.ToolbarFolder) != FolderFlags.None)
		{
			document.SetToolbarFolder(folder);
		}
		if ((flags & FolderFlags.OtherFolder) != FolderFlags.None)
		{
			document.SetOtherFolder(folder);
		}
		parent.GetChildren().Add(folder);
		return folder;
	}

	/// <summary>
	/// Builds the bookmark of a moz_bookmarks row in folder: its place's address, its favicon and
	/// the tags of its place. A row whose address is missing or not absolute throws, and the
	/// caller skips it.
	/// </summary>
	private Bookmark CreateBookmark(Folder folder, long id)
	{
		DataRow row = this.FindRow(id);
		string url = row["url"] as string;
		Bookmark bookmark = new Bookmark();
		bookmark.SetId(id.ToString());
		bookmark.SetParent(folder);
		bookmark.SetFolderName(folder.GetName());
		bookmark.SetName(row["title"] as string);
		bookmark.SetCreated(this.GetDate(row, "dateAdded"));
		bookmark.SetModified(this.GetDate(row, "lastModified"));
		bookmark.SetUrl(url);
		bookmark.SetUri(new Uri(this.EscapeSpaces(url), UriKind.Absolute));
		if (!row.IsNull("data"))
		{
			byte[] data = (byte[])row["data"];
			Image icon = null;
			if (string.Equals(row["mime_type"] as string, "image/x-icon", StringComparison.OrdinalIgnoreCase))
			{
				try
				{
					using (MemoryStream stream = new MemoryStream(data))
					using (Icon source = new Icon(stream))
					{
						icon = this.ConvertIcon(source);
					}
				}
				catch (Exception)
				{
				}
			}
			bookmark.SetIcon(icon ?? this.LoadImage(data));
		}
		if (!row.IsNull("fk"))
		{
			bookmark.GetTags().AddRange(this.GetTags((long)row["fk"]));
		}
		folder.GetChildren().Add(bookmark);
		return bookmark;
	}

	private DateTime? GetDate(DataRow row, string column)
	{
		if (row.IsNull(column))
		{
			return null;
		}
		return this.FromMicroseconds((long)row[column]);
	}
}
