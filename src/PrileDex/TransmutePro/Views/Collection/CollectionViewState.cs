using System;

namespace PrileDex.TransmutePro.Views.Collection
{
    /// <summary>
    /// The layout of a collection view, kept with its explore source: the tree's width, the
    /// property panel's height and the list's layout.
    /// </summary>
    [Serializable]
    public sealed class CollectionViewState
    {
        public int CollectionTreeViewWidth { get; set; }

        public int CollectionPropertyViewHeight { get; set; }

        public ListViewState CollectionListViewState { get; set; }
    }
}
