using System;
using System.Collections.Generic;
using System.IO;
using PrileDex.Transmute.Bookmarks.Structure;

/// <summary>
/// Importer of a Favorites folder: each subfolder becomes a Folder and each .url shortcut a
/// Bookmark. Each node's Id is the path it was read from.
/// </summary>
internal class BookmarkImporterBase : ImportTaskBase
{
	public BookmarkImporterBase()
	{
	}

	protected override void OnImporting()
	{
		this.GetFavoriteFiles(this.GetContext().GetDocument().GetRootFolder(), this.GetContext().GetPlace().Path, true, true);
	}

	/// <summary>
	/// Reads the folder at path into folder, subfolders first, each group sorted by name, and gives
	/// back the shortcut files read. Subfolders are read only when recursive is set; without
	/// createFolders their shortcuts go into folder itself. Cancellation is checked before each
	/// folder and throws TaskCancelException.
	/// </summary>
	protected virtual List<string> GetFavoriteFiles(Folder folder, string path, bool recursive, bool createFolders)
	{
		if (this.GetContext().GetProgressReporter() != null && this.GetContext().GetProgressReporter().IsCancellationPending())
		{
			throw new PrileDex.Transmute.Bookmarks.Processing.TaskCancelException();
		}
		List<string> files = new List<string>();
		if (recursive)
		{
			string[] directories = Directory.GetDirectories(path);
			Array.Sort(directories, StringComparer.OrdinalIgnoreCase);
			foreach (string directory in directories)
			{
				Folder target = folder;
				if (createFolders)
				{
					target = new Folder();
					target.SetParent(folder);
					target.SetId(directory);
					target.SetName(Path.GetFileName(directory));
					target.SetCreated(new DateTime?(Directory.GetCreationTimeUtc(directory)));
					folder.GetChildren().Add(target);
				}
				files.AddRange(this.GetFavoriteFiles(target, directory, true, createFolders));
			}
		}
		string[] shortcuts = Directory.GetFiles(path, "*.url");
		Array.Sort(shortcuts, StringComparer.OrdinalIgnoreCase);
		foreach (string file in shortcuts)
		{
			Bookmark bookmark = new Bookmark();
			bookmark.SetParent(folder);
			bookmark.SetId(file);
			bookmark.SetName(Path.GetFileNameWithoutExtension(file));
			bookmark.SetCreated(new DateTime?(File.GetCreationTimeUtc(file)));
			string url = new IniFile(file).GetValueOr<string>("InternetShortcut", "URL", null);
			bookmark.SetUrl(url);
			Uri uri;
			if (url != null && Uri.TryCreate(url, UriKind.Absolute, out uri))
			{
				bookmark.SetUri(uri);
			}
			folder.GetChildren().Add(bookmark);
			files.Add(file);
		}
		return files;
	}
}
