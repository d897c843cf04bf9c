/*
 * Displays a bookmark structure in a TreeView, either a Folder or a Document's root folder, with
 * each tree node holding the item it was built from and an icon picked by that item's pending
 * ModificationAction. Items marked Detach are left out, and so is everything beneath a detached
 * folder. SetRootNode is the entry point: null clears the tree, and any other value rebuilds it
 * from scratch.
 */
using PrileDex.Transmute.Bookmarks.Porting;
using PrileDex.Transmute.Bookmarks.Structure;
using System;
using System.Windows.Forms;

internal sealed class DocumentTree : TreeView
{
	/// <summary>
	/// Kept as passed, so it may be a Document even though the tree shows that document's root
	/// folder.
	/// </summary>
	protected ContainerNode rootNode;

	public DocumentTree()
	{
		// The image keys used below must exist in this list.
		this.ImageList = TreeIcons.GetIcons();
	}

	~DocumentTree()
	{
		this.ImageList = null;
	}

	public ContainerNode GetRootNode()
	{
		return this.rootNode;
	}

	public void SetRootNode(ContainerNode node)
	{
		this.rootNode = node;
		if (this.rootNode == null)
		{
			this.ClearTree();
			return;
		}
		this.LoadTree(this.rootNode);
	}

	protected void ClearTree()
	{
		this.BeginUpdate();
		this.Nodes.Clear();
		this.EndUpdate();
	}

	/// <summary>
	/// A node that is neither a Folder nor a Document leaves the tree empty.
	/// </summary>
	protected void LoadTree(ContainerNode node)
	{
		// BeginUpdate and EndUpdate suppress redrawing while the nodes are replaced.
		this.BeginUpdate();
		this.Nodes.Clear();
		if (node is Folder)
		{
			this.AddFolderRecursive(null, (Folder)node, true);
		}
		else if (node is Document)
		{
			this.AddFolderRecursive(null, ((Document)node).GetRootFolder(), true);
		}
		this.EndUpdate();
	}

	private void AddFolderRecursive(DocumentTree.StructureTreeNode parentNode, Folder folder, bool isRoot)
	{
		ModificationAction? modificationAction = folder.GetChange();
		// A null change gives the enum's default from GetValueOrDefault, and the null check keeps
		// that from counting as Detach.
		if ((modificationAction.GetValueOrDefault() == ModificationAction.Detach) && modificationAction != null)
		{
			return;
		}
		DocumentTree.StructureTreeNode result = this.AddFolderNode(parentNode, folder, isRoot);
		// Two passes over the children list subfolders before bookmarks: children [b1, f1, b2]
		// appear as f1, b1, b2.
		foreach (IBookmarkNode child in folder.GetChildren())
		{
			if (child is Folder)
			{
				this.AddFolderRecursive(result, (Folder)child, false);
			}
		}
		foreach (IBookmarkNode child2 in folder.GetChildren())
		{
			if (child2 is Bookmark)
			{
				ModificationAction? modificationAction2 = child2.GetChange();
				// The same Detach test as for folders, so detached bookmarks get no node.
				if (!(modificationAction2.GetValueOrDefault() == ModificationAction.Detach & modificationAction2 != null))
				{
					this.AddBookmarkNode(result, (Bookmark)child2, false);
				}
			}
		}
	}

	private DocumentTree.StructureTreeNode AddFolderNode(DocumentTree.StructureTreeNode parentNode, Folder folder, bool isRoot)
	{
		DocumentTree.StructureTreeNode node = new DocumentTree.StructureTreeNode();
		node.Text = folder.GetName();
		node.SetItem(folder);
		ModificationAction? modificationAction = folder.GetChange();
		// Null, NoChange and Use share the plain icon; any value not listed here leaves both image
		// keys unset.
		if (modificationAction == null || modificationAction == ModificationAction.NoChange || modificationAction == ModificationAction.Use)
		{
			node.ImageKey = "Folder_Base";
			node.SelectedImageKey = "Folder_Base";
		}
		else if (modificationAction == ModificationAction.Create)
		{
			node.ImageKey = "Folder_Add";
			node.SelectedImageKey = "Folder_Add";
		}
		else if (modificationAction == ModificationAction.Delete)
		{
			node.ImageKey = "Folder_Remove";
			node.SelectedImageKey = "Folder_Remove";
		}
		else if (modificationAction == ModificationAction.Replace)
		{
			node.ImageKey = "Folder_Modify";
			node.SelectedImageKey = "Folder_Modify";
		}
		// Only the root goes into the tree's top level, where parentNode is null, and only the
		// root is expanded.
		if (isRoot)
		{
			this.Nodes.Add(node);
			node.Expand();
		}
		else
		{
			parentNode.Nodes.Add(node);
		}
		return node;
	}

	/// <summary>
	/// The only caller passes isRoot false, so the node always goes under parentNode.
	/// </summary>
	private void AddBookmarkNode(DocumentTree.StructureTreeNode parentNode, Bookmark bookmark, bool isRoot)
	{
		DocumentTree.StructureTreeNode node = new DocumentTree.StructureTreeNode();
		node.Text = bookmark.GetName();
		node.SetItem(bookmark);
		ModificationAction? modificationAction = bookmark.GetChange();
		if (modificationAction == null || modificationAction == ModificationAction.NoChange || modificationAction == ModificationAction.Use)
		{
			node.ImageKey = "Bookmark_Base";
			node.SelectedImageKey = "Bookmark_Base";
		}
		else if (modificationAction == ModificationAction.Create)
		{
			node.ImageKey = "Bookmark_Add";
			node.SelectedImageKey = "Bookmark_Add";
		}
		else if (modificationAction == ModificationAction.Delete)
		{
			node.ImageKey = "Bookmark_Remove";
			node.SelectedImageKey = "Bookmark_Remove";
		}
		else if (modificationAction == ModificationAction.Replace)
		{
			node.ImageKey = "Bookmark_Modify";
			node.SelectedImageKey = "Bookmark_Modify";
		}
		if (isRoot)
		{
			this.Nodes.Add(node);
			return;
		}
		parentNode.Nodes.Add(node);
	}

	/// <summary>
	/// Tree node that keeps the folder or bookmark it was built from; GetItem returns it.
	/// </summary>
	private sealed class StructureTreeNode : TreeNode
	{
		protected IBookmarkNode item;

		public IBookmarkNode GetItem()
		{
			return this.item;
		}

		public void SetItem(IBookmarkNode value)
		{
			this.item = value;
		}
	}
}
