using System;
using System.IO;
using System.Text;
using PrileDex.Transmute.Bookmarks.Porting;
using PrileDex.Transmute.Bookmarks.Structure;

/// <summary>
/// Exporter to a Favorites folder: each folder becomes a subfolder and each bookmark a .url
/// shortcut named after it. Each written node's Id becomes its path.
/// </summary>
internal class BookmarkOrderWriter : BackgroundTask
{
	public BookmarkOrderWriter()
	{
	}

	protected override void SaveDocument()
	{
		Directory.CreateDirectory(this.GetContext().GetPlace().Path);
		if (this.GetContext().GetDocument().GetRootFolder() != null)
		{
			this.WriteFavoritesOrder(this.GetContext().GetDocument().GetRootFolder(), this.GetContext().GetPlace().Path, true);
		}
	}

	/// <summary>
	/// Writes the children of folder into the folder at path, and their subfolders too when
	/// recursive is set. A node marked Delete loses the file or folder it was read from in this
	/// place, a node marked Detach is skipped, and a renamed node's file or folder in this place is
	/// moved to its new name. Cancellation is checked before each folder and throws
	/// TaskCancelException.
	/// </summary>
	protected virtual void WriteFavoritesOrder(Folder folder, string path, bool recursive)
	{
		if (this.GetContext().GetProgressReporter() != null && this.GetContext().GetProgressReporter().IsCancellationPending())
		{
			throw new PrileDex.Transmute.Bookmarks.Processing.TaskCancelException();
		}
		foreach (IBookmarkNode child in folder.GetChildren())
		{
			if (child.GetChange() == ModificationAction.Detach || !(child is Folder || child is Bookmark))
			{
				continue;
			}
			string target = Path.Combine(path, FileNameHelper.GetValidFileName(child.GetName()) + (child is Folder ? string.Empty : ".url"));
			// The Id of a node read from this Favorites folder is the path it was read from.
			string source = child.GetId() != null && Path.IsPathRooted(child.GetId()) && FileNameHelper.GetRelativePath(this.GetContext().GetPlace().Path, child.GetId(), false) != null ? child.GetId() : null;
			if (child.GetChange() == ModificationAction.Delete)
			{
				if (File.Exists(source))
				{
					File.Delete(source);
				}
				else if (Directory.Exists(source))
				{
					Directory.Delete(source, true);
				}
				continue;
			}
			if (source != null && source != target && !File.Exists(target) && !Directory.Exists(target))
			{
				if (File.Exists(source))
				{
					File.Move(source, target);
				}
				else if (Directory.Exists(source))
				{
					Directory.Move(source, target);
				}
			}
			if (child is Folder)
			{
				Directory.CreateDirectory(target);
				child.SetId(target);
				if (recursive)
				{
					this.WriteFavoritesOrder((Folder)child, target, true);
				}
			}
			else
			{
				Bookmark bookmark = (Bookmark)child;
				IniFile shortcut = new IniFile();
				shortcut.Set<string>("InternetShortcut", "URL", bookmark.GetUri() != null ? Bookmark.ToUrlString(bookmark.GetUri()) : bookmark.GetUrl());
				shortcut.Save(target, Encoding.Default);
				child.SetId(target);
			}
		}
	}
}
