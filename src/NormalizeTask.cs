using System;
using System.Collections.Generic;
using System.ComponentModel;
using PrileDex.Transmute.Bookmarks.Porting;
using PrileDex.Transmute.Bookmarks.Structure;

/// <summary>
/// Asynchronous duplicate remover that can remove all duplicates within a node
/// structure. This can also remove empty folders.
/// </summary>
sealed class NormalizeTask : TaskBase
{
	#region Fields
	private NormalizeArgs job = null;
	/// <summary>
	/// Used only by RemoveAll and kept for the whole run. The first bookmark found for a URI is
	/// kept. Because a folder's own bookmarks are checked before its subfolders, a bookmark in a
	/// parent folder wins over one in a deeper folder. Keys are the whole URL text: Uri equality
	/// ignores the fragment, so http://x/#a and http://x/#b would count as duplicates.
	/// </summary>
	private Dictionary<string, IBookmarkNode> seenUris =
		new Dictionary<string,IBookmarkNode>();
	#endregion
	
	#region Properties
	protected NormalizeArgs GetJob()
	{
		return job;
	} // Job

	protected void SetJob (NormalizeArgs value)
	{
		job = value;
	} // Job

	protected Dictionary<string,IBookmarkNode> GetSeenUris()
	{
		return seenUris;
	} // SeenUris
	
	protected void SetSeenUris (Dictionary<string,IBookmarkNode> value)
	{
		seenUris = value;
	} // SeenUris
	#endregion
	
	#region Construction
	public NormalizeTask() {} // NormalizeTask()
	
	public NormalizeTask (NormalizeArgs parameters)
	{
		this.SetJob (parameters);
	} // NormalizeTask(NormalizeArgs)
	#endregion
	
	#region Methods
	protected override void backgroundWorker_0_DoWork (
		object sender,
		DoWorkEventArgs e
	) {
		// The job always comes from the worker argument, replacing any value set by the
		// constructor. A missing job, source or options throws. Nothing to remove returns at once.
		this.SetJob (e.Argument as NormalizeArgs);
		
		// ensure that the parameters and all required parameter data exists
		if (
			this.GetJob() != null &&
			this.GetJob().GetDocument() != null && this.GetJob().GetPlace() != null
		) {
			// if nothing is set to be removed, return
			if (
				this.GetJob().GetPlace().DuplicateRemoveKind == DuplicateSearchKind.RemoveNone &&
				!this.GetJob().GetPlace().RemoveEmptyFolders
			) {
				return;
			}
		}
		else
		{
			throw new ArgumentNullException();
		}

		// remove the duplicates from the given collection
		this.DoRemoveDuplicates (this.GetJob().GetDocument().GetRootFolder());
	} // backgroundWorker_0_DoWork(object, DoWorkEventArgs)
	
	private void DoRemoveDuplicates (Folder collection)
	{
		#region Remove Duplicate URIs In Nodes
		// A new dictionary for each folder means RemovePerFolder compares a bookmark only with its
		// siblings, never with bookmarks in subfolders.
		Dictionary<string,IBookmarkNode> folderUris = null;
		
		// set up the dictionary if the task is to remove duplicates per folder
		// because this dictionary must be emptied after each folder is populated
		if (this.GetJob().GetPlace().DuplicateRemoveKind == DuplicateSearchKind.RemovePerFolder)
		{
			folderUris = new Dictionary<string, IBookmarkNode>();
		}
		
		// remove duplicates from each node if desired
		foreach (IBookmarkNode current in collection.GetChildren())
		{
			Bookmark currentBookmark = current as Bookmark;
			if (currentBookmark != null)
			{
				// skip any nodes that are marked as deleted or detached
				if (
					currentBookmark.GetChange() != PrileDex.Transmute.Bookmarks.Porting.ModificationAction.Delete &&
					currentBookmark.GetChange() != PrileDex.Transmute.Bookmarks.Porting.ModificationAction.Detach
				) {
					// remove the current node if User specified to remove dupes per folder and the URI
					// already occurs in the current folder
					if (this.GetJob().GetPlace().DuplicateRemoveKind == DuplicateSearchKind.RemovePerFolder)
					{
						// only operate on nodes with valid URIs
						if (currentBookmark.GetUri() != null)
						{
							// remove the duplicate node if the URI has already been encountered
							if (folderUris.ContainsKey (Bookmark.ToUrlString (currentBookmark.GetUri())))
							{
								collection.RemoveChild (currentBookmark);
							}
							else
							{
								// add the URI since it was not found
								folderUris.Add (Bookmark.ToUrlString (currentBookmark.GetUri()), currentBookmark);
							}
						}
					}
					else if (this.GetJob().GetPlace().DuplicateRemoveKind == DuplicateSearchKind.RemoveAll)
					{
						// only operate on nodes with valid URIs
						if (currentBookmark.GetUri() != null)
						{
							// remove the duplicate node if the URI has already been encountered
							if (this.GetSeenUris().ContainsKey (Bookmark.ToUrlString (currentBookmark.GetUri())))
							{
								collection.RemoveChild (currentBookmark);
							}
							else
							{
								// add the URI since it was not found
								this.GetSeenUris().Add (Bookmark.ToUrlString (currentBookmark.GetUri()), currentBookmark);
							}
						}
					}
				}
			}
		}
		
		// remove duplicates in children
		foreach (IBookmarkNode current in collection.GetChildren())
		{
			Folder folder = current as Folder;
			if (folder != null)
			{
				// skip any nodes that are marked as deleted or detached
				if (
					folder.GetChange() != PrileDex.Transmute.Bookmarks.Porting.ModificationAction.Delete &&
					folder.GetChange() != PrileDex.Transmute.Bookmarks.Porting.ModificationAction.Detach
				) {
					// Subfolders are processed before this folder's own empty check below.
					this.DoRemoveDuplicates (folder);
				}
			}
		}
		#endregion
		
		#region Remove Empty Folders
		// remove empty folders if the User specified to do so (and make sure not to
		// remove the root folder!)
		if (this.GetJob().GetPlace().RemoveEmptyFolders)
		{
			// The root has no Folder parent, so it is never removed.
			Folder parent = collection.GetParent() as Folder;
			if (parent != null)
			{
				// the folder has children: remove it only if all of them are deleted or detached
				if (collection.GetChildren() != null && collection.GetChildren().Count != 0)
				{
					// do nothing if at least 1 child node was found
					bool foundNodes = false;
					foreach (IBookmarkNode curNode in collection.GetChildren())
					{
						if (
							curNode.GetChange() != PrileDex.Transmute.Bookmarks.Porting.ModificationAction.Delete &&
							curNode.GetChange() != PrileDex.Transmute.Bookmarks.Porting.ModificationAction.Detach
						) {
							foundNodes = true;
							break;
						}
					}
					if (!foundNodes)
					{
						// deletes the current collection/folder
						parent.RemoveChild (collection);
					}
				}
				else
				{
					// delete the collection if it has no children at all and may be deleted
					if (collection.GetCanDelete())
					{
						parent.RemoveChild (collection);
						return;
					}
				}
			}
		}
		#endregion
	} // DoRemoveDuplicates(Folder)
	#endregion
} // NormalizeTask
