/*
 * Shows a data-bound ExploreItemCollection as an owner-drawn list with one icon-and-text row per
 * item, and lets the user add, insert, edit, delete, reorder and select items. Editing methods
 * open an ExploreItemEditor dialog and change the bound collection, and the list box follows those
 * changes through data binding. Reordering first captures the selected items as objects, has the
 * collection move them, then ReselectItems restores the selection at their new positions. Drawing
 * runs through layout helpers that inset the item bounds by the padding, pick a row, then place
 * the image and the text; OnDrawItem paints each item and OnPaint draws a hint when the list is
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PrileDex.TransmutePro.Explore;
using PrileDex.Transmute.Bookmarks.Structure;
using PrileDex.Transmute.Bookmarks.Porting;

internal sealed class ExploreListBox : OwnerDrawListBoxBase
{
    /// <summary>
    /// Inset applied on every side of an item before its row is laid out; Top and Bottom are also
    /// added to ItemHeight, giving 6 + 16 + 6 = 28 pixels with the defaults.
    /// </summary>
    private Padding itemPadding = new Padding(6);
    private int textGap = 6;
    private int rowSpacing = 6;
    /// <summary>
    /// Box the icon is drawn into, unscaled and clipped; its height matches the fixed 16-pixel row
    /// height, so the icon is centred with no vertical offset.
    /// </summary>
    private Size imageSize = new Size(16, 0x10);
    private Color selectionColor = Color.FromArgb(0x88, 0xb7, 0x43);
    private Color evenRowColor = Color.FromArgb(0xe8, 0xf9, 0xd1);
    private Color oddRowColor = Color.Ivory;
    /// <summary>
    /// The three font initializers are overwritten by InitializeFonts in the constructor, so
    /// itemFont and textFont end up as the control's own Font.
    /// </summary>
    private Font itemFont = new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Regular);
    private Color accentColor = Color.FromArgb(30, 0x60, 0x8b);
    private Font emptyMessageFont = new Font(FontFamily.GenericSansSerif, 20f);
    private Font textFont = new Font(new FontFamily("Microsoft Sans Serif"), 9f, FontStyle.Regular);
    private Color textColor = Color.Black;

    public ExploreListBox()
    {
        this.InitializeFonts();
        // Set here and again in OnCreateControl, since SetItemPadding does not recompute
        // ItemHeight by itself.
        base.ItemHeight = this.CalculateItemHeight();
    }

    public ExploreItemCollection GetExploreItems()
    {
        // All editing methods work on this bound collection rather than on Items, so changes reach
        // the list box through data binding.
        return (base.DataSource as ExploreItemCollection);
    }

    public void SetExploreItems(ExploreItemCollection items)
    {
        base.DataSource = items;
    }

    public void AddItem()
    {
        using (ExploreItemEditor editor = new ExploreItemEditor())
        {
            // The item is added only when the dialog closes with OK; any other result leaves the
            // collection unchanged.
            if (editor.ShowDialog(this) == DialogResult.OK)
            {
                this.GetExploreItems().Add(editor.BuildExploreItem());
            }
        }
    }

    public void InsertItem(int index)
    {
        using (ExploreItemEditor editor = new ExploreItemEditor())
        {
            if (editor.ShowDialog(this) == DialogResult.OK)
            {
                // The new item takes the given index, so it lands before the item that was there.
                this.GetExploreItems().Insert(index, editor.BuildExploreItem());
            }
        }
    }

    public void ClearItems()
    {
        this.GetExploreItems().Clear();
    }

    public void EditSelectedItem()
    {
        if (base.SelectedIndices.Count > 0)
        {
            using (ExploreItemEditor editor = new ExploreItemEditor())
            {
                // Only the first selected item is edited, even when several are selected.
                editor.LoadExploreItem((ExploreItem) base.Items[base.SelectedIndices[0]]);
                if (editor.ShowDialog(this) == DialogResult.OK)
                {
                    ((ExploreItem) base.Items[base.SelectedIndices[0]]).Copy(editor.BuildExploreItem());
                    // Because the object changed in place, the collection is told to refresh that
                    // position so the row is redrawn.
                    this.GetExploreItems().ResetItem(base.SelectedIndices[0]);
                }
                return;
            }
        }
    }

    public void DeleteSelectedItems()
    {
        // Removing from the last selected index downwards means each removal does not shift the
        // lower indices that are still to be removed; with 2 and 5 selected, 5 goes first and 2
        // still points at the right item.
        for (int i = base.SelectedIndices.Count - 1; i >= 0; i--)
        {
            this.GetExploreItems().RemoveAt(base.SelectedIndices[i]);
        }
    }

    public void MoveSelectedItemsUp()
    {
        // Items are captured as objects, not indices, because the move changes their indices;
        // ReselectItems finds them again afterwards.
        List<ExploreItem> list = new List<ExploreItem>();
        foreach (int num in base.SelectedIndices)
        {
            list.Add(this.GetExploreItems()[num]);
        }
        // BeginUpdate and EndUpdate hold back redraws until the move and the new selection are
        // both done, so intermediate states are not painted.
        base.BeginUpdate();
        this.GetExploreItems().MoveItemsForward(list);
        this.ReselectItems(list);
        base.EndUpdate();
    }

    public void MoveSelectedItemsDown()
    {
        List<ExploreItem> list = new List<ExploreItem>();
        foreach (int num in base.SelectedIndices)
        {
            list.Add(this.GetExploreItems()[num]);
        }
        base.BeginUpdate();
        this.GetExploreItems().MoveItemsBackward(list);
        this.ReselectItems(list);
        base.EndUpdate();
    }

    public void MoveSelectedItemsToTop()
    {
        List<ExploreItem> list = new List<ExploreItem>();
        foreach (int num in base.SelectedIndices)
        {
            list.Add(this.GetExploreItems()[num]);
        }
        base.BeginUpdate();
        // Each of the four move methods differs only in which collection method it calls; the
        // capture and reselect steps are the same.
        this.GetExploreItems().MoveItemsDown(list);
        this.ReselectItems(list);
        base.EndUpdate();
    }

    public void MoveSelectedItemsToBottom()
    {
        List<ExploreItem> list = new List<ExploreItem>();
        foreach (int num in base.SelectedIndices)
        {
            list.Add(this.GetExploreItems()[num]);
        }
        base.BeginUpdate();
        this.GetExploreItems().MoveItemsToEnd(list);
        this.ReselectItems(list);
        base.EndUpdate();
    }

    private void SelectAllItems()
    {
        base.BeginUpdate();
        base.SelectedIndices.Clear();
        // Each index is added one by one, so every row ends up selected.
        for (int i = 0; i < base.Items.Count; i++)
        {
            base.SelectedIndices.Add(i);
        }
        base.EndUpdate();
    }

    public void ReselectItems(List<ExploreItem> items)
    {
        base.BeginUpdate();
        // The given items are selected before the others are unselected, as an empty selection
        // moves the bound list's position, and with it the selection (Mono), to the first item.
        // IndexOf returns -1 for an item no longer in the collection, and adding -1 to
        // SelectedIndices is rejected by the list box.
        for (int i = 0; i < items.Count; i++)
        {
            base.SelectedIndices.Add(this.GetExploreItems().IndexOf(items[i]));
        }
        // Second pass: each row is set selected only if its item is in the list, which drops any
        // earlier selection of other items.
        for (int i = 0; i < base.Items.Count; i++)
        {
            base.SetSelected(i, items.Contains(this.GetExploreItems()[i]));
        }
        base.EndUpdate();
    }

    protected override void OnKeyUp(KeyEventArgs kevent)
    {
        // Ctrl+A is handled on key-up as well as on key-down, so a single press may select all
        // twice; the second pass selects the same rows.
        if ((kevent.KeyCode == Keys.A) && kevent.Control)
        {
            this.SelectAllItems();
            kevent.Handled = true;
        }
        else
        {
            base.OnKeyUp(kevent);
        }
    }

    protected override void OnKeyDown(KeyEventArgs kevent)
    {
        if (kevent.KeyCode == Keys.Delete)
        {
            this.DeleteSelectedItems();
            kevent.Handled = true;
        }
        else if (kevent.KeyCode == Keys.Insert)
        {
            // SelectedIndex is -1 when nothing is selected, in which case the new item is appended
            // instead of inserted.
            if (base.SelectedIndex >= 0)
            {
                this.InsertItem(base.SelectedIndex);
            }
            else
            {
                this.AddItem();
            }
            kevent.Handled = true;
        }
        else if ((kevent.KeyCode == Keys.A) && kevent.Control)
        {
            this.SelectAllItems();
            kevent.Handled = true;
        }
        else
        {
            base.OnKeyDown(kevent);
        }
    }

    protected override void OnClick(EventArgs e)
    {
        // Clicking an empty list opens the editor to add the first item; otherwise the click is
        // handled normally.
        if (base.Items.Count == 0)
        {
            this.AddItem();
        }
        else
        {
            base.OnClick(e);
        }
    }

    /// <summary>
    /// The style accessors below only store or return values; the setters neither repaint nor
    /// change ItemHeight.
    /// </summary>
    protected Padding GetItemPadding()
    {
        return this.itemPadding;
    }

    protected void SetItemPadding(Padding value)
    {
        this.itemPadding = value;
    }

    protected int GetTextGap()
    {
        return this.textGap;
    }

    protected void SetTextGap(int value)
    {
        this.textGap = value;
    }

    protected int GetRowSpacing()
    {
        return this.rowSpacing;
    }

    protected void SetRowSpacing(int value)
    {
        this.rowSpacing = value;
    }

    protected Size GetImageSize()
    {
        return this.imageSize;
    }

    protected void SetImageSize(Size value)
    {
        this.imageSize = value;
    }

    protected Color GetSelectionColor()
    {
        return this.selectionColor;
    }

    protected void SetSelectionColor(Color value)
    {
        this.selectionColor = value;
    }

    protected Color GetEvenRowColor()
    {
        return this.evenRowColor;
    }

    protected void SetEvenRowColor(Color value)
    {
        this.evenRowColor = value;
    }

    protected Color GetOddRowColor()
    {
        return this.oddRowColor;
    }

    protected void SetOddRowColor(Color value)
    {
        this.oddRowColor = value;
    }

    protected Font GetItemFont()
    {
        return this.itemFont;
    }

    protected void SetItemFont(Font value)
    {
        this.itemFont = value;
    }

    protected Color GetAccentColor()
    {
        return this.accentColor;
    }

    protected void SetAccentColor(Color value)
    {
        this.accentColor = value;
    }

    protected Font GetEmptyMessageFont()
    {
        return this.emptyMessageFont;
    }

    protected void SetEmptyMessageFont(Font value)
    {
        this.emptyMessageFont = value;
    }

    protected Font GetTextFont()
    {
        return this.textFont;
    }

    protected void SetTextFont(Font value)
    {
        this.textFont = value;
    }

    protected Color GetTextColor()
    {
        return this.textColor;
    }

    protected void SetTextColor(Color value)
    {
        this.textColor = value;
    }

    private void InitializeFonts()
    {
        // Replaces the field initializers: item and text fonts follow the control's Font, while
        // the empty-list message keeps a 20-point sans serif.
        this.itemFont = this.Font;
        this.emptyMessageFont = new Font(FontFamily.GenericSansSerif, 20f);
        this.textFont = this.Font;
    }

    private int CalculateItemHeight()
    {
        int num = this.GetRowHeight();
        return (((this.GetItemPadding().Top + num) + this.GetItemPadding().Bottom));
    }

    private int GetRowHeight()
    {
        // Fixed row height of 16 pixels, used both for ItemHeight and for the row rectangles.
        return 0x10;
    }

    protected Rectangle GetInnerBounds(Rectangle bounds)
    {
        // Shrinks the item bounds by the padding; an item at (0, 0, 200, 28) gives (6, 6, 188,
        // 16).
        return new Rectangle(((bounds.Left + this.GetItemPadding().Left)), ((bounds.Top + this.GetItemPadding().Top)), ((bounds.Width - this.GetItemPadding().Left) - this.GetItemPadding().Right), ((bounds.Height - this.GetItemPadding().Top) - this.GetItemPadding().Bottom));
    }

    private Rectangle GetRowBounds(Rectangle bounds, int row)
    {
        // Row n starts n × (spacing + height) below the top, 22 pixels apart with the defaults;
        // row 0 sits at the inner top.
        return new Rectangle(bounds.Left, ((bounds.Top + (((row * this.GetRowSpacing()) + (row * this.GetRowHeight()))))), bounds.Width, this.GetRowHeight());
    }

    private Rectangle GetImageBounds(Rectangle bounds)
    {
        if (base.RightToLeft != RightToLeft.Yes)
        {
            // The image is centred vertically in the row: (16 − 16) / 2 = 0, so with inner bounds
            // (6, 6, 188, 16) it is drawn at (6, 6, 16, 16).
            return new Rectangle(bounds.Left, ((bounds.Top + ((bounds.Height - this.GetImageSize().Height) / 2))), this.GetImageSize().Width, this.GetImageSize().Height);
        }
        return new Rectangle(bounds.Right, ((bounds.Top + ((bounds.Height - this.GetImageSize().Height) / 2))), this.GetImageSize().Width, this.GetImageSize().Height);
    }

    private Rectangle GetTextBounds(Rectangle bounds, Rectangle imageBounds)
    {
        if (base.RightToLeft != RightToLeft.Yes)
        {
            // Left to right, text starts after the image plus the gap; with the image ending at 22
            // this gives x = 28 and width 188 − 28 = 160.
            return new Rectangle(((imageBounds.Right + this.GetTextGap())), bounds.Top, ((bounds.Width - ((imageBounds.Right + this.GetTextGap())))), bounds.Height);
        }
        return new Rectangle(bounds.Left, bounds.Top, ((imageBounds.Left - this.GetTextGap()) - bounds.Left), bounds.Height);
    }

    protected override void OnCreateControl()
    {
        base.OnCreateControl();
        // Recomputed after the handle exists, picking up any padding set since construction.
        base.ItemHeight = this.CalculateItemHeight();
    }

    protected override void OnDrawItem(DrawItemEventArgs e)
    {
        // Index is -1 when the control asks for a draw with no item, and entries that are not
        // ExploreItem objects are skipped.
        if ((base.Items.Count > 0) && (e.Index >= 0))
        {
            ExploreItem exploreItem = base.Items[e.Index] as ExploreItem;
            if (exploreItem != null)
            {
                this.DrawExploreItem(e, exploreItem);
            }
        }
    }

    protected override void OnPaint(PaintEventArgs pevent)
    {
        if (base.Items.Count == 0)
        {
            // The hint text is read from string resources and drawn over the normal paint, centred
            // in the client area in a light system colour.
            string hint = StringResources.GetString("2000");
            base.OnPaint(pevent);
            TextRenderer.DrawText(pevent.Graphics, hint, this.GetEmptyMessageFont(), this.ClientRectangle, Color.FromKnownColor(KnownColor.ControlLight), TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
        else
        {
            base.OnPaint(pevent);
        }
    }

    private void DrawExploreItem(DrawItemEventArgs e, ExploreItem item)
    {
        this.DrawItemBackground(e);
        if (item != null)
        {
            this.DrawItemContent(e, item);
        }
        this.DrawItemSeparator(e);
    }

    private void DrawItemBackground(DrawItemEventArgs e)
    {
        Color backColor = e.BackColor;
        if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
        {
            backColor = this.GetSelectionColor();
        }
        else if ((e.Index % 2f) == 0f)
        {
            backColor = this.GetEvenRowColor();
        }
        else
        {
            backColor = this.GetOddRowColor();
        }
        e.Graphics.FillRectangle(new SolidBrush(backColor), e.Bounds);
    }

    private void DrawItemContent(DrawItemEventArgs e, ExploreItem item)
    {
        Image image = null;
        String text = String.Empty;
        TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;
        IBookmarkFormat format = null;
        // The icon comes from the registry only when the item's format key is registered;
        // otherwise the format-error image is shown.
        if ((item != null) && (item.BookmarkFormat != null) && BookmarkRegistry.GetInstance().GetFormats().ContainsKey(item.BookmarkFormat))
        {
            format = BookmarkRegistry.GetInstance().GetFormats()[item.BookmarkFormat];
        }
        if (format != null)
        {
            image = BookmarkRegistry.GetInstance().GetFormats()[item.BookmarkFormat].GetIcon();
        }
        else
        {
            image = ImageResources.GetFormatErrorImage();
        }
        // Text is chosen in order: Name, then Path, then the format's name; when none applies the
        // text stays empty and nothing is drawn.
        if ((item != null) && (!String.IsNullOrEmpty(item.Name)))
        {
            flags = TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;
            text = item.Name;
        }
        else if ((item != null) && !String.IsNullOrEmpty(item.Path))
        {
            // PathEllipsis shortens a long path in the middle so both its start and its file name
            // stay visible.
            flags = TextFormatFlags.PathEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;
            text = item.Path;
        }
        else if (((item != null) && (format != null)))
        {
            flags = TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;
            text = format.GetName();
        }
        this.DrawRow(e, 0, image, text, flags);
    }

    private void DrawItemSeparator(DrawItemEventArgs e)
    {
        // Drawn on the last pixel row of the item bounds, so the separator stays inside the item
        // and is repainted with it.
        e.Graphics.DrawLine(Pens.DarkGray, ((e.Bounds.X)), ((e.Bounds.Y + e.Bounds.Height) - 1), ((e.Bounds.X + e.Bounds.Width)), ((e.Bounds.Y + e.Bounds.Height) - 1));
    }

    private void DrawRow(DrawItemEventArgs e, int row, Image image, String text, TextFormatFlags flags)
    {
        // Only row 0 is used by DrawItemContent; the same row rectangle feeds both the image and
        // the text layout.
        Rectangle rectangle = this.GetImageBounds(this.GetRowBounds(this.GetInnerBounds(e.Bounds), row));
        if (image != null)
        {
            e.Graphics.DrawImageUnscaledAndClipped(image, rectangle);
        }
        Rectangle textRectangle = this.GetTextBounds(this.GetRowBounds(this.GetInnerBounds(e.Bounds), row), rectangle);
        if (!String.IsNullOrEmpty(text))
        {
            TextRenderer.DrawText(e.Graphics, text, this.GetTextFont(), textRectangle, this.GetTextColor(), flags);
        }
    }

}

