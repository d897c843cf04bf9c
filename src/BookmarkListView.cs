/*
 * A Windows Forms list view that shows the children of one bookmark folder as rows, with
 * configurable columns, sorting, context menus, clipboard and drag-and-drop. The data belongs to
 * an IBookmarkSource: rename, copy, move and delete are sent to it, and rows are added, rewritten
 * or removed when the source raises its node events. Loading runs LoadFolder, then LoadItems,
 * which clears the rows, stops any running BackgroundWorker and starts it again; its DoWork
 * marshals onto the UI thread and builds rows through AddNode and UpdateItem. Column layout lives
 * in a key-indexed dictionary of column states that SyncColumns applies to Columns. The mode,
 * folder and query fields decide what is loaded and where pastes and drops go.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using PrileDex.Transmute.Bookmarks.Structure;
using PrileDex.TransmutePro;
using PrileDex.TransmutePro.Views.Collection;
using Folder = PrileDex.Transmute.Bookmarks.Structure.Folder;

/// <summary>
/// IClickFocusable is met through OnFocusClick further down, which opens the list context menu at
/// the click point before passing the click to the base class.
/// </summary>
internal sealed class BookmarkListView : ListViewBase, IClickFocusable
{
    #region Variables

    /// <summary>
    /// Replaced only through SetSource, so that every handler the view attaches always moves from
    /// the old source to the new one.
    /// </summary>
    private IBookmarkSource _source;
    /// <summary>
    /// Supplies the small and large image lists and a per-node image key; while it is null
    /// UpdateItem falls back to the default keys from ColumnSorter.
    /// </summary>
    private ColumnSorter _imageProvider;
    /// <summary>
    /// In Folder mode this folder's children are the rows; it is also the fallback target for
    /// paste, drop and the New commands when no folder row is under the pointer or given.
    /// </summary>
    private Folder _folder;
    /// <summary>
    /// Only read in Search mode, where pasted or dropped nodes are routed to AddToQuery with this
    /// text instead of into a folder.
    /// </summary>
    private string _query;
    /// <summary>
    /// Created by InstallMessageFilter and registered with the application's message loop; Dispose
    /// takes it out again through RemoveMessageFilter.
    /// </summary>
    private HoverFocusFilter _messageFilter;
    /// <summary>
    /// Keyed by column key such as "name" or "uri"; each entry records visibility, width, alignment
    /// and display position, and SyncColumns makes Columns match it.
    /// </summary>
    private Dictionary<string, ListViewColumnState> _columnStates;
    /// <summary>
    /// Raised by AddNode before each row is built; a handler that sets Cancel stops that one row
    /// from being added.
    /// </summary>
    private EventHandler<NodeCancelEventArgs> _nodeChanged;
    /// <summary>
    /// KeyState saved by UpdateNodeDragEffect during the last node drag-over; DropNodes reads it to
    /// decide whether to show the drop menu.
    /// </summary>
    private int _dragKeyState;
    /// <summary>
    /// Set together with _dropTarget by ShowDragMenu and cleared again by each of the drag menu
    /// commands.
    /// </summary>
    private List<Node> _draggedNodes;
    private Node _dropTarget;
    /// <summary>
    /// Mouse-down point, null while no button is held; OnMouseMove turns a move beyond the system
    /// drag size from this point into a drag.
    /// </summary>
    private Point? _dragStart;

    /// <summary>
    /// Stays Unknown until LoadFolder or LoadQuery runs; DoWork builds rows only while it is
    /// Folder.
    /// </summary>
    private ViewMode _mode = ViewMode.Unknown;
    /// <summary>
    /// One worker serves both full loads and refreshes; the argument it is started with tells
    /// DoWork which of the two to do.
    /// </summary>
    private BackgroundWorker _backgroundWorker = new BackgroundWorker();

    #endregion

    #region Designer Variables

    private IContainer components;
    /// <summary>
    /// The item menu, shown only when at least one row is selected; its Opening handler adjusts its
    /// entries to the selection.
    /// </summary>
    private ContextMenuStrip contextMenuStrip1;
    private ToolStripMenuItem uxItemOpenMenuItem;
    private ToolStripMenuItem uxItemOpenWithMenuItem;
    private ToolStripMenuItem uxItemDefaultMenuItem;
    private ToolStripSeparator uxItemOpenWithSeparator1MenuItem;
    private ToolStripMenuItem uxItemNavigateToMenuItem;
    private ToolStripMenuItem uxItemNavigateToSelectedMenuItem;
    private ToolStripMenuItem uxItemNavigateToSourceMenuItem;
    private ToolStripSeparator uxItemSeparatorEditMenuItem;
    private ToolStripMenuItem uxItemCutMenuItem;
    private ToolStripMenuItem uxItemCopyMenuItem;
    private ToolStripMenuItem uxItemCopyUriMenuItem;
    private ToolStripMenuItem uxItemPasteMenuItem;
    private ToolStripMenuItem uxItemValidateMenuItem;
    private ToolStripSeparator uxItemSeparatorValidateMenuItem;
    private ToolStripMenuItem uxItemDeleteMenuItem;
    private ToolStripMenuItem uxItemRenameMenuItem;
    /// <summary>
    /// The list menu for empty space: view, arrange, columns, paste, new and refresh.
    /// </summary>
    private ContextMenuStrip uxListContextMenu;
    private ToolStripMenuItem uxListViewMenuItem;
    private ToolStripMenuItem uxListDetailsMenuItem;
    private ToolStripMenuItem uxListSmallIconsMenuItem;
    private ToolStripMenuItem uxListLargeIconsMenuItem;
    private ToolStripMenuItem uxListListMenuItem;
    private ToolStripMenuItem uxListTilesMenuItem;
    private ToolStripMenuItem uxListArrangeMenuItem;
    private ToolStripSeparator uxListArrangeSeparator1MenuItem;
    private ToolStripMenuItem uxListAscendingMenuItem;
    private ToolStripMenuItem uxListDescendingMenuItem;
    private ToolStripMenuItem uxListColumnsMenuItem;
    private ToolStripSeparator uxListSeparatorPasteMenuItem;
    private ToolStripMenuItem uxListPasteMenuItem;
    private ToolStripSeparator uxListSeparatorRefreshMenuItem;
    private ToolStripMenuItem uxListRefreshMenuItem;
    /// <summary>
    /// Shown after a node drop made with the right mouse button, offering copy, move or cancel for
    /// the stored nodes and target.
    /// </summary>
    private ContextMenuStrip uxDragContextMenu;
    private ToolStripMenuItem uxDragCopyHereMenuItem;
    private ToolStripMenuItem uxDragMoveHereMenuItem;
    private ToolStripMenuItem uxDragShortcutsHereMenuItem;
    private ToolStripSeparator uxDragSeparator1;
    private ToolStripMenuItem uxDragCancelDragMenuItem;
    private ToolStripSeparator uxListArrangeSeparator2MenuItem;
    private ToolStripMenuItem uxListUnsortedMenuItem;
    private ToolStripSeparator uxItemSeparatorDeleteMenuItem;
    private ToolStripSeparator uxItemSeparatorNewMenuItem;
    private ToolStripMenuItem uxItemNewMenuItem;
    private ToolStripMenuItem uxItemNewFolderMenuItem;
    private ToolStripMenuItem uxItemNewBookmarkMenuItem;
    private ToolStripMenuItem uxItemNewSeparatorMenuItem;
    private ToolStripSeparator uxListSeparatorNewMenuItem;
    private ToolStripMenuItem uxListNewMenuItem;
    private ToolStripMenuItem uxListNewFolderMenuItem;
    private ToolStripMenuItem uxListNewBookmarkMenuItem;
    private ToolStripMenuItem uxListNewSeparatorMenuItem;
    private ToolStripSeparator uxListColumnsSeparator1MenuItem;
    private ToolStripMenuItem uxListColumnsResetMenuItem;
    private ToolStripSeparator uxItemSeparatorReorderMenuItem;
    private ToolStripMenuItem uxItemReorderMenuItem;
    private ToolStripMenuItem uxItemMoveToTopMenuItem;
    private ToolStripMenuItem uxItemMoveUpMenuItem;
    private ToolStripMenuItem uxItemMoveDownMenuItem;
    private ToolStripMenuItem uxItemMoveToBottomMenuItem;

    #endregion

    #region Construction

    /// <summary>
    /// Every constructor ends in the three-argument one; a null source and folder leave the view
    /// empty until a source and folder are supplied.
    /// </summary>
    public BookmarkListView()
        : this(null)
    {
    }

    public BookmarkListView(IBookmarkSource source)
        : this(source, null)
    {
    }

    /// <summary>
    /// InitializeComponent must run first because ApplyLocalizedText writes text into the menu
    /// items it creates. At design time only the menus are built: no source, message filter, worker
    /// or columns are set up.
    /// </summary>
    public BookmarkListView(IBookmarkSource source, Node folder)
    {
        // This call is required by the Windows.Forms Designer.
        InitializeComponent();
        ApplyLocalizedText();

        // One color table with system colors turned off is handed to the renderers of all three
        // context menus, so they draw alike.
        SystemColorTable colorTable = new SystemColorTable { UseSystemColors = false };

        uxDragContextMenu.Renderer = new ColorTableRenderer(colorTable);
        contextMenuStrip1.Renderer = new ColorTableRenderer(colorTable);
        uxListContextMenu.Renderer = new ColorTableRenderer(colorTable);

        if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
        {
            // The Columns drop-down gets a placeholder option item; the drop-down's opening
            // handler deletes every OptionMenuItem, this one included, before adding one item per
            // column state.
            uxListColumnsMenuItem.DropDown.Items.Add(new OptionMenuItem("Placeholder"));

            // Subscribes to the source's events and clears the rows; rows are only loaded here
            // when the source already reports itself loaded.
            SetSource(source);
            InstallMessageFilter();

            // Cancellation must be enabled or CancelAsync in StopLoadingData would throw; the
            // DoWork loops poll CancellationPending between rows.
            GetWorker().WorkerSupportsCancellation = true;
            GetWorker().DoWork += backgroundWorker_DoWork;

            // Builds the default columns, sorts by column 0 ascending and switches to Details
            // view.
            InitView();

            // If this is a real folder, then load before showing.
            if (folder != null && folder is Folder)
            {
                LoadFolder((Folder)folder);
            }
        }
    }

    #endregion

    #region Properties

    public ViewMode GetMode()
    {
        return _mode;
    }

    /// <summary>
    /// Only stores the mode; nothing is reloaded until a caller runs a load.
    /// </summary>
    public void SetMode(ViewMode mode)
    {
        _mode = mode;
    }

    public IBookmarkSource GetSource()
    {
        return _source;
    }

    /// <summary>
    /// Old handlers come off before new ones go on, so a replaced source can no longer reach this
    /// view. A null source leaves the view unsubscribed with an empty list.
    /// </summary>
    public void SetSource(IBookmarkSource source)
    {
        // Disable events for existing source.
        if (_source != null)
        {
            _source.RemoveOpenedHandler(Source_Opened);
            _source.RemoveClosedHandler(Source_Closed);
            _source.RemoveReloadedHandler(Source_Reloaded);
            _source.RemoveNodeAddedHandler(Source_NodeAdded);
            _source.RemoveNodeRemovedHandler(Source_NodeRemoved);
            _source.RemoveNodeUpdatedHandler(Source_NodeChanged);
            _source.RemoveNodeMovedHandler(Source_NodeMoved);
            _source.RemoveInformationHandler(Source_Information);
            _source.RemoveWarningHandler(Source_Warning);
            _source.RemoveErrorHandler(Source_Error);
        }

        // Enable events on new source.
        if (source != null)
        {
            source.AddOpenedHandler(Source_Opened);
            source.AddClosedHandler(Source_Closed);
            source.AddReloadedHandler(Source_Reloaded);
            source.AddNodeAddedHandler(Source_NodeAdded);
            source.AddNodeRemovedHandler(Source_NodeRemoved);
            source.AddNodeUpdatedHandler(Source_NodeChanged);
            source.AddNodeMovedHandler(Source_NodeMoved);
            source.AddInformationHandler(Source_Information);
            source.AddWarningHandler(Source_Warning);
            source.AddErrorHandler(Source_Error);
        }

        _source = source;
        // The rows are cleared even when the new source is not loaded yet; such a source fills the
        // list later by raising its reloaded event, whose handler calls Reload.
        RequestReload();

        if (LicenseManager.UsageMode != LicenseUsageMode.Designtime && _source != null && _source.IsLoaded())
        {
            LoadItems();
        }
    }

    public ColumnSorter GetImageProvider()
    {
        return _imageProvider;
    }

    /// <summary>
    /// A null provider detaches the handlers from the current one and drops both image lists; a
    /// non-null one is subscribed and its lists are taken at once. Its two events keep the lists
    /// current through the handlers below.
    /// </summary>
    public void SetImageProvider(ColumnSorter imageProvider)
    {
        if (imageProvider == null)
        {
            if (_imageProvider != null)
            {
                _imageProvider.RemoveImagesResetHandler(ImageProvider_ImagesCleared);
                _imageProvider.RemoveImagesChangedHandler(ImageProvider_ImagesChanged);
            }
            SmallImageList = null;
            LargeImageList = null;
        }
        else
        {
            imageProvider.AddImagesResetHandler(ImageProvider_ImagesCleared);
            imageProvider.AddImagesChangedHandler(ImageProvider_ImagesChanged);
            SmallImageList = imageProvider.GetSmallImageList();
            LargeImageList = imageProvider.GetLargeImageList();
        }
        _imageProvider = imageProvider;
    }

    protected string GetBookmarkImageKey()
    {
        return "bookmark";
    }

    protected string GetFolderImageKey()
    {
        return "closedFolder";
    }

    protected Folder GetCurrentFolder()
    {
        return _folder;
    }

    protected void SetCurrentFolder(Folder folder)
    {
        _folder = folder;
    }

    protected string GetQuery()
    {
        return _query;
    }

    protected void SetQuery(string query)
    {
        _query = query;
    }

    #endregion

    #region Translation

    /// <summary>
    /// Column headers get their text from the key kept in each column's Tag through GetHeaderText.
    /// Menu texts come from StringResources by id. The two drop-down loops touch only
    /// OptionMenuItems with a string Tag, so the fixed entries keep the text assigned to them by
    /// name below.
    /// </summary>
    public void ApplyLocalizedText()
    {
        for (int index = Columns.Count - 1; index >= 0; index--)
        {
            ColumnHeader column = Columns[index];
            column.Text = GetHeaderText((string)column.Tag);
        }

        uxListViewMenuItem.Text = StringResources.GetString("2122");
        uxListDetailsMenuItem.Text = StringResources.GetString("2123");
        uxListSmallIconsMenuItem.Text = StringResources.GetString("2124");
        uxListLargeIconsMenuItem.Text = StringResources.GetString("2125");
        uxListListMenuItem.Text = StringResources.GetString("2126");
        uxListTilesMenuItem.Text = StringResources.GetString("2127");
        uxListArrangeMenuItem.Text = StringResources.GetString("2117");
        for (int index = uxListArrangeMenuItem.DropDown.Items.Count - 1; index >= 0; index--)
        {
            ToolStripItem item = uxListArrangeMenuItem.DropDown.Items[index];
            if (item is OptionMenuItem && item.Tag is string)
            {
                item.Text = GetHeaderText((string)item.Tag);
            }
        }
        uxListColumnsMenuItem.Text = StringResources.GetString("2128");
        for (int index = uxListColumnsMenuItem.DropDown.Items.Count - 1; index >= 0; index--)
        {
            ToolStripItem item = uxListColumnsMenuItem.DropDown.Items[index];
            if (item is OptionMenuItem && item.Tag is string)
            {
                item.Text = GetHeaderText((string)item.Tag);
            }
        }
        uxListColumnsResetMenuItem.Text = StringResources.GetString("2129");
        uxListAscendingMenuItem.Text = StringResources.GetString("2118");
        uxListDescendingMenuItem.Text = StringResources.GetString("2119");
        uxListUnsortedMenuItem.Text = StringResources.GetString("2120");
        uxListPasteMenuItem.Text = StringResources.GetString("2099");
        uxListNewMenuItem.Text = StringResources.GetString("2100");
        uxListNewBookmarkMenuItem.Text = StringResources.GetString("2101");
        uxListNewFolderMenuItem.Text = StringResources.GetString("215");
        uxListNewSeparatorMenuItem.Text = StringResources.GetString("2102");
        uxListRefreshMenuItem.Text = StringResources.GetString("2121");
        uxItemOpenMenuItem.Text = StringResources.GetString("2112");
        uxItemOpenWithMenuItem.Text = StringResources.GetString("2113");
        uxItemNavigateToMenuItem.Text = StringResources.GetString("2114");
        uxItemNavigateToSelectedMenuItem.Text = StringResources.GetString("2115");
        uxItemNavigateToSourceMenuItem.Text = StringResources.GetString("2116");
        uxItemDefaultMenuItem.Text = StringResources.GetString("2088");
        uxItemCutMenuItem.Text = StringResources.GetString("2097");
        uxItemCopyMenuItem.Text = StringResources.GetString("2098");
        uxItemCopyUriMenuItem.Text = StringResources.GetString("2111");
        uxItemPasteMenuItem.Text = StringResources.GetString("2099");
        uxItemMoveToTopMenuItem.Text = StringResources.GetString("258");
        uxItemMoveUpMenuItem.Text = StringResources.GetString("259");
        uxItemMoveDownMenuItem.Text = StringResources.GetString("260");
        uxItemMoveToBottomMenuItem.Text = StringResources.GetString("261");
        uxItemNewMenuItem.Text = StringResources.GetString("2100");
        uxItemNewBookmarkMenuItem.Text = StringResources.GetString("2101");
        uxItemNewFolderMenuItem.Text = StringResources.GetString("215");
        uxItemNewSeparatorMenuItem.Text = StringResources.GetString("2102");
        uxItemDeleteMenuItem.Text = StringResources.GetString("404");
        uxItemRenameMenuItem.Text = StringResources.GetString("2104");
        uxDragCopyHereMenuItem.Text = StringResources.GetString("2105");
        uxDragMoveHereMenuItem.Text = StringResources.GetString("2106");
        uxDragShortcutsHereMenuItem.Text = StringResources.GetString("2107");
        uxDragCancelDragMenuItem.Text = StringResources.GetString("202");
    }

    #endregion

    #region Image Provider Events

    /// <summary>
    /// Provider events may come from another thread; Invoke re-enters this handler on the UI thread
    /// and the return keeps the body from running twice.
    /// </summary>
    private void ImageProvider_ImagesCleared(object sender, EventArgs e)
    {
        if (InvokeRequired)
        {
            MethodInvoker d = delegate { ImageProvider_ImagesCleared(sender, e); };
            Invoke(d);
            return;
        }

        SmallImageList = null;
        LargeImageList = null;
    }

    /// <summary>
    /// Reads both lists again from the current provider rather than from the sender.
    /// </summary>
    private void ImageProvider_ImagesChanged(object sender, EventArgs e)
    {
        if (InvokeRequired)
        {
            MethodInvoker d = delegate { ImageProvider_ImagesChanged(sender, e); };
            Invoke(d);
            return;
        }

        SmallImageList = GetImageProvider().GetSmallImageList();
        LargeImageList = GetImageProvider().GetLargeImageList();
    }

    #endregion

    #region FORM MESSAGE FILTER

    protected HoverFocusFilter GetMessageFilter()
    {
        return _messageFilter;
    }

    protected void SetMessageFilter(HoverFocusFilter messageFilter)
    {
        _messageFilter = messageFilter;
    }

    /// <summary>
    /// The filter is bound to this control; once added it sees messages of the application's
    /// message loop until RemoveMessageFilter takes it out.
    /// </summary>
    protected void InstallMessageFilter()
    {
        _messageFilter = new HoverFocusFilter(this);
        System.Windows.Forms.Application.AddMessageFilter(_messageFilter);
    }

    protected void RemoveMessageFilter()
    {
        System.Windows.Forms.Application.RemoveMessageFilter(_messageFilter);
        _messageFilter = null;
    }

    #endregion

    #region Other

    /// <summary>
    /// Disposing components also disposes the three context menus, which were created with it as
    /// their container. The message filter is removed on every call, whether disposing is true or
    /// false.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        base.Dispose(disposing);
        RemoveMessageFilter();
    }

    #endregion

    #region Settings

    /// <summary>
    /// Returns the live dictionary, not a copy; changing an entry changes the stored layout, and
    /// Columns follows only when SyncColumns runs.
    /// </summary>
    public Dictionary<string, ListViewColumnState> GetColumnStates()
    {
        return _columnStates;
    }

    protected void SetColumnStates(Dictionary<string, ListViewColumnState> columnStates)
    {
        _columnStates = columnStates;
    }

    /// <summary>
    /// Column 0 is the "name" column after ResetColumns, because its default position is 0 and
    /// SyncColumns never moves it.
    /// </summary>
    private void InitView()
    {
        ResetColumns();
        SetSorting(0, SortOrder.Ascending);
        View = View.Details;
    }

    /// <summary>
    /// Maps a column key to its localized header with an exact, case-sensitive comparison. An
    /// unknown key comes back unchanged, so "keywords" yields "keywords"; since "keywords" has no
    /// column state, UpdateItem's writes for it never reach a cell.
    /// </summary>
    private string GetHeaderText(string key)
    {
        if (string.Equals(key, "name", StringComparison.InvariantCulture))
        {
            return StringResources.GetString("2001");
        }
        if (string.Equals(key, "uri", StringComparison.InvariantCulture))
        {
            return StringResources.GetString("2002");
        }
        if (string.Equals(key, "rating", StringComparison.InvariantCulture))
        {
            return StringResources.GetString("2003");
        }
        if (string.Equals(key, "description", StringComparison.InvariantCulture))
        {
            return StringResources.GetString("2006");
        }
        if (string.Equals(key, "tags", StringComparison.InvariantCulture))
        {
            return StringResources.GetString("2004");
        }
        if (string.Equals(key, "created", StringComparison.InvariantCulture))
        {
            return StringResources.GetString("2008");
        }
        if (string.Equals(key, "modified", StringComparison.InvariantCulture))
        {
            return StringResources.GetString("2009");
        }
        if (string.Equals(key, "visited", StringComparison.InvariantCulture))
        {
            return StringResources.GetString("2010");
        }
        if (string.Equals(key, "visits", StringComparison.InvariantCulture))
        {
            return StringResources.GetString("2011");
        }
        if (string.Equals(key, "validity", StringComparison.InvariantCulture))
        {
            return StringResources.GetString("2012");
        }
        return key;
    }

    /// <summary>
    /// A new dictionary on every call, so ResetColumns and ApplyViewState never share entries with
    /// an earlier layout. The boolean argument is true only for name, uri and rating, and the last
    /// argument runs from 0 to 9 in key order, matching the Index that SyncColumns uses as display
    /// position.
    /// </summary>
    private Dictionary<string, ListViewColumnState> GetDefaultColumnStates()
    {
        var dictionary = new Dictionary<string, ListViewColumnState>
            {
                {"name", new ListViewColumnState("name", true, HorizontalAlignment.Left, 250, 0)},
                {"uri", new ListViewColumnState("uri", true, HorizontalAlignment.Left, 250, 1)},
                {"rating", new ListViewColumnState("rating", true, HorizontalAlignment.Center, 80, 2)},
                {"description", new ListViewColumnState("description", false, HorizontalAlignment.Left, 150, 3)},
                {"tags", new ListViewColumnState("tags", false, HorizontalAlignment.Left, 150, 4)},
                {"created", new ListViewColumnState("created", false, HorizontalAlignment.Right, 125, 5)},
                {"modified", new ListViewColumnState("modified", false, HorizontalAlignment.Right, 125, 6)},
                {"visited", new ListViewColumnState("visited", false, HorizontalAlignment.Right, 125, 7)},
                {"visits", new ListViewColumnState("visits", false, HorizontalAlignment.Left, 80, 8)},
                {"validity", new ListViewColumnState("validity", false, HorizontalAlignment.Left, 125, 9)}
            };

        return dictionary;
    }

    /// <summary>
    /// Walks the states in dictionary order. A visible state with no column gets one, inserted at
    /// its Index when that is at most Columns.Count and appended otherwise; a visible column at
    /// another position is moved there when the position exists; a hidden state's column is
    /// removed. Example: with name, uri and rating visible at 0, 1 and 2 and Columns empty, the
    /// three are inserted at 0, 1 and 2 and every other column is removed.
    /// </summary>
    public void SyncColumns()
    {
        // The name column can never be hidden; HideColumn refuses it and the columns menu disables
        // it, so the list always keeps at least one column.
        GetColumnStates()["name"].Visible = true;

        foreach (KeyValuePair<string, ListViewColumnState> keyValuePair in GetColumnStates())
        {
            if (keyValuePair.Value.Visible)
            {
                if (!Columns.ContainsKey(keyValuePair.Key))
                {
                    // Insert accepts any position up to Count, so an Index equal to Count appends;
                    // a larger Index, such as 7 while only 3 columns exist, falls through to Add
                    // and lands at position 3.
                    if (Columns.Count >= keyValuePair.Value.Index)
                    {
                        // The first string passed is the column's key and becomes its Name, which
                        // OnColumnWidthChanged and SetSubItemValue look up later; Tag keeps the
                        // key for ApplyLocalizedText.
                        Columns.Insert(keyValuePair.Value.Index, keyValuePair.Key,
                                       GetHeaderText(keyValuePair.Key), keyValuePair.Value.Width,
                                       keyValuePair.Value.TextAlignment, -1);
                        Columns[keyValuePair.Value.Index].Tag = keyValuePair.Key;
                    }
                    else
                    {
                        Columns.Add(keyValuePair.Key, GetHeaderText(keyValuePair.Key), keyValuePair.Value.Width,
                                    keyValuePair.Value.TextAlignment, -1).Tag =
                            keyValuePair.Key;
                    }
                }
                else if (Columns[keyValuePair.Key].Index != keyValuePair.Value.Index && !String.Equals(keyValuePair.Key, "name", StringComparison.InvariantCulture))
                {
                    // Checked before the removal: Count - 1 is the count after removing the
                    // column, so Index must be a valid position in the shorter collection for the
                    // insert to succeed.
                    if (Columns.Count - 1 >= keyValuePair.Value.Index)
                    {
                        var ch = Columns[keyValuePair.Key];
                        Columns.Remove(ch);
                        ch.Width = keyValuePair.Value.Width;
                        Columns.Insert(keyValuePair.Value.Index, ch);
                        Columns[keyValuePair.Value.Index].Tag = keyValuePair.Key;
                    }
                    else
                    {
                        Columns[keyValuePair.Key].Width = keyValuePair.Value.Width;
                    }
                }
                else
                {
                    Columns[keyValuePair.Key].Width = keyValuePair.Value.Width;
                }
            }
            else
            {
                if (Columns.ContainsKey(keyValuePair.Key))
                {
                    Columns.RemoveByKey(keyValuePair.Key);
                }
            }
        }
    }

    #endregion

    #region Layout

    /// <summary>
    /// Sort column and order are saved only when the sorter is a ListItemSorter. The array holds
    /// the same state objects as the dictionary, since the code changes entries in place through
    /// the dictionary indexer, which the language allows only for a reference type.
    /// </summary>
    internal ListViewState GetViewState()
    {
        var state = new ListViewState();
        ListItemSorter columnSorter = ListViewItemSorter as ListItemSorter;
        if (columnSorter != null)
        {
            state.SortColumn = columnSorter.GetSortColumn();
            state.SortOrder = columnSorter.GetSortDirection();
        }
        state.View = View;

        var columnStates = new ListViewColumnState[GetColumnStates().Count];
        int index = 0;

        foreach (var item in GetColumnStates())
        {
            columnStates[index] = item.Value;
            index++;
        }
        state.ColumnStates = columnStates;

        return state;
    }

    /// <summary>
    /// Starts from the defaults and overlays each saved state whose key is known, so unknown keys
    /// are dropped and keys missing from the save keep their defaults. Example: a save holding a
    /// hidden "uri" and an unknown "foo" hides the uri column and ignores "foo". Any exception is
    /// swallowed, leaving whatever steps had already run in place.
    /// </summary>
    internal void ApplyViewState(ListViewState state)
    {
        try
        {
            var columnStates = GetDefaultColumnStates();
            for (var j = 0; j < state.ColumnStates.Length; j++)
            {
                var columnState = state.ColumnStates[j];
                if (columnStates.ContainsKey(columnState.Key))
                {
                    columnStates[columnState.Key] = columnState;
                }
            }

            SetColumnStates(columnStates);
            SyncColumns();
            SetSorting(state.SortColumn, state.SortOrder);
            View = state.View;
        }
        catch (Exception)
        {
        }
    }

    #endregion

    #region Public Events.

    public void AddNodeChanged(EventHandler<NodeCancelEventArgs> handler)
    {
        _nodeChanged += handler;
    }

    public void RemoveNodeChanged(EventHandler<NodeCancelEventArgs> handler)
    {
        _nodeChanged -= handler;
    }

    /// <summary>
    /// Raised synchronously from AddNode; the caller checks Cancel on the same args object after
    /// this returns.
    /// </summary>
    protected void OnNodeChanged(NodeCancelEventArgs e)
    {
        if (_nodeChanged != null)
        {
            _nodeChanged(this, e);
        }
    }

    #endregion

    #region BackgroundWorker

    protected BackgroundWorker GetWorker()
    {
        return _backgroundWorker;
    }

    /// <summary>
    /// Only empties the list; no load starts until LoadItems or Reload runs.
    /// </summary>
    public void RequestReload()
    {
        ClearItems();
    }

    /// <summary>
    /// StopLoadingData is needed before RunWorkerAsync because starting a busy BackgroundWorker
    /// throws. The run gets no argument, so DoWork does a full load rather than a refresh.
    /// </summary>
    private void LoadItems()
    {
        RequestReload();
        StopLoadingData();
        GetWorker().RunWorkerAsync();
    }

    public void Reload()
    {
        LoadItems();
    }

    /// <summary>
    /// Passing true makes DoWork rewrite the cells of the rows already present without adding or
    /// removing rows.
    /// </summary>
    public void RefreshAsync()
    {
        StopLoadingData();
        GetWorker().RunWorkerAsync(true);
    }

    /// <summary>
    /// Returns at once when idle. IsBusy turns false only after the worker's completion has been
    /// processed on the UI thread, so DoEvents has to pump messages inside the loop or it would
    /// never end; the pumping also runs the DoWork body that is waiting in Invoke.
    /// </summary>
    private void StopLoadingData()
    {
        if (GetWorker().IsBusy)
        {
            GetWorker().CancelAsync();
            while (GetWorker().IsBusy)
            {
                System.Windows.Forms.Application.DoEvents();
            }
        }
    }

    /// <summary>
    /// The body runs on the worker thread only long enough to Invoke itself on the UI thread, so
    /// every list access happens there while the worker thread waits. An argument of true selects a
    /// refresh; any other argument, including none, a full load.
    /// </summary>
    void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
        if (InvokeRequired)
        {
            MethodInvoker d = delegate { backgroundWorker_DoWork(sender, e); };
            Invoke(d);
            return;
        }

        bool refreshOnly = false;
        try
        {
            if (e.Argument is bool)
            {
                refreshOnly = (bool) e.Argument;
            }
        }
        catch (Exception) { }

        if (refreshOnly)
        {
            RefreshItems(sender, e);
            return;
        }

        // Rows are built only in Folder mode. Each child is cast to Node, cancellation is checked
        // before each one, and only children whose HasPendingChange returns true are added; a
        // child vetoed by a NodeChanged handler is skipped and the loop goes on.
        if (GetMode() == ViewMode.Folder)
        {
            if (GetCurrentFolder() != null && GetCurrentFolder().GetChildren() != null)
            {
                foreach (IBookmarkNode child in GetCurrentFolder().GetChildren())
                {
                    Node node = (Node)child;
                    if (GetWorker().CancellationPending)
                    {
                        e.Cancel = true;
                        break;
                    }

                    if (node.HasPendingChange())
                    {
                        try
                        {
                            AddNode(node);
                        }
                        catch (OperationCancelledException)
                        {
                        }
                    }
                }
            }
        }
    }

    #endregion

    #region LoadData

    /// <summary>
    /// A veto from a NodeChanged handler throws OperationCancelledException before the list is
    /// touched, and every caller catches it. Bookmarks and folders get their name as text here; a
    /// link gets none, because UpdateItem fills every value from its target.
    /// </summary>
    public NodeListItem AddNode(Node node)
    {
        NodeCancelEventArgs args = new NodeCancelEventArgs(node);
        OnNodeChanged(args);
        if (args.Cancel)
        {
            throw new OperationCancelledException();
        }

        BeginUpdate();
        var li = new NodeListItem();

        if (node is Bookmark)
        {
            Bookmark bm = (node as Bookmark);
            li.Text = bm.GetName();
            li.SetNode(bm);
        }
        else if (node is Folder)
        {
            Folder folder = (node as Folder);
            li.Text = folder.GetName();
            li.SetNode(folder);
        }
        else if (node is Link)
        {
            Link link = (node as Link);
            li.SetNode(link);
        }

        li = UpdateItem(li);

        Items.Add(li);
        EndUpdate();
        return li;
    }

    /// <summary>
    /// For a link the values of its target are shown and the text is ForestGreen; every other item
    /// uses the control text color. The image key comes from the provider and falls back to the
    /// default key when there is no provider or it returns null. Each value is written through
    /// SetSubItemValue, so values of hidden columns are skipped. Returns the same item it was
    /// given.
    /// </summary>
    private NodeListItem UpdateItem(NodeListItem li)
    {
        bool isLink;
        Node x;
        if (li.GetNode() is Link)
        {
            isLink = true;
            x = ((Link)li.GetNode()).GetTarget();
        }
        else
        {
            isLink = false;
            x = li.GetNode();
        }

        if (isLink)
        {
            li.ForeColor = Color.ForestGreen;
        }
        else
        {
            li.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
        }

        if (x is Bookmark)
        {
            Bookmark bookmark = (Bookmark) (x);
            li.ImageKey = (GetImageProvider() != null ? GetImageProvider().GetImageKey(x) : null) ?? ColumnSorter.GetDefaultBookmarkKey();

            li.Text = bookmark.GetName();

            Uri uri = bookmark.GetUri();
            SetSubItemValue(li, "uri", uri != null ? uri.ToString() : string.Empty);
            // One decimal place in the current culture: a rating of 4 shows as "4.0" and a missing
            // rating as an empty cell.
            SetSubItemValue(li, "rating",
                            bookmark.GetRating().HasValue ? bookmark.GetRating().Value.ToString("F1") : string.Empty);

            string description = bookmark.GetDescription() ?? string.Empty;
            SetSubItemValue(li, "description", description);

            // Bookmark tags are trimmed, blanks skipped and the rest joined with ", ": the tags "
            // a ", "" and "b" give "a, b".
            var tags = new StringBuilder();
            if (bookmark.GetTags().Count > 0)
            {
                bool first = true;
                string tag = null;
                foreach (string s in bookmark.GetTags())
                {
                    tag = s.Trim();
                    if (!string.IsNullOrEmpty(tag))
                    {
                        if (first)
                        {
                            first = false;
                            tags.Append(tag);
                        }
                        else
                        {
                            tags.Append(", ").Append(tag);
                        }
                    }
                }
            }
            SetSubItemValue(li, "tags", tags.ToString());

            var keywords = new StringBuilder();
            if (bookmark.GetKeywords().Count > 0)
            {
                bool first = true;
                string keyword = null;
                foreach (string v in bookmark.GetKeywords())
                {
                    keyword = v.Trim();
                    if (!string.IsNullOrEmpty(keyword))
                    {
                        if (first)
                        {
                            first = false;
                            keywords.Append(keyword);
                        }
                        else
                        {
                            keywords.Append(", ").Append(keyword);
                        }
                    }
                }
            }
            SetSubItemValue(li, "keywords", keywords.ToString());

            DateTime? dateTime;
            dateTime = bookmark.GetCreated();
            // Stored times are converted to local time and shown as four-digit year, month, day
            // and 24-hour time with seconds; a missing value gives an empty cell.
            string created = dateTime.HasValue
                                 ? bookmark.GetCreated().Value.ToLocalTime().ToString("yyyy'-'MM'-'dd HH':'mm':'ss")
                                 : String.Empty;
            SetSubItemValue(li, "created", created);

            dateTime = bookmark.GetModified();
            string modified = dateTime.HasValue
                                  ? bookmark.GetModified().Value.ToLocalTime().ToString("yyyy'-'MM'-'dd HH':'mm':'ss")
                                  : String.Empty;
            SetSubItemValue(li, "modified", modified);

            // The validity column shows when validation last succeeded, with the same format as
            // the other times.
            dateTime = bookmark.GetValidationSucceeded();
            string validity = dateTime.HasValue
                                  ? bookmark.GetValidationSucceeded().Value.ToLocalTime().ToString(
                                      "yyyy'-'MM'-'dd HH':'mm':'ss")
                                  : String.Empty;
            SetSubItemValue(li, "validity", validity);

            dateTime = bookmark.GetVisited();
            string visited = dateTime.HasValue
                                 ? bookmark.GetVisited().Value.ToLocalTime().ToString("yyyy'-'MM'-'dd HH':'mm':'ss")
                                 : String.Empty;
            SetSubItemValue(li, "visited", visited);

            int? intValue = bookmark.GetVisits();
            string visits = intValue.HasValue ? bookmark.GetVisits().Value.ToString() : string.Empty;
            SetSubItemValue(li, "visits", visits);
        }
        else if (x is Folder)
        {
            // Folders fill only name, description, tags, keywords, created and modified; the uri,
            // rating, visited, visits and validity cells stay as they were.
            Folder folder = (Folder) (x);
            li.ImageKey = (GetImageProvider() != null ? GetImageProvider().GetImageKey(x) : null) ?? ColumnSorter.GetFolderImageKey();

            li.Text = folder.GetName();

            string description = folder.GetDescription() ?? string.Empty;
            SetSubItemValue(li, "description", description);

            // Unlike the bookmark branch, folder tags are joined without trimming or skipping
            // blanks: "a" and "" give "a, ".
            var tags = new StringBuilder();
            if (folder.GetTags().Count > 0)
            {
                bool first = true;
                foreach (string tag in folder.GetTags())
                {
                    if (first)
                    {
                        first = false;
                        tags.Append(tag);
                    }
                    else
                    {
                        tags.Append(", ").Append(tag);
                    }
                }
            }
            SetSubItemValue(li, "tags", tags.ToString());

            var keywords = new StringBuilder();
            if (folder.GetKeywords().Count > 0)
            {
                bool first = true;
                string keyword = null;
                foreach (string v in folder.GetKeywords())
                {
                    keyword = v.Trim();
                    if (!string.IsNullOrEmpty(keyword))
                    {
                        if (first)
                        {
                            first = false;
                            keywords.Append(keyword);
                        }
                        else
                        {
                            keywords.Append(", ").Append(keyword);
                        }
                    }
                }
            }
            SetSubItemValue(li, "keywords", keywords.ToString());

            DateTime? dateTime;
            dateTime = folder.GetCreated();
            string created = dateTime.HasValue
                                 ? folder.GetCreated().Value.ToLocalTime().ToString("yyyy'-'MM'-'dd HH':'mm':'ss")
                                 : string.Empty;
            SetSubItemValue(li, "created", created);

            dateTime = folder.GetModified();
            string modified = dateTime.HasValue
                                  ? folder.GetModified().Value.ToLocalTime().ToString("yyyy'-'MM'-'dd HH':'mm':'ss")
                                  : string.Empty;
            SetSubItemValue(li, "modified", modified);
        }

        return li;
    }

    /// <summary>
    /// The cell position is the column's current index in Columns, so values follow wherever
    /// SyncColumns or the user put the column. Missing cells are padded with empty strings first:
    /// with uri at index 1 and an item holding only its text cell, one empty cell is added and then
    /// written. A key with no column writes nothing.
    /// </summary>
    private void SetSubItemValue(NodeListItem lvi, string key, string value)
    {
        if (Columns.ContainsKey(key))
        {
            int index = Columns[key].Index;
            while (lvi.SubItems.Count <= index)
            {
                lvi.SubItems.Add(string.Empty);
            }

            lvi.SubItems[index].Text = value;
        }
    }

    /// <summary>
    /// Runs inside DoWork's Invoke, so on the UI thread, and checks for cancellation before each
    /// row. Cells are cleared first because hiding or moving a column shifts cell positions, and
    /// old values would otherwise stay in the wrong cells.
    /// </summary>
    private void RefreshItems(object sender, DoWorkEventArgs e)
    {
        foreach (ListViewItem item in Items)
        {
            if (GetWorker().CancellationPending)
            {
                e.Cancel = true;
                break;
            }

            NodeListItem li = item as NodeListItem;
            if (li != null)
            {
                try
                {
                    li.SubItems.Clear();
                    UpdateItem(li);
                }
                catch (OperationCancelledException)
                {
                }
            }
        }
    }

    #endregion

    #region Sorting

    /// <summary>
    /// -1 means no sort column, both when there is no ListItemSorter and when the sorter itself
    /// holds -1 after "Unsorted".
    /// </summary>
    private int GetSortColumn()
    {
        ListItemSorter columnSorter = ListViewItemSorter as ListItemSorter;
        if (columnSorter != null)
        {
            return columnSorter.GetSortColumn();
        }
        return -1;
    }

    /// <summary>
    /// Reports None when the view has no ListItemSorter.
    /// </summary>
    private SortOrder GetSortOrder()
    {
        ListItemSorter columnSorter = ListViewItemSorter as ListItemSorter;
        if (columnSorter != null)
        {
            return columnSorter.GetSortDirection();
        }
        return SortOrder.None;
    }

    /// <summary>
    /// Changes the column but keeps the current direction.
    /// </summary>
    private void SetSorting(string key)
    {
        SetSorting(key, GetSortOrder());
    }

    private void SetSorting(int column)
    {
        SetSorting(column, GetSortOrder());
    }

    /// <summary>
    /// The key must name a column in Columns; otherwise the indexer returns null and the call
    /// throws.
    /// </summary>
    private void SetSorting(string key, SortOrder sortOrder)
    {
        SetSorting(Columns[key].Index, sortOrder);
    }

    /// <summary>
    /// Keeps the current column and changes only the direction; without a ListItemSorter nothing
    /// happens.
    /// </summary>
    private void SetSorting(SortOrder sortOrder)
    {
        ListItemSorter columnSorter = ListViewItemSorter as ListItemSorter;
        if (columnSorter != null)
        {
            SetSorting(columnSorter.GetSortColumn(), sortOrder);
        }
    }

    /// <summary>
    /// Installs a ListItemSorter if another sorter or none is set. A real column with None is
    /// promoted to Ascending, while -1 with None stays unsorted. The header indicator is drawn only
    /// for a column inside Columns; column 5 with 3 columns clears the indicator although the
    /// sorter keeps 5. Sort then reorders every row.
    /// </summary>
    private void SetSorting(int column, SortOrder sortOrder)
    {
        if (ListViewItemSorter == null || !(ListViewItemSorter is ListItemSorter))
        {
            ListViewItemSorter = new ListItemSorter();
        }

        ListItemSorter columnSorter = (ListItemSorter)ListViewItemSorter;
        columnSorter.SetSortColumn(column);
        if (columnSorter.GetSortColumn() >= 0 && sortOrder == SortOrder.None)
        {
            columnSorter.SetSortDirection(SortOrder.Ascending);
        }
        else
        {
            columnSorter.SetSortDirection(sortOrder);
        }

        if (columnSorter.GetSortColumn() >= 0 && columnSorter.GetSortColumn() <= Columns.Count - 1)
        {
            SetSortIndicator(columnSorter.GetSortColumn(), columnSorter.GetSortDirection());
        }
        else
        {
            ClearSortIndicator();
        }
        Sort();
    }

    /// <summary>
    /// Moves one item to its sorted place, assuming the other items are already in order. The scan
    /// stops at the first item the new one sorts before, so equal items keep it after them.
    /// Example: for [A, B, x, C] where x belongs after C, index becomes 4, is reduced to 3 because
    /// removing x shifts C up, and x lands last as [A, B, C, x].
    /// </summary>
    private void InsertItem(NodeListItem lvi)
    {
        if (ListViewItemSorter == null || !(ListViewItemSorter is ListItemSorter))
        {
            ListViewItemSorter = new ListItemSorter();
        }

        ListItemSorter columnSorter = (ListItemSorter)ListViewItemSorter;
        int index = 0;
        foreach (ListViewItem iter in Items)
        {
            if (iter != lvi)
            {
                if (columnSorter.Compare(lvi, iter) < 0)
                {
                    break;
                }
                index = iter.Index + 1;
            }
        }

        int current = lvi.Index;
        if (index > current)
        {
            index--;
        }

        if (index != current)
        {
            Items.Remove(lvi);
            Items.Insert(index, lvi);
        }
    }

    #endregion

    #region  Generic Methods

    /// <summary>
    /// The worker is stopped before the folder and mode change, and LoadItems then clears the rows
    /// and starts a fresh load of the new folder.
    /// </summary>
    public void LoadFolder(Folder folder)
    {
        StopLoadingData();
        SetCurrentFolder(folder);
        SetMode(ViewMode.Folder);
        LoadItems();
    }

    /// <summary>
    /// Stores the query and switches to Search mode, which decides how later pastes and node drops
    /// are routed.
    /// </summary>
    public void LoadQuery(string query)
    {
        StopLoadingData();
        SetQuery(query);
        SetMode(ViewMode.Search);
        LoadItems();
    }

    #endregion

    #region Selections

    /// <summary>
    /// Rows match by reference to the node, not by equality. stopOnFirst returns after the first
    /// match; otherwise every row showing the node is returned. A null node throws, and an
    /// exception while walking the items returns null instead of a list.
    /// </summary>
    public List<NodeListItem> FindItemsFor(Node node, bool stopOnFirst)
    {
        if (node == null)
            throw new ArgumentNullException();

        var items = new List<NodeListItem>();
        try
        {
            NodeListItem listViewItem = null;
            foreach (ListViewItem i in Items)
            {
                listViewItem = i as NodeListItem;
                if (listViewItem != null && listViewItem.GetNode() != null && listViewItem.GetNode() == node)
                {
                    items.Add(listViewItem);
                    if (stopOnFirst)
                    {
                        break;
                    }
                }
            }
        }
        catch (Exception)
        {
            return null;
        }
        return items;
    }

    #endregion

    #region Label Edit Events

    /// <summary>
    /// Edits of items whose node reports it cannot be renamed are cancelled; items without a node
    /// may still be edited.
    /// </summary>
    protected override void OnBeforeLabelEdit(LabelEditEventArgs e)
    {
        if (e.Item >= 0 && Items[e.Item] is NodeListItem)
        {
            var li = (NodeListItem)Items[e.Item];
            if (li.GetNode() != null && !li.GetNode().GetCanRename())
            {
                e.CancelEdit = true;
            }
        }

        base.OnBeforeLabelEdit(e);
    }

    /// <summary>
    /// A null Label means the edit ended without new text. In every branch with a node the edit is
    /// cancelled, so the label first reverts; a changed name is sent to the source as a Name
    /// property update, and the new text shows only once the source raises its node-updated event
    /// and Source_NodeChanged rewrites the row. A node with a null name is never renamed here.
    /// </summary>
    protected override void OnAfterLabelEdit(LabelEditEventArgs e)
    {
        if (e.Label != null && e.Item >= 0 && Items[e.Item] is NodeListItem)
        {
            var li = (NodeListItem)Items[e.Item];
            if (li.GetNode() != null)
            {
                if (!li.GetNode().GetCanRename())
                {
                    e.CancelEdit = true;
                }
                else if (li.GetNode().GetName() != null && !string.Equals(li.GetNode().GetName(), e.Label, StringComparison.CurrentCulture))
                {
                    var bookmarks = new List<Node> { li.GetNode() };
                    var properties = new Dictionary<PropertyKey, object>();
                    properties.Add(PropertyKey.Name, e.Label);
                    GetSource().UpdateNodes(bookmarks, properties, SaveOptions.None);

                    e.CancelEdit = true;
                }
                else
                {
                    e.CancelEdit = true;
                }
            }
        }

        base.OnAfterLabelEdit(e);
    }

    #endregion

    #region Source Events

    private void Source_Opened(object sender, EventArgs e)
    {
    }

    private void Source_Closed(object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Marshals to the UI thread and runs a full Reload, which is also how a source that was not
    /// loaded when attached fills the list.
    /// </summary>
    private void Source_Reloaded(object sender, EventArgs e)
    {
        if (InvokeRequired)
        {
            MethodInvoker d = delegate { Source_Reloaded(sender, e); };
            Invoke(d);
            return;
        }

        Reload();
    }

    private void Source_NodeAdded(object sender, NodeEventArgs e)
    {
        if (InvokeRequired)
        {
            MethodInvoker d = delegate { Source_NodeAdded(sender, e); };
            Invoke(d);
            return;
        }

        // Only in Folder mode and only for direct children of the current folder; the cast to
        // object makes this a reference comparison whatever operators the node types define.
        if (GetMode() == ViewMode.Folder && e.GetNode().GetParent() != null && (object)e.GetNode().GetParent() == GetCurrentFolder())
        {
            // AddNode appends at the end; InsertItem then moves the item to its sorted slot. A
            // node that a handler vetoes is skipped.
            try
            {
                NodeListItem li = AddNode(e.GetNode());
                InsertItem(li);
            }
            catch (OperationCancelledException)
            {
            }
        }
    }

    /// <summary>
    /// Removes only the first row showing the node, as FindItemsFor is asked to stop at the first
    /// match.
    /// </summary>
    private void Source_NodeRemoved(object sender, NodeEventArgs e)
    {
        if (InvokeRequired)
        {
            MethodInvoker d = delegate { Source_NodeRemoved(sender, e); };
            Invoke(d);
            return;
        }

        if (e.GetNode() != null)
        {
            foreach (NodeListItem item in FindItemsFor(e.GetNode(), true))
            {
                if (item != null)
                {
                    item.Remove();
                }
            }
        }
    }

    /// <summary>
    /// Every row showing the node is rewritten, then moved, because a changed value may change its
    /// sorted position.
    /// </summary>
    private void Source_NodeChanged(object sender, NodeEventArgs e)
    {
        if (InvokeRequired)
        {
            MethodInvoker d = delegate { Source_NodeChanged(sender, e); };
            Invoke(d);
            return;
        }

        foreach (NodeListItem item in FindItemsFor(e.GetNode(), false))
        {
            UpdateItem(item);
            InsertItem(item);
        }
    }

    private void Source_NodeMoved(object sender, NodeEventArgs e)
    {
    }

    private void Source_Information(object sender, MessageEventArgs e)
    {
    }

    private void Source_Warning(object sender, MessageEventArgs e)
    {
    }

    private void Source_Error(object sender, MessageEventArgs e)
    {
    }

    #endregion

    #region Mouse Events

    /// <summary>
    /// Right-clicking with rows selected opens the item menu, otherwise the list menu; OnMouseDown
    /// also opens the list menu for a right press on empty space.
    /// </summary>
    protected override void OnMouseClick(MouseEventArgs e)
    {
        if (e.Button == MouseButtons.Right)
        {
            if (SelectedItems.Count > 0)
            {
                contextMenuStrip1.Show(this, e.Location);
            }
            else
            {
                uxListContextMenu.Show(this, e.Location);
            }
        }

        base.OnMouseClick(e);
    }

    /// <summary>
    /// A drag starts once the pointer has moved at least the system drag width or height away from
    /// the press point: a press at (10, 10) and a move to (10, 14) starts one when the drag height
    /// is 4. Clearing the start point allows one drag per press. These drags allow Copy and Move
    /// only, while OnItemDrag also allows Link.
    /// </summary>
    protected override void OnMouseMove(MouseEventArgs e)
    {
        if (GetDragStart().HasValue &&
            (Math.Abs(GetDragStart().Value.X - e.X) >= SystemInformation.DragSize.Width ||
             Math.Abs(GetDragStart().Value.Y - e.Y) >= SystemInformation.DragSize.Height))
        {
            if (SelectedItems.Count > 0)
            {
                var bnodes = GetSelectedNodes();
                DoDragDrop(bnodes,
                           DragDropEffects.Copy |
                           DragDropEffects.Move);
            }

            SetDragStart(null);
        }

        base.OnMouseMove(e);
    }

    /// <summary>
    /// Every press records its point, whatever the button, so a right-button drag can start here
    /// too.
    /// </summary>
    protected override void OnMouseDown(MouseEventArgs e)
    {
        SetDragStart(e.Location);

        if (e.Button == MouseButtons.Right && GetItemAt(e.X, e.Y) == null)
        {
            uxListContextMenu.Show(this, e.Location);
        }

        base.OnMouseDown(e);
    }

    /// <summary>
    /// Clearing the start point on release keeps a later move without a button held from starting a
    /// drag.
    /// </summary>
    protected override void OnMouseUp(MouseEventArgs e)
    {
        SetDragStart(null);
        base.OnMouseUp(e);
    }

    public override void OnFocusClick(MouseEventArgs e)
    {
        uxListContextMenu.Show(this, e.X, e.Y);
        base.OnFocusClick(e);
    }

    #endregion

    #region Control Events

    /// <summary>
    /// Once the control exists, the sorter's own column and direction are applied again, which
    /// redraws the header indicator and sorts the rows.
    /// </summary>
    protected override void OnCreateControl()
    {
        ListItemSorter columnSorter = ListViewItemSorter as ListItemSorter;
        if (columnSorter != null)
        {
            SetSorting(columnSorter.GetSortColumn(), columnSorter.GetSortDirection());
        }

        base.OnCreateControl();
    }

    /// <summary>
    /// Clicking the sort column cycles Ascending, then Descending, then unsorted with column -1;
    /// clicking any other column sorts it ascending. Without a ListItemSorter the click changes
    /// nothing here.
    /// </summary>
    protected override void OnColumnClick(ColumnClickEventArgs e)
    {
        ListItemSorter columnSorter = ListViewItemSorter as ListItemSorter;
        if (columnSorter != null)
        {
            if (e.Column == columnSorter.GetSortColumn())
            {
                if (columnSorter.GetSortDirection() == SortOrder.Ascending)
                {
                    SetSorting(e.Column, SortOrder.Descending);
                }
                else if (columnSorter.GetSortDirection() == SortOrder.Descending)
                {
                    SetSorting(-1, SortOrder.None);
                }
                else
                {
                    SetSorting(e.Column, SortOrder.Ascending);
                }
            }
            else
            {
                SetSorting(e.Column, SortOrder.Ascending);
            }
        }

        base.OnColumnClick(e);
    }

    /// <summary>
    /// Delete removes the selected nodes through the source, Ctrl+A selects every row, and the Apps
    /// key opens a menu. Any exception is swallowed so base.OnKeyDown always runs.
    /// </summary>
    protected override void OnKeyDown(KeyEventArgs kevent)
    {
        try
        {
            if (kevent.KeyCode == Keys.Delete)
            {
                DeleteSelection();

                kevent.Handled = true;
            }
            else if (kevent.KeyCode == Keys.A && kevent.Control)
            {
                SelectAllItems();

                kevent.Handled = true;
            }
            else if (kevent.KeyCode == Keys.Apps)
            {
                if (SelectedItems.Count > 0)
                {
                    // The item menu opens half an item-height inside the first selected row: a row
                    // with left 0, top 40 and bottom 60 gives an offset of 10 and a menu at (10,
                    // 50).
                    int offset = (SelectedItems[0].Bounds.Bottom - SelectedItems[0].Bounds.Top) / 2;
                    contextMenuStrip1.Show(this, SelectedItems[0].Bounds.Left + offset,
                                           SelectedItems[0].Bounds.Top + offset);
                }
                else
                {
                    uxListContextMenu.Show(this, 0, 0);
                }
                kevent.Handled = true;
            }
        }
        catch (Exception)
        {
        }

        base.OnKeyDown(kevent);
    }

    /// <summary>
    /// Columns are found in the state dictionary by Name, the key given when SyncColumns creates
    /// them. Both position and width are recorded, so the stored Index follows where the column
    /// currently sits.
    /// </summary>
    protected override void OnColumnWidthChanged(ColumnWidthChangedEventArgs e)
    {
        string key = Columns[e.ColumnIndex].Name;
        if (!String.IsNullOrEmpty(key) && GetColumnStates().ContainsKey(key))
        {
            GetColumnStates()[key].Index = e.ColumnIndex;
            GetColumnStates()[key].Width = Columns[e.ColumnIndex].Width;
        }

        base.OnColumnWidthChanged(e);
    }

    #endregion

    #region Columns

    /// <summary>
    /// Acts only for a known key without a column. The column goes to its saved position when that
    /// is at most Columns.Count and is appended otherwise; with refresh set, RefreshAsync rewrites
    /// the rows because SetSubItemValue skipped this column while it was hidden.
    /// </summary>
    private void ShowColumn(string key, bool refresh)
    {
        if (GetColumnStates().ContainsKey(key) && !Columns.ContainsKey(key))
        {
            ListViewColumnState state = GetColumnStates()[key];
            ColumnHeader column = new ColumnHeader();
            column.Name = key;
            column.Text = GetHeaderText(key);
            column.Width = state.Width;
            column.TextAlign = GetColumnStates()[key].TextAlignment;
            if (Columns.Count >= state.Index)
            {
                Columns.Insert(state.Index, column);
            }
            else
            {
                Columns.Add(column);
            }
            GetColumnStates()[key].Visible = true;
            if (refresh)
            {
                RefreshAsync();
            }
        }
    }

    /// <summary>
    /// The case-sensitive check keeps "name" from being hidden. When the hidden column is the sort
    /// column, the list is first re-sorted by name ascending; refresh rewrites the cells because
    /// columns after the removed one shift one position left.
    /// </summary>
    private void HideColumn(string key, bool refresh)
    {
        if (string.Compare(key, "name", false) != 0 && Columns.ContainsKey(key))
        {
            ColumnHeader column = Columns[key];
            if (GetSortColumn() == Columns[key].Index)
            {
                SetSorting("name", SortOrder.Ascending);
            }
            Columns.Remove(column);
            GetColumnStates()[key].Visible = false;
            if (refresh)
            {
                RefreshAsync();
            }
        }
    }

    /// <summary>
    /// Replaces the whole layout with a fresh default dictionary and applies it to Columns.
    /// </summary>
    private void ResetColumns()
    {
        SetColumnStates(GetDefaultColumnStates());
        SyncColumns();
    }

    #endregion

    #region List Menu Event Handlers

    private void uxListContextMenu_Opening(object sender, CancelEventArgs e)
    {
        UpdateListMenu();
    }

    /// <summary>
    /// Every OptionMenuItem, the constructor's placeholder included, is removed so the separator
    /// and Reset stay; then one check item per column state is inserted at the top in dictionary
    /// order. The name item is disabled because that column cannot be hidden, and its key
    /// comparison here ignores case.
    /// </summary>
    private void uxListColumnsMenuItem_DropDownOpening(object sender, EventArgs e)
    {
        // Clean up...
        for (int index = uxListColumnsMenuItem.DropDown.Items.Count - 1; index >= 0; index--)
        {
            if (uxListColumnsMenuItem.DropDown.Items[index] is OptionMenuItem)
            {
                uxListColumnsMenuItem.DropDown.Items.RemoveAt(index);
            }
        }

        int insertIndex = 0;
        foreach (var kvp in GetColumnStates())
        {
            var item = new OptionMenuItem
                {
                    Text = GetHeaderText(kvp.Key),
                    Name = string.Format("uxListColumnsVisible_{0}", kvp.Key),
                    Tag = kvp.Key,
                    Checked = kvp.Value.Visible
                };
            if (string.Compare(kvp.Key, "name", true) == 0)
            {
                item.Enabled = false;
            }
            uxListColumnsMenuItem.DropDown.Items.Insert(insertIndex, item);
            insertIndex++;
        }
    }

    /// <summary>
    /// Checks the entry matching the current View, so the menu always reflects the active layout.
    /// </summary>
    private void uxListViewMenuItem_DropDownOpening(object sender, EventArgs e)
    {
        uxListDetailsMenuItem.Checked = (View == View.Details);
        uxListSmallIconsMenuItem.Checked = (View == View.SmallIcon);
        uxListLargeIconsMenuItem.Checked = (View == View.LargeIcon);
        uxListListMenuItem.Checked = (View == View.List);
        uxListTilesMenuItem.Checked = (View == View.Tile);
    }

    private void uxListViewMenuItem_DropDownItemClicked(object sender,
                                                        ToolStripItemClickedEventArgs e)
    {
        if (e.ClickedItem == uxListDetailsMenuItem)
        {
            View = View.Details;
        }
        else if (e.ClickedItem == uxListSmallIconsMenuItem)
        {
            View = View.SmallIcon;
        }
        else if (e.ClickedItem == uxListLargeIconsMenuItem)
        {
            View = View.LargeIcon;
        }
        else if (e.ClickedItem == uxListListMenuItem)
        {
            View = View.List;
        }
        else if (e.ClickedItem == uxListTilesMenuItem)
        {
            View = View.Tile;
        }
    }

    /// <summary>
    /// The checked state was set from Visible when the drop-down opened, so clicking a checked
    /// entry hides the column and an unchecked one shows it. Reset has no string Tag and is ignored
    /// here; its own Click handler runs instead.
    /// </summary>
    private void uxListColumnsMenuItem_DropDownItemClicked(object sender,
                                                           ToolStripItemClickedEventArgs e)
    {
        var menuItem = (e.ClickedItem as ToolStripMenuItem);
        if (menuItem != null)
        {
            var key = (e.ClickedItem.Tag as string);
            if (!String.IsNullOrEmpty(key) && GetColumnStates().ContainsKey(key))
            {
                if (menuItem.Checked)
                {
                    HideColumn(key, true);
                }
                else
                {
                    ShowColumn(key, true);
                }
            }
        }
    }

    private void uxListColumnsResetMenuItem_Click(object sender, EventArgs e)
    {
        ResetColumns();
    }

    /// <summary>
    /// Without a ListItemSorter the direction checks and column items are left as they were. Only
    /// visible columns get an entry, checked where the state's Index equals the sort column.
    /// </summary>
    private void uxListArrangeMenuItem_DropDownOpening(object sender, EventArgs e)
    {
        ListItemSorter columnSorter = ListViewItemSorter as ListItemSorter;
        if (columnSorter != null)
        {
            uxListAscendingMenuItem.Checked = (columnSorter.GetSortDirection() == SortOrder.Ascending);
            uxListDescendingMenuItem.Checked = (columnSorter.GetSortDirection() == SortOrder.Descending);
            uxListUnsortedMenuItem.Checked = (columnSorter.GetSortDirection() == SortOrder.None);

            // Clear previous items.
            for (int index = uxListArrangeMenuItem.DropDown.Items.Count - 1; index >= 0; index--)
            {
                if (uxListArrangeMenuItem.DropDown.Items[index] is OptionMenuItem)
                {
                    uxListArrangeMenuItem.DropDown.Items.RemoveAt(index);
                }
            }

            // Add new items.
            int insertIndex = 0;
            foreach (var kvp in GetColumnStates())
            {
                if (kvp.Value.Visible)
                {
                    var item = new OptionMenuItem
                    {
                        Text = GetHeaderText(kvp.Key),
                        Name = string.Format("uxListArrangeColumn_{0}", kvp.Key),
                        Tag = kvp.Key,
                        Checked = (kvp.Value.Index == GetSortColumn())
                    };
                    uxListArrangeMenuItem.DropDown.Items.Insert(insertIndex, item);
                    insertIndex++;
                }
            }
        }
    }

    /// <summary>
    /// Choosing a column keeps the current direction; if the list was unsorted, SetSorting promotes
    /// None to Ascending because the column is real.
    /// </summary>
    private void uxListArrangeMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
        if (e.ClickedItem == uxListAscendingMenuItem)
        {
            SetSorting(SortOrder.Ascending);
            return;
        }
        if (e.ClickedItem == uxListDescendingMenuItem)
        {
            SetSorting(SortOrder.Descending);
            return;
        }
        if (e.ClickedItem == uxListUnsortedMenuItem)
        {
            SetSorting(-1, SortOrder.None);
            return;
        }
        if (e.ClickedItem is OptionMenuItem)
        {
            string key = (e.ClickedItem.Tag as string);
            if (!String.IsNullOrEmpty(key))
            {
                SetSorting(key);
            }
        }
    }

    private void uxListPasteMenuItem_Click(object sender, EventArgs e)
    {
        PasteItems();
    }

    private void uxListNewFolderMenuItem_Click(object sender, EventArgs e)
    {
        CreateFolder();
    }

    private void uxListNewBookmarkMenuItem_Click(object sender, EventArgs e)
    {
        CreateBookmark();
    }

    private void uxListRefreshMenuItem_Click(object sender, EventArgs e)
    {
        RefreshAsync();
    }

    /// <summary>
    /// Paste shows in Folder and Search modes whether or not the clipboard holds anything
    /// pasteable. New Folder needs source folder support plus a current folder that supports
    /// hierarchy and allows creating folders; New Bookmark needs only a current folder that allows
    /// bookmarks. Both need Folder mode.
    /// </summary>
    private void UpdateListMenu()
    {
        bool canAddFolder = false;
        bool canAddBookmark = false;
        if (GetMode() == ViewMode.Folder)
        {
            if (GetSource().SupportsFolders() && GetCurrentFolder() != null && GetCurrentFolder().GetCanSupportHierarchy() && GetCurrentFolder().GetCanCreateFolders())
            {
                canAddFolder = true;
            }

            if (GetCurrentFolder() != null && GetCurrentFolder().GetCanCreateBookmarks())
            {
                canAddBookmark = true;
            }
        }

        uxListPasteMenuItem.Visible = uxListSeparatorPasteMenuItem.Visible = GetMode() == ViewMode.Folder || GetMode() == ViewMode.Search;
        uxListNewMenuItem.Visible = uxListSeparatorNewMenuItem.Visible = (canAddFolder || canAddBookmark);
        uxListNewFolderMenuItem.Visible = canAddFolder;
        uxListNewBookmarkMenuItem.Visible = canAddBookmark;
    }

    #endregion

    #region Item Menu Event Handlers

    private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
    {
        UpdateItemMenu();
    }

    private void uxItemOpenMenuItem_Click(object sender, EventArgs e)
    {
        // Raises ItemActivate as if the selection had been activated, leaving the action to
        // whoever handles that event.
        OnItemActivate(EventArgs.Empty);
    }

    private void uxItemOpenWithMenuItem_DropDownOpening(object sender, EventArgs e)
    {
        RefreshOpenWithMenu();
    }

    /// <summary>
    /// Each selected bookmark, or the bookmark a link resolves to, is opened with the key of the
    /// clicked browser entry; any other entry, the Default item included, leaves the key null. A
    /// failed launch shows a message for that bookmark and the loop continues; other exceptions are
    /// ignored.
    /// </summary>
    private void uxItemOpenWithMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
    {
        if (SelectedItems.Count > 0)
        {
            string key = null;
            BrowserMenuItem browserItem = e.ClickedItem as BrowserMenuItem;
            if (browserItem != null)
            {
                key = browserItem.GetKey();
            }

            NodeListItem li = null;
            Bookmark bookmark = null;
            foreach (ListViewItem item in SelectedItems)
            {
                li = (item as NodeListItem);
                if (li != null && li.GetNode() != null)
                {
                    bookmark = (li.GetNode().ResolveTarget() as Bookmark);
                    if (bookmark != null && bookmark.GetUri() != null)
                    {
                        try
                        {
                            BookmarkLauncher.OpenUri(bookmark.GetUri(), key, BookmarkLauncher.OpenOptions.None);
                        }
                        catch (OperationFailedException)
                        {
                            MessageBox.Show(this, StringResources.GetString("2051"), AppInfo.ProductName(), MessageBoxButtons.OK,
                                            MessageBoxIcon.Asterisk);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }
    }

    private void uxItemCopyUriMenuItem_Click(object sender, EventArgs e)
    {
        CopyUrisToClipboard();
    }

    /// <summary>
    /// Only the first selected row is edited; OnBeforeLabelEdit still cancels it for nodes that
    /// cannot be renamed.
    /// </summary>
    private void uxItemRenameMenuItem_Click(object sender, EventArgs e)
    {
        if (SelectedItems.Count > 0)
        {
            SelectedItems[0].BeginEdit();
        }
    }

    private void uxItemCopyMenuItem_Click(object sender, EventArgs e)
    {
        CopyToClipboard();
    }

    private void uxItemCutMenuItem_Click(object sender, EventArgs e)
    {
        CutSelection();
    }

    private void uxItemPasteMenuItem_Click(object sender, EventArgs e)
    {
        PasteItems();
    }

    private void uxItemMoveToTopMenuItem_Click(object sender, EventArgs e)
    {
        MoveItemsToTop();
    }

    private void uxItemMoveUpMenuItem_Click(object sender, EventArgs e)
    {
        MoveItemsUp();
    }

    private void uxItemMoveDownMenuItem_Click(object sender, EventArgs e)
    {
        MoveItemsDown();
    }

    private void uxItemMoveToBottomMenuItem_Click(object sender, EventArgs e)
    {
        MoveItemsToBottom();
    }

    private void uxItemNewFolderMenuItem_Click(object sender, EventArgs e)
    {
        CreateFolder();
    }

    private void uxItemNewBookmarkMenuItem_Click(object sender, EventArgs e)
    {
        CreateBookmark();
    }

    private void uxItemDeleteMenuItem_Click(object sender, EventArgs e)
    {
        DeleteSelection();
    }

    /// <summary>
    /// canReadAny becomes true when any selected node resolves to a bookmark, while the other three
    /// flags start true and fall to false when any selected node lacks the permission; a row
    /// without a node clears all three. Example: a bookmark that can be deleted but not renamed,
    /// with a folder that can both, shows Cut and Delete and hides Rename. The loop stops early
    /// once nothing more can change. With an empty selection the three stay true, but every Show
    /// call for this menu in this class first checks SelectedItems.Count.
    /// </summary>
    private void UpdateItemMenu()
    {
        bool canReadAny = false;
        bool canDeleteAny = true;
        bool canRenameAny = true;
        bool canCreateChildren = true;
        NodeListItem selectedItem = null;
        Node node = null;
        foreach (ListViewItem item in SelectedItems)
        {
            selectedItem = (item as NodeListItem);
            if (selectedItem != null && selectedItem.GetNode() != null && (node = selectedItem.GetNode().ResolveTarget()) != null)
            {
                if (node is Bookmark)
                {
                    canReadAny = true;
                }
                if (!node.GetCanDelete())
                    canDeleteAny = false;
                if (!node.GetCanRename())
                    canRenameAny = false;
                if (!node.GetCanCreateChildren())
                    canCreateChildren = false;
            }
            else
            {
                canDeleteAny = false;
                canRenameAny = false;
                canCreateChildren = false;
            }

            if (!canDeleteAny && !canRenameAny && !canCreateChildren && canReadAny)
            {
                break;
            }
        }

        uxItemOpenWithMenuItem.Visible = canReadAny;

        uxItemCutMenuItem.Visible = canDeleteAny;
        uxItemCopyUriMenuItem.Visible = canReadAny;
        // Paste also needs every selected node to allow children, though PasteItems pastes into
        // the current folder rather than into a selected node.
        uxItemPasteMenuItem.Visible = CanPaste() && canCreateChildren;

        uxItemSeparatorDeleteMenuItem.Visible = canDeleteAny || canRenameAny;
        uxItemDeleteMenuItem.Visible = canDeleteAny;
        uxItemRenameMenuItem.Visible = canRenameAny;

        bool canAddFolder = false;
        bool canAddBookmark = false;
        if (GetMode() == ViewMode.Folder)
        {
            if (GetSource().SupportsFolders() && GetCurrentFolder() != null && GetCurrentFolder().GetCanSupportHierarchy() && GetCurrentFolder().GetCanCreateFolders())
            {
                canAddFolder = true;
            }
            if (GetCurrentFolder() != null && GetCurrentFolder().GetCanCreateBookmarks())
            {
                canAddBookmark = true;
            }
        }
        uxItemNewMenuItem.Visible = uxItemSeparatorNewMenuItem.Visible = (canAddFolder || canAddBookmark);
        uxItemNewFolderMenuItem.Visible = canAddFolder;
        uxItemNewBookmarkMenuItem.Visible = canAddBookmark;
    }

    /// <summary>
    /// Only IRemovableMenuItem entries, the BrowserMenuItems, are removed, so the Default entry and
    /// its separator stay. One entry is added per registered format that can use an external
    /// browser and has a non-empty executable path, keyed by its registry key.
    /// </summary>
    private void RefreshOpenWithMenu()
    {
        // Remove all
        for (int index = uxItemOpenWithMenuItem.DropDownItems.Count - 1; index >= 0; index--)
        {
            ToolStripItem item = uxItemOpenWithMenuItem.DropDownItems[index];
            if (item is IRemovableMenuItem)
            {
                uxItemOpenWithMenuItem.DropDownItems.Remove(item);
            }
        }

        foreach (KeyValuePair<string, IBookmarkFormat> keyValuePair in BookmarkRegistry.GetInstance().GetFormats())
        {
            if (keyValuePair.Value.CanUseExternalBrowser() && !string.IsNullOrEmpty(keyValuePair.Value.GetExecutablePath()))
            {
                var item = new BrowserMenuItem(keyValuePair.Value.GetDisplayName(), keyValuePair.Key);
                item.Image = keyValuePair.Value.GetIcon();
                uxItemOpenWithMenuItem.DropDownItems.Add(item);
            }
        }
    }

    #endregion

    #region Drag Menu Event Handlers

    /// <summary>
    /// The target came from ShowDragMenu, which is only called with a folder, so the cast holds.
    /// Errors are shown, and the stored drag state is cleared whether the copy succeeded or not.
    /// </summary>
    private void uxDragCopyHereMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            GetSource().CopyNodes(GetDraggedNodes(), (Folder)GetDropTarget(), SaveOptions.None);
        }
        catch (Exception ex)
        {
            MessageBox.Show(this, ex.Message, AppInfo.ProductName(), MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
        }
        SetDraggedNodes(null);
        SetDropTarget(null);
    }

    /// <summary>
    /// Same as the copy command, but the nodes are moved into the stored target folder.
    /// </summary>
    private void uxDragMoveHereMenuItem_Click(object sender, EventArgs e)
    {
        try
        {
            GetSource().MoveNodes(GetDraggedNodes(), (Folder)GetDropTarget(), SaveOptions.None);
        }
        catch (Exception ex)
        {
            MessageBox.Show(this, ex.Message, AppInfo.ProductName(), MessageBoxButtons.OK,
                            MessageBoxIcon.Hand);
        }
        SetDraggedNodes(null);
        SetDropTarget(null);
    }

    private void uxDragShortcutsHereMenuItem_Click(object sender, EventArgs e)
    {
    }

    private void uxDragCancelDragMenuItem_Click(object sender, EventArgs e)
    {
        SetDraggedNodes(null);
        SetDropTarget(null);
    }

    #endregion

    #region Commands

    /// <summary>
    /// Nodes come in selection order; rows without a node are skipped, and links stay as link nodes
    /// rather than being resolved to their targets.
    /// </summary>
    private List<Node> GetSelectedNodes()
    {
        var list = new List<Node>();
        foreach (ListViewItem item in SelectedItems)
        {
            var li = (item as NodeListItem);
            if (li != null && li.GetNode() != null)
            {
                list.Add(li.GetNode());
            }
        }
        return list;
    }

    /// <summary>
    /// The list is stored under its type's name, the same format that CanPaste, PasteInto and the
    /// drop code look up. An empty selection still puts an empty list on the clipboard.
    /// </summary>
    internal void CopyToClipboard()
    {
        var list = GetSelectedNodes();

        DataObject dataObject = new DataObject();
        dataObject.SetData(typeof(List<Node>), list);
        Clipboard.SetDataObject(dataObject, true);
    }

    /// <summary>
    /// Folder mode pastes into the current folder; Search mode with a non-empty query hands pasted
    /// nodes to AddToQuery; any other mode does nothing.
    /// </summary>
    internal void PasteItems()
    {
        if (GetMode() == ViewMode.Folder)
        {
            if (GetCurrentFolder() != null)
            {
                PasteInto(GetCurrentFolder());
            }
        }
        else if (GetMode() == ViewMode.Search && !string.IsNullOrEmpty(GetQuery()))
        {
            IDataObject dataObject = Clipboard.GetDataObject();
            if (dataObject.GetDataPresent(typeof(List<Node>)))
            {
                List<Node> nodes = (List<Node>)dataObject.GetData(typeof(List<Node>));
                if (nodes != null)
                {
                    AddToQuery(GetQuery(), nodes);
                }
            }
        }
    }

    /// <summary>
    /// Formats are tried in order (node list, Unicode text, then plain text), stopping after the
    /// first that succeeds. A failure shows its message and falls through to the next format.
    /// AddUri returns without adding when the text is not an absolute URI, yet that still counts as
    /// pasted, so "hello" as Unicode text adds nothing, shows nothing and skips the plain-text
    /// attempt.
    /// </summary>
    private void PasteInto(Folder folder)
    {
        IDataObject dataObject = Clipboard.GetDataObject();
        bool pasted = false;
        if (dataObject.GetDataPresent(typeof(List<Node>)))
        {
            List<Node> nodes = (List<Node>)dataObject.GetData(typeof(List<Node>));
            if (nodes != null)
            {
                try
                {
                    GetSource().CopyNodes(nodes, folder, SaveOptions.None);
                    pasted = true;
                }
                catch (PlaceholderException ex)
                {
                    MessageBox.Show(this, ex.Message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        if (!pasted && dataObject.GetDataPresent(DataFormats.UnicodeText))
        {
            string text = (string)dataObject.GetData(DataFormats.UnicodeText);
            try
            {
                AddUri(text, folder);
                pasted = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        if (!pasted && dataObject.GetDataPresent(DataFormats.Text))
        {
            string text = (string)dataObject.GetData(DataFormats.Text);
            try
            {
                AddUri(text, folder);
                pasted = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }

    /// <summary>
    /// Copies first, so the clipboard holds the nodes even if the delete then fails.
    /// </summary>
    internal void CutSelection()
    {
        CopyToClipboard();
        DeleteSelection();
    }

    /// <summary>
    /// All selected nodes go to the source in one call; their rows disappear only when the source
    /// raises its node-removed events.
    /// </summary>
    internal void DeleteSelection()
    {
        var nodes = GetSelectedNodes();
        try
        {
            GetSource().DeleteNodes(nodes, SaveOptions.None);
        }
        catch (Exception ex)
        {
            MessageBox.Show(this, ex.Message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
    }

    /// <summary>
    /// Links are resolved to their target bookmark, and URIs are joined one per line. When nothing
    /// qualifies the clipboard is cleared, because Clipboard.SetText rejects an empty string.
    /// </summary>
    private void CopyUrisToClipboard()
    {
        var uris = new StringBuilder();
        if (SelectedItems.Count > 0)
        {
            foreach (ListViewItem item in SelectedItems)
            {
                var li = (item as NodeListItem);
                if (li != null && li.GetNode() != null)
                {
                    Bookmark bookmark = li.GetNode().ResolveTarget() as Bookmark;
                    if (bookmark != null && bookmark.GetUri() != null)
                    {
                        if (uris.Length != 0)
                        {
                            uris.AppendLine();
                        }
                        uris.Append(bookmark.GetUri().ToString());
                    }
                }
            }
        }

        if (uris.Length == 0)
        {
            Clipboard.Clear();
            return;
        }
        Clipboard.SetText(uris.ToString());
    }

    /// <summary>
    /// BeginUpdate and EndUpdate make the list redraw once instead of once per row.
    /// </summary>
    private void SelectAllItems()
    {
        BeginUpdate();
        foreach (ListViewItem item in Items)
        {
            item.Selected = true;
        }
        EndUpdate();
    }

    /// <summary>
    /// Only text that parses as an absolute URI becomes a bookmark, named with the URI's own text;
    /// a string without a scheme returns null and adds nothing. Otherwise the nodes the source
    /// reports as added are returned.
    /// </summary>
    private List<Node> AddUri(string text, Folder folder)
    {
        if (!string.IsNullOrEmpty(text))
        {
            Uri uri = null;
            if (Uri.TryCreate(text, UriKind.Absolute, out uri))
            {
                var nodes = new List<Node>();
                var bookmark = new Bookmark();
                bookmark.SetName(uri.ToString());
                bookmark.SetUri(uri);
                nodes.Add(bookmark);
                return GetSource().CopyNodes(nodes, folder, SaveOptions.None);
            }
        }
        return null;
    }

    /// <summary>
    /// True when the clipboard holds a node list or any of the three text formats; a null data
    /// object counts as nothing to paste. The text is not checked for being a URI here.
    /// </summary>
    private bool CanPaste()
    {
        IDataObject dataObject = Clipboard.GetDataObject();
        if (dataObject == null || !dataObject.GetDataPresent(typeof(List<Node>)) && !dataObject.GetDataPresent(DataFormats.StringFormat) &&
            !dataObject.GetDataPresent(DataFormats.Text) && !dataObject.GetDataPresent(DataFormats.UnicodeText))
        {
            return false;
        }
        return true;
    }

    private void AddToQuery(string query, List<Node> nodes)
    {
    }

    /// <summary>
    /// The four reorder commands differ only in the source call. Each passes the selected nodes and
    /// the current folder, then runs a full Reload so the rows follow the source's new order;
    /// errors are shown in a message box.
    /// </summary>
    internal void MoveItemsToTop()
    {
        if (SelectedItems.Count > 0)
        {
            List<IBookmarkNode> nodes = GetSelectedNodes().Select(node => (IBookmarkNode)node).ToList();
            try
            {
                GetSource().MoveToTop(GetCurrentFolder(), nodes, SaveOptions.None);
                Reload();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }

    internal void MoveItemsUp()
    {
        if (SelectedItems.Count > 0)
        {
            List<IBookmarkNode> nodes = GetSelectedNodes().Select(node => (IBookmarkNode)node).ToList();
            try
            {
                GetSource().MoveUp(GetCurrentFolder(), nodes, SaveOptions.None);
                Reload();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }

    internal void MoveItemsDown()
    {
        if (SelectedItems.Count > 0)
        {
            List<IBookmarkNode> nodes = GetSelectedNodes().Select(node => (IBookmarkNode)node).ToList();
            try
            {
                GetSource().MoveDown(GetCurrentFolder(), nodes, SaveOptions.None);
                Reload();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }

    internal void MoveItemsToBottom()
    {
        if (SelectedItems.Count > 0)
        {
            List<IBookmarkNode> nodes = GetSelectedNodes().Select(node => (IBookmarkNode)node).ToList();
            try
            {
                GetSource().MoveToBottom(GetCurrentFolder(), nodes, SaveOptions.None);
                Reload();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
    }

    #endregion

    #region Add Data

    /// <summary>
    /// Passing null lets CreateFolderIn fall back to the current folder in Folder mode.
    /// </summary>
    internal Folder CreateFolder()
    {
        return CreateFolderIn(null);
    }

    /// <summary>
    /// Needs source folder support and a parent that supports hierarchy and allows folders. The new
    /// folder is copied in and the source returns the added nodes; renaming starts only if a row
    /// for the first one already exists, which is the case when the source's node-added event
    /// reached Source_NodeAdded during CopyNodes. Returns null on any failure.
    /// </summary>
    internal Folder CreateFolderIn(Folder parent)
    {
        if (!GetSource().SupportsFolders())
        {
            return null;
        }

        if (parent == null && GetMode() == ViewMode.Folder && GetCurrentFolder() != null)
        {
            parent = GetCurrentFolder();
        }

        if (parent == null)
        {
            return null;
        }

        if (parent.GetCanSupportHierarchy() && parent.GetCanCreateFolders())
        {
            try
            {
                var nodes = new List<Node>();
                var folder = new Folder();
                folder.SetName(StringResources.GetString("2027"));
                nodes.Add(folder);
                List<Node> added = GetSource().CopyNodes(nodes, parent, SaveOptions.None);
                if (added != null && added.Count != 0)
                {
                    List<NodeListItem> items = FindItemsFor(added[0], true);
                    if (items != null && items.Count != 0)
                    {
                        items[0].BeginEdit();
                    }
                    return added[0] as Folder;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        return null;
    }

    internal Bookmark CreateBookmark()
    {
        return CreateBookmarkIn(null);
    }

    /// <summary>
    /// Unlike CreateFolderIn there is no folder-support check; the parent only has to allow
    /// bookmarks. The new bookmark has a default name and no URI, and renaming starts the same way
    /// as for a new folder.
    /// </summary>
    internal Bookmark CreateBookmarkIn(Folder parent)
    {
        if (parent == null && GetMode() == ViewMode.Folder && GetCurrentFolder() != null)
        {
            parent = GetCurrentFolder();
        }

        if (parent == null)
        {
            return null;
        }

        if (parent.GetCanCreateBookmarks())
        {
            try
            {
                var nodes = new List<Node>();
                var bookmark = new Bookmark();
                bookmark.SetName(StringResources.GetString("2028"));
                bookmark.SetUri(null);
                nodes.Add(bookmark);
                List<Node> added = GetSource().CopyNodes(nodes, parent, SaveOptions.None);
                if (added != null && added.Count != 0)
                {
                    List<NodeListItem> items = FindItemsFor(added[0], true);
                    if (items != null && items.Count != 0)
                    {
                        items[0].BeginEdit();
                    }
                    return added[0] as Bookmark;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        return null;
    }

    #endregion

    #region Drag and Drop

    protected int GetDragKeyState()
    {
        return _dragKeyState;
    }

    protected void SetDragKeyState(int keyState)
    {
        _dragKeyState = keyState;
    }

    protected List<Node> GetDraggedNodes()
    {
        return _draggedNodes;
    }

    protected void SetDraggedNodes(List<Node> nodes)
    {
        _draggedNodes = nodes;
    }

    protected Node GetDropTarget()
    {
        return _dropTarget;
    }

    protected void SetDropTarget(Node target)
    {
        _dropTarget = target;
    }

    protected Point? GetDragStart()
    {
        return _dragStart;
    }

    protected void SetDragStart(Point? point)
    {
        _dragStart = point;
    }

    /// <summary>
    /// DoDragDrop stores the list in a data object under its type's name, which is why every drop
    /// path tests for typeof(List&lt;Node&gt;).
    /// </summary>
    protected override void OnItemDrag(ItemDragEventArgs e)
    {
        List<Node> nodes = GetSelectedNodes();
        if (nodes != null && nodes.Count > 0)
        {
            DoDragDrop(nodes, DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link);
        }
        base.OnItemDrag(e);
    }

    /// <summary>
    /// Entering and hovering both recompute the effect, because the folder under the pointer may
    /// differ at each position.
    /// </summary>
    protected override void OnDragEnter(DragEventArgs drgevent)
    {
        UpdateDragEffect(drgevent);
        base.OnDragEnter(drgevent);
    }

    protected override void OnDragOver(DragEventArgs drgevent)
    {
        UpdateDragEffect(drgevent);
        base.OnDragOver(drgevent);
    }

    protected override void OnDragDrop(DragEventArgs drgevent)
    {
        HandleDrop(drgevent);
        base.OnDragDrop(drgevent);
    }

    /// <summary>
    /// A node list takes priority over text. Text is accepted only when its first line, after
    /// carriage returns are removed, is a well-formed absolute URI; the split keeps at most two
    /// parts, so "uri\r\nTitle" gives "uri" and "Title". When the text is rejected the effect is
    /// left as it was.
    /// </summary>
    private void UpdateDragEffect(DragEventArgs e)
    {
        if (e.Data.GetDataPresent(typeof(List<Node>)))
        {
            UpdateNodeDragEffect(e);
            return;
        }

        if (e.Data.GetDataPresent(DataFormats.StringFormat))
        {
            string text = e.Data.GetData(typeof(string)) as string;
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            string[] lines = text.Replace("\r", string.Empty).Split(new[] { "\n" }, 2, StringSplitOptions.RemoveEmptyEntries);
            if (lines.Length == 0)
            {
                return;
            }
            if (!Uri.IsWellFormedUriString(lines[0], UriKind.Absolute))
            {
                return;
            }
            UpdateTextDragEffect(e);
        }
    }

    /// <summary>
    /// The target is the folder row under the pointer, else the current folder in Folder mode; the
    /// drag event's coordinates are screen points and are converted first. A URI over a target
    /// allows Copy and nothing else is allowed.
    /// </summary>
    private void UpdateTextDragEffect(DragEventArgs e)
    {
        Point point = PointToClient(new Point(e.X, e.Y));
        NodeListItem item = GetItemAt(point.X, point.Y) as NodeListItem;
        Folder folder = null;
        if (item != null)
        {
            folder = item.GetNode() as Folder;
        }
        if (folder == null && GetMode() == ViewMode.Folder)
        {
            folder = GetCurrentFolder();
        }

        if (folder != null && e.Data.GetDataPresent(DataFormats.StringFormat))
        {
            string text = e.Data.GetData(typeof(string)) as string;
            if (!string.IsNullOrEmpty(text))
            {
                string[] lines = text.Replace("\r", string.Empty).Split(new[] { "\n" }, 2, StringSplitOptions.RemoveEmptyEntries);
                if (lines.Length != 0 && Uri.IsWellFormedUriString(lines[0], UriKind.Absolute))
                {
                    e.Effect = DragDropEffects.Copy;
                    return;
                }
            }
        }
        e.Effect = DragDropEffects.None;
    }

    /// <summary>
    /// The target is resolved as for text, except that in Search mode off a folder row the query
    /// becomes the target and nodes are offered as Link. Bit 8 of KeyState is the Ctrl key: Ctrl
    /// with Copy allowed gives Copy, otherwise Move when allowed; when neither is allowed the
    /// effect stays unchanged.
    /// </summary>
    private void UpdateNodeDragEffect(DragEventArgs e)
    {
        Point point = PointToClient(new Point(e.X, e.Y));
        NodeListItem item = GetItemAt(point.X, point.Y) as NodeListItem;
        Folder folder = null;
        string query = null;
        if (item != null)
        {
            folder = item.GetNode() as Folder;
        }
        if (folder == null && GetMode() == ViewMode.Folder)
        {
            folder = GetCurrentFolder();
        }
        else if (folder == null && GetMode() == ViewMode.Search)
        {
            query = GetQuery();
        }

        if (folder != null)
        {
            if (e.Data.GetDataPresent(typeof(List<Node>)))
            {
                List<Node> nodes = e.Data.GetData(typeof(List<Node>)) as List<Node>;
                if (nodes != null && nodes.Count != 0)
                {
                    if ((e.KeyState & 8) != 0 && (e.AllowedEffect & DragDropEffects.Copy) != 0)
                    {
                        e.Effect = DragDropEffects.Copy;
                    }
                    else if ((e.AllowedEffect & DragDropEffects.Move) != 0)
                    {
                        e.Effect = DragDropEffects.Move;
                    }
                    // At drop time the released mouse button is no longer reported in KeyState, so
                    // the value from the last drag-over is kept for DropNodes.
                    SetDragKeyState(e.KeyState);
                    return;
                }
            }
        }
        else if (!string.IsNullOrEmpty(query) && e.Data.GetDataPresent(typeof(List<Node>)))
        {
            List<Node> nodes = e.Data.GetData(typeof(List<Node>)) as List<Node>;
            if (nodes != null && nodes.Count != 0)
            {
                e.Effect = DragDropEffects.Link;
                SetDragKeyState(e.KeyState);
                return;
            }
        }
        e.Effect = DragDropEffects.None;
    }

    /// <summary>
    /// Applies the same order and URI checks as UpdateDragEffect, so only data accepted during the
    /// drag is dropped.
    /// </summary>
    private void HandleDrop(DragEventArgs e)
    {
        if (e.Data.GetDataPresent(typeof(List<Node>)))
        {
            DropNodes(e);
            return;
        }

        if (e.Data.GetDataPresent(DataFormats.StringFormat))
        {
            string text = e.Data.GetData(typeof(string)) as string;
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            string[] lines = text.Replace("\r", string.Empty).Split(new[] { "\n" }, 2, StringSplitOptions.RemoveEmptyEntries);
            if (lines.Length == 0)
            {
                return;
            }
            if (!Uri.IsWellFormedUriString(lines[0], UriKind.Absolute))
            {
                return;
            }
            DropText(e);
        }
    }

    /// <summary>
    /// Target resolution matches UpdateNodeDragEffect. Bit 2 of the saved key state, the right
    /// mouse button, opens the drop menu instead of acting; otherwise a Copy effect copies and a
    /// Move or All effect moves the nodes into the folder. In Search mode off a folder row the
    /// nodes go to AddToQuery.
    /// </summary>
    private void DropNodes(DragEventArgs e)
    {
        Point point = PointToClient(new Point(e.X, e.Y));
        NodeListItem item = GetItemAt(point.X, point.Y) as NodeListItem;
        Folder folder = null;
        string query = null;
        if (item != null)
        {
            folder = item.GetNode() as Folder;
        }
        if (folder == null && GetMode() == ViewMode.Folder)
        {
            folder = GetCurrentFolder();
        }
        else if (folder == null && GetMode() == ViewMode.Search)
        {
            query = GetQuery();
        }

        if (folder != null)
        {
            if (e.Data.GetDataPresent(typeof(List<Node>)))
            {
                List<Node> nodes = e.Data.GetData(typeof(List<Node>)) as List<Node>;
                if (nodes != null && nodes.Count != 0)
                {
                    if ((GetDragKeyState() & 2) != 0)
                    {
                        ShowDragMenu(nodes, folder, point);
                        return;
                    }
                    if (e.Effect == DragDropEffects.Copy)
                    {
                        GetSource().CopyNodes(nodes, folder, SaveOptions.None);
                        return;
                    }
                    if (e.Effect == DragDropEffects.Move || e.Effect == DragDropEffects.All)
                    {
                        GetSource().MoveNodes(nodes, folder, SaveOptions.None);
                        return;
                    }
                }
            }
        }
        else if (!string.IsNullOrEmpty(query) && e.Data.GetDataPresent(typeof(List<Node>)))
        {
            List<Node> nodes = e.Data.GetData(typeof(List<Node>)) as List<Node>;
            if (nodes != null && nodes.Count != 0)
            {
                AddToQuery(query, nodes);
            }
        }
    }

    /// <summary>
    /// The bookmark name comes from the first source that yields one: the file name read from the
    /// FileGroupDescriptor bytes at a fixed offset up to the first NUL, used only when it ends in
    /// ".url" in any case, so "Docs.URL" gives "Docs"; else the second line of the text; else the
    /// URI itself. Errors while reading the descriptor are ignored.
    /// </summary>
    private void DropText(DragEventArgs e)
    {
        Point point = PointToClient(new Point(e.X, e.Y));
        NodeListItem item = GetItemAt(point.X, point.Y) as NodeListItem;
        Folder folder = null;
        if (item != null)
        {
            folder = item.GetNode() as Folder;
        }
        if (folder == null && GetMode() == ViewMode.Folder)
        {
            folder = GetCurrentFolder();
        }

        if (folder != null && e.Data.GetDataPresent(DataFormats.StringFormat))
        {
            string text = e.Data.GetData(typeof(string)) as string;
            if (!string.IsNullOrEmpty(text))
            {
                string[] lines = text.Replace("\r", string.Empty).Split(new[] { "\n" }, 2, StringSplitOptions.RemoveEmptyEntries);
                if (lines.Length != 0)
                {
                    Uri uri = null;
                    if (Uri.TryCreate(lines[0], UriKind.Absolute, out uri))
                    {
                        string name = null;
                        try
                        {
                            if (e.Data.GetDataPresent("FileGroupDescriptor"))
                            {
                                byte[] bytes = ((MemoryStream)e.Data.GetData("FileGroupDescriptor")).ToArray();
                                string fileName = Encoding.ASCII.GetString(bytes).Substring(76);
                                fileName = fileName.Substring(0, fileName.IndexOf('\0'));
                                if (fileName.EndsWith(".url", StringComparison.OrdinalIgnoreCase))
                                {
                                    fileName = fileName.Substring(0, fileName.LastIndexOf(".url", StringComparison.OrdinalIgnoreCase));
                                    if (!string.IsNullOrEmpty(fileName))
                                    {
                                        name = fileName;
                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }

                        if (name == null && lines.Length >= 2)
                        {
                            name = lines[1];
                        }

                        var nodes = new List<Node>();
                        var bookmark = new Bookmark();
                        bookmark.SetName(name ?? uri.ToString());
                        bookmark.SetUri(uri);
                        nodes.Add(bookmark);
                        GetSource().CopyNodes(nodes, folder, SaveOptions.None);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Copy or move happens only when an entry of the drop menu is clicked; until then the nodes
    /// and target wait in the drag fields, and the menu opens at the drop point in client
    /// coordinates.
    /// </summary>
    private void ShowDragMenu(List<Node> nodes, Node target, Point point)
    {
        SetDraggedNodes(nodes);
        SetDropTarget(target);
        uxDragContextMenu.Show(this, point);
    }

    #endregion

    #region Designer

    /// <summary>
    /// Builds the three context menus and wires their handlers; the English texts set here are
    /// replaced by ApplyLocalizedText right after. The last settings enable dropping, full-row
    /// selection and in-place label editing, which the rename path relies on.
    /// </summary>
    private void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(BookmarkListView));
        contextMenuStrip1 = new ContextMenuStrip(components);
        uxItemOpenMenuItem = new ToolStripMenuItem();
        uxItemOpenWithMenuItem = new ToolStripMenuItem();
        uxItemDefaultMenuItem = new ToolStripMenuItem();
        uxItemOpenWithSeparator1MenuItem = new ToolStripSeparator();
        uxItemNavigateToMenuItem = new ToolStripMenuItem();
        uxItemNavigateToSelectedMenuItem = new ToolStripMenuItem();
        uxItemNavigateToSourceMenuItem = new ToolStripMenuItem();
        uxItemSeparatorEditMenuItem = new ToolStripSeparator();
        uxItemCutMenuItem = new ToolStripMenuItem();
        uxItemCopyMenuItem = new ToolStripMenuItem();
        uxItemCopyUriMenuItem = new ToolStripMenuItem();
        uxItemPasteMenuItem = new ToolStripMenuItem();
        uxItemSeparatorReorderMenuItem = new ToolStripSeparator();
        uxItemReorderMenuItem = new ToolStripMenuItem();
        uxItemMoveToTopMenuItem = new ToolStripMenuItem();
        uxItemMoveUpMenuItem = new ToolStripMenuItem();
        uxItemMoveDownMenuItem = new ToolStripMenuItem();
        uxItemMoveToBottomMenuItem = new ToolStripMenuItem();
        uxItemSeparatorNewMenuItem = new ToolStripSeparator();
        uxItemNewMenuItem = new ToolStripMenuItem();
        uxItemNewFolderMenuItem = new ToolStripMenuItem();
        uxItemNewBookmarkMenuItem = new ToolStripMenuItem();
        uxItemNewSeparatorMenuItem = new ToolStripMenuItem();
        uxItemSeparatorValidateMenuItem = new ToolStripSeparator();
        uxItemValidateMenuItem = new ToolStripMenuItem();
        uxItemSeparatorDeleteMenuItem = new ToolStripSeparator();
        uxItemDeleteMenuItem = new ToolStripMenuItem();
        uxItemRenameMenuItem = new ToolStripMenuItem();
        uxListContextMenu = new ContextMenuStrip(components);
        uxListViewMenuItem = new ToolStripMenuItem();
        uxListDetailsMenuItem = new ToolStripMenuItem();
        uxListSmallIconsMenuItem = new ToolStripMenuItem();
        uxListLargeIconsMenuItem = new ToolStripMenuItem();
        uxListListMenuItem = new ToolStripMenuItem();
        uxListTilesMenuItem = new ToolStripMenuItem();
        uxListArrangeMenuItem = new ToolStripMenuItem();
        uxListArrangeSeparator1MenuItem = new ToolStripSeparator();
        uxListAscendingMenuItem = new ToolStripMenuItem();
        uxListDescendingMenuItem = new ToolStripMenuItem();
        uxListArrangeSeparator2MenuItem = new ToolStripSeparator();
        uxListUnsortedMenuItem = new ToolStripMenuItem();
        uxListColumnsMenuItem = new ToolStripMenuItem();
        uxListColumnsSeparator1MenuItem = new ToolStripSeparator();
        uxListColumnsResetMenuItem = new ToolStripMenuItem();
        uxListSeparatorPasteMenuItem = new ToolStripSeparator();
        uxListPasteMenuItem = new ToolStripMenuItem();
        uxListSeparatorNewMenuItem = new ToolStripSeparator();
        uxListNewMenuItem = new ToolStripMenuItem();
        uxListNewFolderMenuItem = new ToolStripMenuItem();
        uxListNewBookmarkMenuItem = new ToolStripMenuItem();
        uxListNewSeparatorMenuItem = new ToolStripMenuItem();
        uxListSeparatorRefreshMenuItem = new ToolStripSeparator();
        uxListRefreshMenuItem = new ToolStripMenuItem();
        uxDragContextMenu = new ContextMenuStrip(components);
        uxDragCopyHereMenuItem = new ToolStripMenuItem();
        uxDragMoveHereMenuItem = new ToolStripMenuItem();
        uxDragShortcutsHereMenuItem = new ToolStripMenuItem();
        uxDragSeparator1 = new ToolStripSeparator();
        uxDragCancelDragMenuItem = new ToolStripMenuItem();
        contextMenuStrip1.SuspendLayout();
        uxListContextMenu.SuspendLayout();
        uxDragContextMenu.SuspendLayout();
        SuspendLayout();
        //
        // contextMenuStrip1
        //
        contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            uxItemOpenMenuItem,
            uxItemOpenWithMenuItem,
            uxItemNavigateToMenuItem,
            uxItemSeparatorEditMenuItem,
            uxItemCutMenuItem,
            uxItemCopyMenuItem,
            uxItemCopyUriMenuItem,
            uxItemPasteMenuItem,
            uxItemSeparatorReorderMenuItem,
            uxItemReorderMenuItem,
            uxItemSeparatorNewMenuItem,
            uxItemNewMenuItem,
            uxItemSeparatorValidateMenuItem,
            uxItemValidateMenuItem,
            uxItemSeparatorDeleteMenuItem,
            uxItemDeleteMenuItem,
            uxItemRenameMenuItem});
        contextMenuStrip1.Name = "contextMenuStrip1";
        contextMenuStrip1.Size = new Size(138, 298);
        contextMenuStrip1.Opening += new CancelEventHandler(contextMenuStrip1_Opening);
        //
        // uxItemOpenMenuItem
        //
        uxItemOpenMenuItem.Font = new Font("Segoe UI", 9F, FontStyle.Bold);
        uxItemOpenMenuItem.Name = "uxItemOpenMenuItem";
        uxItemOpenMenuItem.Size = new Size(137, 22);
        uxItemOpenMenuItem.Text = "Open";
        uxItemOpenMenuItem.Click += new EventHandler(uxItemOpenMenuItem_Click);
        //
        // uxItemOpenWithMenuItem
        //
        uxItemOpenWithMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            uxItemDefaultMenuItem,
            uxItemOpenWithSeparator1MenuItem});
        uxItemOpenWithMenuItem.Image = ((Image)(resources.GetObject("uxItemOpenWithMenuItem.Image")));
        uxItemOpenWithMenuItem.Name = "uxItemOpenWithMenuItem";
        uxItemOpenWithMenuItem.Size = new Size(137, 22);
        uxItemOpenWithMenuItem.Text = "Visit With";
        uxItemOpenWithMenuItem.DropDownOpening += new EventHandler(uxItemOpenWithMenuItem_DropDownOpening);
        uxItemOpenWithMenuItem.DropDownItemClicked += new ToolStripItemClickedEventHandler(uxItemOpenWithMenuItem_DropDownItemClicked);
        //
        // uxItemDefaultMenuItem
        //
        uxItemDefaultMenuItem.Image = ((Image)(resources.GetObject("uxItemDefaultMenuItem.Image")));
        uxItemDefaultMenuItem.Name = "uxItemDefaultMenuItem";
        uxItemDefaultMenuItem.Size = new Size(157, 22);
        uxItemDefaultMenuItem.Text = "&Default Browser";
        //
        // uxItemOpenWithSeparator1MenuItem
        //
        uxItemOpenWithSeparator1MenuItem.Name = "uxItemOpenWithSeparator1MenuItem";
        uxItemOpenWithSeparator1MenuItem.Size = new Size(154, 6);
        //
        // uxItemNavigateToMenuItem
        //
        uxItemNavigateToMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            uxItemNavigateToSelectedMenuItem,
            uxItemNavigateToSourceMenuItem});
        uxItemNavigateToMenuItem.Image = ((Image)(resources.GetObject("uxItemNavigateToMenuItem.Image")));
        uxItemNavigateToMenuItem.Name = "uxItemNavigateToMenuItem";
        uxItemNavigateToMenuItem.Size = new Size(137, 22);
        uxItemNavigateToMenuItem.Text = "Navigate To";
        uxItemNavigateToMenuItem.Visible = false;
        //
        // uxItemNavigateToSelectedMenuItem
        //
        uxItemNavigateToSelectedMenuItem.Name = "uxItemNavigateToSelectedMenuItem";
        uxItemNavigateToSelectedMenuItem.Size = new Size(158, 22);
        uxItemNavigateToSelectedMenuItem.Text = "Selected Item";
        //
        // uxItemNavigateToSourceMenuItem
        //
        uxItemNavigateToSourceMenuItem.Name = "uxItemNavigateToSourceMenuItem";
        uxItemNavigateToSourceMenuItem.Size = new Size(158, 22);
        uxItemNavigateToSourceMenuItem.Text = "Shortcut Source";
        //
        // uxItemSeparatorEditMenuItem
        //
        uxItemSeparatorEditMenuItem.Name = "uxItemSeparatorEditMenuItem";
        uxItemSeparatorEditMenuItem.Size = new Size(134, 6);
        //
        // uxItemCutMenuItem
        //
        uxItemCutMenuItem.Image = ((Image)(resources.GetObject("uxItemCutMenuItem.Image")));
        uxItemCutMenuItem.Name = "uxItemCutMenuItem";
        uxItemCutMenuItem.Size = new Size(137, 22);
        uxItemCutMenuItem.Text = "Cut";
        uxItemCutMenuItem.Click += new EventHandler(uxItemCutMenuItem_Click);
        //
        // uxItemCopyMenuItem
        //
        uxItemCopyMenuItem.Image = ((Image)(resources.GetObject("uxItemCopyMenuItem.Image")));
        uxItemCopyMenuItem.Name = "uxItemCopyMenuItem";
        uxItemCopyMenuItem.Size = new Size(137, 22);
        uxItemCopyMenuItem.Text = "Copy";
        uxItemCopyMenuItem.Click += new EventHandler(uxItemCopyMenuItem_Click);
        //
        // uxItemCopyUriMenuItem
        //
        uxItemCopyUriMenuItem.Image = ((Image)(resources.GetObject("uxItemCopyUriMenuItem.Image")));
        uxItemCopyUriMenuItem.Name = "uxItemCopyUriMenuItem";
        uxItemCopyUriMenuItem.Size = new Size(137, 22);
        uxItemCopyUriMenuItem.Text = "Copy URL";
        uxItemCopyUriMenuItem.Click += new EventHandler(uxItemCopyUriMenuItem_Click);
        //
        // uxItemPasteMenuItem
        //
        uxItemPasteMenuItem.Image = ((Image)(resources.GetObject("uxItemPasteMenuItem.Image")));
        uxItemPasteMenuItem.Name = "uxItemPasteMenuItem";
        uxItemPasteMenuItem.Size = new Size(137, 22);
        uxItemPasteMenuItem.Text = "Paste";
        uxItemPasteMenuItem.Click += new EventHandler(uxItemPasteMenuItem_Click);
        //
        // uxItemSeparatorReorderMenuItem
        //
        uxItemSeparatorReorderMenuItem.Name = "uxItemSeparatorReorderMenuItem";
        uxItemSeparatorReorderMenuItem.Size = new Size(134, 6);
        //
        // uxItemReorderMenuItem
        //
        uxItemReorderMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            uxItemMoveToTopMenuItem,
            uxItemMoveUpMenuItem,
            uxItemMoveDownMenuItem,
            uxItemMoveToBottomMenuItem});
        uxItemReorderMenuItem.Image = ImageResources.GetMoveUpDownImage();
        uxItemReorderMenuItem.Name = "uxItemReorderMenuItem";
        uxItemReorderMenuItem.Size = new Size(137, 22);
        uxItemReorderMenuItem.Text = "Reorder";
        //
        // uxItemMoveToTopMenuItem
        //
        uxItemMoveToTopMenuItem.Image = ImageResources.GetMoveToTopImage();
        uxItemMoveToTopMenuItem.Name = "uxItemMoveToTopMenuItem";
        uxItemMoveToTopMenuItem.Size = new Size(161, 22);
        uxItemMoveToTopMenuItem.Text = "Move to &Top";
        uxItemMoveToTopMenuItem.Click += new EventHandler(uxItemMoveToTopMenuItem_Click);
        //
        // uxItemMoveUpMenuItem
        //
        uxItemMoveUpMenuItem.Image = ImageResources.GetMoveUpImage();
        uxItemMoveUpMenuItem.Name = "uxItemMoveUpMenuItem";
        uxItemMoveUpMenuItem.Size = new Size(161, 22);
        uxItemMoveUpMenuItem.Text = "Move &Up";
        uxItemMoveUpMenuItem.Click += new EventHandler(uxItemMoveUpMenuItem_Click);
        //
        // uxItemMoveDownMenuItem
        //
        uxItemMoveDownMenuItem.Image = ImageResources.GetMoveDownImage();
        uxItemMoveDownMenuItem.Name = "uxItemMoveDownMenuItem";
        uxItemMoveDownMenuItem.Size = new Size(161, 22);
        uxItemMoveDownMenuItem.Text = "Move &Down";
        uxItemMoveDownMenuItem.Click += new EventHandler(uxItemMoveDownMenuItem_Click);
        //
        // uxItemMoveToBottomMenuItem
        //
        uxItemMoveToBottomMenuItem.Image = ImageResources.GetMoveToBottomImage();
        uxItemMoveToBottomMenuItem.Name = "uxItemMoveToBottomMenuItem";
        uxItemMoveToBottomMenuItem.Size = new Size(161, 22);
        uxItemMoveToBottomMenuItem.Text = "Move to &Bottom";
        uxItemMoveToBottomMenuItem.Click += new EventHandler(uxItemMoveToBottomMenuItem_Click);
        //
        // uxItemSeparatorNewMenuItem
        //
        uxItemSeparatorNewMenuItem.Name = "uxItemSeparatorNewMenuItem";
        uxItemSeparatorNewMenuItem.Size = new Size(134, 6);
        //
        // uxItemNewMenuItem
        //
        uxItemNewMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            uxItemNewFolderMenuItem,
            uxItemNewBookmarkMenuItem,
            uxItemNewSeparatorMenuItem});
        uxItemNewMenuItem.Image = ((Image)(resources.GetObject("uxItemNewMenuItem.Image")));
        uxItemNewMenuItem.Name = "uxItemNewMenuItem";
        uxItemNewMenuItem.Size = new Size(137, 22);
        uxItemNewMenuItem.Text = "New";
        //
        // uxItemNewFolderMenuItem
        //
        uxItemNewFolderMenuItem.Image = ((Image)(resources.GetObject("uxItemNewFolderMenuItem.Image")));
        uxItemNewFolderMenuItem.Name = "uxItemNewFolderMenuItem";
        uxItemNewFolderMenuItem.Size = new Size(128, 22);
        uxItemNewFolderMenuItem.Text = "Folder";
        uxItemNewFolderMenuItem.Click += new EventHandler(uxItemNewFolderMenuItem_Click);
        //
        // uxItemNewBookmarkMenuItem
        //
        uxItemNewBookmarkMenuItem.Image = ((Image)(resources.GetObject("uxItemNewBookmarkMenuItem.Image")));
        uxItemNewBookmarkMenuItem.Name = "uxItemNewBookmarkMenuItem";
        uxItemNewBookmarkMenuItem.Size = new Size(128, 22);
        uxItemNewBookmarkMenuItem.Text = "Bookmark";
        uxItemNewBookmarkMenuItem.Click += new EventHandler(uxItemNewBookmarkMenuItem_Click);
        //
        // uxItemNewSeparatorMenuItem
        //
        uxItemNewSeparatorMenuItem.Image = ((Image)(resources.GetObject("uxItemNewSeparatorMenuItem.Image")));
        uxItemNewSeparatorMenuItem.Name = "uxItemNewSeparatorMenuItem";
        uxItemNewSeparatorMenuItem.Size = new Size(128, 22);
        uxItemNewSeparatorMenuItem.Text = "Separator";
        uxItemNewSeparatorMenuItem.Visible = false;
        //
        // uxItemSeparatorValidateMenuItem
        //
        uxItemSeparatorValidateMenuItem.Name = "uxItemSeparatorValidateMenuItem";
        uxItemSeparatorValidateMenuItem.Size = new Size(134, 6);
        uxItemSeparatorValidateMenuItem.Visible = false;
        //
        // uxItemValidateMenuItem
        //
        uxItemValidateMenuItem.Image = ((Image)(resources.GetObject("uxItemValidateMenuItem.Image")));
        uxItemValidateMenuItem.Name = "uxItemValidateMenuItem";
        uxItemValidateMenuItem.Size = new Size(137, 22);
        uxItemValidateMenuItem.Text = "Validate...";
        uxItemValidateMenuItem.Visible = false;
        //
        // uxItemSeparatorDeleteMenuItem
        //
        uxItemSeparatorDeleteMenuItem.Name = "uxItemSeparatorDeleteMenuItem";
        uxItemSeparatorDeleteMenuItem.Size = new Size(134, 6);
        //
        // uxItemDeleteMenuItem
        //
        uxItemDeleteMenuItem.Image = ((Image)(resources.GetObject("uxItemDeleteMenuItem.Image")));
        uxItemDeleteMenuItem.Name = "uxItemDeleteMenuItem";
        uxItemDeleteMenuItem.Size = new Size(137, 22);
        uxItemDeleteMenuItem.Text = "Delete";
        uxItemDeleteMenuItem.Click += new EventHandler(uxItemDeleteMenuItem_Click);
        //
        // uxItemRenameMenuItem
        //
        uxItemRenameMenuItem.Image = ((Image)(resources.GetObject("uxItemRenameMenuItem.Image")));
        uxItemRenameMenuItem.Name = "uxItemRenameMenuItem";
        uxItemRenameMenuItem.Size = new Size(137, 22);
        uxItemRenameMenuItem.Text = "Rename";
        uxItemRenameMenuItem.Click += new EventHandler(uxItemRenameMenuItem_Click);
        //
        // uxListContextMenu
        //
        uxListContextMenu.Items.AddRange(new ToolStripItem[] {
            uxListViewMenuItem,
            uxListArrangeMenuItem,
            uxListColumnsMenuItem,
            uxListSeparatorPasteMenuItem,
            uxListPasteMenuItem,
            uxListSeparatorNewMenuItem,
            uxListNewMenuItem,
            uxListSeparatorRefreshMenuItem,
            uxListRefreshMenuItem});
        uxListContextMenu.Name = "uxListContextMenu";
        uxListContextMenu.Size = new Size(123, 154);
        uxListContextMenu.Opening += new CancelEventHandler(uxListContextMenu_Opening);
        //
        // uxListViewMenuItem
        //
        uxListViewMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            uxListDetailsMenuItem,
            uxListSmallIconsMenuItem,
            uxListLargeIconsMenuItem,
            uxListListMenuItem,
            uxListTilesMenuItem});
        uxListViewMenuItem.Image = ((Image)(resources.GetObject("uxListViewMenuItem.Image")));
        uxListViewMenuItem.Name = "uxListViewMenuItem";
        uxListViewMenuItem.Size = new Size(122, 22);
        uxListViewMenuItem.Text = "View";
        uxListViewMenuItem.DropDownOpening += new EventHandler(uxListViewMenuItem_DropDownOpening);
        uxListViewMenuItem.DropDownItemClicked += new ToolStripItemClickedEventHandler(uxListViewMenuItem_DropDownItemClicked);
        //
        // uxListDetailsMenuItem
        //
        uxListDetailsMenuItem.Name = "uxListDetailsMenuItem";
        uxListDetailsMenuItem.Size = new Size(134, 22);
        uxListDetailsMenuItem.Text = "Details";
        //
        // uxListSmallIconsMenuItem
        //
        uxListSmallIconsMenuItem.Name = "uxListSmallIconsMenuItem";
        uxListSmallIconsMenuItem.Size = new Size(134, 22);
        uxListSmallIconsMenuItem.Text = "Small Icons";
        //
        // uxListLargeIconsMenuItem
        //
        uxListLargeIconsMenuItem.Name = "uxListLargeIconsMenuItem";
        uxListLargeIconsMenuItem.Size = new Size(134, 22);
        uxListLargeIconsMenuItem.Text = "Large Icons";
        //
        // uxListListMenuItem
        //
        uxListListMenuItem.Name = "uxListListMenuItem";
        uxListListMenuItem.Size = new Size(134, 22);
        uxListListMenuItem.Text = "List";
        //
        // uxListTilesMenuItem
        //
        uxListTilesMenuItem.Name = "uxListTilesMenuItem";
        uxListTilesMenuItem.Size = new Size(134, 22);
        uxListTilesMenuItem.Text = "Tiles";
        //
        // uxListArrangeMenuItem
        //
        uxListArrangeMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            uxListArrangeSeparator1MenuItem,
            uxListAscendingMenuItem,
            uxListDescendingMenuItem,
            uxListArrangeSeparator2MenuItem,
            uxListUnsortedMenuItem});
        uxListArrangeMenuItem.Image = ((Image)(resources.GetObject("uxListArrangeMenuItem.Image")));
        uxListArrangeMenuItem.Name = "uxListArrangeMenuItem";
        uxListArrangeMenuItem.Size = new Size(122, 22);
        uxListArrangeMenuItem.Text = "Arrange";
        uxListArrangeMenuItem.DropDownOpening += new EventHandler(uxListArrangeMenuItem_DropDownOpening);
        uxListArrangeMenuItem.DropDownItemClicked += new ToolStripItemClickedEventHandler(uxListArrangeMenuItem_DropDownItemClicked);
        //
        // uxListArrangeSeparator1MenuItem
        //
        uxListArrangeSeparator1MenuItem.Name = "uxListArrangeSeparator1MenuItem";
        uxListArrangeSeparator1MenuItem.Size = new Size(133, 6);
        //
        // uxListAscendingMenuItem
        //
        uxListAscendingMenuItem.Name = "uxListAscendingMenuItem";
        uxListAscendingMenuItem.Size = new Size(136, 22);
        uxListAscendingMenuItem.Text = "Ascending";
        //
        // uxListDescendingMenuItem
        //
        uxListDescendingMenuItem.Name = "uxListDescendingMenuItem";
        uxListDescendingMenuItem.Size = new Size(136, 22);
        uxListDescendingMenuItem.Text = "Descending";
        //
        // uxListArrangeSeparator2MenuItem
        //
        uxListArrangeSeparator2MenuItem.Name = "uxListArrangeSeparator2MenuItem";
        uxListArrangeSeparator2MenuItem.Size = new Size(133, 6);
        //
        // uxListUnsortedMenuItem
        //
        uxListUnsortedMenuItem.Name = "uxListUnsortedMenuItem";
        uxListUnsortedMenuItem.Size = new Size(136, 22);
        uxListUnsortedMenuItem.Text = "Unsorted";
        //
        // uxListColumnsMenuItem
        //
        uxListColumnsMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            uxListColumnsSeparator1MenuItem,
            uxListColumnsResetMenuItem});
        uxListColumnsMenuItem.Image = ((Image)(resources.GetObject("uxListColumnsMenuItem.Image")));
        uxListColumnsMenuItem.Name = "uxListColumnsMenuItem";
        uxListColumnsMenuItem.Size = new Size(122, 22);
        uxListColumnsMenuItem.Text = "Columns";
        uxListColumnsMenuItem.DropDownOpening += new EventHandler(uxListColumnsMenuItem_DropDownOpening);
        uxListColumnsMenuItem.DropDownItemClicked += new ToolStripItemClickedEventHandler(uxListColumnsMenuItem_DropDownItemClicked);
        //
        // uxListColumnsSeparator1MenuItem
        //
        uxListColumnsSeparator1MenuItem.Name = "uxListColumnsSeparator1MenuItem";
        uxListColumnsSeparator1MenuItem.Size = new Size(99, 6);
        //
        // uxListColumnsResetMenuItem
        //
        uxListColumnsResetMenuItem.Name = "uxListColumnsResetMenuItem";
        uxListColumnsResetMenuItem.Size = new Size(102, 22);
        uxListColumnsResetMenuItem.Text = "Reset";
        uxListColumnsResetMenuItem.Click += new EventHandler(uxListColumnsResetMenuItem_Click);
        //
        // uxListSeparatorPasteMenuItem
        //
        uxListSeparatorPasteMenuItem.Name = "uxListSeparatorPasteMenuItem";
        uxListSeparatorPasteMenuItem.Size = new Size(119, 6);
        //
        // uxListPasteMenuItem
        //
        uxListPasteMenuItem.Image = ((Image)(resources.GetObject("uxListPasteMenuItem.Image")));
        uxListPasteMenuItem.Name = "uxListPasteMenuItem";
        uxListPasteMenuItem.Size = new Size(122, 22);
        uxListPasteMenuItem.Text = "Paste";
        uxListPasteMenuItem.Click += new EventHandler(uxListPasteMenuItem_Click);
        //
        // uxListSeparatorNewMenuItem
        //
        uxListSeparatorNewMenuItem.Name = "uxListSeparatorNewMenuItem";
        uxListSeparatorNewMenuItem.Size = new Size(119, 6);
        //
        // uxListNewMenuItem
        //
        uxListNewMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            uxListNewFolderMenuItem,
            uxListNewBookmarkMenuItem,
            uxListNewSeparatorMenuItem});
        uxListNewMenuItem.Image = ((Image)(resources.GetObject("uxListNewMenuItem.Image")));
        uxListNewMenuItem.Name = "uxListNewMenuItem";
        uxListNewMenuItem.Size = new Size(122, 22);
        uxListNewMenuItem.Text = "New";
        //
        // uxListNewFolderMenuItem
        //
        uxListNewFolderMenuItem.Image = ((Image)(resources.GetObject("uxListNewFolderMenuItem.Image")));
        uxListNewFolderMenuItem.Name = "uxListNewFolderMenuItem";
        uxListNewFolderMenuItem.Size = new Size(128, 22);
        uxListNewFolderMenuItem.Text = "Folder";
        uxListNewFolderMenuItem.Click += new EventHandler(uxListNewFolderMenuItem_Click);
        //
        // uxListNewBookmarkMenuItem
        //
        uxListNewBookmarkMenuItem.Image = ((Image)(resources.GetObject("uxListNewBookmarkMenuItem.Image")));
        uxListNewBookmarkMenuItem.Name = "uxListNewBookmarkMenuItem";
        uxListNewBookmarkMenuItem.Size = new Size(128, 22);
        uxListNewBookmarkMenuItem.Text = "Bookmark";
        uxListNewBookmarkMenuItem.Click += new EventHandler(uxListNewBookmarkMenuItem_Click);
        //
        // uxListNewSeparatorMenuItem
        //
        uxListNewSeparatorMenuItem.Image = ((Image)(resources.GetObject("uxListNewSeparatorMenuItem.Image")));
        uxListNewSeparatorMenuItem.Name = "uxListNewSeparatorMenuItem";
        uxListNewSeparatorMenuItem.Size = new Size(128, 22);
        uxListNewSeparatorMenuItem.Text = "Separator";
        uxListNewSeparatorMenuItem.Visible = false;
        //
        // uxListSeparatorRefreshMenuItem
        //
        uxListSeparatorRefreshMenuItem.Name = "uxListSeparatorRefreshMenuItem";
        uxListSeparatorRefreshMenuItem.Size = new Size(119, 6);
        //
        // uxListRefreshMenuItem
        //
        uxListRefreshMenuItem.Image = ((Image)(resources.GetObject("uxListRefreshMenuItem.Image")));
        uxListRefreshMenuItem.Name = "uxListRefreshMenuItem";
        uxListRefreshMenuItem.Size = new Size(122, 22);
        uxListRefreshMenuItem.Text = "Refresh";
        uxListRefreshMenuItem.Click += new EventHandler(uxListRefreshMenuItem_Click);
        //
        // uxDragContextMenu
        //
        uxDragContextMenu.Items.AddRange(new ToolStripItem[] {
            uxDragCopyHereMenuItem,
            uxDragMoveHereMenuItem,
            uxDragShortcutsHereMenuItem,
            uxDragSeparator1,
            uxDragCancelDragMenuItem});
        uxDragContextMenu.Name = "uxDragContextMenu";
        uxDragContextMenu.Size = new Size(190, 98);
        //
        // uxDragCopyHereMenuItem
        //
        uxDragCopyHereMenuItem.Name = "uxDragCopyHereMenuItem";
        uxDragCopyHereMenuItem.Size = new Size(189, 22);
        uxDragCopyHereMenuItem.Text = "Copy Here";
        uxDragCopyHereMenuItem.Click += new EventHandler(uxDragCopyHereMenuItem_Click);
        //
        // uxDragMoveHereMenuItem
        //
        uxDragMoveHereMenuItem.Font = new Font("Segoe UI", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        uxDragMoveHereMenuItem.Name = "uxDragMoveHereMenuItem";
        uxDragMoveHereMenuItem.Size = new Size(189, 22);
        uxDragMoveHereMenuItem.Text = "Move Here";
        uxDragMoveHereMenuItem.Click += new EventHandler(uxDragMoveHereMenuItem_Click);
        //
        // uxDragShortcutsHereMenuItem
        //
        uxDragShortcutsHereMenuItem.Name = "uxDragShortcutsHereMenuItem";
        uxDragShortcutsHereMenuItem.Size = new Size(189, 22);
        uxDragShortcutsHereMenuItem.Text = "Create Shortcuts Here";
        uxDragShortcutsHereMenuItem.Visible = false;
        uxDragShortcutsHereMenuItem.Click += new EventHandler(uxDragShortcutsHereMenuItem_Click);
        //
        // uxDragSeparator1
        //
        uxDragSeparator1.Name = "uxDragSeparator1";
        uxDragSeparator1.Size = new Size(186, 6);
        //
        // uxDragCancelDragMenuItem
        //
        uxDragCancelDragMenuItem.Name = "uxDragCancelDragMenuItem";
        uxDragCancelDragMenuItem.Size = new Size(189, 22);
        uxDragCancelDragMenuItem.Text = "Cancel";
        uxDragCancelDragMenuItem.Click += new EventHandler(uxDragCancelDragMenuItem_Click);
        //
        // BookmarkListView
        //
        AllowDrop = true;
        FullRowSelect = true;
        GridLines = true;
        HideSelection = false;
        LabelEdit = true;
        ShowItemToolTips = true;
        View = View.Details;
        contextMenuStrip1.ResumeLayout(false);
        uxListContextMenu.ResumeLayout(false);
        uxDragContextMenu.ResumeLayout(false);
        ResumeLayout(false);
    }

    #endregion

    #region Nested Types

    /// <summary>
    /// An entry of the "Visit With" menu; its key is the registry key of a browser format and is
    /// passed to the launcher, and IRemovableMenuItem marks it for removal when the menu is
    /// rebuilt.
    /// </summary>
    private sealed class BrowserMenuItem : ToolStripMenuItem, IRemovableMenuItem
    {
        private string _label;
        private string _key;

        public BrowserMenuItem(string label, string key)
        {
            Text = label;
            _label = label;
            _key = key;
        }

        public string GetLabel()
        {
            return _label;
        }

        public void SetLabel(string label)
        {
            _label = label;
        }

        public string GetKey()
        {
            return _key;
        }

        public void SetKey(string key)
        {
            _key = key;
        }
    }

    /// <summary>
    /// Signals that a NodeChanged handler vetoed a row; DoWork and Source_NodeAdded catch it around
    /// AddNode and simply skip that node.
    /// </summary>
    protected sealed class OperationCancelledException : Exception
    {
        public OperationCancelledException()
        {
        }
    }

    protected delegate NodeListItem NodeItemFactory(Node node);

    #endregion
}
