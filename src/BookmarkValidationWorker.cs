using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using PrileDex.Transmute.Bookmarks;
using PrileDex.Transmute.Bookmarks.Structure;
using System.Threading;
using PrileDex.Transmute.Bookmarks.Porting;

/// <summary>
/// Used to validate a list of bookmarks' URIs
/// </summary>
internal sealed class BookmarkValidationWorker : TaskBase
{
	BookmarkContext session = null;
	Dictionary<Uri, List<IBookmarkNode>> bookmarksByUri = new Dictionary<Uri, List<IBookmarkNode>>();

	#region Constructors

	public BookmarkValidationWorker() { }

	/// <summary>
	/// Constructs a new BookmarkValidationWorker given a bookmark context
	/// </summary>
	/// <param name="session">The context containing the bookmarks to validate</param>
	public BookmarkValidationWorker(BookmarkContext session)
	{
		this.session = session;
	}

	#endregion

	#region Accesors

	/// <summary>
	/// Gets this operation's current context
	/// </summary>
	protected BookmarkContext GetSession()
	{
		return session;
	}

	/// <summary>
	/// Sets this operation's current context
	/// </summary>
	protected void SetSession(BookmarkContext value)
	{
		session = value;
	}

	/// <summary>
	/// Gets this operation's list of Bookmarks grouped by unique URI
	/// </summary>
	protected Dictionary<Uri, List<IBookmarkNode>> GetBookmarksByUri()
	{
		return bookmarksByUri;
	}

	/// <summary>
	/// Sets this operation's list of Bookmarks grouped by unique URI
	/// </summary>
	protected void SetBookmarksByUri(Dictionary<Uri, List<IBookmarkNode>> value)
	{
		bookmarksByUri = value;
	}

	#endregion

	#region Methods

	/// <summary>
	/// Initiates the bookmark validation process
	/// </summary>
	/// <param name="sender"></param>
	/// <param name="e"></param>
	protected override void backgroundWorker_0_DoWork(object sender, DoWorkEventArgs e)
	{
		SetSession(e.Argument as BookmarkContext);
		// Context, document and place must all be present; any missing one throws before work
		// starts.
		if ((GetSession() == null) || (GetSession().GetDocument() == null) || (GetSession().GetPlace() == null)) throw new ArgumentNullException();
		// When the place does not ask for validation, the bookmarks are left untouched.
		if (!GetSession().GetPlace().ValidateBookmarks) return;

		ParseBookmarkURIs(GetSession().GetDocument().GetRootFolder());

		ValidateUrls();
	}

	/// <summary>
	/// Groups the bookmarks of a folder and its subfolders by URI
	/// </summary>
	/// <param name="folder">The folder holding the bookmarks to group</param>
	private void ParseBookmarkURIs(Folder folder)
	{
		//First collect the bookmarks directly contained in this folder
		foreach (IBookmarkNode item in folder.GetChildren())
		{
			Bookmark bookmark = item as Bookmark;

			if (bookmark != null)
			{
				// Deleted and detached bookmarks, and those without a URI, are never checked or
				// removed.
				if ((bookmark.GetChange() != ModificationAction.Delete) &&
					(bookmark.GetChange() != ModificationAction.Detach) &&
					(bookmark.GetUri() != null))
				{
					List<IBookmarkNode> list = null;

					if (GetBookmarksByUri().ContainsKey(bookmark.GetUri()))
					{
						list = GetBookmarksByUri()[bookmark.GetUri()];
					}
					else
					{
						list = new List<IBookmarkNode>();
						GetBookmarksByUri().Add(bookmark.GetUri(), list);
					}

					// Guards against adding the same node twice when it is reached again under the
					// same URI.
					if (!list.Contains(bookmark))
					{
						list.Add(bookmark);
					}
				}
			}
		}

		//Then if we have folders, parse them
		foreach (IBookmarkNode item in folder.GetChildren())
		{
			Folder subFolder = item as Folder;

			if (subFolder != null)
			{
				if ((subFolder.GetChange() != ModificationAction.Delete) &&
					(subFolder.GetChange() != ModificationAction.Detach))
				{
					ParseBookmarkURIs(subFolder);
				}
			}
		}
	}

	/// <summary>
	/// Validates a dictionary of bookmark URIs
	/// </summary>
	private void ValidateUrls()
	{
        int currentIndex = -1;
		int validationBatchSize = 10;

		List<ManualResetEvent> listOfManualResetEvents = new List<ManualResetEvent>();
		List<LinkChecker> listOfRunnables = new List<LinkChecker>();

		Bookmark bookmark;
		ManualResetEvent resetEvent;
		LinkChecker runnable;
		Folder tempFolder;
		List<IBookmarkNode> bookmarks;

        int i;

        // Removing bookmarks from folders here does not change this dictionary, so the enumeration
        // stays valid.
        foreach (KeyValuePair<Uri, List<IBookmarkNode>> keyValuePair in GetBookmarksByUri())
		{
			currentIndex++;

			resetEvent = new ManualResetEvent(false);
			listOfManualResetEvents.Add(resetEvent);

			runnable = new LinkChecker(keyValuePair.Key, resetEvent);
			listOfRunnables.Add(runnable);

			ThreadPool.QueueUserWorkItem(new WaitCallback(runnable.CheckAndSignal));

			#region Check if all threads have completed and then delete them

			// A batch closes after every tenth queued check or at the last key; e.g. 23 URIs give
			// waits after 10, 20 and 23, so at most ten checks run at once and WaitAll stays
			// within its 64-handle limit.
			if ((currentIndex == (GetBookmarksByUri().Count - 1)) || (((currentIndex + 1) % validationBatchSize) == 0))
			{
				//Wait for all threads to be finished
				WaitHandle.WaitAll(listOfManualResetEvents.ToArray());

				for (i = 0; i < listOfRunnables.Count; i++)
				{
					if (!listOfRunnables[i].GetIsReachable())
					{
						// The address is a key taken from this same dictionary, so the lookup
						// always finds it; one failed check removes every bookmark that shares the
						// URI.
						bookmarks = GetBookmarksByUri()[listOfRunnables[i].GetAddress()];

						if ((bookmarks != null) && (bookmarks.Count > 0))
						{
							foreach (IBookmarkNode currentBookmark in bookmarks)
							{
								bookmark = currentBookmark as Bookmark;

								if (bookmark != null)
								{
									// Only a bookmark whose parent is a Folder is removed; one
									// without a parent stays where it is.
									if ((bookmark.GetParent() != null) && (bookmark.GetParent() is Folder))
									{
										tempFolder = (Folder)bookmark.GetParent();
										tempFolder.RemoveChild(bookmark);
									}
								}
							}
						}
					}
				}

				// Fresh lists start the next batch so handles and results from a batch that has
				// been waited on are never checked again.
				listOfManualResetEvents = new List<ManualResetEvent>();
				listOfRunnables = new List<LinkChecker>();
			}

			#endregion
		}
	}

	#endregion
}
