using System;
using System.Collections.Generic;
using System.IO;

using PrileDex.Transmute.Bookmarks.Structure;

internal sealed partial class BookmarkHtmlImporter
{
	/// <summary>
	/// What the last entry line opened: a DD line describes it, and after a folder a DL line
	/// enters it.
	/// </summary>
	protected enum ImportPhase
	{
		None,
		Folder,
		Bookmark
	}
	
	/// <summary>
	/// Reads the file line by line: H3 lines make folders, A lines bookmarks, HR lines separators,
	/// DD lines descriptions; DL opens the list of the folder just read and /DL closes it. The
	/// pending count is the number of lists open. The menu folder is the root, the toolbar the
	/// folder flagged PERSONAL_TOOLBAR_FOLDER.
	/// </summary>
	protected override void OnImporting()
	{
		this.GetContext().GetDocument().SetMenuFolder(this.GetContext().GetDocument().GetRootFolder());
		this.SetPendingCount(0);
		Folder current = this.GetContext().GetDocument().GetRootFolder();
		Folder folder = null;
		Bookmark bookmark = null;
		Dictionary<string, string> attributes = new Dictionary<string, string>();
		string html = this.NormalizeHtml(File.ReadAllText(this.GetContext().GetPlace().Path));
		using (StringReader reader = new StringReader(html))
		{
			string line;
			while ((line = reader.ReadLine()) != null)
			{
				if (this.GetContext().GetProgressReporter() != null && this.GetContext().GetProgressReporter().IsCancellationPending())
				{
					throw new PrileDex.Transmute.Bookmarks.Processing.TaskCancelException();
				}
				string entry = line.Trim();
				if (entry.StartsWith("<DT>", StringComparison.OrdinalIgnoreCase))
				{
					entry = entry.Substring(4).TrimStart();
				}
				if (entry.StartsWith("<H3", StringComparison.OrdinalIgnoreCase))
				{
					this.ParseAttributes(entry, attributes);
					folder = this.CreateFolder(current, attributes);
					this.SetPhase(BookmarkHtmlImporter.ImportPhase.Folder);
				}
				else if (entry.StartsWith("<A ", StringComparison.OrdinalIgnoreCase))
				{
					this.ParseAttributes(entry, attributes);
					bookmark = this.CreateBookmark(current, attributes);
					this.SetPhase(BookmarkHtmlImporter.ImportPhase.Bookmark);
				}
				else if (entry.StartsWith("<HR", StringComparison.OrdinalIgnoreCase))
				{
					this.CreateSeparator(current);
					this.SetPhase(BookmarkHtmlImporter.ImportPhase.None);
				}
				else if (entry.StartsWith("<DD>", StringComparison.OrdinalIgnoreCase))
				{
					if (this.GetPhase() == BookmarkHtmlImporter.ImportPhase.Folder)
					{
						this.SetFolderDescription(folder, this.ReadDescription(entry));
					}
					else if (this.GetPhase() == BookmarkHtmlImporter.ImportPhase.Bookmark)
					{
						this.SetBookmarkDescription(bookmark, this.ReadDescription(entry));
					}
				}
				else if (entry.StartsWith("<DL>", StringComparison.OrdinalIgnoreCase))
				{
					// The first list is the root's; a later one belongs to the folder just read.
					if (this.GetPendingCount() > 0 && this.GetPhase() == BookmarkHtmlImporter.ImportPhase.Folder)
					{
						current = folder;
					}
					this.SetPendingCount(this.GetPendingCount() + 1);
					this.SetPhase(BookmarkHtmlImporter.ImportPhase.None);
				}
				else if (entry.StartsWith("</DL>", StringComparison.OrdinalIgnoreCase))
				{
					this.SetPendingCount(this.GetPendingCount() - 1);
					if (this.GetPendingCount() > 0)
					{
						current = (Folder)current.GetParent();
					}
					this.SetPhase(BookmarkHtmlImporter.ImportPhase.None);
				}
			}
		}
		// As on a new file, arriving items belong in the toolbar folder.
		this.GetContext().GetDocument().SetIncomingFolder(this.GetContext().GetDocument().GetToolbarFolder());
	}
}
