using System;
using System.Collections.Generic;
using PrileDex.Transmute.Bookmarks.Porting;
using PrileDex.Transmute.Bookmarks.Structure;

/// <summary>
/// This class represents a collection of helper methods that assist in processing
/// objects within collection support classes.
/// </summary>
static class NodeTreeOperations
{
		/// <summary>
		/// Adds a copy of the given node to the collection that contains it.
		/// </summary>
		/// <param name="container">
		/// The collection that the copy will be added to.
		/// </param>
		/// <param name="node">
		/// The node to copy and then add to the collection.
		/// </param>
		/// <returns>
		/// The copied node.
		/// </returns>
		public static IBookmarkNode ExtractChild (
			IBookmarkContainer container,
			IBookmarkNode node
		) {
			// Acts only when node is already a child of container. The original stays where it is
			// and the copy goes to the end. A null node or a node outside container gives null.
			if (
				node != null &&
				container.GetChildren() != null &&
				container.GetChildren().Contains (node)
			) {
				// clone object and set it's essential properties
				IBookmarkNode returnValue = (IBookmarkNode)node.Clone();
				// The copy must not keep the source's id. Like every node built in this class, it
				// starts with a null id, is marked Create and points at its new parent.
				returnValue.SetId (null);
				returnValue.SetChange (ModificationAction.Create);
				returnValue.SetParent (container);
				
				container.GetChildren().Add (returnValue);
				return returnValue;
			}
			return null;
		} // ExtractChild(IBookmarkContainer, IBookmarkNode)
	
		/// <summary>
		/// Replaces the given node with a copy.
		/// </summary>
		/// <param name="container">
		/// The collection in which the replacement will occur.
		/// </param>
		/// <param name="original">
		/// The original node object to be replaced
		/// </param>
		/// <param name="replacement">
		/// The node to copy and put in place of the original object.
		/// </param>
		/// <returns>
		/// Returns the node that has replaced the original node object.
		/// </returns>
		public static IBookmarkNode InsertChild (
			IBookmarkContainer container,
			IBookmarkNode original,
			IBookmarkNode replacement
		) {
			// The replacement is copied, not inserted itself, and takes over the original's id and
			// position. Example: in [a, b, c], replacing b puts b' at index 1 with b's id, giving
			// [a, b', c].
			if (
				original != null &&
				container.GetChildren() != null &&
				container.GetChildren().Contains (original)
			) {
				// store index and modification action
				int index = container.GetChildren().IndexOf (original);
				// Read before removal. A node still marked Create stays Create, so a node that was
				// only ever created is never turned into a Replace.
				ModificationAction? oldModificationAction = original.GetChange();

				// Removing before inserting at the same index keeps the count and the positions of
				// the siblings unchanged.
				container.GetChildren().RemoveAt (index);
				// clone object and set it's essential properties
				IBookmarkNode newNode = (IBookmarkNode)replacement.Clone();
				newNode.SetId (original.GetId());
				if (oldModificationAction == ModificationAction.Create)
				{
					newNode.SetChange (ModificationAction.Create);
				}
				else
				{
					newNode.SetChange (ModificationAction.Replace);
				}
				newNode.SetParent (container);
				container.GetChildren().Insert (index, newNode);
				
				return newNode;
			}
			return null;
		} // InsertChild(IBookmarkContainer, IBookmarkNode, IBookmarkNode)
	
		/// <summary>
		/// Copies the specified node, adding it to the end of the given node collection.
		/// </summary>
		/// <param name="container">
		/// The node collection to which the copied node will be added.
		/// </param>
		/// <param name="node">
		/// The node to copy and add to the collection.
		/// </param>
		/// <returns>
		/// Returns the copied node.
		/// </returns>
		public static IBookmarkNode AddChild (
			IBookmarkContainer container,
			IBookmarkNode node
		) {
			// Unlike ExtractChild, node need not belong to container, so nodes can be copied in from
			// anywhere.
			if (node != null && container.GetChildren() != null)
			{
				// clone object and set it's essential properties
				IBookmarkNode returnValue = (IBookmarkNode)node.Clone();
				returnValue.SetId (null);
				returnValue.SetChange (ModificationAction.Create);
				returnValue.SetParent (container);
				
				container.GetChildren().Add (returnValue);
				return returnValue;
			}
			return null;
		} // AddChild(IBookmarkContainer, IBookmarkNode)

		/// <summary>
		/// The reordering itself is done by ListReorderer.ShiftEarlier. Every node it returns is
		/// then marked Replace. A null container, children list or childNodeList gives an empty
		/// list, never null. The three methods below follow the same pattern with other
		/// ListReorderer calls.
		/// </summary>
		public static IList<IBookmarkNode> MarkIncludedReplaced (
			IBookmarkContainer container,
			IList<IBookmarkNode> childNodeList
		) {
			IList<IBookmarkNode> returnList = new List<IBookmarkNode>();
			if (container != null && container.GetChildren() != null && childNodeList != null)
			{
				ListReorderer arithmeticObj = new ListReorderer();
				returnList = arithmeticObj.ShiftEarlier<IBookmarkNode> (
					container.GetChildren(),
					childNodeList
				);
				for (int index = 0; index < returnList.Count; index++)
				{
					returnList[index].SetChange (ModificationAction.Replace);
				}
			}
			return returnList;
		} // MarkIncludedReplaced(IBookmarkContainer, IList<IBookmarkNode>)

		/// <summary>
		/// Same as MarkIncludedReplaced, but uses ShiftEarlierBounded.
		/// </summary>
		public static IList<IBookmarkNode> MarkExcludedReplaced (
			IBookmarkContainer container,
			IList<IBookmarkNode> childNodeList
		) {
			IList<IBookmarkNode> returnList = new List<IBookmarkNode>();
			if (container != null && container.GetChildren() != null && childNodeList != null)
			{
				ListReorderer arithmeticObj = new ListReorderer();
				returnList = arithmeticObj.ShiftEarlierBounded<IBookmarkNode>
				(
					container.GetChildren(),
					childNodeList
				);
				for (int index = 0; index < returnList.Count; index++)
				{
					returnList[index].SetChange (ModificationAction.Replace);
				}
			}
			return returnList;
		} // MarkExcludedReplaced(IBookmarkContainer, IList<IBookmarkNode>)

		/// <summary>
		/// Same as MarkIncludedReplaced, but uses ShiftLater.
		/// </summary>
		public static IList<IBookmarkNode> MarkCommonReplaced (
			IBookmarkContainer container,
			IList<IBookmarkNode> childNodeList
		) {
			IList<IBookmarkNode> returnList = new List<IBookmarkNode>();
			if (container != null && container.GetChildren() != null && childNodeList != null)
			{
				ListReorderer arithmeticObj = new ListReorderer();
				returnList = arithmeticObj.ShiftLater<IBookmarkNode> (
					container.GetChildren(),
					childNodeList
				);
				for (int index = 0; index < returnList.Count; index++)
				{
					returnList[index].SetChange (ModificationAction.Replace);
				}
			}
			return returnList;
		} // MarkCommonReplaced(IBookmarkContainer, IList<IBookmarkNode>)

		/// <summary>
		/// Same as MarkIncludedReplaced, but uses ShiftLaterBounded.
		/// </summary>
		public static IList<IBookmarkNode> MarkDistinctReplaced (
			IBookmarkContainer container,
			IList<IBookmarkNode> childNodeList
		) {
			IList<IBookmarkNode> returnList = new List<IBookmarkNode>();
			if (container != null && container.GetChildren() != null && childNodeList != null)
			{
				ListReorderer arithmeticObj = new ListReorderer();
				returnList = arithmeticObj.ShiftLaterBounded<IBookmarkNode> (
					container.GetChildren(),
					childNodeList
				);
				for (int index = 0; index < returnList.Count; index++)
				{
					returnList[index].SetChange (ModificationAction.Replace);
				}
			}
			return returnList;
		} // MarkDistinctReplaced(IBookmarkContainer, IList<IBookmarkNode>)

		/// <summary>
		/// Creates a new folder with the given name and adds it as a child of the given
		/// collection.
		/// </summary>
		/// <param name="container">
		/// The node collection object to add the folder to.
		/// </param>
		/// <param name="path">
		/// The name of the new folder.
		/// </param>
		/// <returns>
		/// The created folder, or <b>null</b> if the collection has no children list.
		/// </returns>
		public static Folder AddFolder (
			IBookmarkContainer container,
			string path
		) {
			// container must not be null. The new folder is appended last and uses path as its
			// name.
			if (container.GetChildren() != null)
			{
				Folder folder = new Folder();
				folder.SetId (null);
				folder.SetChange (ModificationAction.Create);
				folder.SetName (path);
				folder.SetParent (container);
				
				container.GetChildren().Add (folder);
				return folder;
			}
			return null;
		} // AddFolder(IBookmarkContainer, string)

		/// <summary>
		/// Deletes a given node from its <see cref="Folder"/> structure, based on its
		/// <see cref="ModificationAction"/> property.
		/// </summary>
		/// <param name="container">
		/// The node that contains the node to delete.
		/// </param>
		/// <param name="node">
		/// The node to delete from its node collection.
		/// </param>
		public static void RemoveChild (
			IBookmarkContainer container,
			IBookmarkNode node
		) {
			if (
				node != null && container.GetChildren() != null &&
				container.GetChildren().Contains (node)
			) {
				// A node still marked Create becomes Detach, and any other state becomes Delete.
				// In both cases the node remains in the children list and only its flag changes.
				if (node.GetChange() == ModificationAction.Create)
				{
					NodeTreeOperations.DetachItem (container, node);
				}
				else
				{
					node.SetChange (ModificationAction.Delete);
				}
			}
		} // RemoveChild(IBookmarkContainer, IBookmarkNode)

		/// <summary>
		/// Marks the node to be detached and ignored from the structure.
		/// </summary>
		/// <param name="container">
		/// The <see cref="IBookmarkContainer"/> that is supposed to normally contain
		/// the given <see cref="IBookmarkNode"/>. If the given node is not contained
		/// within the given collection, it will not be detached.
		/// </param>
		/// <param name="node">
		/// The <see cref="IBookmarkNode"/> to be detached/ignored from the object
		/// structure/tree. If <b>null</b> or not contained within the given
		/// <paramref name="container"/>, the node will not be detached.
		/// </param>
		internal static void DetachItem (
			IBookmarkContainer container,
			IBookmarkNode node
		) {
			if (
				node != null && container.GetChildren() != null &&
				container.GetChildren().Contains (node)
			) {
				// Only the flag changes. The node is not removed from the children list.
				node.SetChange (ModificationAction.Detach);
			}
		} // DetachItem(IBookmarkContainer, IBookmarkNode)

		/// <summary>
		/// Performs the same operation as <see cref="NodeTreeOperations.RemoveChild"/> but
		/// without requiring a node collection.
		/// </summary>
		/// <param name="node">
		/// The node to delete from its node collection.
		/// </param>
		public static void DeleteOrDetach (IBookmarkNode node)
		{
			if (node != null)
			{
				// Same Create-to-Detach rule as RemoveChild, without checking membership in a
				// container. Null is ignored.
				if (node.GetChange() == ModificationAction.Create)
				{
					node.SetChange (ModificationAction.Detach);
				}
				else
				{
					node.SetChange (ModificationAction.Delete);
				}
			}
		} // DeleteOrDetach(IBookmarkNode)

		/// <summary>
		/// Copies node into container, and with includeChildren its whole subtree, depth-first. A
		/// null container throws and a null node gives null. Returns the copy of node itself.
		/// </summary>
		public static Node CopyTree (
			IBookmarkContainer container,
			IBookmarkNode node,
			bool includeChildren,
			bool uniqueTitles
		) {
			if (container == null)
			{
				throw new ArgumentNullException();
			}

			if (node == null)
			{
				return null;
			}

			IBookmarkNode curSearch = null;
			IBookmarkContainer curPlacement = null;
			Node returnValue = null;
			
			// The two stacks are always pushed and popped together. Each source node is paired
			// with the container its copy will be placed in.
			Stack<IBookmarkNode> searchStack = new Stack<IBookmarkNode>();
			Stack<IBookmarkContainer> placementStack = new Stack<IBookmarkContainer>();
			
			// add the first instance of the node for searching
			searchStack.Push (node);
			placementStack.Push (container);

			while (searchStack.Count > 0)
			{
				// Get current search object from the top of the stack
				curSearch = searchStack.Pop();
				curPlacement = placementStack.Pop();
				
				// Do something with the current value
				IBookmarkNode curNode = (IBookmarkNode)curSearch.Clone();
				// The first node popped is the top node, so returnValue is its copy.
				if (returnValue == null)
				{
					returnValue = (Node)curNode;
				}

				// Only names among curPlacement's nodes are checked. curPlacement must be a Folder
				// here, otherwise the cast throws. Suffixes are built from the original name,
				// never from the last attempt. Example: with "News" and "News (1)" present, the
				// copy becomes "News (2)", not "News (1) (1)".
				if (uniqueTitles)
				{
					Folder.TraversalFlags flags =
						Folder.TraversalFlags.StopAtFirst | Folder.TraversalFlags.StopAtChildren | Folder.TraversalFlags.IncludeBookmarks |
						Folder.TraversalFlags.IncludeFolders | Folder.TraversalFlags.IncludeShortcuts | Folder.TraversalFlags.IncludeSeparators;
					bool hasUnique = false;
					string curNameAttempt = curNode.GetName();
					string finalCurName = curNameAttempt;
					int numberPart = 0;
					while (!hasUnique)
					{
						List<Node> results =
							((Folder)curPlacement).FindNodes
							(
								(existing, context) =>
								{
									// The match ignores case. An empty or null name never matches,
									// so such names are kept unchanged.
									if (existing != null)
									{
										string nodeName = context as string;
										if (!string.IsNullOrEmpty (nodeName) && string.Equals (existing.GetName(), nodeName, StringComparison.InvariantCultureIgnoreCase))
										{
											return true;
										}
									}
									return false;
								},
								finalCurName,
								flags
							);
						
						if (results != null && results.Count > 0)
						{
							finalCurName = string.Format ("{0} ({1})", curNameAttempt, ++numberPart);
						}
						else
						{
							// finalCurName differs from the current name only once a suffix has
							// been added. Without a suffix the name is left as it was.
							if (!string.Equals (curNode.GetName(), finalCurName, StringComparison.CurrentCultureIgnoreCase))
							{
								curNode.SetName (finalCurName);
							}
							
							hasUnique = true;
						}
					}
				}

				// Every copy in the subtree gets a null id, is marked Create and is linked to the
				// copy of its parent.
				curNode.SetId (null);
				curNode.SetChange (ModificationAction.Create);
				curNode.SetParent (curPlacement);

				if (includeChildren)
				{
					IBookmarkNode origCur = curSearch;

					Folder originalNodeAsFolder = origCur as Folder;
					Folder newNodeAsFolder = curNode as Folder;
					// Children are copied only when both the source and its copy are folders.
					if (originalNodeAsFolder != null && newNodeAsFolder != null)
					{
						// Pushed last to first, so they are popped, and appended, in their order.
						for (int childIndex = originalNodeAsFolder.GetChildren().Count - 1; childIndex >= 0; childIndex--)
						{
							IBookmarkNode curChildNode = originalNodeAsFolder.GetChildren()[childIndex];
							// add each child of the current node that is not deleted or
							// detached to the "search next" stack
							if (
								(curChildNode.GetChange() != ModificationAction.Delete) &&
								(curChildNode.GetChange() != ModificationAction.Detach)
							) {
								searchStack.Push (curChildNode);
								placementStack.Push (newNodeAsFolder);
							}
						}
					}
				}
				// The top copy lands in container. Every other copy lands in the folder copy that
				// was pushed together with it.
				curPlacement.GetChildren().Add (curNode);
			}
			
			return returnValue;
		}
		
		public static Node MoveChild (
			IBookmarkContainer container,
			IBookmarkNode node,
			bool uniqueTitles
		) {
			// Acts as a move. The source is flagged Delete (or Detach if still Create) and then
			// copied with all children into container. CopyTree skips flagged children but always
			// copies the top node, whatever its flag.
			if (node != null && node.GetParent() != null && container != null && container.GetChildren() != null)
			{
				DeleteOrDetach (node);
				return NodeTreeOperations.CopyTree (container, node, true, uniqueTitles);
			}
			return null;
		}

		/// <summary>
		/// Finds the direct child folder of container with the given name; one is added (marked
		/// Create) if there is none, as the importers' OnCreating need it.
		/// </summary>
		public static Folder FindFolder (
			IBookmarkContainer container,
			string name
		) {
			foreach (IBookmarkNode child in container.GetChildren())
			{
				Folder folder = child as Folder;
				if (folder != null && string.Equals (folder.GetName(), name))
				{
					return folder;
				}
			}
			return NodeTreeOperations.AddFolder (container, name);
		}
} // NodeTreeOperations
