/*
 * Imports a JSON bookmark tree into the context's document. OnImporting reads and parses the whole
 * file, then ImportFolder walks it recursively, turning each child by its "type" into a Folder or
 * Bookmark and indexing every bookmark with an absolute address by Uri. The folder marked
 * "tagsFolder" is kept in rootFolder. Once the whole tree is read, ApplyTags copies each tag
 * folder's name onto the bookmarks sharing its entries' addresses and detaches that folder.
 */
using PrileDex.Transmute.Bookmarks.Processing;
using PrileDex.Transmute.Bookmarks.Structure;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

internal sealed class JsonBookmarkImporter : ImportTaskBase
{
	protected enum JsonImportKind
	{
		Import
	}

	/// <summary>
	/// The folder whose "root" marker is "tagsFolder", not the document root; it is null if the
	/// input has none, and then ApplyTags does nothing.
	/// </summary>
	private Folder rootFolder;

	/// <summary>
	/// Bookmarks grouped by parsed absolute address, filled by CreateBookmark and read by
	/// ApplyTags.
	/// </summary>
	private Dictionary<Uri, List<Bookmark>> bookmarksByUri = new Dictionary<Uri, List<Bookmark>>();

	public Folder GetRootFolder()
	{
		return this.rootFolder;
	}

	public void SetRootFolder(Folder folder)
	{
		this.rootFolder = folder;
	}

	public Dictionary<Uri, List<Bookmark>> GetBookmarksByUri()
	{
		return this.bookmarksByUri;
	}

	public void SetBookmarksByUri(Dictionary<Uri, List<Bookmark>> bookmarks)
	{
		this.bookmarksByUri = bookmarks;
	}

	/// <summary>
	/// Clears per-run state so a repeated import does not see the previous run's tags folder or
	/// addresses.
	/// </summary>
	protected override void ResetState()
	{
		base.ResetState();
		this.rootFolder = null;
		this.bookmarksByUri = new Dictionary<Uri, List<Bookmark>>();
	}

	protected override void InitializeTasks()
	{
		base.GetProgressTracker().GetCounters().Clear();
		base.GetProgressTracker().GetCounters().Add(JsonBookmarkImporter.JsonImportKind.Import.ToString(), new FloatSetting(100f));
	}

	protected override void OnImporting()
	{
		Folder root = base.GetContext().GetDocument().GetRootFolder();
		string text = string.Empty;
		using (StreamReader streamReader = File.OpenText(base.GetContext().GetPlace().Path))
		{
			text = streamReader.ReadToEnd();
		}
		using (StringReader stringReader = new StringReader(text))
		{
			using (JsonReader jsonReader = new JsonReader(stringReader))
			{
				JsonSerializer serializer = new JsonSerializer();
				// The top-level value must be a JSON object; anything else gives null here and
				// aborts with a resource message.
				JsonObject document = serializer.Deserialize(jsonReader) as JsonObject;
				if (document == null)
				{
					throw new Exception(StringResources.GetString("305"));
				}
				// The document's existing root takes the top-level children, so the top-level
				// object's own title, dates and "root" marker are never read.
				this.ImportFolder(root, document, true, true, FolderFlags.RootFolder);
			}
		}
		// Tagging waits for the full tree, since tag entries can name addresses whose bookmarks
		// come later in the file.
		this.ApplyTags();
	}

	/// <summary>
	/// Binds the toolbar, menu and unsorted slots to root children found by display name and locks
	/// each against delete, rename and move.
	/// </summary>
	protected override void OnCreating()
	{
		base.GetContext().GetDocument().SetToolbarFolder(base.GetContext().GetDocument().GetRootFolder().FindFolder("Bookmarks Toolbar"));
		base.GetContext().GetDocument().GetToolbarFolder().SetCanDelete(false);
		base.GetContext().GetDocument().GetToolbarFolder().SetCanRename(false);
		base.GetContext().GetDocument().GetToolbarFolder().SetCanMove(false);
		base.GetContext().GetDocument().SetMenuFolder(base.GetContext().GetDocument().GetRootFolder().FindFolder("Bookmarks Menu"));
		base.GetContext().GetDocument().GetMenuFolder().SetCanDelete(false);
		base.GetContext().GetDocument().GetMenuFolder().SetCanRename(false);
		base.GetContext().GetDocument().GetMenuFolder().SetCanMove(false);
		base.GetContext().GetDocument().GetRootFolder().FindFolder("Tags");
		base.GetContext().GetDocument().SetOtherFolder(base.GetContext().GetDocument().GetRootFolder().FindFolder("Unsorted Bookmarks"));
		base.GetContext().GetDocument().GetOtherFolder().SetCanDelete(false);
		base.GetContext().GetDocument().GetOtherFolder().SetCanRename(false);
		base.GetContext().GetDocument().GetOtherFolder().SetCanMove(false);
		// The menu folder is also passed to SetIncomingFolder here, matching what ImportFolder does for
		// MenuFolder.
		base.GetContext().GetDocument().SetIncomingFolder(base.GetContext().GetDocument().GetMenuFolder());
	}

	/// <summary>
	/// With isExisting the container is reused and its rights follow isLocked; otherwise a new
	/// folder is created and keeps the rights CreateFolder gave it. The flags then bind the result
	/// to document slots.
	/// </summary>
	private void ImportFolder(IBookmarkContainer container, JsonObject data, bool isExisting, bool isLocked, FolderFlags flags)
	{
		// Cancellation is checked once per folder, on entry.
		if (base.GetContext().GetProgressReporter() != null && base.GetContext().GetProgressReporter().IsCancellationPending())
		{
			throw new TaskCancelException();
		}
		Folder folder = null;
		if (!isExisting)
		{
			folder = this.CreateFolder(container, data);
		}
		else
		{
			folder = (Folder)container;
			folder.SetCanDelete(!isLocked);
			folder.SetCanRename(!isLocked);
			folder.SetCanMove(!isLocked);
		}
		if (Convert.ToBoolean((int)(flags & FolderFlags.ToolbarFolder)))
		{
			base.GetContext().GetDocument().SetToolbarFolder(folder);
		}
		if (Convert.ToBoolean((int)(flags & FolderFlags.MenuFolder)))
		{
			base.GetContext().GetDocument().SetMenuFolder(folder);
			base.GetContext().GetDocument().SetIncomingFolder(folder);
		}
		if (Convert.ToBoolean((int)(flags & FolderFlags.OtherFolder)))
		{
			base.GetContext().GetDocument().SetOtherFolder(folder);
		}
		if (data.ContainsKey("children"))
		{
			// A "children" value that is not an array throws here; for a nested folder the caller
			// swallows it, leaving that already-added folder empty.
			foreach (object current in (JsonArray)data["children"])
			{
				JsonObject child = current as JsonObject;
				// Non-object entries, entries without "type" and any type other than the two below
				// are skipped; matching is case-sensitive.
				if (child != null && child.ContainsKey("type"))
				{
					string text = child["type"] as string;
					if (!string.IsNullOrEmpty(text))
					{
						if (string.Compare(text, "text/x-moz-place", false) == 0)
						{
							// A bookmark that fails to build, for example on a bad timestamp, is
							// dropped and the loop goes on.
							try
							{
								this.CreateBookmark(folder, child);
								continue;
							}
							catch (Exception)
							{
								continue;
							}
						}
						if (string.Compare(text, "text/x-moz-place-container", false) == 0)
						{
							try
							{
								this.ImportFolder(folder, child, false, false, FolderFlags.None);
							}
							catch (TaskCancelException)
							{
								// Cancellation unwinds the whole recursion; any other failure
								// skips only that subfolder, leaving whatever was already added
								// under it.
								throw;
							}
							catch (Exception)
							{
							}
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// The folder is appended to the container only at the end, so a failure before then leaves the
	/// container unchanged.
	/// </summary>
	private Folder CreateFolder(IBookmarkContainer container, JsonObject data)
	{
		if (data == null)
		{
			throw new ArgumentNullException();
		}
		string text = data["title"] as string;
		string added = null;
		if (data.ContainsKey("dateAdded"))
		{
			added = data["dateAdded"].ToString();
		}
		string modified = null;
		if (data.ContainsKey("lastModified"))
		{
			modified = data["lastModified"].ToString();
		}
		Folder folder = new Folder();
		folder.SetId(Convert.ToString(data["id"], CultureInfo.InvariantCulture));
		folder.SetParent(container);
		folder.SetName(text);
		// A missing, empty or "0" timestamp leaves the date unset; other text must be a whole
		// number of microseconds or ParseTimestamp throws.
		if (!string.IsNullOrEmpty(added) && string.Compare(added, "0", true) != 0)
		{
			folder.SetCreated(new DateTime?(this.ParseTimestamp(added)));
		}
		if (!string.IsNullOrEmpty(modified) && string.Compare(modified, "0", true) != 0)
		{
			folder.SetModified(new DateTime?(this.ParseTimestamp(modified)));
		}
		// Known root markers, compared case-sensitively, lock the folder and bind it to a document
		// slot; the tags root stays unlocked and is only remembered for ApplyTags.
		if (data.ContainsKey("root"))
		{
			string root = data["root"] as string;
			if (string.Equals(root, "placesRoot", StringComparison.CurrentCulture))
			{
				folder.SetCanDelete(false);
				folder.SetCanRename(false);
				folder.SetCanMove(false);
				base.GetContext().GetDocument().SetRootFolder(folder);
			}
			else if (string.Equals(root, "unfiledBookmarksFolder", StringComparison.CurrentCulture))
			{
				folder.SetCanDelete(false);
				folder.SetCanRename(false);
				folder.SetCanMove(false);
				base.GetContext().GetDocument().SetOtherFolder(folder);
			}
			else if (string.Equals(root, "toolbarFolder", StringComparison.CurrentCulture))
			{
				folder.SetCanDelete(false);
				folder.SetCanRename(false);
				folder.SetCanMove(false);
				base.GetContext().GetDocument().SetToolbarFolder(folder);
			}
			else if (string.Equals(root, "bookmarksMenuFolder", StringComparison.CurrentCulture))
			{
				folder.SetCanDelete(false);
				folder.SetCanRename(false);
				folder.SetCanMove(false);
				base.GetContext().GetDocument().SetMenuFolder(folder);
				base.GetContext().GetDocument().SetIncomingFolder(folder);
			}
			else if (string.Equals(root, "tagsFolder", StringComparison.CurrentCulture))
			{
				this.SetRootFolder(folder);
			}
		}
		container.GetChildren().Add(folder);
		return folder;
	}

	private Bookmark CreateBookmark(IBookmarkContainer container, JsonObject data)
	{
		if (data == null)
		{
			throw new ArgumentNullException();
		}
		string text = data["title"] as string;
		string address = data["uri"] as string;
		string added = null;
		if (data.ContainsKey("dateAdded"))
		{
			added = data["dateAdded"].ToString();
		}
		string modified = null;
		if (data.ContainsKey("lastModified"))
		{
			modified = data["lastModified"].ToString();
		}
		Bookmark bookmark = new Bookmark();
		bookmark.SetId(null);
		bookmark.SetParent(container);
		if (container != null && container is Folder)
		{
			// The parent folder's name is passed to SetFolderName before the bookmark's own name is
			// set.
			bookmark.SetFolderName(((Folder)container).GetName());
		}
		bookmark.SetName(text);
		if (!string.IsNullOrEmpty(added) && string.Compare(added, "0", true) != 0)
		{
			bookmark.SetCreated(new DateTime?(this.ParseTimestamp(added)));
		}
		if (!string.IsNullOrEmpty(modified) && string.Compare(modified, "0", true) != 0)
		{
			bookmark.SetModified(new DateTime?(this.ParseTimestamp(modified)));
		}
		Uri uri;
		// Only an absolute address is set and indexed; a relative or malformed one leaves the
		// bookmark without a Uri, so it can never be tagged.
		if (!string.IsNullOrEmpty(address) && Uri.TryCreate(address, UriKind.Absolute, out uri))
		{
			List<Bookmark> list = null;
			if (!this.bookmarksByUri.ContainsKey(uri))
			{
				list = new List<Bookmark>();
				this.bookmarksByUri.Add(uri, list);
			}
			else
			{
				list = this.bookmarksByUri[uri];
			}
			list.Add(bookmark);
			bookmark.SetUri(uri);
		}
		container.GetChildren().Add(bookmark);
		return bookmark;
	}

	/// <summary>
	/// Each subfolder of the tags folder is a tag named after it. For each indexed address among
	/// its bookmarks, the name goes to every bookmark with that address except entries sitting in a
	/// tags subfolder. Example: "news" holds an entry for X, and X's list holds that entry and a
	/// menu bookmark, so only the menu bookmark gains "news".
	/// </summary>
	private void ApplyTags()
	{
		if (this.GetRootFolder() != null)
		{
			Bookmark bookmark = null;
			foreach (IBookmarkNode node in this.GetRootFolder().GetChildren())
			{
				Folder folder = node as Folder;
				if (folder != null)
				{
					Bookmark taggedBookmark = null;
					foreach (IBookmarkNode child in folder.GetChildren())
					{
						taggedBookmark = (child as Bookmark);
						if (taggedBookmark != null && taggedBookmark.GetUri() != null && this.bookmarksByUri.ContainsKey(taggedBookmark.GetUri()))
						{
							List<Bookmark> list = this.bookmarksByUri[taggedBookmark.GetUri()];
							if (list != null && list.Count != 0)
							{
								bookmark = null;
								foreach (Bookmark item in list)
								{
									bookmark = item;
									if (bookmark != null && (bookmark.GetParent() == null || bookmark.GetParent().GetParent() == null || bookmark.GetParent().GetParent() != this.GetRootFolder()) && !bookmark.GetTags().Contains(folder.GetName()))
									{
										// A tag is added once, though the tag folder holds an entry for every copy
										// of the address and two tag folders may share a name.
										bookmark.GetTags().Add(folder.GetName());
									}
								}
							}
						}
					}
				}
			}
			// Detaching the tags folder keeps the tag entries out of the imported tree.
			if (this.GetRootFolder().GetParent() != null)
			{
				this.GetRootFolder().GetParent().GetChildren().Remove(this.GetRootFolder());
			}
		}
	}

	private DateTime ParseTimestamp(string value)
	{
		return this.FromMicroseconds(long.Parse(value));
	}

	/// <summary>
	/// Microseconds since the Unix epoch, in UTC; 1500000 gives the epoch plus 1.5 seconds.
	/// ParseTimestamp uses the current culture and throws on non-numeric text.
	/// </summary>
	private DateTime FromMicroseconds(long value)
	{
		DateTime dateTime = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
		return dateTime.AddSeconds((double)value / 1000000.0);
	}
}
