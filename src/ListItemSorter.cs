using System;
using System.Collections.Generic;
using PrileDex.Transmute.Bookmarks.Structure;
using System.Windows.Forms;
using System.Collections;
using System.Globalization;

/// <summary>
/// Compares list view items for sorting.
/// </summary>
internal sealed class ListItemSorter : IComparer
{
    /// <summary>
    /// The column to sort on.
    /// </summary>
    private Int32 sortColumn = 0;

    /// <summary>
    /// The order to sort in.
    /// </summary>
    private SortOrder sortDirection = SortOrder.None;

    /// <summary>
    /// Provides case-insensitivity for sorting.
    /// </summary>
    private CaseInsensitiveComparer comparer = new CaseInsensitiveComparer();

    /// <summary>
    /// An indicator for controlling sort behavior.
    /// </summary>
    private Boolean ignoreArticles = true;

    /// <summary>
    /// Constructs a default object.
    /// </summary>
    public ListItemSorter()
    {
        sortColumn = 0;
        sortDirection = SortOrder.None;
        comparer = new CaseInsensitiveComparer();
    }

    /// <summary>
    /// Gets the column to sort on.
    /// </summary>
    public Int32 GetSortColumn()
    {
        return sortColumn;
    }

    /// <summary>
    /// Sets the column to sort on.
    /// </summary>
    public void SetSortColumn(Int32 value)
    {
        this.sortColumn = value;
    }

    /// <summary>
    /// Gets the order to sort in.
    /// </summary>
    public SortOrder GetSortDirection()
    {
        return sortDirection;
    }

    /// <summary>
    /// Sets the order to sort in.
    /// </summary>
    public void SetSortDirection(SortOrder value)
    {
        this.sortDirection = value;
    }

    /// <summary>
    /// Gets an indicator for controlling sort behavior.
    /// </summary>
    public Boolean GetIgnoreArticles()
    {
        return ignoreArticles;
    }

    /// <summary>
    /// Sets an indicator for controlling sort behavior.
    /// </summary>
    public void SetIgnoreArticles(Boolean value)
    {
        this.ignoreArticles = value;
    }

    /// <summary>
    /// Sorts two objects.
    /// </summary>
    public Int32 Compare(Object x, Object y)
    {
        Int32? result = null;

        //Cast arguments as ListViewItems.
        ListViewItem lvi0 = (ListViewItem)x;
        ListViewItem lvi1 = (ListViewItem)y;

        //Control folders.
        if (sortColumn >= 0) //Columns Sorting
        {
            // These checks return before the sort direction is applied, so folders and links to
            // folders stay before other items in both ascending and descending order.
            NodeListItem lvi0cs = x as NodeListItem;
            NodeListItem lvi1cs = y as NodeListItem;
            if (lvi0cs != null && lvi1cs != null)
            {
                if ((lvi0cs.GetNode() is Folder) || (lvi0cs.GetNode() is Link && ((Link)lvi0cs.GetNode()).GetTarget() is Folder))
                {
                    // When both sides count as folders, the text comparison below decides their
                    // order. A link to a folder on the other side is treated as a folder too,
                    // so two such links compare only by text.
                    if (!((lvi1cs.GetNode() is Folder) || (lvi1cs.GetNode() is Link && ((Link)lvi1cs.GetNode()).GetTarget() is Folder)))
                    {
                        return -1;
                    }
                }
                if ((lvi1cs.GetNode() is Folder) || (lvi1cs.GetNode() is Link && ((Link)lvi1cs.GetNode()).GetTarget() is Folder))
                {
                    if (!((lvi0cs.GetNode() is Folder) || (lvi0cs.GetNode() is Link && ((Link)lvi0cs.GetNode()).GetTarget() is Folder)))
                    {
                        return 1;
                    }
                }
            }
        }
        else //Bookmarks Sorting
        {
            NodeListItem lvi0cs = x as NodeListItem;
            NodeListItem lvi1cs = y as NodeListItem;
            if (lvi0cs != null && lvi1cs != null)
            {
                Node node0 = lvi0cs.GetNode();
                Node node1 = lvi1cs.GetNode();
                if (node0 != null && node0.GetParent() != null && node0.GetParent().GetChildren() != null)
                {
                    if (node1 != null && node1.GetParent() != null && node1.GetParent().GetChildren() != null)
                    {
                        // A negative column keeps sibling order inside one parent, e.g. indexes 2
                        // and 5 give -1. Items with different parents fall back to text
                        // comparison, which sees two null strings and returns 0.
                        if ((Object)node0.GetParent() == (Object)node1.GetParent())
                        {
                            Int32 int0 = node0.GetParent().GetChildren().IndexOf((IBookmarkNode)node0);
                            Int32 int1 = node1.GetParent().GetChildren().IndexOf((IBookmarkNode)node1);
                            result = int0.CompareTo(int1);
                        }
                    }
                }
            }
        }

        //Compare arguments.
        if (!result.HasValue)
        {
            String str0 = null;
            String str1 = null;
            if (sortColumn >= 0 && sortColumn < lvi0.SubItems.Count)
            {
                str0 = lvi0.SubItems[sortColumn].Text;
                if (sortColumn == 0)
                {
                    str0 = StripLeadingArticle(str0);
                }
            }
            if (sortColumn >= 0 && sortColumn < lvi1.SubItems.Count)
            {
                str1 = lvi1.SubItems[sortColumn].Text;
                if (sortColumn == 0)
                {
                    str1 = StripLeadingArticle(str1);
                }
            }
            // The comparison is case-insensitive. A column index outside the sub-items leaves its
            // string null.
            result = comparer.Compare(str0, str1);
        }

        //Sort arguments.
        if (sortDirection == SortOrder.Ascending)
        {
            return result.Value;
        }
        else if (sortDirection == SortOrder.Descending)
        {
            // Descending order negates only the index or text result.
            return -result.Value;
        }
        else
        {
            return result.Value;
        }
    }

    /// <summary>
    /// Strips common but insignificant substrings from a string.
    /// </summary>
    /// <param name="text">The string to strip substrings from.</param>
    /// <returns>The stripped string.</returns>
    public String StripLeadingArticle(String text)
    {
        if (GetIgnoreArticles())
        {
            // Articles are stripped only when the UI language is English.
            if (String.Compare(System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName, "en", true) == 0)
            {
                String str0 = null;
                if (text.StartsWith("The ", StringComparison.CurrentCultureIgnoreCase))
                {
                    str0 = text.Substring(4);
                }
                
                // "The Guardian" becomes "Guardian", but the bare text "The " stays as it is
                // because stripping would leave an empty string.
                if (!String.IsNullOrEmpty(str0))
                {
                    return str0;
                }
            }
        }
        return text;
    }
}
