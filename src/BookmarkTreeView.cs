/*
 * Shows the folders of a bookmark store as a lazily filled WinForms tree, with context menus,
 * renaming, clipboard operations and drag and drop. AttachStore subscribes to the store's change
 * events and rebuilds the tree from the document's root folder. Later store events add, remove,
 * restyle or re-sort single folder nodes, and events from other threads are marshalled to the UI
 * thread first. Each BookmarkTreeNode carries two flags of its own: GetExpanded means its child
 * folders have been loaded, and GetSelected means those children have in turn been prepared. User
 * actions never change nodes directly; they call the store's Copy, Move, Update or Delete methods
 * and let the resulting events update the tree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using PrileDex.TransmutePro;

/// <summary>
/// Tree control for one bookmark store; the private fields below are shared between the store event
/// handlers, the lazy loading helpers, the label edit overrides and the drag and drop code.
/// </summary>
internal sealed class BookmarkTreeView : BookmarkTreeViewBase, IClickFocusable {
	private IBookmarkSource bookmarkSource;
	/// <summary>
	/// Image source for folder icons; while it is null, the stock folder image keys of ColumnSorter
	/// are used.
	/// </summary>
	private ColumnSorter imageProvider;
	/// <summary>
	/// Set only through SetSpecialRoot; LoadTree selects it when nothing else is selected, and it
	/// can never be renamed.
	/// </summary>
	private TypedTreeNode specialRoot;
	/// <summary>
	/// Node for the document's root folder; it is replaced each time the tree is rebuilt.
	/// </summary>
	private BookmarkTreeNode rootFolder;
	private TypedTreeNode otherRoot;
	private HoverFocusFilter messageFilter;
	/// <summary>
	/// Node the pointer is resting on during a drag; the expand timer expands it when the timer
	/// fires.
	/// </summary>
	private System.Windows.Forms.TreeNode dragHoverNode;
	private System.Windows.Forms.Timer expandTimer;
	/// <summary>
	/// One-shot flag: OnAfterLabelEdit sets it when a rename moved the node, and the next
	/// OnBeforeLabelEdit consumes it by cancelling that edit.
	/// </summary>
	private bool cancelNextLabelEdit;
	/// <summary>
	/// KeyState saved from the last drag-over on a node list, so that DropNodes can see whether the
	/// right mouse button started the drag.
	/// </summary>
	private int dragKeyState;
	/// <summary>
	/// Nodes and target folder held while the drag menu is open; the menu's item handlers read them
	/// and then reset both to null.
	/// </summary>
	private List<PrileDex.Transmute.Bookmarks.Structure.Node> draggedNodes;
	private PrileDex.Transmute.Bookmarks.Structure.Node dragSource;
	private System.ComponentModel.IContainer components;
	private ContextMenuStrip uxDragContextMenu;
	private ToolStripMenuItem uxDragCopyMenuItem;
	private ToolStripMenuItem uxDragMoveMenuItem;
	private ToolStripMenuItem uxDragShortcutsMenuItem;
	private ToolStripSeparator uxDragSeparator1;
	private ToolStripMenuItem uxDragCancelMenuItem;
	private ContextMenuStrip contextMenuStrip1;
	private ToolStripMenuItem uxItemCutMenuItem;
	private ToolStripMenuItem uxItemCopyMenuItem;
	private ToolStripMenuItem uxItemPasteMenuItem;
	private ToolStripSeparator uxItemSeparatorEditMenuItem;
	private ToolStripMenuItem uxItemValidateMenuItem;
	private ToolStripSeparator uxItemSeparatorValidateMenuItem;
	private ToolStripMenuItem uxItemDeleteMenuItem;
	private ToolStripMenuItem uxItemRenameMenuItem;
	private ContextMenuStrip uxListContextMenu;
	private ToolStripMenuItem uxListRefreshMenuItem;
	private ToolStripMenuItem uxListArrangeMenuItem;
	private ToolStripSeparator uxListSeparator1;
	private ToolStripSeparator uxListArrangeSeparator1MenuItem;
	private ToolStripMenuItem uxListAscendingMenuItem;
	private ToolStripMenuItem uxListDescendingMenuItem;
	private ToolStripSeparator uxListArrangeSeparator2MenuItem;
	private ToolStripMenuItem uxListArrangeUnsortedMenuItem;
	private ToolStripMenuItem uxListArrangeByNameMenuItem;
	private ToolStripSeparator uxItemSeparatorDeleteMenuItem;
	private ToolStripMenuItem uxItemToggleExpandedMenuItem;
	private ToolStripSeparator uxItemSeparatorNewMenuItem;
	private ToolStripMenuItem uxItemNewMenuItem;
	private ToolStripMenuItem uxItemNewFolderMenuItem;
	private ToolStripMenuItem uxItemNewBookmarkMenuItem;
	private ToolStripMenuItem uxItemNewSeparatorMenuItem;

	/// <summary>
	/// Parameterless constructor for the designer, which creates the view with no store.
	/// </summary>
	public BookmarkTreeView() : this((IBookmarkSource)null) {
	}

	public BookmarkTreeView(IBookmarkSource source) : this(source, (PrileDex.Transmute.Bookmarks.Structure.Node)null) {
	}

	/// <summary>
	/// When not in design mode, sets a name-ascending sort before AttachStore loads nodes, so
	/// folders are inserted already sorted; the message filter and expand timer are set up only at
	/// run time.
	/// </summary>
	public BookmarkTreeView(IBookmarkSource source, PrileDex.Transmute.Bookmarks.Structure.Node selectedBookmark) {
		InitializeComponent();
		// Runs before any root node exists, so at this point only the menu item captions are
		// localized.
		ApplyLocalizedText();
		// The three menus share one renderer setup that uses the ColorTableRenderer's own colours
		// instead of the system colours.
		SystemColorTable colorTable = new SystemColorTable();
		colorTable.UseSystemColors = false;
		this.uxDragContextMenu.Renderer=(new ColorTableRenderer(colorTable));
		this.contextMenuStrip1.Renderer=(new ColorTableRenderer(colorTable));
		this.uxListContextMenu.Renderer=(new ColorTableRenderer(colorTable));
		if (LicenseManager.UsageMode != LicenseUsageMode.Designtime) {
			this.TreeViewNodeSorter=(new NodeSorter());
			ApplySort(NodeSorter.SortKey.Name, SortOrder.Ascending);
			AttachStore(source);
			InstallMessageFilter();
			InitializeExpandTimer();
			if (selectedBookmark != null) {
				RevealBookmark(selectedBookmark);
			}
		}
	}

	/// <summary>
	/// The message filter is removed after the base disposal, including when called from a
	/// finalizer with disposing false.
	/// </summary>
	protected override void Dispose(bool disposing) {
		if (disposing && this.components != null) {
			this.components.Dispose();
		}
		base.Dispose(disposing);
		RemoveMessageFilter();
	}

	public IBookmarkSource GetStore() {
		return this.bookmarkSource;
	}

	/// <summary>
	/// Unsubscribes every handler from the current store, subscribes to the new one and then
	/// rebuilds. Passing null leaves an empty tree. A store that is not yet loaded also leaves the
	/// tree empty until its Reloaded or Refreshed event arrives.
	/// </summary>
	public void AttachStore(IBookmarkSource source) {
		if (this.bookmarkSource != null) {
			this.bookmarkSource.RemoveReloadedHandler(new EventHandler(OnStoreReloaded));
			this.bookmarkSource.RemoveRefreshedHandler(new EventHandler(OnStoreRefreshed));
			this.bookmarkSource.RemoveClearedHandler(new EventHandler(OnStoreCleared));
			this.bookmarkSource.RemoveNodeAddedHandler(new EventHandler<NodeEventArgs>(OnNodeAdded));
			this.bookmarkSource.RemoveNodeRemovedHandler(new EventHandler<NodeEventArgs>(OnNodeRemoved));
			this.bookmarkSource.RemoveNodeUpdatedHandler(new EventHandler<NodeEventArgs>(OnNodeUpdated));
			this.bookmarkSource.RemoveNodeChangedHandler(new EventHandler<NodeEventArgs>(OnNodeChanged));
			this.bookmarkSource.RemoveInformationHandler(new EventHandler<MessageEventArgs>(OnInformation));
			this.bookmarkSource.RemoveWarningHandler(new EventHandler<MessageEventArgs>(OnWarning));
			this.bookmarkSource.RemoveErrorHandler(new EventHandler<MessageEventArgs>(OnError));
		}
		if (source != null) {
			source.AddReloadedHandler(new EventHandler(OnStoreReloaded));
			source.AddRefreshedHandler(new EventHandler(OnStoreRefreshed));
			source.AddClearedHandler(new EventHandler(OnStoreCleared));
			source.AddNodeAddedHandler(new EventHandler<NodeEventArgs>(OnNodeAdded));
			source.AddNodeRemovedHandler(new EventHandler<NodeEventArgs>(OnNodeRemoved));
			source.AddNodeUpdatedHandler(new EventHandler<NodeEventArgs>(OnNodeUpdated));
			source.AddNodeChangedHandler(new EventHandler<NodeEventArgs>(OnNodeChanged));
			source.AddInformationHandler(new EventHandler<MessageEventArgs>(OnInformation));
			source.AddWarningHandler(new EventHandler<MessageEventArgs>(OnWarning));
			source.AddErrorHandler(new EventHandler<MessageEventArgs>(OnError));
		}
		// The field is assigned only after subscribing, so LoadTree below reads the new store.
		this.bookmarkSource=source;
		ClearTree();
		if (LicenseManager.UsageMode != LicenseUsageMode.Designtime && this.bookmarkSource != null && this.bookmarkSource.IsLoaded()) {
			LoadTree();
		}
	}

	public ColumnSorter GetImageProvider() {
		return this.imageProvider;
	}

	/// <summary>
	/// A null provider detaches the current one and removes the image list. A non-null provider is
	/// subscribed to and its small image list is used right away.
	/// </summary>
	public void AttachImageProvider(ColumnSorter provider) {
		if (provider == null) {
			if (this.imageProvider != null) {
				this.imageProvider.RemoveImagesResetHandler(new EventHandler(OnImagesReset));
				this.imageProvider.RemoveImagesChangedHandler(new EventHandler(OnImagesChanged));
			}
			ImageList=(null);
		} else {
			provider.AddImagesResetHandler(new EventHandler(OnImagesReset));
			provider.AddImagesChangedHandler(new EventHandler(OnImagesChanged));
			ImageList=(provider.GetSmallImageList());
		}
		this.imageProvider=provider;
	}

	/// <summary>
	/// Returns the model folder behind the selected node; returns null when nothing is selected or
	/// the selected node is not a BookmarkTreeNode.
	/// </summary>
	public PrileDex.Transmute.Bookmarks.Structure.Node GetSelectedItem() {
		BookmarkTreeNode node = this.SelectedNode as BookmarkTreeNode;
		if (node == null) {
			return null;
		}
		return node.GetFolder();
	}

	public void SelectBookmark(PrileDex.Transmute.Bookmarks.Structure.Node bookmark) {
		RevealBookmark(bookmark);
	}

	public TypedTreeNode GetSpecialRoot() {
		return this.specialRoot;
	}

	protected void SetSpecialRoot(TypedTreeNode node) {
		this.specialRoot=node;
	}

	public BookmarkTreeNode GetRootFolder() {
		return this.rootFolder;
	}

	protected void SetRootFolder(BookmarkTreeNode node) {
		this.rootFolder=node;
	}

	public TypedTreeNode GetOtherRoot() {
		return this.otherRoot;
	}

	protected void SetOtherRoot(TypedTreeNode node) {
		this.otherRoot=node;
	}

	/// <summary>
	/// Each root node is relabelled only if it exists, so this can run before and after the tree
	/// has been built.
	/// </summary>
	public void ApplyLocalizedText() {
		if (GetSpecialRoot() != null) {
			GetSpecialRoot().Text=(StringResources.GetString("2096"));
		}
		if (GetRootFolder() != null) {
			GetRootFolder().Text=(StringResources.GetString("270"));
		}
		if (GetOtherRoot() != null) {
			GetOtherRoot().Text=(StringResources.GetString("415"));
		}
		this.uxListArrangeMenuItem.Text=(StringResources.GetString("2117"));
		this.uxListArrangeByNameMenuItem.Text=(StringResources.GetString("2001"));
		this.uxListAscendingMenuItem.Text=(StringResources.GetString("2118"));
		this.uxListDescendingMenuItem.Text=(StringResources.GetString("2119"));
		this.uxListArrangeUnsortedMenuItem.Text=(StringResources.GetString("2120"));
		this.uxListRefreshMenuItem.Text=(StringResources.GetString("2121"));
		this.uxItemCutMenuItem.Text=(StringResources.GetString("2097"));
		this.uxItemCopyMenuItem.Text=(StringResources.GetString("2098"));
		this.uxItemPasteMenuItem.Text=(StringResources.GetString("2099"));
		this.uxItemNewMenuItem.Text=(StringResources.GetString("2100"));
		this.uxItemNewBookmarkMenuItem.Text=(StringResources.GetString("2101"));
		this.uxItemNewFolderMenuItem.Text=(StringResources.GetString("215"));
		this.uxItemNewSeparatorMenuItem.Text=(StringResources.GetString("2102"));
		this.uxItemDeleteMenuItem.Text=(StringResources.GetString("404"));
		this.uxItemRenameMenuItem.Text=(StringResources.GetString("2104"));
		this.uxDragCopyMenuItem.Text=(StringResources.GetString("2105"));
		this.uxDragMoveMenuItem.Text=(StringResources.GetString("2106"));
		this.uxDragShortcutsMenuItem.Text=(StringResources.GetString("2107"));
		this.uxDragCancelMenuItem.Text=(StringResources.GetString("202"));
	}

	/// <summary>
	/// Store and image events may arrive on other threads; each handler re-enters itself through
	/// Invoke on the UI thread before touching the control.
	/// </summary>
	private void OnImagesReset(object sender, EventArgs e) {
		if (InvokeRequired) {
			Invoke(new MethodInvoker(() => { OnImagesReset(sender, e); }));
			return;
		}
		ImageList=(null);
	}

	private void OnImagesChanged(object sender, EventArgs e) {
		if (InvokeRequired) {
			Invoke(new MethodInvoker(() => { OnImagesChanged(sender, e); }));
			return;
		}
		// Picks up the provider's current list instead of keeping the one taken in
		// AttachImageProvider.
		ImageList=(GetImageProvider().GetSmallImageList());
	}

	protected HoverFocusFilter GetMessageFilter() {
		return this.messageFilter;
	}

	protected void SetMessageFilter(HoverFocusFilter filter) {
		this.messageFilter=filter;
	}

	/// <summary>
	/// Creates a new HoverFocusFilter on each call and registers it application-wide, so it must be
	/// paired with RemoveMessageFilter, which Dispose calls.
	/// </summary>
	protected void InstallMessageFilter() {
		this.messageFilter=new HoverFocusFilter(this);
		Application.AddMessageFilter(this.messageFilter);
	}

	protected void RemoveMessageFilter() {
		Application.RemoveMessageFilter(this.messageFilter);
		this.messageFilter=null;
	}

	private System.Windows.Forms.TreeNode GetDragHoverNode() {
		return this.dragHoverNode;
	}

	private void SetDragHoverNode(System.Windows.Forms.TreeNode node) {
		this.dragHoverNode=node;
	}

	protected System.Windows.Forms.Timer GetExpandTimer() {
		return this.expandTimer;
	}

	protected void SetExpandTimer(System.Windows.Forms.Timer timer) {
		this.expandTimer=timer;
	}

	/// <summary>
	/// Fires once per hover: it turns itself off first and then expands the hovered node if it is
	/// still collapsed.
	/// </summary>
	private void OnExpandTimerTick(object sender, EventArgs e) {
		GetExpandTimer().Enabled=(false);
		if (GetDragHoverNode() != null && !GetDragHoverNode().IsExpanded) {
			GetDragHoverNode().Expand();
		}
	}

	/// <summary>
	/// A two-second interval: during a drag, the pointer has to stay on one node for 2000 ms before
	/// it expands.
	/// </summary>
	protected void InitializeExpandTimer() {
		SetExpandTimer(new System.Windows.Forms.Timer());
		GetExpandTimer().Enabled=(false);
		GetExpandTimer().Interval=(2000);
		GetExpandTimer().Tick+=(OnExpandTimerTick);
	}

	public void ClearTree() {
		BeginUpdate();
		Nodes.Clear();
		SelectedNode=(null);
		EndUpdate();
	}

	/// <summary>
	/// Remembers the selected folder, rebuilds the tree and selects that folder again by reference,
	/// loading lazy levels on the way. If the folder is no longer in the document, RevealBookmark
	/// finds no node and the selection stays as LoadTree left it.
	/// </summary>
	public void RefreshTree() {
		PrileDex.Transmute.Bookmarks.Structure.Node current = GetSelectedItem();
		ClearTree();
		LoadTree();
		RevealBookmark(current);
	}

	/// <summary>
	/// The root node is created even without a store or document; it then has no folder and no text
	/// from the model, and it gets its root label and root icons here.
	/// </summary>
	private void AddRootFolderNode() {
		BeginUpdate();
		PrileDex.Transmute.Bookmarks.Structure.Folder folder = null;
		if (GetStore() != null && GetStore().GetDocument() != null) {
			folder=(GetStore().GetDocument().GetRootFolder());
		}
		SetRootFolder(AddFolderNode(folder, Nodes, true, false));
		GetRootFolder().Text=(StringResources.GetString("270"));
		GetRootFolder().ImageKey=(ColumnSorter.GetRootImageKey());
		GetRootFolder().SelectedImageKey=(ColumnSorter.GetOpenRootImageKey());
		GetRootFolder().Expand();
		EndUpdate();
	}

	/// <summary>
	/// Builds only the root and enough levels below it to show expand signs; deeper folders load on
	/// demand through OnBeforeExpand.
	/// </summary>
	private void LoadTree() {
		BeginUpdate();
		AddRootFolderNode();
		LoadRootChildren();
		if (SelectedNode == null) {
			SelectedNode=(GetSpecialRoot());
		}
		EndUpdate();
	}

	/// <summary>
	/// Loads the root's direct child folders, then prepares each child so that any with subfolders
	/// gets child nodes and an expand sign.
	/// </summary>
	private void LoadRootChildren() {
		LoadChildFolders(GetRootFolder(), false);
		PrepareChildNodes(GetRootFolder());
		GetRootFolder().Expand();
	}

	/// <summary>
	/// Runs only once per node, guarded by the node's loaded flag, which is set even when the node
	/// has no folder. Only children that are Folder instances and whose HasPendingChange returns
	/// true get nodes. With recursive true, the whole subtree below each added folder is loaded at
	/// once.
	/// </summary>
	private void LoadChildFolders(BookmarkTreeNode parentNode, bool recursive) {
		if (!parentNode.GetExpanded()) {
			if (parentNode.GetFolder() != null) {
				foreach (PrileDex.Transmute.Bookmarks.Structure.Node child in parentNode.GetFolder().GetChildren()) {
					if (child.HasPendingChange()) {
						PrileDex.Transmute.Bookmarks.Structure.Folder childFolder = child as PrileDex.Transmute.Bookmarks.Structure.Folder;
						if (childFolder != null) {
							BookmarkTreeNode childNode = AddFolderNode(childFolder, parentNode.Nodes, false, false);
							if (recursive) {
								LoadChildFolders(childNode, true);
							}
						}
					}
				}
			}
			parentNode.SetExpanded(true);
		}
	}

	/// <summary>
	/// Inserts into the given collection; the tree's sorter places the node, and callers that must
	/// re-sort later use RepositionNode.
	/// </summary>
	private BookmarkTreeNode AddFolderNode(PrileDex.Transmute.Bookmarks.Structure.Folder folder, TreeNodeCollection nodes, bool isRoot, bool expanded) {
		BookmarkTreeNode node = new BookmarkTreeNode();
		if (isRoot) {
			node.SetNodeKind(TypedTreeNode.NodeKind.Root);
		}
		node.SetExpanded(expanded);
		node.SetFolder(folder);
		ApplyFolderAppearance(node, folder);
		nodes.Add(node);
		return node;
	}

	/// <summary>
	/// Marks the parent with SetSelected(true) after its children have been prepared, which is the
	/// flag OnBeforeExpand checks to skip this work next time.
	/// </summary>
	private void PrepareChildNodes(BookmarkTreeNode parentNode) {
		BookmarkTreeNode childNode = null;
		foreach (object item in parentNode.Nodes) {
			childNode=(item as BookmarkTreeNode);
			if (childNode != null) {
				PrepareNode(childNode);
			}
		}
		parentNode.SetSelected(true);
	}

	/// <summary>
	/// A folder without subfolders is only marked loaded, so it gets no child nodes and shows no
	/// expand sign.
	/// </summary>
	private void PrepareNode(BookmarkTreeNode node) {
		if (!node.GetExpanded() && node.GetFolder() != null) {
			if (node.GetFolder().HasSubfolders()) {
				LoadChildFolders(node, false);
			} else {
				node.SetExpanded(true);
			}
		}
	}

	private TypedTreeNode ApplyFolderAppearance(BookmarkTreeNode node, PrileDex.Transmute.Bookmarks.Structure.Folder folder) {
		// A view without a loaded store gives its root node no folder.
		node.Text=((folder==(null))?(null):(folder.GetName()));
		// The provider's key for the folder is used when it has one; otherwise the stock
		// open-folder or folder key is used. A folder-specific key is the same for both states.
		node.SelectedImageKey=((GetImageProvider()==(null))?(ColumnSorter.GetOpenFolderImageKey()):(GetImageProvider().GetImageKey(folder)??ColumnSorter.GetOpenFolderImageKey()));
		node.ImageKey=((GetImageProvider()==(null))?(ColumnSorter.GetFolderImageKey()):(GetImageProvider().GetImageKey(folder)??ColumnSorter.GetFolderImageKey()));
		return node;
	}

	/// <summary>
	/// Prepares the grandchildren just before a node opens, so its children show expand signs where
	/// needed. Any error is swallowed so that the expand still goes ahead.
	/// </summary>
	protected override void OnBeforeExpand(System.Windows.Forms.TreeViewCancelEventArgs e) {
		try {
			if (e.Node is BookmarkTreeNode) {
				BookmarkTreeNode node = (BookmarkTreeNode)e.Node;
				if (!node.GetSelected()) {
					PrepareChildNodes(node);
				}
			}
		} catch (Exception) {
		}
		base.OnBeforeExpand(e);
	}

	/// <summary>
	/// Reloaded and Refreshed both rebuild the whole tree; if LoadTree found no special root to
	/// select, the root folder is selected instead.
	/// </summary>
	private void OnStoreReloaded(object sender, EventArgs e) {
		if (InvokeRequired) {
			Invoke(new MethodInvoker(() => { OnStoreReloaded(sender, e); }));
			return;
		}
		ClearTree();
		LoadTree();
		if (SelectedNode == null) {
			SelectedNode=(GetRootFolder());
		}
	}

	private void OnStoreRefreshed(object sender, EventArgs e) {
		if (InvokeRequired) {
			Invoke(new MethodInvoker(() => { OnStoreRefreshed(sender, e); }));
			return;
		}
		ClearTree();
		LoadTree();
		if (SelectedNode == null) {
			SelectedNode=(GetRootFolder());
		}
	}

	private void OnStoreCleared(object sender, EventArgs e) {
		if (InvokeRequired) {
			Invoke(new MethodInvoker(() => { OnStoreCleared(sender, e); }));
			return;
		}
		ClearTree();
	}

	/// <summary>
	/// Only folders are mirrored. The new node is added only when its parent exists in the tree and
	/// already has its children loaded; otherwise it appears later, when that parent loads.
	/// RepositionNode then moves it into sorted order, and PrepareNode loads its subfolders.
	/// </summary>
	private void OnNodeAdded(object sender, NodeEventArgs e) {
		if (InvokeRequired) {
			Invoke(new MethodInvoker(() => { OnNodeAdded(sender, e); }));
			return;
		}
		if (e.GetNode() is PrileDex.Transmute.Bookmarks.Structure.Folder && e.GetNode().GetParent() != null) {
			BookmarkTreeNode parentNode = FindNodeInTree((PrileDex.Transmute.Bookmarks.Structure.Node)e.GetNode().GetParent(), false);
			if (parentNode != null && parentNode.GetExpanded()) {
				BookmarkTreeNode addedNode = AddFolderNode((PrileDex.Transmute.Bookmarks.Structure.Folder)e.GetNode(), parentNode.Nodes, false, false);
				RepositionNode(addedNode);
				PrepareNode(addedNode);
			}
		}
	}

	private void OnNodeRemoved(object sender, NodeEventArgs e) {
		if (InvokeRequired) {
			Invoke(new MethodInvoker(() => { OnNodeRemoved(sender, e); }));
			return;
		}
		// FindNode does not load lazy levels, so a removed folder that was never loaded has no
		// node and nothing happens.
		BookmarkTreeNode node = FindNode(e.GetNode());
		if (node != null) {
			node.Remove();
		}
	}

	private void OnNodeUpdated(object sender, NodeEventArgs e) {
		if (InvokeRequired) {
			Invoke(new MethodInvoker(() => { OnNodeUpdated(sender, e); }));
			return;
		}
		// Renames or icon changes can alter the sort position, so the node is restyled and then
		// moved to its sorted place.
		BookmarkTreeNode node = FindNode(e.GetNode());
		if (node != null && e.GetNode() is PrileDex.Transmute.Bookmarks.Structure.Folder) {
			ApplyFolderAppearance(node, (PrileDex.Transmute.Bookmarks.Structure.Folder)e.GetNode());
			RepositionNode(node);
		}
	}

	private void OnNodeChanged(object sender, NodeEventArgs e) {
	}

	private void OnInformation(object sender, MessageEventArgs e) {
	}

	private void OnWarning(object sender, MessageEventArgs e) {
	}

	private void OnError(object sender, MessageEventArgs e) {
	}

	/// <summary>
	/// A null argument clears the selection. A folder that cannot be found leaves the selection
	/// unchanged, and EnsureVisible expands the ancestors of a found node before it is selected.
	/// </summary>
	public void RevealBookmark(PrileDex.Transmute.Bookmarks.Structure.Node bookmark) {
		if (bookmark == null) {
			SelectedNode=(null);
		} else {
			BookmarkTreeNode node = FindNodeInTree(bookmark, true);
			if (node != null) {
				node.EnsureVisible();
				SelectedNode=(node);
			}
		}
	}

	public BookmarkTreeNode FindNode(PrileDex.Transmute.Bookmarks.Structure.Node bookmark) {
		return FindNodeInTree(bookmark, false);
	}

	/// <summary>
	/// Climbs GetParent from the bookmark to the enclosing Document and builds the path in top-down
	/// order, leaving the Document out. It then walks down from the top-level nodes, matching each
	/// level by reference to a node's folder. For example, for Document, Root, A and B the path is
	/// Root, A, B, and the result is the node found at the last level. Returns null when no
	/// Document is reached, when any level has no node, or on any exception.
	/// </summary>
	public BookmarkTreeNode FindNodeInTree(PrileDex.Transmute.Bookmarks.Structure.Node bookmark, bool loadChildren) {
		try {
			IBookmarkNode current = bookmark;
			List<IBookmarkNode> path = new List<IBookmarkNode>();
			bool inDocument = false;
			while (current != null) {
				if (current is PrileDex.Transmute.Bookmarks.Structure.Document) {
					inDocument=(true);
					break;
				}
				// Inserting at the front turns the upward walk into a path that runs from the top
				// down.
				path.Insert(0, current);
				current=(current.GetParent());
			}
			if (!inDocument) {
				return null;
			}
			TreeNodeCollection nodes = Nodes;
			BookmarkTreeNode result = null;
			BookmarkTreeNode match = null;
			foreach (IBookmarkNode item in path) {
				match=(null);
				foreach (object treeNode in nodes) {
					BookmarkTreeNode candidate = treeNode as BookmarkTreeNode;
					if (candidate != null && (object)candidate.GetFolder() == (object)item) {
						result=(candidate);
						match=(candidate);
						break;
					}
				}
				if (match == null) {
					return null;
				}
				// With loadChildren true, levels not yet loaded are filled in as the walk passes
				// them; FindNode passes false and only sees nodes already built.
				if (!match.GetExpanded() & loadChildren) {
					LoadChildFolders(match, false);
				}
				nodes=(match.Nodes);
			}
			return result;
		} catch (Exception) {
		}
		return null;
	}

	/// <summary>
	/// Edits are refused for the root nodes and for folders that forbid renaming, and the one-shot
	/// cancelNextLabelEdit flag refuses exactly one further edit.
	/// </summary>
	protected override void OnBeforeLabelEdit(System.Windows.Forms.NodeLabelEditEventArgs e) {
		if (e.Node==(GetSpecialRoot()) || e.Node==(GetRootFolder()) || e.Node==(GetOtherRoot())) {
			e.CancelEdit=(true);
		} else if (e.Node != null && (e.Node is BookmarkTreeNode) && ((BookmarkTreeNode)e.Node).GetFolder() != null && !((BookmarkTreeNode)e.Node).GetFolder().GetCanRename()) {
			e.CancelEdit=(true);
		} else if (this.cancelNextLabelEdit) {
			this.cancelNextLabelEdit=(false);
			e.CancelEdit=(true);
		}
		base.OnBeforeLabelEdit(e);
	}

	/// <summary>
	/// WinForms passes a null Label when the edit was abandoned. An unchanged name, using a
	/// culture-aware compare, or a folder that cannot be renamed cancels the edit. A real change is
	/// sent to the store as a Name property update, and the node's label is not set here.
	/// </summary>
	protected override void OnAfterLabelEdit(System.Windows.Forms.NodeLabelEditEventArgs e) {
		if (e.Label != null && e.Node != null && (e.Node is BookmarkTreeNode)) {
			BookmarkTreeNode node = (BookmarkTreeNode)e.Node;
			if (node.GetFolder() != null) {
				if (!node.GetFolder().GetCanRename()) {
					e.CancelEdit=(true);
				} else if (node.GetFolder().GetName() != null && !string.Equals(node.GetFolder().GetName(), e.Label, StringComparison.CurrentCulture)) {
					// The index is recorded before the update so a move caused by re-sorting can
					// be detected afterwards.
					int index = e.Node.Index;
					List<PrileDex.Transmute.Bookmarks.Structure.Node> list = new List<PrileDex.Transmute.Bookmarks.Structure.Node>();
					list.Add(node.GetFolder());
					Dictionary<PropertyKey, object> properties = new Dictionary<PropertyKey, object>();
					properties.Add(PropertyKey.Name, e.Label);
					GetStore().UpdateNodes(list, properties, SaveOptions.None);
					SelectedNode=(node);
					if (e.Node.Index != index) {
						this.cancelNextLabelEdit=(true);
					}
				} else {
					e.CancelEdit=(true);
				}
			}
		}
		base.OnAfterLabelEdit(e);
	}

	/// <summary>
	/// Works only when the selected item is a folder that accepts subfolders in a store that
	/// supports folders. The new folder is copied in with a default name; the first created node is
	/// then found, with lazy loading, and its parent expanded, and renaming starts so the user can
	/// type a name at once.
	/// </summary>
	internal void CreateNewFolder() {
		if (GetSelectedItem() != null && GetSelectedItem() is PrileDex.Transmute.Bookmarks.Structure.Folder) {
			PrileDex.Transmute.Bookmarks.Structure.Folder parentFolder = (PrileDex.Transmute.Bookmarks.Structure.Folder)GetSelectedItem();
			if (GetStore().SupportsFolders() && parentFolder != null && parentFolder.GetCanSupportHierarchy() && parentFolder.GetCanCreateFolders()) {
				try {
					List<PrileDex.Transmute.Bookmarks.Structure.Node> list = new List<PrileDex.Transmute.Bookmarks.Structure.Node>();
					PrileDex.Transmute.Bookmarks.Structure.Folder folder = new PrileDex.Transmute.Bookmarks.Structure.Folder();
					folder.SetName(StringResources.GetString("2027"));
					list.Add(folder);
					List<PrileDex.Transmute.Bookmarks.Structure.Node> created = GetStore().CopyNodes(list, parentFolder, SaveOptions.None);
					if (created != null && created.Count != 0) {
						BookmarkTreeNode node = FindNodeInTree(created[0], true);
						if (node != null) {
							if (node.Parent != null && !node.Parent.IsExpanded) {
								node.Parent.Expand();
							}
							node.BeginEdit();
						}
					}
				} catch (Exception ex) {
					MessageBox.Show(this, ex.Message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}
	}

	/// <summary>
	/// The bookmark starts with a default name and no URL. No node is looked up afterwards, because
	/// the tree shows only folders.
	/// </summary>
	internal void CreateNewBookmark() {
		if (GetSelectedItem() != null && GetSelectedItem() is PrileDex.Transmute.Bookmarks.Structure.Folder) {
			PrileDex.Transmute.Bookmarks.Structure.Folder parentFolder = (PrileDex.Transmute.Bookmarks.Structure.Folder)GetSelectedItem();
			if (parentFolder != null && parentFolder.GetCanCreateBookmarks()) {
				try {
					List<PrileDex.Transmute.Bookmarks.Structure.Node> list = new List<PrileDex.Transmute.Bookmarks.Structure.Node>();
					PrileDex.Transmute.Bookmarks.Structure.Bookmark bookmark = new PrileDex.Transmute.Bookmarks.Structure.Bookmark();
					bookmark.SetName(StringResources.GetString("2028"));
					bookmark.SetUrl(null);
					list.Add(bookmark);
					GetStore().CopyNodes(list, parentFolder, SaveOptions.None);
				} catch (Exception ex) {
					MessageBox.Show(this, ex.Message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}
	}

	/// <summary>
	/// A right click selects the node before showing the item menu, so that UpdateContextMenu and
	/// the menu actions act on the clicked node.
	/// </summary>
	protected override void OnNodeMouseClick(System.Windows.Forms.TreeNodeMouseClickEventArgs e) {
		if (e.Button == MouseButtons.Right) {
			SelectedNode=(e.Node);
			this.contextMenuStrip1.Show(this, e.Location);
		}
		base.OnNodeMouseClick(e);
	}

	/// <summary>
	/// A right click on empty space, where GetNodeAt finds nothing, opens the list menu with the
	/// sort and refresh commands.
	/// </summary>
	protected override void OnMouseDown(MouseEventArgs mevent) {
		if (mevent.Button == MouseButtons.Right && GetNodeAt(mevent.X, mevent.Y) == (null)) {
			this.uxListContextMenu.Show(this, mevent.Location);
		}
		base.OnMouseDown(mevent);
	}

	protected override void OnKeyDown(KeyEventArgs kevent) {
		if (kevent.KeyCode == Keys.Apps) {
			if (SelectedNode != null) {
				// Half the row height is used as an offset. For a row with top 40 and bottom 56
				// the offset is 8, so the menu opens at Left + 8, y 48, inside the node.
				int offset = (SelectedNode.Bounds.Bottom - SelectedNode.Bounds.Top) / 2;
				this.contextMenuStrip1.Show(this, SelectedNode.Bounds.Left + offset, SelectedNode.Bounds.Top + offset);
			} else {
				this.uxListContextMenu.Show(this, 0, 0);
			}
			kevent.Handled=(true);
		}
		base.OnKeyDown(kevent);
	}

	private SortOrder GetSortOrder() {
		NodeSorter sorter = this.TreeViewNodeSorter as NodeSorter;
		if (sorter != null) {
			return sorter.GetSortOrder();
		}
		return SortOrder.None;
	}

	private void SetSortKey(NodeSorter.SortKey sortKey) {
		ApplySort(sortKey, GetSortOrder());
	}

	private void SetSortOrder(SortOrder sortOrder) {
		NodeSorter sorter = this.TreeViewNodeSorter as NodeSorter;
		if (sorter != null) {
			ApplySort(sorter.GetSortKey(), sortOrder);
		}
	}

	/// <summary>
	/// Replaces any sorter that is not a NodeSorter. A Name key with order None is promoted to
	/// Ascending; otherwise the given order is kept. The whole tree is then re-sorted.
	/// </summary>
	private void ApplySort(NodeSorter.SortKey sortKey, SortOrder sortOrder) {
		if (this.TreeViewNodeSorter == null || !(this.TreeViewNodeSorter is NodeSorter)) {
			this.TreeViewNodeSorter=(new NodeSorter());
		}
		NodeSorter sorter = (NodeSorter)this.TreeViewNodeSorter;
		sorter.SetSortKey(sortKey);
		if (sorter.GetSortKey() == NodeSorter.SortKey.Name && sortOrder == SortOrder.None) {
			sorter.SetSortOrder(SortOrder.Ascending);
		} else {
			sorter.SetSortOrder(sortOrder);
		}
		Sort();
	}

	/// <summary>
	/// Moves one node to its sorted place among its siblings without re-sorting the whole tree. The
	/// loop keeps the position just after the last sibling that does not sort after the node.
	/// Siblings after the node add nothing, because their indexes drop by one once the node is
	/// removed. For example, with siblings N, A, C, E where N is renamed to D, the position goes 1,
	/// 2, then stops at E; N is removed and inserted at 2, giving A, C, D, E.
	/// </summary>
	private void RepositionNode(TypedTreeNode node) {
		if (this.TreeViewNodeSorter == null || !(this.TreeViewNodeSorter is NodeSorter)) {
			this.TreeViewNodeSorter=(new NodeSorter());
		}
		NodeSorter sorter = (NodeSorter)this.TreeViewNodeSorter;
		System.Windows.Forms.TreeNode parentNode = node.Parent;
		if (parentNode != null) {
			int position = 0;
			foreach (object item in parentNode.Nodes) {
				System.Windows.Forms.TreeNode sibling = (System.Windows.Forms.TreeNode)item;
				if (sibling != node) {
					if (sorter.Compare(node, sibling) < 0) {
						break;
					}
					position=(sibling.Index + (sibling.Index > node.Index ? 0 : 1));
				}
			}
			if (position != node.Index) {
				parentNode.Nodes.Remove(node);
				parentNode.Nodes.Insert(position, node);
			}
		}
	}

	/// <summary>
	/// Refreshes the check marks from the current sorter every time the Arrange submenu opens.
	/// </summary>
	private void uxListArrangeMenuItem_DropDownOpening(object sender, System.EventArgs e) {
		NodeSorter sorter = this.TreeViewNodeSorter as NodeSorter;
		if (sorter != null) {
			this.uxListAscendingMenuItem.Checked=(sorter.GetSortOrder()==(System.Windows.Forms.SortOrder.Ascending));
			this.uxListDescendingMenuItem.Checked=(sorter.GetSortOrder()==(System.Windows.Forms.SortOrder.Descending));
			this.uxListArrangeUnsortedMenuItem.Checked=(sorter.GetSortOrder()==(System.Windows.Forms.SortOrder.None));
			this.uxListArrangeByNameMenuItem.Checked=(sorter.GetSortKey()==(NodeSorter.SortKey.Name));
			this.uxListArrangeUnsortedMenuItem.Checked=(sorter.GetSortKey()!=(NodeSorter.SortKey.Name));
		}
	}

	/// <summary>
	/// Ascending and Descending keep the current key. Unsorted sets both key and order explicitly.
	/// Name keeps the current order, and ApplySort turns None into Ascending.
	/// </summary>
	private void uxListArrangeMenuItem_DropDownItemClicked(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e) {
		if (e.ClickedItem==(this.uxListAscendingMenuItem)) {
			SetSortOrder(System.Windows.Forms.SortOrder.Ascending);
		} else if (e.ClickedItem==(this.uxListDescendingMenuItem)) {
			SetSortOrder(System.Windows.Forms.SortOrder.Descending);
		} else if (e.ClickedItem==(this.uxListArrangeUnsortedMenuItem)) {
			ApplySort(NodeSorter.SortKey.Unsorted, System.Windows.Forms.SortOrder.None);
		} else if (e.ClickedItem==(this.uxListArrangeByNameMenuItem)) {
			SetSortKey(NodeSorter.SortKey.Name);
		}
	}

	private void uxListRefreshMenuItem_Click(object sender, System.EventArgs e) {
		RefreshTree();
	}

	private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
		UpdateContextMenu();
	}

	private void uxItemToggleExpandedMenuItem_Click(object sender, System.EventArgs e) {
		if (SelectedNode != null) {
			if (SelectedNode.IsExpanded) {
				SelectedNode.Collapse();
			} else {
				SelectedNode.Expand();
			}
		}
	}

	private void uxItemCutMenuItem_Click(object sender, System.EventArgs e) {
		CutBookmarks();
	}

	private void uxItemCopyMenuItem_Click(object sender, System.EventArgs e) {
		CopyBookmarks();
	}

	private void uxItemPasteMenuItem_Click(object sender, System.EventArgs e) {
		PasteBookmarks();
	}

	private void uxItemNewFolderMenuItem_Click(object sender, System.EventArgs e) {
		CreateNewFolder();
	}

	private void uxItemNewBookmarkMenuItem_Click(object sender, System.EventArgs e) {
		CreateNewBookmark();
	}

	private void uxItemDeleteMenuItem_Click(object sender, System.EventArgs e) {
		DeleteBookmarks();
	}

	private void uxItemRenameMenuItem_Click(object sender, System.EventArgs e) {
		if (SelectedNode != null) {
			SelectedNode.BeginEdit();
		}
	}

	/// <summary>
	/// Rebuilds the item menu each time it opens. The toggle item is enabled only for a node that
	/// has child nodes, and its caption follows the node's expanded state. Edit items are shown
	/// according to the selected item's permissions, and the New submenu appears only when a folder
	/// or a bookmark can be created there.
	/// </summary>
	private void UpdateContextMenu() {
		if (SelectedNode != null && SelectedNode.Nodes.Count != 0) {
			if (SelectedNode.IsExpanded) {
				this.uxItemToggleExpandedMenuItem.Enabled=(true);
				this.uxItemToggleExpandedMenuItem.Text=(StringResources.GetString("2043"));
			} else {
				this.uxItemToggleExpandedMenuItem.Enabled=(true);
				this.uxItemToggleExpandedMenuItem.Text=(StringResources.GetString("2042"));
			}
		} else {
			this.uxItemToggleExpandedMenuItem.Enabled=(false);
			this.uxItemToggleExpandedMenuItem.Text=(StringResources.GetString("2042"));
		}
		if (GetSelectedItem() != null) {
			this.uxItemSeparatorEditMenuItem.Visible=(true);
			this.uxItemCopyMenuItem.Visible=(true);
			this.uxItemCutMenuItem.Visible=(GetSelectedItem().GetCanDelete());
			// Paste needs both a usable clipboard format and a target that accepts children.
			this.uxItemPasteMenuItem.Visible=(CanPaste() && GetSelectedItem().GetCanCreateChildren());
			this.uxItemDeleteMenuItem.Visible=(GetSelectedItem().GetCanDelete());
			this.uxItemRenameMenuItem.Visible=(GetSelectedItem().GetCanRename());
			this.uxItemSeparatorDeleteMenuItem.Visible=(GetSelectedItem().GetCanDelete() || GetSelectedItem().GetCanRename());
		} else {
			this.uxItemSeparatorEditMenuItem.Visible=(false);
			this.uxItemCopyMenuItem.Visible=(false);
			this.uxItemCutMenuItem.Visible=(false);
			this.uxItemPasteMenuItem.Visible=(false);
			this.uxItemSeparatorDeleteMenuItem.Visible=(false);
			this.uxItemDeleteMenuItem.Visible=(false);
			this.uxItemRenameMenuItem.Visible=(false);
		}
		bool canCreateFolder = false;
		bool canCreateBookmark = false;
		if (GetSelectedItem() != null && GetSelectedItem() is PrileDex.Transmute.Bookmarks.Structure.Folder) {
			PrileDex.Transmute.Bookmarks.Structure.Folder folder = (PrileDex.Transmute.Bookmarks.Structure.Folder)GetSelectedItem();
			if (GetStore().SupportsFolders() && folder != null && folder.GetCanSupportHierarchy() && folder.GetCanCreateFolders()) {
				canCreateFolder=(true);
			}
			if (folder != null && folder.GetCanCreateBookmarks()) {
				canCreateBookmark=(true);
			}
		}
		// The New submenu and its separator share one visibility value.
		this.uxItemNewMenuItem.Visible=(this.uxItemSeparatorNewMenuItem.Visible=(canCreateFolder || canCreateBookmark));
		this.uxItemNewFolderMenuItem.Visible=(canCreateFolder);
		this.uxItemNewBookmarkMenuItem.Visible=(canCreateBookmark);
	}

	/// <summary>
	/// The target folder and nodes were stored by ShowDragMenu. Both are cleared whether the copy
	/// succeeded or failed.
	/// </summary>
	private void uxDragCopyMenuItem_Click(object sender, System.EventArgs e) {
		try {
			GetStore().CopyNodes(GetDraggedNodes(), (PrileDex.Transmute.Bookmarks.Structure.Folder)GetDragSource(), SaveOptions.None);
		} catch (Exception ex) {
			MessageBox.Show(this, ex.Message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		SetDraggedNodes(null);
		SetDragSource(null);
	}

	private void uxDragMoveMenuItem_Click(object sender, System.EventArgs e) {
		try {
			GetStore().MoveNodes(GetDraggedNodes(), (PrileDex.Transmute.Bookmarks.Structure.Folder)GetDragSource(), SaveOptions.None);
		} catch (Exception ex) {
			MessageBox.Show(this, ex.Message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		SetDraggedNodes(null);
		SetDragSource(null);
	}

	private void uxDragShortcutsMenuItem_Click(object sender, System.EventArgs e) {
	}

	private void uxDragCancelMenuItem_Click(object sender, System.EventArgs e) {
		SetDraggedNodes(null);
		SetDragSource(null);
	}

	/// <summary>
	/// Places the selected item as a typed List of Node on the clipboard. The second argument of
	/// SetDataObject keeps the data there after the application exits.
	/// </summary>
	internal void CopyBookmarks() {
		List<PrileDex.Transmute.Bookmarks.Structure.Node> list = GetSelectedNodes();
		DataObject dataObject = new DataObject();
		dataObject.SetData(typeof(List<PrileDex.Transmute.Bookmarks.Structure.Node>), list);
		System.Windows.Forms.Clipboard.SetDataObject(dataObject, true);
	}

	internal void PasteBookmarks() {
		PrileDex.Transmute.Bookmarks.Structure.Node node = GetSelectedItem();
		if (node != null && node is PrileDex.Transmute.Bookmarks.Structure.Folder) {
			PasteInto((PrileDex.Transmute.Bookmarks.Structure.Folder)node);
		}
	}

	/// <summary>
	/// Cut is copy followed by delete, so the items are taken from the store straight away, not
	/// when pasted.
	/// </summary>
	internal void CutBookmarks() {
		CopyBookmarks();
		DeleteBookmarks();
	}

	internal void DeleteBookmarks() {
		List<PrileDex.Transmute.Bookmarks.Structure.Node> list = GetSelectedNodes();
		try {
			GetStore().DeleteNodes(list, SaveOptions.None);
		} catch (Exception ex) {
			MessageBox.Show(this, ex.Message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
	}

	/// <summary>
	/// Tries the typed node list first, then Unicode text, then plain text, and stops after the
	/// first attempt that throws nothing. The pasted flag is set even when AddBookmarkFromText
	/// added nothing, so Unicode text that is not an absolute URL also ends the attempts.
	/// </summary>
	private void PasteInto(PrileDex.Transmute.Bookmarks.Structure.Folder folder) {
		IDataObject dataObject = System.Windows.Forms.Clipboard.GetDataObject();
		bool pasted = false;
		if (dataObject.GetDataPresent(typeof(List<PrileDex.Transmute.Bookmarks.Structure.Node>))) {
			List<PrileDex.Transmute.Bookmarks.Structure.Node> list = (List<PrileDex.Transmute.Bookmarks.Structure.Node>)dataObject.GetData(typeof(List<PrileDex.Transmute.Bookmarks.Structure.Node>));
			if (list != null) {
				try {
					GetStore().CopyNodes(list, folder, SaveOptions.None);
					pasted=(true);
				} catch (PlaceholderException ex) {
					MessageBox.Show(this, ex.Message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				} catch (Exception ex) {
					MessageBox.Show(this, ex.Message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}
		if (!pasted && dataObject.GetDataPresent(DataFormats.UnicodeText)) {
			string text = (string)dataObject.GetData(DataFormats.UnicodeText);
			try {
				AddBookmarkFromText(text, folder);
				pasted=(true);
			} catch (Exception ex) {
				MessageBox.Show(this, ex.Message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		if (!pasted && dataObject.GetDataPresent(DataFormats.Text)) {
			string text = (string)dataObject.GetData(DataFormats.Text);
			try {
				AddBookmarkFromText(text, folder);
				pasted=(true);
			} catch (Exception ex) {
				MessageBox.Show(this, ex.Message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
	}

	/// <summary>
	/// Adds a bookmark only when the whole text parses as an absolute URI, using the URI text as
	/// both name and address. Empty or non-URI text returns null and changes nothing.
	/// </summary>
	private List<PrileDex.Transmute.Bookmarks.Structure.Node> AddBookmarkFromText(string text, PrileDex.Transmute.Bookmarks.Structure.Folder folder) {
		if (!string.IsNullOrEmpty(text)) {
			Uri url;
			if (Uri.TryCreate(text, UriKind.Absolute, out url)) {
				List<PrileDex.Transmute.Bookmarks.Structure.Node> list = new List<PrileDex.Transmute.Bookmarks.Structure.Node>();
				PrileDex.Transmute.Bookmarks.Structure.Bookmark bookmark = new PrileDex.Transmute.Bookmarks.Structure.Bookmark();
				bookmark.SetName(url.ToString());
				bookmark.SetUri(url);
				list.Add(bookmark);
				return GetStore().CopyNodes(list, folder, SaveOptions.None);
			}
		}
		return null;
	}

	/// <summary>
	/// True when a node list or any of the three text formats is present; a null clipboard object
	/// counts as nothing to paste.
	/// </summary>
	private bool CanPaste() {
		IDataObject dataObject = System.Windows.Forms.Clipboard.GetDataObject();
		if (dataObject == null || !dataObject.GetDataPresent(typeof(List<PrileDex.Transmute.Bookmarks.Structure.Node>)) && !dataObject.GetDataPresent(DataFormats.StringFormat) && !dataObject.GetDataPresent(DataFormats.Text) && !dataObject.GetDataPresent(DataFormats.UnicodeText)) {
			return false;
		}
		return true;
	}

	protected int GetDragKeyState() {
		return this.dragKeyState;
	}

	protected void SetDragKeyState(int keyState) {
		this.dragKeyState=keyState;
	}

	protected List<PrileDex.Transmute.Bookmarks.Structure.Node> GetDraggedNodes() {
		return this.draggedNodes;
	}

	protected void SetDraggedNodes(List<PrileDex.Transmute.Bookmarks.Structure.Node> nodes) {
		this.draggedNodes=nodes;
	}

	protected PrileDex.Transmute.Bookmarks.Structure.Node GetDragSource() {
		return this.dragSource;
	}

	protected void SetDragSource(PrileDex.Transmute.Bookmarks.Structure.Node node) {
		this.dragSource=node;
	}

	/// <summary>
	/// A folder that cannot move is offered only for Copy; otherwise Copy and Move are both allowed
	/// and the drop target chooses. Only nodes with a folder start a drag.
	/// </summary>
	protected override void OnItemDrag(System.Windows.Forms.ItemDragEventArgs e) {
		BookmarkTreeNode node = e.Item as BookmarkTreeNode;
		if (node != null && node.GetFolder() != null) {
			List<PrileDex.Transmute.Bookmarks.Structure.Node> data = new List<PrileDex.Transmute.Bookmarks.Structure.Node> {
				node.GetFolder()
			};
			if (!node.GetFolder().GetCanMove()) {
				DoDragDrop(data, DragDropEffects.Copy);
			} else {
				DoDragDrop(data, DragDropEffects.Copy | DragDropEffects.Move);
			}
		}
		base.OnItemDrag(e);
	}

	protected override void OnDragEnter(System.Windows.Forms.DragEventArgs drgevent) {
		UpdateDragEffect(drgevent);
		base.OnDragEnter(drgevent);
	}

	protected override void OnDragOver(System.Windows.Forms.DragEventArgs drgevent) {
		UpdateDragEffect(drgevent);
		base.OnDragOver(drgevent);
	}

	protected override void OnDragLeave(EventArgs e) {
		StopExpandTimer();
		base.OnDragLeave(e);
	}

	protected override void OnDragDrop(System.Windows.Forms.DragEventArgs drgevent) {
		HandleDrop(drgevent);
		base.OnDragDrop(drgevent);
	}

	/// <summary>
	/// Node lists take priority. Text is handled only when its first non-empty line is a
	/// well-formed absolute URI. Otherwise the effect is left as it was, and the expand timer is
	/// not started.
	/// </summary>
	private void UpdateDragEffect(System.Windows.Forms.DragEventArgs e) {
		if (e.Data.GetDataPresent(typeof(List<PrileDex.Transmute.Bookmarks.Structure.Node>))) {
			UpdateNodeDragEffect(e);
		} else if (e.Data.GetDataPresent(DataFormats.StringFormat)) {
			string text = e.Data.GetData(typeof(string)) as string;
			if (string.IsNullOrEmpty(text)) {
				return;
			}
			// The carriage returns are removed first and the text is split into at most two parts.
			// For example, "url\r\nTitle" becomes "url" and "Title", and only the first part has
			// to be a URI.
			string[] lines = text.Replace("\r", string.Empty).Split(new string[] {
				"\n"
			}, 2, StringSplitOptions.RemoveEmptyEntries);
			if (lines.Length == 0) {
				return;
			}
			if (!Uri.IsWellFormedUriString(lines[0], UriKind.Absolute)) {
				return;
			}
			UpdateTextDragEffect(e);
		}
	}

	/// <summary>
	/// Text can only be copied. Pointing at empty space stops the timer and refuses the drop, and
	/// pointing at a new node restarts the two-second expand countdown.
	/// </summary>
	private void UpdateTextDragEffect(System.Windows.Forms.DragEventArgs e) {
		System.Windows.Forms.TreeNode targetNode = GetNodeAt(this.PointToClient(new System.Drawing.Point(e.X, e.Y)));
		if (targetNode == null) {
			e.Effect=(DragDropEffects.None);
			StopExpandTimer();
			return;
		}
		if (targetNode != GetDragHoverNode()) {
			StartExpandTimer(targetNode);
		}
		if (targetNode is BookmarkTreeNode && e.Data.GetDataPresent(DataFormats.StringFormat)) {
			string text = e.Data.GetData(typeof(string)) as string;
			if (!string.IsNullOrEmpty(text)) {
				string[] lines = text.Replace("\r", string.Empty).Split(new string[] {
					"\n"
				}, 2, StringSplitOptions.RemoveEmptyEntries);
				if (lines.Length != 0 && Uri.IsWellFormedUriString(lines[0], UriKind.Absolute)) {
					e.Effect=(DragDropEffects.Copy);
					return;
				}
			}
		}
		e.Effect=(DragDropEffects.None);
	}

	/// <summary>
	/// KeyState bit 8 is the Ctrl key: with Ctrl held and Copy allowed the effect is Copy,
	/// otherwise Move if allowed. If neither applies, the effect is left as set earlier. The key
	/// state is saved so the drop can check the right mouse button.
	/// </summary>
	private void UpdateNodeDragEffect(System.Windows.Forms.DragEventArgs e) {
		System.Windows.Forms.TreeNode targetNode = GetNodeAt(this.PointToClient(new System.Drawing.Point(e.X, e.Y)));
		if (targetNode == null) {
			e.Effect=(DragDropEffects.None);
			StopExpandTimer();
			return;
		}
		if (targetNode != GetDragHoverNode()) {
			StartExpandTimer(targetNode);
		}
		if (targetNode is BookmarkTreeNode && e.Data.GetDataPresent(typeof(List<PrileDex.Transmute.Bookmarks.Structure.Node>))) {
			List<PrileDex.Transmute.Bookmarks.Structure.Node> list = e.Data.GetData(typeof(List<PrileDex.Transmute.Bookmarks.Structure.Node>)) as List<PrileDex.Transmute.Bookmarks.Structure.Node>;
			if (list != null && list.Count != 0) {
				if (Convert.ToBoolean(e.KeyState & 8) && Convert.ToBoolean(e.AllowedEffect & DragDropEffects.Copy)) {
					e.Effect=(DragDropEffects.Copy);
				} else if (Convert.ToBoolean(e.AllowedEffect & DragDropEffects.Move)) {
					e.Effect=(DragDropEffects.Move);
				}
				SetDragKeyState(e.KeyState);
				return;
			}
		}
		e.Effect=(DragDropEffects.None);
	}

	/// <summary>
	/// Drop handling follows the same order and URI test as the drag-over checks, and the expand
	/// timer is always stopped first.
	/// </summary>
	protected void HandleDrop(System.Windows.Forms.DragEventArgs e) {
		StopExpandTimer();
		if (e.Data.GetDataPresent(typeof(List<PrileDex.Transmute.Bookmarks.Structure.Node>))) {
			DropNodes(e);
		} else if (e.Data.GetDataPresent(DataFormats.StringFormat)) {
			string text = e.Data.GetData(typeof(string)) as string;
			if (!string.IsNullOrEmpty(text)) {
				string[] lines = text.Replace("\r", string.Empty).Split(new string[] {
					"\n"
				}, 2, StringSplitOptions.RemoveEmptyEntries);
				if (lines.Length != 0 && Uri.IsWellFormedUriString(lines[0], UriKind.Absolute)) {
					DropText(e);
				}
			}
		}
	}

	private void DropNodes(System.Windows.Forms.DragEventArgs e) {
		StopExpandTimer();
		System.Drawing.Point point = this.PointToClient(new System.Drawing.Point(e.X, e.Y));
		BookmarkTreeNode targetNode = GetNodeAt(point) as BookmarkTreeNode;
		if (targetNode != null) {
			PrileDex.Transmute.Bookmarks.Structure.Folder folder = targetNode.GetFolder();
			if (folder != null && e.Data.GetDataPresent(typeof(List<PrileDex.Transmute.Bookmarks.Structure.Node>))) {
				List<PrileDex.Transmute.Bookmarks.Structure.Node> list = e.Data.GetData(typeof(List<PrileDex.Transmute.Bookmarks.Structure.Node>)) as List<PrileDex.Transmute.Bookmarks.Structure.Node>;
				if (list != null && list.Count != 0) {
					// KeyState bit 2 is the right mouse button: a right-button drag opens the
					// Copy/Move/Cancel menu instead of acting at once. The value is taken from the
					// last drag-over, not from the drop event.
					if (Convert.ToBoolean(GetDragKeyState() & 2)) {
						ShowDragMenu(list, folder, point);
					} else if (e.Effect == DragDropEffects.Copy) {
						GetStore().CopyNodes(list, folder, SaveOptions.None);
					} else if (e.Effect == DragDropEffects.Move || e.Effect == DragDropEffects.All) {
						GetStore().MoveNodes(list, folder, SaveOptions.None);
					}
				}
			}
		}
	}

	/// <summary>
	/// Creates one bookmark from the first line's URI. Its title comes from the file name in a
	/// FileGroupDescriptor entry when that name ends in .url, otherwise from the second line, and
	/// otherwise from the URI itself.
	/// </summary>
	private void DropText(System.Windows.Forms.DragEventArgs e) {
		StopExpandTimer();
		System.Drawing.Point point = this.PointToClient(new System.Drawing.Point(e.X, e.Y));
		BookmarkTreeNode targetNode = GetNodeAt(point) as BookmarkTreeNode;
		if (targetNode != null) {
			PrileDex.Transmute.Bookmarks.Structure.Folder folder = targetNode.GetFolder();
			if (folder != null && e.Data.GetDataPresent(DataFormats.StringFormat)) {
				string text = e.Data.GetData(typeof(string)) as string;
				if (!string.IsNullOrEmpty(text)) {
					string[] lines = text.Replace("\r", string.Empty).Split(new string[] {
						"\n"
					}, 2, StringSplitOptions.RemoveEmptyEntries);
					if (lines.Length != 0) {
						string firstLine = lines[0];
						Uri url;
						if (Uri.TryCreate(firstLine, UriKind.Absolute, out url)) {
							string title = null;
							try {
								if (e.Data.GetDataPresent("FileGroupDescriptor")) {
									// Reads the name from a fixed offset up to the first NUL
									// character. Any failure while reading the descriptor is
									// ignored and the next title source is used instead.
									byte[] bytes = ((System.IO.MemoryStream)Convert.ChangeType(e.Data.GetData("FileGroupDescriptor"), typeof(System.IO.MemoryStream))).ToArray();
									string fileName = System.Text.Encoding.ASCII.GetString(bytes).Substring(76);
									fileName=(fileName.Substring(0, fileName.IndexOf('\0')));
									if (fileName.EndsWith(".url", StringComparison.OrdinalIgnoreCase)) {
										fileName=(fileName.Substring(0, fileName.LastIndexOf(".url", StringComparison.OrdinalIgnoreCase)));
										if (!string.IsNullOrEmpty(fileName)) {
											title=(fileName);
										}
									}
								}
							} catch (Exception) {
							}
							if (title == (null) && lines.Length >= 2) {
								title=(lines[1]);
							}
							List<PrileDex.Transmute.Bookmarks.Structure.Node> list = new List<PrileDex.Transmute.Bookmarks.Structure.Node>();
							PrileDex.Transmute.Bookmarks.Structure.Bookmark bookmark = new PrileDex.Transmute.Bookmarks.Structure.Bookmark();
							bookmark.SetName(title ?? url.ToString());
							bookmark.SetUri(url);
							list.Add(bookmark);
							GetStore().CopyNodes(list, folder, SaveOptions.None);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Stopping before enabling restarts the countdown, so the full interval always runs for the
	/// newly hovered node.
	/// </summary>
	private void StartExpandTimer(System.Windows.Forms.TreeNode node) {
		SetDragHoverNode(node);
		GetExpandTimer().Stop();
		GetExpandTimer().Enabled=(true);
	}

	private void StopExpandTimer() {
		GetExpandTimer().Stop();
		GetExpandTimer().Enabled=(false);
		SetDragHoverNode(null);
	}

	/// <summary>
	/// Saves the drag data for the menu handlers, which clear it again after Copy, Move or Cancel.
	/// </summary>
	private void ShowDragMenu(List<PrileDex.Transmute.Bookmarks.Structure.Node> nodes, PrileDex.Transmute.Bookmarks.Structure.Node target, System.Drawing.Point location) {
		SetDraggedNodes(nodes);
		SetDragSource(target);
		this.uxDragContextMenu.Show(this, location);
	}

	/// <summary>
	/// Returns a list with at most the one selected folder, or an empty list, which the copy and
	/// delete paths still pass on to the clipboard and the store.
	/// </summary>
	private List<PrileDex.Transmute.Bookmarks.Structure.Node> GetSelectedNodes() {
		List<PrileDex.Transmute.Bookmarks.Structure.Node> list = new List<PrileDex.Transmute.Bookmarks.Structure.Node>();
		if (GetSelectedItem() != null) {
			list.Add(GetSelectedItem());
		}
		return list;
	}

	/// <summary>
	/// Builds the drag, item and list menus and wires their handlers, then turns on dropping, label
	/// editing and full-row selection for the tree. Captions set here are replaced by
	/// ApplyLocalizedText, which the constructor calls next. The shortcuts, validate and
	/// new-separator items start hidden and are never shown again here.
	/// </summary>
	private void InitializeComponent() {
		this.components=(new System.ComponentModel.Container());
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BookmarkTreeView));
		this.uxDragContextMenu=(new ContextMenuStrip(this.components));
		this.uxDragCopyMenuItem=(new ToolStripMenuItem());
		this.uxDragMoveMenuItem=(new ToolStripMenuItem());
		this.uxDragShortcutsMenuItem=(new ToolStripMenuItem());
		this.uxDragSeparator1=(new ToolStripSeparator());
		this.uxDragCancelMenuItem=(new ToolStripMenuItem());
		this.contextMenuStrip1=(new ContextMenuStrip(this.components));
		this.uxItemToggleExpandedMenuItem=(new ToolStripMenuItem());
		this.uxItemSeparatorEditMenuItem=(new ToolStripSeparator());
		this.uxItemCutMenuItem=(new ToolStripMenuItem());
		this.uxItemCopyMenuItem=(new ToolStripMenuItem());
		this.uxItemPasteMenuItem=(new ToolStripMenuItem());
		this.uxItemSeparatorNewMenuItem=(new ToolStripSeparator());
		this.uxItemNewMenuItem=(new ToolStripMenuItem());
		this.uxItemNewFolderMenuItem=(new ToolStripMenuItem());
		this.uxItemNewBookmarkMenuItem=(new ToolStripMenuItem());
		this.uxItemNewSeparatorMenuItem=(new ToolStripMenuItem());
		this.uxItemSeparatorValidateMenuItem=(new ToolStripSeparator());
		this.uxItemValidateMenuItem=(new ToolStripMenuItem());
		this.uxItemSeparatorDeleteMenuItem=(new ToolStripSeparator());
		this.uxItemDeleteMenuItem=(new ToolStripMenuItem());
		this.uxItemRenameMenuItem=(new ToolStripMenuItem());
		this.uxListContextMenu=(new ContextMenuStrip(this.components));
		this.uxListArrangeMenuItem=(new ToolStripMenuItem());
		this.uxListArrangeByNameMenuItem=(new ToolStripMenuItem());
		this.uxListArrangeSeparator1MenuItem=(new ToolStripSeparator());
		this.uxListAscendingMenuItem=(new ToolStripMenuItem());
		this.uxListDescendingMenuItem=(new ToolStripMenuItem());
		this.uxListArrangeSeparator2MenuItem=(new ToolStripSeparator());
		this.uxListArrangeUnsortedMenuItem=(new ToolStripMenuItem());
		this.uxListSeparator1=(new ToolStripSeparator());
		this.uxListRefreshMenuItem=(new ToolStripMenuItem());
		this.uxDragContextMenu.SuspendLayout();
		this.contextMenuStrip1.SuspendLayout();
		this.uxListContextMenu.SuspendLayout();
		base.SuspendLayout();
		this.uxDragContextMenu.Items.AddRange(new ToolStripItem[] {
			this.uxDragCopyMenuItem,
			this.uxDragMoveMenuItem,
			this.uxDragShortcutsMenuItem,
			this.uxDragSeparator1,
			this.uxDragCancelMenuItem
		});
		this.uxDragContextMenu.Name=("uxDragContextMenu");
		this.uxDragContextMenu.Size=(new System.Drawing.Size(190, 98));
		this.uxDragCopyMenuItem.Name=("uxDragCopyMenuItem");
		this.uxDragCopyMenuItem.Size=(new System.Drawing.Size(189, 22));
		this.uxDragCopyMenuItem.Text=("Copy Here");
		this.uxDragCopyMenuItem.Click+=(new EventHandler(uxDragCopyMenuItem_Click));
		this.uxDragMoveMenuItem.Font=(new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0));
		this.uxDragMoveMenuItem.Name=("uxDragMoveMenuItem");
		this.uxDragMoveMenuItem.Size=(new System.Drawing.Size(189, 22));
		this.uxDragMoveMenuItem.Text=("Move Here");
		this.uxDragMoveMenuItem.Click+=(new EventHandler(uxDragMoveMenuItem_Click));
		this.uxDragShortcutsMenuItem.Name=("uxDragShortcutsMenuItem");
		this.uxDragShortcutsMenuItem.Size=(new System.Drawing.Size(189, 22));
		this.uxDragShortcutsMenuItem.Text=("Create Shortcuts Here");
		this.uxDragShortcutsMenuItem.Visible=(false);
		this.uxDragShortcutsMenuItem.Click+=(new EventHandler(uxDragShortcutsMenuItem_Click));
		this.uxDragSeparator1.Name=("uxDragSeparator1");
		this.uxDragSeparator1.Size=(new System.Drawing.Size(186, 6));
		this.uxDragCancelMenuItem.Name=("uxDragCancelMenuItem");
		this.uxDragCancelMenuItem.Size=(new System.Drawing.Size(189, 22));
		this.uxDragCancelMenuItem.Text=("Cancel");
		this.uxDragCancelMenuItem.Click+=(new EventHandler(uxDragCancelMenuItem_Click));
		this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
			this.uxItemToggleExpandedMenuItem,
			this.uxItemSeparatorEditMenuItem,
			this.uxItemCutMenuItem,
			this.uxItemCopyMenuItem,
			this.uxItemPasteMenuItem,
			this.uxItemSeparatorNewMenuItem,
			this.uxItemNewMenuItem,
			this.uxItemSeparatorValidateMenuItem,
			this.uxItemValidateMenuItem,
			this.uxItemSeparatorDeleteMenuItem,
			this.uxItemDeleteMenuItem,
			this.uxItemRenameMenuItem
		});
		this.contextMenuStrip1.Name=("contextMenuStrip1");
		this.contextMenuStrip1.Size=(new System.Drawing.Size(126, 204));
		this.contextMenuStrip1.Opening+=(new System.ComponentModel.CancelEventHandler(contextMenuStrip1_Opening));
		this.uxItemToggleExpandedMenuItem.Font=(new System.Drawing.Font("Segoe UI", 9f, System.Drawing.FontStyle.Bold));
		this.uxItemToggleExpandedMenuItem.Name=("uxItemToggleExpandedMenuItem");
		this.uxItemToggleExpandedMenuItem.Size=(new System.Drawing.Size(125, 22));
		this.uxItemToggleExpandedMenuItem.Text=("Exp&and");
		this.uxItemToggleExpandedMenuItem.Click+=(new EventHandler(uxItemToggleExpandedMenuItem_Click));
		this.uxItemSeparatorEditMenuItem.Name=("uxItemSeparatorEditMenuItem");
		this.uxItemSeparatorEditMenuItem.Size=(new System.Drawing.Size(122, 6));
		this.uxItemCutMenuItem.Image = ((System.Drawing.Image)resources.GetObject("uxItemCutMenuItem.Image"));
		this.uxItemCutMenuItem.Name=("uxItemCutMenuItem");
		this.uxItemCutMenuItem.Size=(new System.Drawing.Size(125, 22));
		this.uxItemCutMenuItem.Text=("Cut");
		this.uxItemCutMenuItem.Click+=(new EventHandler(uxItemCutMenuItem_Click));
		this.uxItemCopyMenuItem.Image = ((System.Drawing.Image)resources.GetObject("uxItemCopyMenuItem.Image"));
		this.uxItemCopyMenuItem.Name=("uxItemCopyMenuItem");
		this.uxItemCopyMenuItem.Size=(new System.Drawing.Size(125, 22));
		this.uxItemCopyMenuItem.Text=("Copy");
		this.uxItemCopyMenuItem.Click+=(new EventHandler(uxItemCopyMenuItem_Click));
		this.uxItemPasteMenuItem.Image = ((System.Drawing.Image)resources.GetObject("uxItemPasteMenuItem.Image"));
		this.uxItemPasteMenuItem.Name=("uxItemPasteMenuItem");
		this.uxItemPasteMenuItem.Size=(new System.Drawing.Size(125, 22));
		this.uxItemPasteMenuItem.Text=("Paste");
		this.uxItemPasteMenuItem.Click+=(new EventHandler(uxItemPasteMenuItem_Click));
		this.uxItemSeparatorNewMenuItem.Name=("uxItemSeparatorNewMenuItem");
		this.uxItemSeparatorNewMenuItem.Size=(new System.Drawing.Size(122, 6));
		this.uxItemNewMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
			this.uxItemNewFolderMenuItem,
			this.uxItemNewBookmarkMenuItem,
			this.uxItemNewSeparatorMenuItem
		});
		this.uxItemNewMenuItem.Image = ((System.Drawing.Image)resources.GetObject("uxItemNewMenuItem.Image"));
		this.uxItemNewMenuItem.Name=("uxItemNewMenuItem");
		this.uxItemNewMenuItem.Size=(new System.Drawing.Size(125, 22));
		this.uxItemNewMenuItem.Text=("New");
		this.uxItemNewFolderMenuItem.Image = ((System.Drawing.Image)resources.GetObject("uxItemNewFolderMenuItem.Image"));
		this.uxItemNewFolderMenuItem.Name=("uxItemNewFolderMenuItem");
		this.uxItemNewFolderMenuItem.Size=(new System.Drawing.Size(128, 22));
		this.uxItemNewFolderMenuItem.Text=("Folder");
		this.uxItemNewFolderMenuItem.Click+=(new EventHandler(uxItemNewFolderMenuItem_Click));
		this.uxItemNewBookmarkMenuItem.Image = ((System.Drawing.Image)resources.GetObject("uxItemNewBookmarkMenuItem.Image"));
		this.uxItemNewBookmarkMenuItem.Name=("uxItemNewBookmarkMenuItem");
		this.uxItemNewBookmarkMenuItem.Size=(new System.Drawing.Size(128, 22));
		this.uxItemNewBookmarkMenuItem.Text=("Bookmark");
		this.uxItemNewBookmarkMenuItem.Click+=(new EventHandler(uxItemNewBookmarkMenuItem_Click));
		this.uxItemNewSeparatorMenuItem.Image = ((System.Drawing.Image)resources.GetObject("uxItemNewSeparatorMenuItem.Image"));
		this.uxItemNewSeparatorMenuItem.Name=("uxItemNewSeparatorMenuItem");
		this.uxItemNewSeparatorMenuItem.Size=(new System.Drawing.Size(128, 22));
		this.uxItemNewSeparatorMenuItem.Text=("Separator");
		this.uxItemNewSeparatorMenuItem.Visible=(false);
		this.uxItemSeparatorValidateMenuItem.Name=("uxItemSeparatorValidateMenuItem");
		this.uxItemSeparatorValidateMenuItem.Size=(new System.Drawing.Size(122, 6));
		this.uxItemSeparatorValidateMenuItem.Visible=(false);
		this.uxItemValidateMenuItem.Image = ((System.Drawing.Image)resources.GetObject("uxItemValidateMenuItem.Image"));
		this.uxItemValidateMenuItem.Name=("uxItemValidateMenuItem");
		this.uxItemValidateMenuItem.Size=(new System.Drawing.Size(125, 22));
		this.uxItemValidateMenuItem.Text=("Validate...");
		this.uxItemValidateMenuItem.Visible=(false);
		this.uxItemSeparatorDeleteMenuItem.Name=("uxItemSeparatorDeleteMenuItem");
		this.uxItemSeparatorDeleteMenuItem.Size=(new System.Drawing.Size(122, 6));
		this.uxItemSeparatorDeleteMenuItem.Visible=(false);
		this.uxItemDeleteMenuItem.Image = ((System.Drawing.Image)resources.GetObject("uxItemDeleteMenuItem.Image"));
		this.uxItemDeleteMenuItem.Name=("uxItemDeleteMenuItem");
		this.uxItemDeleteMenuItem.Size=(new System.Drawing.Size(125, 22));
		this.uxItemDeleteMenuItem.Text=("Delete");
		this.uxItemDeleteMenuItem.Click+=(new EventHandler(uxItemDeleteMenuItem_Click));
		this.uxItemRenameMenuItem.Image = ((System.Drawing.Image)resources.GetObject("uxItemRenameMenuItem.Image"));
		this.uxItemRenameMenuItem.Name=("uxItemRenameMenuItem");
		this.uxItemRenameMenuItem.Size=(new System.Drawing.Size(125, 22));
		this.uxItemRenameMenuItem.Text=("Rename");
		this.uxItemRenameMenuItem.Click+=(new EventHandler(uxItemRenameMenuItem_Click));
		this.uxListContextMenu.Items.AddRange(new ToolStripItem[] {
			this.uxListArrangeMenuItem,
			this.uxListSeparator1,
			this.uxListRefreshMenuItem
		});
		this.uxListContextMenu.Name=("uxListContextMenu");
		this.uxListContextMenu.Size=(new System.Drawing.Size(117, 54));
		this.uxListArrangeMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
			this.uxListArrangeByNameMenuItem,
			this.uxListArrangeSeparator1MenuItem,
			this.uxListAscendingMenuItem,
			this.uxListDescendingMenuItem,
			this.uxListArrangeSeparator2MenuItem,
			this.uxListArrangeUnsortedMenuItem
		});
		this.uxListArrangeMenuItem.Image = ((System.Drawing.Image)resources.GetObject("uxListArrangeMenuItem.Image"));
		this.uxListArrangeMenuItem.Name=("uxListArrangeMenuItem");
		this.uxListArrangeMenuItem.Size=(new System.Drawing.Size(116, 22));
		this.uxListArrangeMenuItem.Text=("Arrange");
		this.uxListArrangeMenuItem.DropDownItemClicked+=(new ToolStripItemClickedEventHandler(uxListArrangeMenuItem_DropDownItemClicked));
		this.uxListArrangeMenuItem.DropDownOpening+=(new EventHandler(uxListArrangeMenuItem_DropDownOpening));
		this.uxListArrangeByNameMenuItem.Name=("uxListArrangeByNameMenuItem");
		this.uxListArrangeByNameMenuItem.Size=(new System.Drawing.Size(136, 22));
		this.uxListArrangeByNameMenuItem.Text=("Name");
		this.uxListArrangeSeparator1MenuItem.Name=("uxListArrangeSeparator1MenuItem");
		this.uxListArrangeSeparator1MenuItem.Size=(new System.Drawing.Size(133, 6));
		this.uxListAscendingMenuItem.Name=("uxListAscendingMenuItem");
		this.uxListAscendingMenuItem.Size=(new System.Drawing.Size(136, 22));
		this.uxListAscendingMenuItem.Text=("Ascending");
		this.uxListDescendingMenuItem.Name=("uxListDescendingMenuItem");
		this.uxListDescendingMenuItem.Size=(new System.Drawing.Size(136, 22));
		this.uxListDescendingMenuItem.Text=("Descending");
		this.uxListArrangeSeparator2MenuItem.Name=("uxListArrangeSeparator2MenuItem");
		this.uxListArrangeSeparator2MenuItem.Size=(new System.Drawing.Size(133, 6));
		this.uxListArrangeUnsortedMenuItem.Name=("uxListArrangeUnsortedMenuItem");
		this.uxListArrangeUnsortedMenuItem.Size=(new System.Drawing.Size(136, 22));
		this.uxListArrangeUnsortedMenuItem.Text=("Unsorted");
		this.uxListSeparator1.Name=("uxListSeparator1");
		this.uxListSeparator1.Size=(new System.Drawing.Size(113, 6));
		this.uxListRefreshMenuItem.Image = ((System.Drawing.Image)resources.GetObject("uxListRefreshMenuItem.Image"));
		this.uxListRefreshMenuItem.Name=("uxListRefreshMenuItem");
		this.uxListRefreshMenuItem.Size=(new System.Drawing.Size(116, 22));
		this.uxListRefreshMenuItem.Text=("Refresh");
		this.uxListRefreshMenuItem.Click+=(new EventHandler(uxListRefreshMenuItem_Click));
		this.AllowDrop=(true);
		this.FullRowSelect=(true);
		this.HideSelection=(false);
		this.LabelEdit=(true);
		this.LineColor=(System.Drawing.Color.Black);
		this.ShowNodeToolTips=(true);
		this.uxDragContextMenu.ResumeLayout(false);
		this.contextMenuStrip1.ResumeLayout(false);
		this.uxListContextMenu.ResumeLayout(false);
		base.ResumeLayout(false);
	}
}
