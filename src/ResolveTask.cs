/*
 * Sorts a bookmark tree in place as a background task. Starting at the document's root folder,
 * DoWork visits every folder through an explicit stack and bubble-sorts its direct children,
 * swapping neighbours whenever Compare returns true, which means the first node belongs after the
 * second. Compare applies the folder/bookmark type order first, then either the all-items order or
 * the bookmark-only and folder-only orders, each by name, creation time, modification time or
 * original position, with optional inversion. Original positions live in a dictionary that Compare
 * fills lazily and that is reset on every run.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using PrileDex.Transmute.Bookmarks.Structure;
using PrileDex.Transmute.Bookmarks.Porting;

internal sealed class ResolveTask : TaskBase
{
    /// <summary>
    /// Options for the current run, replaced by the worker argument at the start of DoWork.
    /// </summary>
    private PlaceDocumentArgs sSorter;
    /// <summary>
    /// Maps each node to the index it held in its parent before any swap; the Reversed orders
    /// compare these values.
    /// </summary>
    private Dictionary<IBookmarkNode, int> suOriginalPositions;

    public ResolveTask()
    {
    }

    public ResolveTask(PlaceDocumentArgs sorter)
    {
        sSorter = sorter;
    }

    protected PlaceDocumentArgs GetOptions() { return sSorter; }

    protected void SetOptions(PlaceDocumentArgs sorter)
    {
        sSorter = sorter;
    }

    protected Dictionary<IBookmarkNode, int> GetPositions()
    {
        return suOriginalPositions;
    }

    protected void SetPositions(Dictionary<IBookmarkNode, int> originalPositions)
    {
        suOriginalPositions = originalPositions;
    }


    /// <summary>
    /// The argument must be a PlaceDocumentArgs with both a document and a place; otherwise
    /// ArgumentNullException is thrown. When type, all, bookmark and folder orders are all None,
    /// the tree is left untouched.
    /// </summary>
    protected override void backgroundWorker_0_DoWork(object sender, DoWorkEventArgs e)
    {
        SetOptions(e.Argument as PlaceDocumentArgs);

        if (GetOptions() != null && GetOptions().GetDocument() != null && GetOptions().GetPlace() != null)
        {
            if (GetOptions().GetPlace().TypeSortOrder == SortTypeKind.None && GetOptions().GetPlace().AllSortOrder == SortItemKind.None && GetOptions().GetPlace().BookmarkSortOrder == SortItemKind.None && GetOptions().GetPlace().FolderSortOrder == SortItemKind.None)
                return;

            // A fresh dictionary per run keeps positions recorded in an earlier sort from steering
            // this one.
            SetPositions(new Dictionary<IBookmarkNode, int>());

            // A stack replaces recursion: each popped folder is sorted, then its subfolders are
            // pushed to be sorted later.
            Stack<Folder> FolderCollection = new Stack<Folder>();
            FolderCollection.Push(GetOptions().GetDocument().GetRootFolder());

            while (FolderCollection.Count > 0)
            {
                Folder folder = FolderCollection.Pop();

                // Each outer pass carries the node that belongs last among the unsettled ones to
                // the end, so Count passes are enough for a list of Count nodes.
                for (int i = 0; i < folder.GetChildren().Count; i++)
                {
                    for (int j = 0; j < folder.GetChildren().Count - 1; j++)
                    {
                        if (Compare(folder.GetChildren()[j], folder.GetChildren()[j + 1]))
                        {
                            // Removing index j shifts the old j+1 node down to j, so inserting at
                            // j+1 swaps the pair: [A,B] becomes [B], then [B,A].
                            IBookmarkNode isNode = folder.GetChildren()[j];
                            folder.GetChildren().RemoveAt(j);
                            folder.GetChildren().Insert(j + 1, isNode);
                        }
                    }
                }

                // Only Folder children are pushed; other nodes are not descended into.
                foreach (IBookmarkNode _node in folder.GetChildren())
                {
                    Folder _folder = _node as Folder;

                    if (_folder != null)
                    {
                        FolderCollection.Push(_folder);
                    }
                }
            }
        }
        else
            throw new ArgumentNullException();
    }

    private bool Compare(IBookmarkNode sObject1, IBookmarkNode sObject2)
    {
        //First populate the original positions
        if (!GetPositions().ContainsKey(sObject1) && sObject1.GetParent() != null && sObject1.GetParent().GetChildren() != null && sObject1.GetParent().GetChildren().Contains(sObject1))
        {
            // A node's index is recorded the first time it appears in a compared pair. In the
            // first pass, each new right-hand node is still at its starting index because earlier
            // swaps only touched slots to its left, so the recorded values are the pre-sort
            // positions. Nodes whose parent is null or does not list them get no entry.
            GetPositions()[sObject1] = sObject1.GetParent().GetChildren().IndexOf(sObject1);
        }

        if (!GetPositions().ContainsKey(sObject2) && sObject2.GetParent() != null && sObject2.GetParent().GetChildren() != null && sObject2.GetParent().GetChildren().Contains(sObject2))
        {
            GetPositions()[sObject2] = sObject2.GetParent().GetChildren().IndexOf(sObject2);
        }




        //First check if we should sort by object type
        if (sObject1 is Bookmark && sObject2 is Folder && GetOptions().GetPlace().TypeSortOrder == SortTypeKind.FoldersFirst)
            return true;

        // True means sObject1 should follow sObject2: under FoldersFirst a bookmark ahead of a
        // folder is swapped back, and under BookmarksFirst a folder ahead of a bookmark is.
        if (sObject1 is Folder && sObject2 is Bookmark && GetOptions().GetPlace().TypeSortOrder == SortTypeKind.BookmarksFirst)
            return true;

        // A pair already in type order stays, or the order below could undo it.
        if (sObject1 is Folder && sObject2 is Bookmark && GetOptions().GetPlace().TypeSortOrder == SortTypeKind.FoldersFirst)
            return false;

        if (sObject1 is Bookmark && sObject2 is Folder && GetOptions().GetPlace().TypeSortOrder == SortTypeKind.BookmarksFirst)
            return false;



        //Now we check by order
        if (GetOptions().GetPlace().AllSortOrder != SortItemKind.None)
        {
            // When AllSortOrder is set, it decides every pair the type rules left open, whatever
            // the node types, and the bookmark and folder orders below are never consulted.
            bool final = false;

            // The case-insensitive name comparison swaps when the first name sorts later, giving
            // ascending order: 'beta' ahead of 'Alpha' swaps to Alpha, beta.
            if (GetOptions().GetPlace().AllSortOrder == SortItemKind.Name)
                final = (String.Compare(sObject1.GetName(), sObject2.GetName(), true) > 0);
            else if (GetOptions().GetPlace().AllSortOrder == SortItemKind.Created)
            {
                // Undated nodes sink to the end: a swap happens only when both dates exist and the
                // first is later, or when the first is undated and the second is dated; two
                // undated nodes keep their order.
                if (!sObject1.GetCreated().HasValue && !sObject2.GetCreated().HasValue)
                    final = false;
                else if (sObject1.GetCreated().HasValue && !sObject2.GetCreated().HasValue)
                    final = false;
                else if (!sObject1.GetCreated().HasValue && sObject2.GetCreated().HasValue)
                    final = true;
                else
                    final = (DateTime.Compare(sObject1.GetCreated().Value, sObject2.GetCreated().Value) > 0);
            }
            else if (GetOptions().GetPlace().AllSortOrder == SortItemKind.LastModified)
            {
                // Same rule as Created, applied to the modification time.
                if (!sObject1.GetModified().HasValue && !sObject2.GetModified().HasValue)
                    final = false;
                else if (sObject1.GetModified().HasValue && !sObject2.GetModified().HasValue)
                    final = false;
                else if (!sObject1.GetModified().HasValue && sObject2.GetModified().HasValue)
                    final = true;
                else
                    final = (DateTime.Compare(sObject1.GetModified().Value, sObject2.GetModified().Value) > 0);
            }
            else if (GetOptions().GetPlace().AllSortOrder == SortItemKind.Reversed)
            {
                // Swaps whenever the node that started earlier is ahead, so original order A,B,C
                // at positions 0,1,2 ends as C,B,A.
                if (GetPositions()[sObject1] < GetPositions()[sObject2])
                    final = true;
                else
                    final = false;
            }

            // The flag negates every outcome, including ties, so ascending becomes descending and
            // undated nodes move to the front.
            if (GetOptions().GetPlace().AllSortOrderReversed == true)
                final = !final;

            return final;
        }
        else if (GetOptions().GetPlace().BookmarkSortOrder != SortItemKind.None && sObject1 is Bookmark && sObject2 is Bookmark)
        {
            // Reached only when AllSortOrder is None and both nodes are bookmarks; the same four
            // criteria apply, inverted by BookmarkSortOrderReversed.
            bool final = false;

            if (GetOptions().GetPlace().BookmarkSortOrder == SortItemKind.Name)
                final = (String.Compare(sObject1.GetName(), sObject2.GetName(), true) > 0);
            else if (GetOptions().GetPlace().BookmarkSortOrder == SortItemKind.Created)
            {
                if (!sObject1.GetCreated().HasValue && !sObject2.GetCreated().HasValue)
                    final = false;
                else if (sObject1.GetCreated().HasValue && !sObject2.GetCreated().HasValue)
                    final = false;
                else if (!sObject1.GetCreated().HasValue && sObject2.GetCreated().HasValue)
                    final = true;
                else
                    final = (DateTime.Compare(sObject1.GetCreated().Value, sObject2.GetCreated().Value) > 0);
            }
            else if (GetOptions().GetPlace().BookmarkSortOrder == SortItemKind.LastModified)
            {
                if (!sObject1.GetModified().HasValue && !sObject2.GetModified().HasValue)
                    final = false;
                else if (sObject1.GetModified().HasValue && !sObject2.GetModified().HasValue)
                    final = false;
                else if (!sObject1.GetModified().HasValue && sObject2.GetModified().HasValue)
                    final = true;
                else
                    final = (DateTime.Compare(sObject1.GetModified().Value, sObject2.GetModified().Value) > 0);
            }
            else if (GetOptions().GetPlace().BookmarkSortOrder == SortItemKind.Reversed)
            {
                if (GetPositions()[sObject1] < GetPositions()[sObject2])
                    final = true;
                else
                    final = false;
            }

            if (GetOptions().GetPlace().BookmarkSortOrderReversed == true)
                final = !final;

            return final;
        }
        else if (GetOptions().GetPlace().FolderSortOrder != SortItemKind.None && sObject1 is Folder && sObject2 is Folder)
        {
            // Mirror of the bookmark branch for two folders, with FolderSortOrderReversed as the
            // inversion flag.
            bool final = false;

            if (GetOptions().GetPlace().FolderSortOrder == SortItemKind.Name)
                final = (String.Compare(sObject1.GetName(), sObject2.GetName(), true) > 0);
            else if (GetOptions().GetPlace().FolderSortOrder == SortItemKind.Created)
            {
                if (!sObject1.GetCreated().HasValue && !sObject2.GetCreated().HasValue)
                    final = false;
                else if (sObject1.GetCreated().HasValue && !sObject2.GetCreated().HasValue)
                    final = false;
                else if (!sObject1.GetCreated().HasValue && sObject2.GetCreated().HasValue)
                    final = true;
                else
                    final = (DateTime.Compare(sObject1.GetCreated().Value, sObject2.GetCreated().Value) > 0);
            }
            else if (GetOptions().GetPlace().FolderSortOrder == SortItemKind.LastModified)
            {
                if (!sObject1.GetModified().HasValue && !sObject2.GetModified().HasValue)
                    final = false;
                else if (sObject1.GetModified().HasValue && !sObject2.GetModified().HasValue)
                    final = false;
                else if (!sObject1.GetModified().HasValue && sObject2.GetModified().HasValue)
                    final = true;
                else
                    final = (DateTime.Compare(sObject1.GetModified().Value, sObject2.GetModified().Value) > 0);
            }
            else if (GetOptions().GetPlace().FolderSortOrder == SortItemKind.Reversed)
            {
                if (GetPositions()[sObject1] < GetPositions()[sObject2])
                    final = true;
                else
                    final = false;
            }

            if (GetOptions().GetPlace().FolderSortOrderReversed == true)
                final = !final;

            return final;
        }


        // Pairs no rule covers, such as a bookmark beside a folder with no type or all-items
        // order, never swap. Because only neighbours are compared, such a pair also keeps the
        // nodes on either side of it from being ordered against each other.
        return false;
    }
}
