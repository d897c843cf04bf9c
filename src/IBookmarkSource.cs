using System;
using System.Collections.Generic;
using PrileDex.Transmute.Bookmarks.Structure;

/// <summary>
/// A bookmark collection as the tree, the list and the property panel edit it: its document, the
/// edit operations, and the events that tell the views what changed. BookmarkDocument implements
/// it.
/// </summary>
public interface IBookmarkSource
{
	bool IsLoaded();

	Document GetDocument();

	bool SupportsFolders();

	void AddReloadedHandler(EventHandler handler);

	void RemoveReloadedHandler(EventHandler handler);

	void AddRefreshedHandler(EventHandler handler);

	void RemoveRefreshedHandler(EventHandler handler);

	void AddOpenedHandler(EventHandler handler);

	void RemoveOpenedHandler(EventHandler handler);

	void AddClearedHandler(EventHandler handler);

	void RemoveClearedHandler(EventHandler handler);

	void AddClosedHandler(EventHandler handler);

	void RemoveClosedHandler(EventHandler handler);

	void AddNodeAddedHandler(EventHandler<NodeEventArgs> handler);

	void RemoveNodeAddedHandler(EventHandler<NodeEventArgs> handler);

	void AddNodeUpdatedHandler(EventHandler<NodeEventArgs> handler);

	void RemoveNodeUpdatedHandler(EventHandler<NodeEventArgs> handler);

	void AddNodeRemovedHandler(EventHandler<NodeEventArgs> handler);

	void RemoveNodeRemovedHandler(EventHandler<NodeEventArgs> handler);

	void AddNodeChangedHandler(EventHandler<NodeEventArgs> handler);

	void RemoveNodeChangedHandler(EventHandler<NodeEventArgs> handler);

	void AddNodeMovedHandler(EventHandler<NodeEventArgs> handler);

	void RemoveNodeMovedHandler(EventHandler<NodeEventArgs> handler);

	void AddInformationHandler(EventHandler<MessageEventArgs> handler);

	void RemoveInformationHandler(EventHandler<MessageEventArgs> handler);

	void AddWarningHandler(EventHandler<MessageEventArgs> handler);

	void RemoveWarningHandler(EventHandler<MessageEventArgs> handler);

	void AddErrorHandler(EventHandler<MessageEventArgs> handler);

	void RemoveErrorHandler(EventHandler<MessageEventArgs> handler);

	/// <summary>
	/// Writes the given properties into every node.
	/// </summary>
	void UpdateNodes(List<Node> nodes, Dictionary<PropertyKey, object> properties, SaveOptions options);

	/// <summary>
	/// Copies the nodes, with their subtrees, into the folder and gives back the copies.
	/// </summary>
	List<Node> CopyNodes(List<Node> nodes, Folder folder, SaveOptions options);

	List<Node> MoveNodes(List<Node> nodes, Folder folder, SaveOptions options);

	void DeleteNodes(List<Node> nodes, SaveOptions options);

	void MoveToTop(Folder folder, List<IBookmarkNode> nodes, SaveOptions options);

	void MoveUp(Folder folder, List<IBookmarkNode> nodes, SaveOptions options);

	void MoveDown(Folder folder, List<IBookmarkNode> nodes, SaveOptions options);

	void MoveToBottom(Folder folder, List<IBookmarkNode> nodes, SaveOptions options);
}
