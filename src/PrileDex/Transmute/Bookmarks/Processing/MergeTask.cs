using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using PrileDex.Transmute.Bookmarks.Porting;
using PrileDex.Transmute.Bookmarks.Structure;

namespace PrileDex.Transmute.Bookmarks.Processing
{
	/// <summary>
	/// Decides what a porting activity changes. The source's root folder is matched with the folder
	/// the target place names (and the toolbar, menu and other folders with each other when the
	/// action set's Match flags say so); inside matched folders, folders are matched by name and
	/// bookmarks by URL. Each side's nodes are then marked with the action its side of the action
	/// set gives for the case: Create copies the node from the other side, Replace puts a copy of
	/// the other side's node in its place, Delete marks it deleted.
	/// </summary>
	internal sealed class MergeTask : TaskBase
	{
		private PortingSession session;

		private ModificationActionSet actions;

		/// <summary>
		/// The folders paired before the walk starts; name matching leaves them to their own pair.
		/// </summary>
		private List<Folder> pairedFolders = new List<Folder>();

		public MergeTask()
		{
		}

		protected override void backgroundWorker_0_DoWork(object sender, DoWorkEventArgs e)
		{
			this.session = e.Argument as PortingSession;
			if (this.session == null || this.session.GetActivity() == null || this.session.GetSourceDocument() == null || this.session.GetTargetDocument() == null)
			{
				throw new ArgumentNullException();
			}
			this.actions = this.session.GetActivity().Actions ?? new ModificationActionSet();
			Document source = this.session.GetSourceDocument();
			Document target = this.session.GetTargetDocument();

			List<Folder[]> pairs = new List<Folder[]>();
			if (this.actions.MatchBookmarkToolbars)
			{
				this.AddPair(pairs, source.GetToolbarFolder(), target.GetToolbarFolder());
			}
			if (this.actions.MatchMenuFolders)
			{
				this.AddPair(pairs, source.GetMenuFolder(), target.GetMenuFolder());
			}
			if (this.actions.MatchOtherFolders)
			{
				this.AddPair(pairs, source.GetOtherFolder(), target.GetOtherFolder());
			}
			// Last, so a target's incoming folder that is also its menu (or other) folder still meets
			// the source's menu, not a copy of the source's whole tree.
			this.AddPair(pairs, source.GetRootFolder(), this.GetPlacementFolder(this.session.GetActivity().Target, target));
			foreach (Folder[] pair in pairs)
			{
				this.MergeFolders(pair[0], pair[1]);
			}
			this.SetProgress(100);
		}

		private void AddPair(List<Folder[]> pairs, Folder sourceFolder, Folder targetFolder)
		{
			if (sourceFolder != null && targetFolder != null && !this.pairedFolders.Contains(sourceFolder) && !this.pairedFolders.Contains(targetFolder))
			{
				pairs.Add(new Folder[] { sourceFolder, targetFolder });
				this.pairedFolders.Add(sourceFolder);
				this.pairedFolders.Add(targetFolder);
			}
		}

		/// <summary>
		/// Where the source's items meet the target: its incoming (else root) folder, a new folder named by
		/// Placement (with the time in TimestampFormat when AppendTimestamp), or the named folder in
		/// the root, made when CreateNamedFolder.
		/// </summary>
		private Folder GetPlacementFolder(BookmarksPlace place, Document document)
		{
			// The importers name the folder where arriving items belong (Chrome's and Firefox's roots
			// are written only through their bar, menu and other folders).
			Folder root = document.GetIncomingFolder() ?? document.GetRootFolder();
			if (place.PlacementKind == BookmarkPlacementKind.NewFolder)
			{
				string name = place.Placement;
				if (place.AppendTimestamp)
				{
					name = String.Format("{0} {1}", name, DateTime.Now.ToString(place.TimestampFormat));
				}
				return NodeTreeOperations.AddFolder(root, name);
			}
			if (place.PlacementKind == BookmarkPlacementKind.SpecifiedFolder)
			{
				// FindFolder adds the folder when it is missing, so look first.
				foreach (IBookmarkNode child in root.GetChildren())
				{
					if (child is Folder && child.GetName() == place.Placement)
					{
						return (Folder)child;
					}
				}
				if (!place.CreateNamedFolder)
				{
					throw new DirectoryNotFoundException(place.Placement);
				}
				return root.FindFolder(place.Placement);
			}
			return root;
		}

		/// <summary>
		/// The children that take part: not deleted or detached, and passing the place's filter
		/// expressions.
		/// </summary>
		private List<IBookmarkNode> GetParticipants(Folder folder, BookmarksPlace place)
		{
			List<IBookmarkNode> nodes = new List<IBookmarkNode>();
			foreach (IBookmarkNode child in folder.GetChildren())
			{
				if (child.GetChange() != ModificationAction.Delete && child.GetChange() != ModificationAction.Detach && FilterEvaluator.Matches(child, place.FilterExpressions))
				{
					nodes.Add(child);
				}
			}
			return nodes;
		}

		private void MergeFolders(Folder sourceFolder, Folder targetFolder)
		{
			if (this.session.GetHost() != null && this.session.GetHost().IsCancellationPending())
			{
				throw new TaskCancelException();
			}
			ModificationActionGroup sourceActions = this.actions.SourceActions;
			ModificationActionGroup targetActions = this.actions.TargetActions;
			List<IBookmarkNode> sourceNodes = this.GetParticipants(sourceFolder, this.session.GetActivity().Source);
			List<IBookmarkNode> targetNodes = this.GetParticipants(targetFolder, this.session.GetActivity().Target);

			// The children are taken in their order. A separator comes along only into a folder that held
			// no bookmarks or separators when the run reached it (a new target, a folder the run creates),
			// so an existing target's items and separators stay as they are.
			bool targetEmpty = targetNodes.TrueForAll(child => child is Folder);

			foreach (IBookmarkNode node in sourceNodes)
			{
				Bookmark sourceBookmark = node as Bookmark;
				Folder sourceChild = node as Folder;
				if (sourceBookmark != null)
				{
					Bookmark targetBookmark = (Bookmark)this.TakeMatch(targetNodes, sourceBookmark);
					if (targetBookmark == null)
					{
						this.Apply(sourceActions.BookmarkOnly, sourceFolder, sourceBookmark, null);
						this.Apply(targetActions.BookmarkMissing, targetFolder, null, sourceBookmark);
						continue;
					}
					int age = CompareAge(sourceBookmark, targetBookmark);
					this.Apply(age == 0 ? sourceActions.BookmarkSame : age > 0 ? sourceActions.BookmarkNewer : sourceActions.BookmarkOlder, sourceFolder, sourceBookmark, targetBookmark);
					this.Apply(age == 0 ? targetActions.BookmarkSame : age < 0 ? targetActions.BookmarkNewer : targetActions.BookmarkOlder, targetFolder, targetBookmark, sourceBookmark);
				}
				else if (sourceChild != null && !this.pairedFolders.Contains(sourceChild))
				{
					Folder targetChild = (Folder)this.TakeMatch(targetNodes, sourceChild);
					if (targetChild == null)
					{
						Folder created = this.Apply(targetActions.FolderMissing, targetFolder, null, sourceChild) as Folder;
						this.Apply(sourceActions.FolderOnly, sourceFolder, sourceChild, null);
						if (created != null)
						{
							this.MergeFolders(sourceChild, created);
						}
						continue;
					}
					Folder sourceResult = this.Apply(sourceActions.FolderMatched, sourceFolder, sourceChild, targetChild) as Folder;
					Folder targetResult = this.Apply(targetActions.FolderMatched, targetFolder, targetChild, sourceChild) as Folder;
					if (sourceResult != null && targetResult != null)
					{
						this.MergeFolders(sourceResult, targetResult);
					}
				}
				else if (node is Separator && targetEmpty)
				{
					this.Apply(targetActions.BookmarkMissing, targetFolder, null, node);
				}
			}
			foreach (IBookmarkNode node in targetNodes)
			{
				Folder targetChild = node as Folder;
				if (node is Bookmark)
				{
					this.Apply(targetActions.BookmarkOnly, targetFolder, node, null);
					this.Apply(sourceActions.BookmarkMissing, sourceFolder, null, node);
				}
				else if (targetChild != null && !this.pairedFolders.Contains(targetChild))
				{
					Folder created = this.Apply(sourceActions.FolderMissing, sourceFolder, null, targetChild) as Folder;
					this.Apply(targetActions.FolderOnly, targetFolder, targetChild, null);
					if (created != null)
					{
						this.MergeFolders(created, targetChild);
					}
				}
			}
		}

		/// <summary>
		/// Finds and takes out of the list the first node that matches: a bookmark of the same URL
		/// or a folder of the same name that is not paired already.
		/// </summary>
		private IBookmarkNode TakeMatch(List<IBookmarkNode> nodes, IBookmarkNode node)
		{
			foreach (IBookmarkNode candidate in nodes)
			{
				bool match = node is Bookmark
					? candidate is Bookmark && ((Bookmark)node).GetUri() != null && String.Equals(Bookmark.ToUrlString(((Bookmark)node).GetUri()), Bookmark.ToUrlString(((Bookmark)candidate).GetUri()))
					: candidate is Folder && !this.pairedFolders.Contains((Folder)candidate) && String.Equals(node.GetName(), candidate.GetName());
				if (match)
				{
					nodes.Remove(candidate);
					return candidate;
				}
			}
			return null;
		}

		/// <summary>
		/// Positive when the first bookmark is newer, by its modified (else created) date to the
		/// second; 0 when they are as old or either has no date.
		/// </summary>
		private static int CompareAge(Bookmark first, Bookmark second)
		{
			DateTime? firstDate = first.GetModified() ?? first.GetCreated();
			DateTime? secondDate = second.GetModified() ?? second.GetCreated();
			if (!firstDate.HasValue || !secondDate.HasValue)
			{
				return 0;
			}
			// Whole seconds, since some formats keep no finer time.
			return (firstDate.Value.ToUniversalTime().Ticks / TimeSpan.TicksPerSecond).CompareTo(secondDate.Value.ToUniversalTime().Ticks / TimeSpan.TicksPerSecond);
		}

		/// <summary>
		/// Marks one side's node with the action and gives back the node that stands there after
		/// it: the copy that Create makes for a missing node, the replacement, or null once deleted.
		/// </summary>
		private IBookmarkNode Apply(ModificationAction action, Folder folder, IBookmarkNode node, IBookmarkNode other)
		{
			if (action == ModificationAction.Create && other != null)
			{
				IBookmarkNode created = folder.AddChild(other);
				return node ?? created;
			}
			if (action == ModificationAction.Delete && node != null)
			{
				folder.RemoveChild(node);
				return null;
			}
			if (action == ModificationAction.Replace && node != null && other != null)
			{
				IBookmarkNode replacement = folder.InsertChild(node, other);
				// A folder's copy comes without children: the replaced folder's children move in.
				if (node is Folder)
				{
					foreach (IBookmarkNode child in new List<IBookmarkNode>(((Folder)node).GetChildren()))
					{
						((Folder)replacement).GetChildren().Add(child);
						child.SetParent((Folder)replacement);
					}
				}
				return replacement;
			}
			return node;
		}
	}
}
