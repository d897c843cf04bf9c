/*
 * Tree node that carries a Folder reference alongside its inherited display text and image
 * indexes, plus its own expanded and selected flags. The constructors fill in progressively more
 * of these; the parameterless one leaves the folder null. The flags are plain fields with nothing
 * in this code linking them to how the node is drawn, so whoever sets them must keep them in step.
 */
using System;

using PrileDex.Transmute.Bookmarks.Structure;

internal sealed class BookmarkTreeNode : TypedTreeNode, IFolderTreeNode
{
    #region Instance Fields

    private Folder folder;
    private Boolean expanded;
    private Boolean selected;

    #endregion


    #region Constructors

    public BookmarkTreeNode()
    {
    }
    public BookmarkTreeNode(Folder folder)
    {
        this.folder = folder;
    }
    public BookmarkTreeNode(Folder folder, String text)
    {
        this.folder = folder;
        this.Text = text;
    }
    public BookmarkTreeNode(Folder folder, String text, Int32 imageIndex, Int32 selectedImageIndex)
    {
        this.folder = folder;
        this.Text = text;
        this.ImageIndex = imageIndex;
        this.SelectedImageIndex = selectedImageIndex;
    }
    #endregion


    #region Methods

    public Folder GetFolder()
    {
        return this.folder;
    }
    public void SetFolder(Folder folder)
    {
        this.folder = folder;
    }
    public Boolean GetExpanded()
    {
        return this.expanded;
    }
    public void SetExpanded(Boolean expanded)
    {
        this.expanded = expanded;
    }
    public Boolean GetSelected()
    {
        return this.selected;
    }
    public void SetSelected(Boolean selected)
    {
        this.selected = selected;
    }
    #endregion
}
