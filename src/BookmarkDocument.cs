using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net;
using PrileDex.Transmute.Bookmarks.Porting;
using PrileDex.Transmute.Bookmarks.Structure;

/// <summary>
/// One bookmark collection open in a collection view: the Document read through a format's
/// importer, the edits the views make on it, and the save through the format's exporter. Every edit
/// marks the nodes it touches the way the exporters read them (Create, Replace, Delete, Detach) and
/// raises the event that keeps the views in step.
/// </summary>
public sealed class BookmarkDocument : IBookmarkSource
{
	private Document document;

	private BookmarksPlace place;

	private EventHandler reloaded;
	private EventHandler refreshed;
	private EventHandler opened;
	private EventHandler cleared;
	private EventHandler closed;
	private EventHandler<NodeEventArgs> nodeAdded;
	private EventHandler<NodeEventArgs> nodeUpdated;
	private EventHandler<NodeEventArgs> nodeRemoved;
	private EventHandler<NodeEventArgs> nodeChanged;
	private EventHandler<NodeEventArgs> nodeMoved;
	private EventHandler<MessageEventArgs> information;
	private EventHandler<MessageEventArgs> warning;
	private EventHandler<MessageEventArgs> error;

	public BookmarkDocument()
	{
	}

	public bool IsLoaded()
	{
		return this.document != null;
	}

	public Document GetDocument()
	{
		return this.document;
	}

	/// <summary>
	/// Folders can be made where the collection's root folder takes a hierarchy.
	/// </summary>
	public bool SupportsFolders()
	{
		return this.document != null && this.document.GetRootFolder() != null && this.document.GetRootFolder().GetCanSupportHierarchy();
	}

	/// <summary>
	/// An edit marks its nodes, and the mark climbs to the document.
	/// </summary>
	public bool HasUnsavedChanges()
	{
		return this.document != null && this.document.GetIsChanged();
	}

	/// <summary>
	/// Reads the collection at the location through the format's importer, as the sync run reads a
	/// place; an error of the import is thrown here, wrapped in an AppException.
	/// </summary>
	public void Load(string format, Uri uri, NetworkCredential credential)
	{
		BookmarksPlace place = new BookmarksPlace();
		place.BookmarkHandler = format;
		place.Path = uri == null ? null : uri.IsFile ? uri.LocalPath : uri.AbsoluteUri;
		if (credential != null)
		{
			place.Username = credential.UserName;
			place.Password = credential.Password;
		}
		ImportTaskBase importer = BookmarkRegistry.GetInstance().GetFormats()[format].GetImporter();
		importer.Reset();
		BookmarkImportSession session = new BookmarkImportSession(place);
		RunWorkerCompletedEventArgs result = importer.Execute(session);
		if (result.Error != null)
		{
			throw new AppException(result.Error.Message, result.Error);
		}
		this.place = place;
		Open(session.GetDocument());
	}

	/// <summary>
	/// Writes the collection back where it was read, through the format's exporter; the deleted
	/// nodes then go and every mark is cleared.
	/// </summary>
	public void Save()
	{
		BackgroundTask exporter = BookmarkRegistry.GetInstance().GetFormats()[this.place.BookmarkHandler].GetExporter();
		exporter.Reset();
		RunWorkerCompletedEventArgs result = exporter.Execute(new BookmarkImportSession(this.place, this.document, null));
		if (result.Error != null)
		{
			throw result.Error;
		}
		this.document.CommitChanges(false, true);
		OnEvent(this.refreshed);
	}

	/// <summary>
	/// Takes a document in as the collection, unchanged, and tells the views.
	/// </summary>
	private void Open(Document loaded)
	{
		loaded.ClearChangedFlags();
		this.document = loaded;
		OnEvent(this.opened);
		OnEvent(this.reloaded);
	}

	/// <summary>
	/// Drops the document with any unsaved edits.
	/// </summary>
	public void Close()
	{
		if (this.document == null)
		{
			return;
		}
		this.document = null;
		OnEvent(this.cleared);
		OnEvent(this.closed);
	}

	#region Edits

	public void UpdateNodes(List<Node> nodes, Dictionary<PropertyKey, object> properties, SaveOptions options)
	{
		foreach (Node node in nodes)
		{
			// A shortcut shows its target, so the edit goes to the target.
			Node target = node.ResolveTarget();
			if (target == null)
			{
				continue;
			}
			foreach (KeyValuePair<PropertyKey, object> property in properties)
			{
				SetProperty(target, property.Key, property.Value);
			}
			// The node stays where it is, marked as InsertChild marks a replaced node.
			if (target.GetChange() != ModificationAction.Create)
			{
				target.SetChange(ModificationAction.Replace);
			}
			OnNodeEvent(this.nodeUpdated, node);
		}
	}

	private static void SetProperty(Node node, PropertyKey key, object value)
	{
		Bookmark bookmark = node as Bookmark;
		Folder folder = node as Folder;
		switch (key)
		{
			case PropertyKey.Name:
				node.SetName((string)value);
				break;
			case PropertyKey.Created:
				node.SetCreated((DateTime?)value);
				break;
			case PropertyKey.Modified:
				node.SetModified((DateTime?)value);
				break;
			case PropertyKey.Description:
				if (bookmark != null) bookmark.SetDescription((string)value);
				if (folder != null) folder.SetDescription((string)value);
				break;
			case PropertyKey.Notes:
				if (bookmark != null) bookmark.SetNotes((string)value);
				if (folder != null) folder.SetNotes((string)value);
				break;
			case PropertyKey.Icon:
				if (bookmark != null) bookmark.SetIcon((Image)value);
				if (folder != null) folder.SetIcon((Image)value);
				break;
			case PropertyKey.Tags:
				List<string> tags = bookmark != null ? bookmark.GetTags() : folder != null ? folder.GetTags() : null;
				if (tags != null)
				{
					tags.Clear();
					tags.AddRange((List<string>)value);
				}
				break;
			case PropertyKey.Keywords:
				List<string> keywords = bookmark != null ? bookmark.GetKeywords() : folder != null ? folder.GetKeywords() : null;
				if (keywords != null)
				{
					keywords.Clear();
					keywords.AddRange((List<string>)value);
				}
				break;
			case PropertyKey.URL:
				if (bookmark != null)
				{
					Uri uri;
					Uri.TryCreate((string)value, UriKind.Absolute, out uri);
					bookmark.SetUri(uri);
					bookmark.SetUrl((string)value);
				}
				break;
			case PropertyKey.Rating:
				if (bookmark != null) bookmark.SetRating((float?)value);
				break;
			case PropertyKey.Visited:
				if (bookmark != null) bookmark.SetVisited((DateTime?)value);
				break;
			case PropertyKey.Visits:
				if (bookmark != null) bookmark.SetVisits((int?)value);
				break;
			case PropertyKey.Validated:
				if (bookmark != null) bookmark.SetValidationSucceeded((DateTime?)value);
				break;
		}
	}

	/// <summary>
	/// Each copy, with its subtree, is marked Create.
	/// </summary>
	public List<Node> CopyNodes(List<Node> nodes, Folder folder, SaveOptions options)
	{
		List<Node> copies = new List<Node>();
		foreach (Node node in nodes)
		{
			Node copy = NodeTreeOperations.CopyTree(folder, node, true, false);
			copies.Add(copy);
			OnNodeEvent(this.nodeAdded, copy);
		}
		return copies;
	}

	/// <summary>
	/// The original is marked Delete (or Detach, if it was only created) and a copy goes into the
	/// folder. A folder is never moved into itself or below itself.
	/// </summary>
	public List<Node> MoveNodes(List<Node> nodes, Folder folder, SaveOptions options)
	{
		List<Node> moved = new List<Node>();
		foreach (Node node in nodes)
		{
			if (!node.GetCanMove() || IsWithin(folder, node))
			{
				continue;
			}
			Node copy = NodeTreeOperations.MoveChild(folder, node, false);
			if (copy != null)
			{
				moved.Add(copy);
				OnNodeEvent(this.nodeRemoved, node);
				OnNodeEvent(this.nodeAdded, copy);
			}
		}
		return moved;
	}

	private static bool IsWithin(IBookmarkNode node, Node ancestor)
	{
		for (IBookmarkNode current = node; current != null; current = current.GetParent())
		{
			if (current == ancestor)
			{
				return true;
			}
		}
		return false;
	}

	public void DeleteNodes(List<Node> nodes, SaveOptions options)
	{
		foreach (Node node in nodes)
		{
			if (node.GetCanDelete() && node.GetParent() != null)
			{
				NodeTreeOperations.RemoveChild(node.GetParent(), node);
				OnNodeEvent(this.nodeRemoved, node);
			}
		}
	}

	public void MoveToTop(Folder folder, List<IBookmarkNode> nodes, SaveOptions options)
	{
		OnNodesMoved(NodeTreeOperations.MarkIncludedReplaced(folder, nodes));
	}

	public void MoveUp(Folder folder, List<IBookmarkNode> nodes, SaveOptions options)
	{
		OnNodesMoved(NodeTreeOperations.MarkExcludedReplaced(folder, nodes));
	}

	public void MoveDown(Folder folder, List<IBookmarkNode> nodes, SaveOptions options)
	{
		OnNodesMoved(NodeTreeOperations.MarkCommonReplaced(folder, nodes));
	}

	public void MoveToBottom(Folder folder, List<IBookmarkNode> nodes, SaveOptions options)
	{
		OnNodesMoved(NodeTreeOperations.MarkDistinctReplaced(folder, nodes));
	}

	private void OnNodesMoved(IList<IBookmarkNode> nodes)
	{
		foreach (IBookmarkNode node in nodes)
		{
			OnNodeEvent(this.nodeMoved, (Node)node);
		}
	}

	#endregion

	#region Events

	private void OnEvent(EventHandler handler)
	{
		if (handler != null)
		{
			handler(this, EventArgs.Empty);
		}
	}

	private void OnNodeEvent(EventHandler<NodeEventArgs> handler, Node node)
	{
		if (handler != null)
		{
			handler(this, new NodeEventArgs(node));
		}
	}

	public void AddReloadedHandler(EventHandler handler) { this.reloaded += handler; }

	public void RemoveReloadedHandler(EventHandler handler) { this.reloaded -= handler; }

	public void AddRefreshedHandler(EventHandler handler) { this.refreshed += handler; }

	public void RemoveRefreshedHandler(EventHandler handler) { this.refreshed -= handler; }

	public void AddOpenedHandler(EventHandler handler) { this.opened += handler; }

	public void RemoveOpenedHandler(EventHandler handler) { this.opened -= handler; }

	public void AddClearedHandler(EventHandler handler) { this.cleared += handler; }

	public void RemoveClearedHandler(EventHandler handler) { this.cleared -= handler; }

	public void AddClosedHandler(EventHandler handler) { this.closed += handler; }

	public void RemoveClosedHandler(EventHandler handler) { this.closed -= handler; }

	public void AddNodeAddedHandler(EventHandler<NodeEventArgs> handler) { this.nodeAdded += handler; }

	public void RemoveNodeAddedHandler(EventHandler<NodeEventArgs> handler) { this.nodeAdded -= handler; }

	public void AddNodeUpdatedHandler(EventHandler<NodeEventArgs> handler) { this.nodeUpdated += handler; }

	public void RemoveNodeUpdatedHandler(EventHandler<NodeEventArgs> handler) { this.nodeUpdated -= handler; }

	public void AddNodeRemovedHandler(EventHandler<NodeEventArgs> handler) { this.nodeRemoved += handler; }

	public void RemoveNodeRemovedHandler(EventHandler<NodeEventArgs> handler) { this.nodeRemoved -= handler; }

	public void AddNodeChangedHandler(EventHandler<NodeEventArgs> handler) { this.nodeChanged += handler; }

	public void RemoveNodeChangedHandler(EventHandler<NodeEventArgs> handler) { this.nodeChanged -= handler; }

	public void AddNodeMovedHandler(EventHandler<NodeEventArgs> handler) { this.nodeMoved += handler; }

	public void RemoveNodeMovedHandler(EventHandler<NodeEventArgs> handler) { this.nodeMoved -= handler; }

	public void AddInformationHandler(EventHandler<MessageEventArgs> handler) { this.information += handler; }

	public void RemoveInformationHandler(EventHandler<MessageEventArgs> handler) { this.information -= handler; }

	public void AddWarningHandler(EventHandler<MessageEventArgs> handler) { this.warning += handler; }

	public void RemoveWarningHandler(EventHandler<MessageEventArgs> handler) { this.warning -= handler; }

	public void AddErrorHandler(EventHandler<MessageEventArgs> handler) { this.error += handler; }

	public void RemoveErrorHandler(EventHandler<MessageEventArgs> handler) { this.error -= handler; }

	#endregion
}
