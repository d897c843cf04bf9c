/*
 * Edits a BookmarksPlace through a tabbed WinForms panel covering location, folder placement,
 * collection and backup, sorting, filtering, optimizing, validation and free-form options. The
 * constructor builds the controls, fills the format menu from the BookmarkRegistry and fills the
 * timestamp presets. It then applies translated text and resets every tab, which selects a default
 * format. LoadFromPlace copies a place into the controls. BuildBookmarksPlace copies the controls
 * back into the current place, or a new one, and stores it through SetBookmarksPlace, which
 * reloads the controls from it. Choosing a format raises OnProviderChanged, which enables or
 * disables the collection, backup and path controls from that format's capabilities and refills
 * the path list.
 */
#region

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PrileDex.Transmute.Bookmarks.Filtering;
using PrileDex.Transmute.Bookmarks.Porting;
using PrileDex.TransmutePro;

#endregion

/// <summary>
/// Panel for editing where and how bookmarks are placed.
/// </summary>
internal sealed class BookmarkPlacePanel : UserControl
{
    #region Instance Fields
    /// <summary>
    /// The place being edited, or null until one is set or built. When it is non-null,
    /// BuildBookmarksPlace writes into this same object instead of creating a new one, so any other
    /// holder of the reference sees the edits.
    /// </summary>
    private BookmarksPlace m_bookmarksPlace;
    /// <summary>
    /// Read-only flag reported by IsLocked and written only by SetLocked.
    /// </summary>
    private bool m_isDisplayOnly;

    /// <summary>
    /// Designer container for non-visual components; the format context menu is created with it,
    /// and Dispose releases it.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private TabControl uxTargetPages;
    private TabPage uxTargetLocationPage;
    private TabPage uxTargetSortingPage;
    private TableLayoutPanel uxTargetLocationLayout;
    private CollapsibleDetailsGroup uxTargetFormatGroup;
    private TableLayout uxTargetFormatGroupLayout;
    /// <summary>
    /// Shows the chosen format. Its selected item must be a BookmarkFormatMenuItem, because
    /// BuildBookmarksPlace and OnProviderChanged cast it to read the format key.
    /// </summary>
    private ActionDropDownButton uxTargetFormatValue;
    private CollapsibleDetailsGroup uxTargetPathGroup;
    private TableLayout uxTargetLocationGroupLayout;
    private Label uxTargetPathLabel;
    /// <summary>
    /// Path selector whose drop-down list ResetPathValueList refills from the selected format's
    /// known bookmark files.
    /// </summary>
    private FileSelector uxTargetPathValue;
    private TableLayout uxTargetSortingLayout;
    private GroupBox uxTargetSortingTypeGroup;
    private TableLayout uxTargetSortingTypeGroupLayout;
    private RadioButton uxTargetSortingTypeDoNotSort;
    private RadioButton uxTargetSortingTypeBookmarksFirst;
    private RadioButton uxTargetSortingTypeFoldersFirst;
    private GroupBox uxTargetSortingItemGroup;
    private TableLayout uxTargetSortingItemGroupLayout;
    /// <summary>
    /// The three sort property combos share one index order: 0 Name, 1 LastModified, 2 Created, 3
    /// Reversed. LoadFromPlace and BuildBookmarksPlace both depend on that order, and
    /// UpdateTranslation refills the items in the same order.
    /// </summary>
    private ComboBox uxTargetSortingItemSortBookmarksProperty;
    private CheckBox uxTargetSortingItemSortBookmarksOption;
    private CheckBox uxTargetSortingItemSortFoldersOption;
    private CheckBox uxTargetSortingItemSortFoldersReverse;
    private CheckBox uxTargetSortingItemSortBookmarksReverse;
    private ComboBox uxTargetSortingItemSortFoldersProperty;
    private TabPage uxTargetFolderPage;
    private TableLayoutPanel uxTargetFolderLayout;
    private CollapsibleDetailsGroup uxTargetFolderGroup;
    private TableLayout uxTargetFolderGroupLayout;
    private TextBox uxTargetExistingFolderValue;
    private TextBox uxTargetNewFolderValue;
    private RadioButton uxTargetRootFolderChoice;
    private RadioButton uxTargetNewFolderChoice;
    private RadioButton uxTargetExistingFolderChoice;
    private CheckBox uxTargetAppendTimestamp;
    /// <summary>
    /// Editable combo holding TimestampFormatItem presets. Text typed by the user is also accepted
    /// and is returned as a custom pattern by GetActiveTimestampFormat.
    /// </summary>
    private ComboBox uxTargetExportTimestampFormat;
    /// <summary>
    /// Filled by InitializeFormatMenu with one BookmarkFormatMenuItem per registered format, then
    /// attached to uxTargetFormatValue.
    /// </summary>
    private ContextMenuStrip uxTargetFormatMenu;
    private CheckBox uxTargetSortingItemSortAllOption;
    private ComboBox uxTargetSortingItemSortAllProperty;
    private CheckBox uxTargetSortingItemSortAllReverse;
    private TabPage uxCollectionPage;
    private TableLayoutPanel uxCollectionLayout;
    private CollapsibleDetailsGroup uxCollectionGroup;
    private TableLayout uxCollectionGroupLayout;
    private CheckBox uxOverwriteCollection;
    private CollapsibleDetailsGroup uxBackupGroup;
    private TableLayout uxBackupGroupLayout;
    private Label uxBackupPathLabel;
    private FileSelector uxBackupPathValue;
    private TableLayoutPanel tableLayoutPanel1;
    private CollapsibleDetailsGroup optionsGroupBox1;
    private TableLayout doubleBufferedTableLayoutPanel1;
    private ActionDropDownButton dropDownButton1;
    private CollapsibleDetailsGroup optionsGroupBox2;
    private TableLayout doubleBufferedTableLayoutPanel2;
    private Label label1;
    private FileSelector fileSelector1;
    private TableLayout uxBackupOptionLayout;
    private CheckBox uxBackupCollectionOnlyIfChanging;
    private CheckBox uxBackupCollection;
    private CheckBox uxCreateCollection;
    private TabPage uxFilteringPage;
    /// <summary>
    /// Each row is an ExpressionVisualizerContainer holding one filter expression, created by
    /// CreateFilteringListControl or by LoadFromPlace.
    /// </summary>
    private ListPanel uxFilteringList;
    private CollapsibleDetailsGroup uxTargetAuthenticationGroup;
    private TableLayout uxTargetAuthenticationGroupLayout;
    private Label uxTargetUsernameLabel;
    private TextBox uxTargetPasswordValue;
    private Label uxTargetPasswordLabel;
    private TextBox uxTargetUsernameValue;
    private TabPage uxOptimizingPage;
    private TableLayout uxOptimizingLayout;
    private GroupBox uxOptimizingDuplicatesGroup;
    private TableLayout uxOptimizingDuplicatesLayout;
    private RadioButton uxOptimizingDuplicatesNone;
    private RadioButton uxOptimizingDuplicatesPerFolder;
    private RadioButton uxOptimizingDuplicatesAll;
    private GroupBox uxOptimizingOptionsGroup;
    private TableLayout uxOptimizingOptionsLayout;
    private CheckBox uxOptimizingOptionsRemoveEmptyFolders;
    private TabPage uxCustomPage;
    private TextBox uxCustomOptions;
    private TabPage uxValidationPage;
    private TableLayout uxValidationLayout;
    private GroupBox uxValidationGroup;
    private TableLayout uxValidationGroupLayout;
    private CheckBox uxValidationRemove;
    private TableLayout doubleBufferedTableLayoutPanel3;
    private GroupBox groupBox1;
    private TableLayout doubleBufferedTableLayoutPanel4;
    private RadioButton radioButton1;
    private RadioButton radioButton2;
    private RadioButton radioButton3;
    private GroupBox groupBox2;
    private TableLayout doubleBufferedTableLayoutPanel5;
    private CheckBox checkBox1;
    private CheckBox uxTargetCreateNamedFolder;
    #endregion Instance Fields

    #region Constructors

    /// <summary>
    /// The order of these calls matters. The format menu must exist before ResetAllSettings,
    /// because ResetFormatSelection selects a menu item and then reads it back. UpdateTranslation
    /// runs before the reset so that the sort combos already hold their four entries when the reset
    /// sets their indexes.
    /// </summary>
    public BookmarkPlacePanel()
    {
        InitializeComponent();
        InitializeFormatMenu();
        InitializeFilteringList();
        UpdateTimestamps();
        InitializeMischellaneous();
        UpdateTranslation();

        // Afterwards the current place is null, so the panel edits nothing stored until
        // SetBookmarksPlace or BuildBookmarksPlace is called.
        ResetAllSettings();
    }

    #endregion Constructors

    #region Instance Methods

    /// <summary>
    /// Resets every tab of the panel to its default values.
    /// </summary>
    public void ResetAllSettings()
    {
        // Runs first. It clears the current place and selects the default format, and the format's
        // capabilities then set the enabled state of the collection, backup and path controls. The
        // later resets only set values.
        ResetFormatSelection();
        ResetDestinationDefaults();
        ResetSortingDefaults();
        ResetCollectionDefaults();
        ClearFilters();
        ResetOptimizingDefaults();
        ResetValidationDefaults();
        ResetCustomOptions();
    }

    /// <summary>
    /// Used to translate tooltips / text
    /// </summary>
    private void UpdateTranslation()
    {
        // Tab Pages
        uxTargetLocationPage.Text = StringResources.GetString("209");
        // Keys are looked up one by one. The same key is reused where a group and its label, or a
        // tab and its group, share text.
        uxTargetFormatGroup.Text = StringResources.GetString("210");
        uxTargetPathGroup.Text = StringResources.GetString("211");
        uxTargetPathLabel.Text = StringResources.GetString("211");
        uxTargetAuthenticationGroup.Text = StringResources.GetString("212");
        uxTargetUsernameLabel.Text = StringResources.GetString("213");
        uxTargetPasswordLabel.Text = StringResources.GetString("214");

        uxTargetFolderPage.Text = StringResources.GetString("215");
        uxTargetFolderGroup.Text = StringResources.GetString("215");
        uxTargetRootFolderChoice.Text = StringResources.GetString("216");
        uxTargetExistingFolderChoice.Text = StringResources.GetString("217");
        uxTargetCreateNamedFolder.Text = StringResources.GetString("403");
        uxTargetNewFolderChoice.Text = StringResources.GetString("219");
        uxTargetAppendTimestamp.Text = StringResources.GetString("220");

        uxCollectionPage.Text = StringResources.GetString("237");
        uxCollectionGroup.Text = StringResources.GetString("237");
        uxCreateCollection.Text = StringResources.GetString("238");
        uxOverwriteCollection.Text = StringResources.GetString("239");

        uxBackupGroup.Text = StringResources.GetString("240");
        uxBackupCollection.Text = StringResources.GetString("241");
        uxBackupCollectionOnlyIfChanging.Text = StringResources.GetString("242");
        uxBackupPathLabel.Text = StringResources.GetString("211");
        uxBackupPathValue.SetBrowseTitle(StringResources.GetString("454"));
        
        // Sorting tab
        uxTargetSortingPage.Text = StringResources.GetString("243");
        uxTargetSortingTypeGroup.Text = StringResources.GetString("244");
        uxTargetSortingTypeDoNotSort.Text = StringResources.GetString("245");
        uxTargetSortingTypeFoldersFirst.Text = StringResources.GetString("246");
        uxTargetSortingTypeBookmarksFirst.Text = StringResources.GetString("247");

        uxTargetSortingItemGroup.Text = StringResources.GetString("248");
        uxTargetSortingItemSortAllOption.Text = StringResources.GetString("249");
        uxTargetSortingItemSortAllReverse.Text = StringResources.GetString("252");
        uxTargetSortingItemSortFoldersOption.Text = StringResources.GetString("250");
        uxTargetSortingItemSortFoldersReverse.Text = StringResources.GetString("252");

        uxTargetSortingItemSortBookmarksOption.Text = StringResources.GetString("251");
        uxTargetSortingItemSortBookmarksReverse.Text = StringResources.GetString("252");
        // Clearing the items resets SelectedIndex to -1, so each combo loses its selection until a
        // reset or load sets it again. The entries must stay four and in this order, because
        // LoadFromPlace and BuildBookmarksPlace map sort kinds to these indexes.
        uxTargetSortingItemSortAllProperty.Items.Clear();
        uxTargetSortingItemSortAllProperty.Items.Add(StringResources.GetString("453"));
        uxTargetSortingItemSortAllProperty.Items.Add(StringResources.GetString("406"));
        uxTargetSortingItemSortAllProperty.Items.Add(StringResources.GetString("407"));
        uxTargetSortingItemSortAllProperty.Items.Add(StringResources.GetString("408"));
        uxTargetSortingItemSortFoldersProperty.Items.Clear();
        uxTargetSortingItemSortFoldersProperty.Items.Add(StringResources.GetString("453"));
        uxTargetSortingItemSortFoldersProperty.Items.Add(StringResources.GetString("406"));
        uxTargetSortingItemSortFoldersProperty.Items.Add(StringResources.GetString("407"));
        uxTargetSortingItemSortFoldersProperty.Items.Add(StringResources.GetString("408"));
        uxTargetSortingItemSortBookmarksProperty.Items.Clear();
        uxTargetSortingItemSortBookmarksProperty.Items.Add(StringResources.GetString("453"));
        uxTargetSortingItemSortBookmarksProperty.Items.Add(StringResources.GetString("406"));
        uxTargetSortingItemSortBookmarksProperty.Items.Add(StringResources.GetString("407"));
        uxTargetSortingItemSortBookmarksProperty.Items.Add(StringResources.GetString("408"));

        // Filtering tab
        uxFilteringPage.Text = StringResources.GetString("253");
        // The add and remove buttons of the filter list are labelled through its control grid.
        uxFilteringList.GetControlGrid().SetRemoveText(StringResources.GetString("255"));
        uxFilteringList.GetControlGrid().SetAddText(StringResources.GetString("259"));

        // Optimizing tab
        uxOptimizingPage.Text = StringResources.GetString("266");
        uxOptimizingDuplicatesGroup.Text = StringResources.GetString("262");
        uxOptimizingDuplicatesNone.Text = StringResources.GetString("263");
        uxOptimizingDuplicatesAll.Text = StringResources.GetString("264");
        uxOptimizingDuplicatesPerFolder.Text = StringResources.GetString("265");
        uxOptimizingOptionsGroup.Text = StringResources.GetString("208");
        uxOptimizingOptionsRemoveEmptyFolders.Text = StringResources.GetString("267");

        // Validation
        uxValidationPage.Text = StringResources.GetString("502");
        uxValidationGroup.Text = StringResources.GetString("502");
        uxValidationRemove.Text = StringResources.GetString("503");

        // Custom
        uxCustomPage.Text = StringResources.GetString("208");
    }

    /// <summary>
    /// Gets the place to display.
    /// </summary>
    internal BookmarksPlace GetBookmarksPlace()
    {
        return m_bookmarksPlace;
    }

    /// <summary>
    /// Sets the place to display.
    /// </summary>
    internal void SetBookmarksPlace(BookmarksPlace bookmarksPlace)
    {
        // The place is stored and the controls are loaded from it in one step, so the controls
        // show the stored place. Passing null selects only a default format, because LoadFromPlace
        // returns early for null.
        m_bookmarksPlace = bookmarksPlace;
        LoadFromPlace(m_bookmarksPlace);
    }

    /// <summary>
    /// Gets whether or not the display is read only.
    /// </summary>
    public bool IsLocked()
    {
        return m_isDisplayOnly;
    }

    /// <summary>
    /// Sets whether or not the display is read only.
    /// </summary>
    public void SetLocked(bool value)
    {
        // Disabling a layout disables everything inside it as a whole. The child controls keep
        // their own Enabled values, so the per-option enabling rules apply again after unlocking.
        m_isDisplayOnly = value;

        // disable entire page
        uxTargetLocationLayout.Enabled = !value; // location
        uxTargetFolderLayout.Enabled = !value; // folder
        uxTargetSortingLayout.Enabled = !value; // sorting
    }

    /// <summary>
    /// Shows the given place in the panel controls.
    /// </summary>
    protected void LoadFromPlace(BookmarksPlace bookmarksPlace)
    {
        // reset to blank if first time
        if (bookmarksPlace == null)
        {
            // lets set it to the chrome json as a default
            ToolStripItem foundItem = FindFormatMenuItem("ChromeJson");
            // With no place, the default format is looked up by its key. If that key is not
            // registered, the first menu item is used instead, and if the menu is missing or empty
            // nothing is selected.
            if (foundItem != null)
            {
                uxTargetFormatValue.SetSelectedItem(foundItem);
            }
            else if (uxTargetFormatValue.GetMenu() != null && uxTargetFormatValue.GetMenu().Items.Count > 0)
            {
                uxTargetFormatValue.SetSelectedItem(uxTargetFormatValue.GetMenu().Items[0]);
            }
            // The early return leaves every other tab as it was. ResetAllSettings relies on its
            // other reset calls to supply those defaults.
            return;
        }

        // A null handler keeps whichever format is currently selected.
        if (bookmarksPlace.BookmarkHandler != null)
        {
            uxTargetFormatValue.SetSelectedItem(FindFormatMenuItem(bookmarksPlace.BookmarkHandler));
        }
        // Selecting a format above can raise OnTargetProviderChanged, which refills this list and
        // selects its first entry. Clearing the selection and then writing the stored path makes
        // the place's own path the one shown.
        uxTargetPathValue.GetPathBox().SelectedItem = null;
        uxTargetPathValue.GetPathBox().Text = bookmarksPlace.Path;
        // Null credentials are shown as empty boxes.
        uxTargetUsernameValue.Text = bookmarksPlace.Username ?? string.Empty;
        uxTargetPasswordValue.Text = bookmarksPlace.Password ?? string.Empty;

        // folder
        if (bookmarksPlace.PlacementKind == BookmarkPlacementKind.NewFolder)
        {
            // Checking one placement radio button unchecks the others in the group. Their
            // CheckedChanged handlers then enable only the inputs of the chosen kind. A kind
            // outside these three leaves the radio buttons as they were.
            uxTargetNewFolderChoice.Checked = true;

            uxTargetNewFolderValue.Text = bookmarksPlace.Placement;
            uxTargetAppendTimestamp.Checked = bookmarksPlace.AppendTimestamp;
            // The timestamp pattern is restored only when appending is on. Otherwise the combo
            // keeps whatever text it already had.
            if (uxTargetAppendTimestamp.Checked)
            {
                SelectTimestampFormat(bookmarksPlace.TimestampFormat);
            }
        }
        else if (bookmarksPlace.PlacementKind == BookmarkPlacementKind.SpecifiedFolder)
        {
            uxTargetExistingFolderChoice.Checked = true;
            uxTargetCreateNamedFolder.Checked = bookmarksPlace.CreateNamedFolder;
            uxTargetExistingFolderValue.Text = bookmarksPlace.Placement ?? string.Empty;
        }
        else if (bookmarksPlace.PlacementKind == BookmarkPlacementKind.RootFolder)
        {
            uxTargetRootFolderChoice.Checked = true;
        }

        // collection
        uxCreateCollection.Checked = bookmarksPlace.Create;
        uxOverwriteCollection.Checked = bookmarksPlace.Overwrite;

        // backups
        uxBackupCollectionOnlyIfChanging.Checked = bookmarksPlace.BackupOnlyWhenChanged;
        // Backup is set after the only-if-changing box. If this turns backups off,
        // uxBackupCollection_CheckedChanged clears and disables that box, but the handler runs
        // only when the value actually changes.
        uxBackupCollection.Checked = bookmarksPlace.Backup;
        uxBackupPathValue.SetPath(bookmarksPlace.BackupPath);            

        // sorting
        if (bookmarksPlace.TypeSortOrder == SortTypeKind.None)
        {
            // A type sort kind outside these three leaves the type radio buttons unchanged.
            uxTargetSortingTypeDoNotSort.Checked = true;
        }
        else if (bookmarksPlace.TypeSortOrder == SortTypeKind.FoldersFirst)
        {
            uxTargetSortingTypeFoldersFirst.Checked = true;
        }
        else if (bookmarksPlace.TypeSortOrder == SortTypeKind.BookmarksFirst)
        {
            uxTargetSortingTypeBookmarksFirst.Checked = true;
        }

        // Each sort kind becomes a check box plus a property index. None unchecks the box and
        // resets the index to 0. Name, LastModified, Created and Reversed check the box and select
        // 0, 1, 2 and 3. For example, AllSortOrder Created checks sort-all and selects index 2.
        if (bookmarksPlace.AllSortOrder == SortItemKind.None)
        {
            // Setting sort-all to checked fires its handler, which clears and disables the folder
            // and bookmark boxes. Setting it unchecked re-enables them.
            uxTargetSortingItemSortAllOption.Checked = false;
            uxTargetSortingItemSortAllProperty.SelectedIndex = 0;
        }
        else if (bookmarksPlace.AllSortOrder == SortItemKind.Name)
        {
            uxTargetSortingItemSortAllOption.Checked = true;
            uxTargetSortingItemSortAllProperty.SelectedIndex = 0;
        }
        else if (bookmarksPlace.AllSortOrder == SortItemKind.LastModified)
        {
            uxTargetSortingItemSortAllOption.Checked = true;
            uxTargetSortingItemSortAllProperty.SelectedIndex = 1;
        }
        else if (bookmarksPlace.AllSortOrder == SortItemKind.Created)
        {
            uxTargetSortingItemSortAllOption.Checked = true;
            uxTargetSortingItemSortAllProperty.SelectedIndex = 2;
        }
        else if (bookmarksPlace.AllSortOrder == SortItemKind.Reversed)
        {
            uxTargetSortingItemSortAllOption.Checked = true;
            uxTargetSortingItemSortAllProperty.SelectedIndex = 3;
        }
        // The reverse flag is copied as is, independent of whether sorting is on.
        uxTargetSortingItemSortAllReverse.Checked = bookmarksPlace.AllSortOrderReversed;

        // If a place has both sort-all and a per-type sort set, the per-type assignment below
        // fires the handlers that clear and disable sort-all. The per-type choice wins. For
        // example, all=Created with bookmarks=Name ends with only the bookmarks box checked.
        if (bookmarksPlace.BookmarkSortOrder == SortItemKind.None)
        {
            uxTargetSortingItemSortBookmarksOption.Checked = false;
            uxTargetSortingItemSortBookmarksProperty.SelectedIndex = 0;
        }
        else if (bookmarksPlace.BookmarkSortOrder == SortItemKind.Name)
        {
            uxTargetSortingItemSortBookmarksOption.Checked = true;
            uxTargetSortingItemSortBookmarksProperty.SelectedIndex = 0;
        }
        else if (bookmarksPlace.BookmarkSortOrder == SortItemKind.LastModified)
        {
            uxTargetSortingItemSortBookmarksOption.Checked = true;
            uxTargetSortingItemSortBookmarksProperty.SelectedIndex = 1;
        }
        else if (bookmarksPlace.BookmarkSortOrder == SortItemKind.Created)
        {
            uxTargetSortingItemSortBookmarksOption.Checked = true;
            uxTargetSortingItemSortBookmarksProperty.SelectedIndex = 2;
        }
        else if (bookmarksPlace.BookmarkSortOrder == SortItemKind.Reversed)
        {
            uxTargetSortingItemSortBookmarksOption.Checked = true;
            uxTargetSortingItemSortBookmarksProperty.SelectedIndex = 3;
        }
        uxTargetSortingItemSortBookmarksReverse.Checked = bookmarksPlace.BookmarkSortOrderReversed;

        if (bookmarksPlace.FolderSortOrder == SortItemKind.None)
        {
            uxTargetSortingItemSortFoldersOption.Checked = false;
            uxTargetSortingItemSortFoldersProperty.SelectedIndex = 0;
        }
        else if (bookmarksPlace.FolderSortOrder == SortItemKind.Name)
        {
            uxTargetSortingItemSortFoldersOption.Checked = true;
            uxTargetSortingItemSortFoldersProperty.SelectedIndex = 0;
        }
        else if (bookmarksPlace.FolderSortOrder == SortItemKind.LastModified)
        {
            uxTargetSortingItemSortFoldersOption.Checked = true;
            uxTargetSortingItemSortFoldersProperty.SelectedIndex = 1;
        }
        else if (bookmarksPlace.FolderSortOrder == SortItemKind.Created)
        {
            uxTargetSortingItemSortFoldersOption.Checked = true;
            uxTargetSortingItemSortFoldersProperty.SelectedIndex = 2;
        }
        else if (bookmarksPlace.FolderSortOrder == SortItemKind.Reversed)
        {
            uxTargetSortingItemSortFoldersOption.Checked = true;
            uxTargetSortingItemSortFoldersProperty.SelectedIndex = 3;
        }
        uxTargetSortingItemSortFoldersReverse.Checked = bookmarksPlace.FolderSortOrderReversed;

        // filtering
        uxFilteringList.ClearRows();
        // Rows are cleared first, so loading replaces the filters instead of appending to them. A
        // null expression list leaves the tab empty.
        if (bookmarksPlace.FilterExpressions != null)
        {
            foreach (Expression expression in bookmarksPlace.FilterExpressions)
            {
                uxFilteringList.AddControl(new ExpressionVisualizerContainer(expression));
            }
        }

        // optimizing
        if (bookmarksPlace.DuplicateRemoveKind == DuplicateSearchKind.RemoveNone)
        {
            // A duplicate kind outside these three leaves the radio buttons unchanged.
            uxOptimizingDuplicatesNone.Checked = true;
        }
        else if (bookmarksPlace.DuplicateRemoveKind == DuplicateSearchKind.RemoveAll)
        {
            uxOptimizingDuplicatesAll.Checked = true;
        }
        else if (bookmarksPlace.DuplicateRemoveKind == DuplicateSearchKind.RemovePerFolder)
        {
            uxOptimizingDuplicatesPerFolder.Checked = true;
        }
        uxOptimizingOptionsRemoveEmptyFolders.Checked = bookmarksPlace.RemoveEmptyFolders;

        // validation
        uxValidationRemove.Checked = bookmarksPlace.ValidateBookmarks;

        // custom
        uxCustomOptions.Text = bookmarksPlace.Options ?? string.Empty;
    }


    /// <summary>
    /// Gets the format menu item associated with the specified key.
    /// </summary>
    /// <param name="name">The internal key of the format, as different from its display name.</param>
    /// <returns>A format menu item, null if not found.</returns>
    internal BookmarkFormatMenuItem FindFormatMenuItem(string name)
    {
        // Linear scan using the ordinal, case-sensitive string.Equals, returning the first item
        // whose key matches. The foreach casts every item to ToolStripMenuItem, so the menu must
        // hold only menu items. InitializeFormatMenu adds only BookmarkFormatMenuItem entries.
        foreach (ToolStripMenuItem currentItem in uxTargetFormatMenu.Items)
        {
            BookmarkFormatMenuItem currentProviderItem = currentItem as BookmarkFormatMenuItem;
            if (currentProviderItem != null)
            {
                if (string.Equals(currentProviderItem.GetFormatKey(), name))
                {
                    return currentProviderItem;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Builds the place from the panel controls and makes it the current place.
    /// </summary>
    public BookmarksPlace BuildBookmarksPlace()
    {
        // The existing place is edited in place, and only a missing place gets a new instance.
        BookmarksPlace bookmarksPlace = GetBookmarksPlace();

        if (bookmarksPlace == null)
        {
            bookmarksPlace = new BookmarksPlace();
        }

        // folder
        if (uxTargetNewFolderChoice.Checked)
        {
            // Fields of the kinds that were not chosen are left untouched. For example, switching
            // to RootFolder keeps the old Placement text on the place.
            bookmarksPlace.PlacementKind = BookmarkPlacementKind.NewFolder;
            bookmarksPlace.Placement = uxTargetNewFolderValue.Text;
            bookmarksPlace.AppendTimestamp = uxTargetAppendTimestamp.Checked;
            if (uxTargetAppendTimestamp.Checked)
            {
                // TimestampFormat is written only while appending is on. Turning appending off
                // keeps the previous pattern on the place.
                bookmarksPlace.TimestampFormat = GetActiveTimestampFormat();
            }
        }
        else if (uxTargetExistingFolderChoice.Checked)
        {
            bookmarksPlace.PlacementKind = BookmarkPlacementKind.SpecifiedFolder;
            bookmarksPlace.CreateNamedFolder = uxTargetCreateNamedFolder.Checked;
            bookmarksPlace.Placement = uxTargetExistingFolderValue.Text;
        }
        else if (uxTargetRootFolderChoice.Checked)
        {
            bookmarksPlace.PlacementKind = BookmarkPlacementKind.RootFolder;
        }

        // The cast requires the selected item to be a BookmarkFormatMenuItem. The format key is
        // stored here, not the display text.
        bookmarksPlace.BookmarkHandler = ((BookmarkFormatMenuItem) uxTargetFormatValue.GetSelectedItem()).GetFormatKey();
        // Double quotes are removed anywhere in the path and outer whitespace is trimmed. For
        // example, a pasted path wrapped in quotes with a trailing space loses both.
        bookmarksPlace.Path = uxTargetPathValue.GetPath().Replace("\"", String.Empty).Trim();
        bookmarksPlace.Username = uxTargetUsernameValue.Text;
        bookmarksPlace.Password = uxTargetPasswordValue.Text;

        // collection
        bookmarksPlace.Create = uxCreateCollection.Checked;
        bookmarksPlace.Overwrite = uxOverwriteCollection.Checked;

        // backups
        bookmarksPlace.BackupOnlyWhenChanged = uxBackupCollectionOnlyIfChanging.Checked;
        bookmarksPlace.Backup = uxBackupCollection.Checked;
        bookmarksPlace.BackupPath = uxBackupPathValue.GetPath();

        // sorting
        if (uxTargetSortingTypeDoNotSort.Checked)
        {
            bookmarksPlace.TypeSortOrder = SortTypeKind.None;
        }
        else if (uxTargetSortingTypeFoldersFirst.Checked)
        {
            bookmarksPlace.TypeSortOrder = SortTypeKind.FoldersFirst;
        }
        else if (uxTargetSortingTypeBookmarksFirst.Checked)
        {
            bookmarksPlace.TypeSortOrder = SortTypeKind.BookmarksFirst;
        }

        // If the box is unchecked, the result is None whatever the index. Otherwise indexes 0 to 3
        // become Name, LastModified, Created and Reversed. An index of -1 matches no branch and
        // leaves AllSortOrder unchanged. The same mapping follows for bookmarks and folders.
        if (!uxTargetSortingItemSortAllOption.Checked)
        {
            bookmarksPlace.AllSortOrder = SortItemKind.None;
        }
        else if (uxTargetSortingItemSortAllProperty.SelectedIndex == 0)
        {
            bookmarksPlace.AllSortOrder = SortItemKind.Name;
        }
        else if (uxTargetSortingItemSortAllProperty.SelectedIndex == 1)
        {
            bookmarksPlace.AllSortOrder = SortItemKind.LastModified;
        }
        else if (uxTargetSortingItemSortAllProperty.SelectedIndex == 2)
        {
            bookmarksPlace.AllSortOrder = SortItemKind.Created;
        }
        else if (uxTargetSortingItemSortAllProperty.SelectedIndex == 3)
        {
            bookmarksPlace.AllSortOrder = SortItemKind.Reversed;
        }
        bookmarksPlace.AllSortOrderReversed = uxTargetSortingItemSortAllReverse.Checked;

        if (!uxTargetSortingItemSortBookmarksOption.Checked)
        {
            bookmarksPlace.BookmarkSortOrder = SortItemKind.None;
        }
        else if (uxTargetSortingItemSortBookmarksProperty.SelectedIndex == 0)
        {
            bookmarksPlace.BookmarkSortOrder = SortItemKind.Name;
        }
        else if (uxTargetSortingItemSortBookmarksProperty.SelectedIndex == 1)
        {
            bookmarksPlace.BookmarkSortOrder = SortItemKind.LastModified;
        }
        else if (uxTargetSortingItemSortBookmarksProperty.SelectedIndex == 2)
        {
            bookmarksPlace.BookmarkSortOrder = SortItemKind.Created;
        }
        else if (uxTargetSortingItemSortBookmarksProperty.SelectedIndex == 3)
        {
            bookmarksPlace.BookmarkSortOrder = SortItemKind.Reversed;
        }
        bookmarksPlace.BookmarkSortOrderReversed = uxTargetSortingItemSortBookmarksReverse.Checked;

        if (!uxTargetSortingItemSortFoldersOption.Checked)
        {
            bookmarksPlace.FolderSortOrder = SortItemKind.None;
        }
        else if (uxTargetSortingItemSortFoldersProperty.SelectedIndex == 0)
        {
            bookmarksPlace.FolderSortOrder = SortItemKind.Name;
        }
        else if (uxTargetSortingItemSortFoldersProperty.SelectedIndex == 1)
        {
            bookmarksPlace.FolderSortOrder = SortItemKind.LastModified;
        }
        else if (uxTargetSortingItemSortFoldersProperty.SelectedIndex == 2)
        {
            bookmarksPlace.FolderSortOrder = SortItemKind.Created;
        }
        else if (uxTargetSortingItemSortFoldersProperty.SelectedIndex == 3)
        {
            bookmarksPlace.FolderSortOrder = SortItemKind.Reversed;
        }
        bookmarksPlace.FolderSortOrderReversed = uxTargetSortingItemSortFoldersReverse.Checked;

        // filtering
        bookmarksPlace.FilterExpressions = new List<Expression>();
        
        // A new list replaces the old one each time. Only rows that are
        // ExpressionVisualizerContainer controls contribute, in the order the list returns them.
        foreach (Control flowControl in uxFilteringList.GetControls())
        {
            ExpressionVisualizerContainer visualizerContainer = flowControl as ExpressionVisualizerContainer;
            if (visualizerContainer != null)
            {
                bookmarksPlace.FilterExpressions.Add(visualizerContainer.GetExpression());
            }
        }

        // optimizing
        if (uxOptimizingDuplicatesNone.Checked)
        {
            // If no duplicate radio is checked, the stored kind is left unchanged.
            bookmarksPlace.DuplicateRemoveKind = DuplicateSearchKind.RemoveNone;
        }
        else if (uxOptimizingDuplicatesAll.Checked)
        {
            bookmarksPlace.DuplicateRemoveKind = DuplicateSearchKind.RemoveAll;
        }
        else if (uxOptimizingDuplicatesPerFolder.Checked)
        {
            bookmarksPlace.DuplicateRemoveKind = DuplicateSearchKind.RemovePerFolder;
        }
        bookmarksPlace.RemoveEmptyFolders = uxOptimizingOptionsRemoveEmptyFolders.Checked;

        // validation
        bookmarksPlace.ValidateBookmarks = uxValidationRemove.Checked;

        // custom
        if (string.IsNullOrEmpty(uxCustomOptions.Text))
        {
            // Empty text is stored as null. LoadFromPlace shows null as empty text, so the round
            // trip is stable.
            bookmarksPlace.Options = null;
        }
        else
        {
            bookmarksPlace.Options = uxCustomOptions.Text;
        }

        // Storing the built place reloads every control from it, so the panel then shows the saved
        // values, such as the trimmed path, rather than the raw input.
        SetBookmarksPlace(bookmarksPlace);

        return bookmarksPlace;
    }

    /// <summary>
    /// Wired to the format button's selection-changed event in InitializeComponent.
    /// </summary>
    private void OnTargetProviderChanged(object sender, EventArgs e)
    {
        OnProviderChanged(uxTargetFormatValue.GetSelectedItem());
    }

    /// <summary>
    /// Fills the format menu with the known bookmark formats.
    /// </summary>
    protected void InitializeFormatMenu()
    {
        // The menu is drawn by a renderer built from a color table with system colors turned off.
        SystemColorTable colorTable = new SystemColorTable();
        colorTable.UseSystemColors = false;

        uxTargetFormatMenu.Renderer = new ColorTableRenderer(colorTable);

        // Clearing first keeps repeated calls from adding duplicate entries.
        uxTargetFormatMenu.Items.Clear();
        
        // Items follow the enumeration order of the registry's format values. Each item stores the
        // format id as its key, the icon and name as its look, and an item name built from the id.
        foreach (IBookmarkFormat currentPlaceProvider in BookmarkRegistry.GetInstance().GetFormats().Values)
        {
            BookmarkFormatMenuItem menuProvider = new BookmarkFormatMenuItem();
            menuProvider.SetFormatKey(currentPlaceProvider.GetId());
            menuProvider.Image = currentPlaceProvider.GetIcon();
            menuProvider.Name = "uxTarget" + currentPlaceProvider.GetId() + "MenuItem";
            menuProvider.Text = currentPlaceProvider.GetName();
            uxTargetFormatMenu.Items.Add(menuProvider);
        }

        // The menu is attached only after it is filled.
        uxTargetFormatValue.SetMenu(uxTargetFormatMenu);
    }

    protected void ResetFormatSelection()
    {
        // Clearing the place selects the default format. OnProviderChanged is then called directly
        // so the format's capabilities apply even when the selection did not change. It casts the
        // selected item, so at least one format must be registered.
        SetBookmarksPlace(null);
        OnProviderChanged(uxTargetFormatValue.GetSelectedItem());
    }

    private void uxTargetNewFolderChoice_CheckedChanged(object sender, EventArgs e)
    {
        // The new-folder name and append box are usable only while this choice is checked. The
        // timestamp combo follows through uxTargetAppendTimestamp_EnabledChanged.
        uxTargetNewFolderValue.Enabled = uxTargetNewFolderChoice.Checked;
        uxTargetAppendTimestamp.Enabled = uxTargetNewFolderChoice.Checked;
    }

    private void uxTargetExistingFolderChoice_CheckedChanged(object sender, EventArgs e)
    {
        // The existing-folder name and create box are usable only while this choice is checked.
        uxTargetExistingFolderValue.Enabled = uxTargetExistingFolderChoice.Checked;
        uxTargetCreateNamedFolder.Enabled = uxTargetExistingFolderChoice.Checked;
    }

    private void uxTargetAppendTimestamp_CheckedChanged(object sender, EventArgs e)
    {
        // Both this handler and the EnabledChanged one apply the same rule: the pattern combo is
        // usable only when the append box is both enabled and checked, whichever of the two
        // changed.
        uxTargetExportTimestampFormat.Enabled = uxTargetAppendTimestamp.Enabled && uxTargetAppendTimestamp.Checked;
    }

    private void uxTargetAppendTimestamp_EnabledChanged(object sender, EventArgs e)
    {
        uxTargetExportTimestampFormat.Enabled = uxTargetAppendTimestamp.Enabled && uxTargetAppendTimestamp.Checked;
    }

    private void SelectTimestampFormat(string timestampFormat)
    {
        // Null or empty clears the text. Otherwise the preset whose pattern matches exactly is
        // selected, using culture-invariant, case-sensitive comparison, so "d" and "D" stay
        // distinct. An unmatched pattern is put into the editable text as a custom pattern.
        if (string.IsNullOrEmpty(timestampFormat))
        {
            uxTargetExportTimestampFormat.Text = string.Empty;
            return;
        }
        // select a new one
        foreach (object currentItem in uxTargetExportTimestampFormat.Items)
        {
            TimestampFormatItem currentExportTimestampFormat = currentItem as TimestampFormatItem;
            if (currentExportTimestampFormat != null && string.Equals(currentExportTimestampFormat.GetPattern(), timestampFormat, StringComparison.InvariantCulture))
            {
                uxTargetExportTimestampFormat.SelectedItem = currentExportTimestampFormat;
                return;
            }
        }
        // didnt find one so add it
        uxTargetExportTimestampFormat.Text = timestampFormat;
    }

    private string GetActiveTimestampFormat()
    {
        // A selected preset yields its pattern, not its display text. Typed text is returned as it
        // is. For example, choosing the long-date preset returns "D".
        if (uxTargetExportTimestampFormat.SelectedItem is TimestampFormatItem)
            return ((TimestampFormatItem) uxTargetExportTimestampFormat.SelectedItem).GetPattern();
        return uxTargetExportTimestampFormat.Text;
    }

    void OnProviderChanged(ToolStripItem selection)
    {
        // Looks the format up in the registry by the item's key, so the key must be registered. A
        // null selection fails when its key is read.
        OnProviderChanged(BookmarkRegistry.GetInstance().GetFormats()[((BookmarkFormatMenuItem) selection).GetFormatKey()]);
    }

    /// <summary>
    /// Maps the format's capabilities onto the controls. Disabling a box does not change its
    /// Checked value, which BuildBookmarksPlace still writes to the place.
    /// </summary>
    void OnProviderChanged(IBookmarkFormat selectedProvider)
    {
        //
        // Update the collection panel
        //

        if (selectedProvider.GetFileCreationSupport())
        {
            uxCreateCollection.Enabled = true;
            uxOverwriteCollection.Enabled = true;
        }
        else
        {
            uxCreateCollection.Enabled = false;
            uxOverwriteCollection.Enabled = false;
        }

        if (selectedProvider.SupportedBackup())
        {
            uxBackupCollection.Enabled = true;
        }
        else
        {
            uxBackupCollection.Enabled = false;
        }

        //
        // First we have some custom provider configuring code.
        //
        if (selectedProvider.GetAccessType() == BookmarkFormat.File)
        {
            uxTargetPathValue.Enabled = true;
            uxTargetPathValue.SetSelectionMode(PathSelectionMode.File);
        }
        else if (selectedProvider.GetAccessType() == BookmarkFormat.Folder)
        {
            uxTargetPathValue.Enabled = true;
            uxTargetPathValue.SetSelectionMode(PathSelectionMode.Directory);
        }
        else
        {
            // Any access type other than file or folder disables the path selector, empties it and
            // collapses the authentication group. The path is then saved as empty unless another
            // value is loaded.
            uxTargetPathValue.Enabled = false;
            uxTargetPathValue.SetSelectionMode(PathSelectionMode.Directory);
            uxTargetPathValue.SetPath(string.Empty);

            uxTargetAuthenticationGroup.SetExpanded(false);
        }

        //
        // Update the path panel
        //
        uxTargetPathValue.SetBrowseTitle(selectedProvider.GetBrowseTitle());
        // Browse title, must-exist check, default extension and filter all come from the format.
        // The path list is then refilled with its first entry selected.
        uxTargetPathValue.SetCheckPathExists(selectedProvider.GetFileMustExist());
        uxTargetPathValue.SetDefaultExtension(selectedProvider.GetDefaultExtension());
        uxTargetPathValue.SetFileFilter(selectedProvider.GetFileFilter());
        ResetPathValueList(selectedProvider, true);
    }

    void UpdateDroppedDownPathValue(IBookmarkFormat selectedProvider)
    {
        // Refills the list without selecting an entry, so the text stays empty.
        ResetPathValueList(selectedProvider, false);
    }

    void ResetPathValueList(IBookmarkFormat selectedProvider, bool saveSelectedIndex)
    {
        // Reset the items for the second combo box
        uxTargetPathValue.GetPathBox().BeginUpdate();
        // BeginUpdate and EndUpdate wrap the refill so the box is not redrawn for each item. The
        // text is emptied before the new entries are added.
        uxTargetPathValue.GetPathBox().Items.Clear();
        uxTargetPathValue.GetPathBox().Text = string.Empty;
        List<string> providerPathList = selectedProvider.GetBookmarkFiles();
        if (providerPathList != null)
        {
            foreach (string currentPath in providerPathList)
            {
                uxTargetPathValue.GetPathBox().Items.Add(currentPath);
            }

            // select first
            if (saveSelectedIndex && uxTargetPathValue.GetPathBox().Items.Count != 0)
            {
                uxTargetPathValue.GetPathBox().SelectedIndex = 0;
            }
        }
        uxTargetPathValue.GetPathBox().EndUpdate();
    }

    /// <summary>
    /// Fills the timestamp format list with samples shown in the current locale.
    /// </summary>
    private void UpdateTimestamps()
    {
        // Updating the date sample
        DateTime profileDateTime = new DateTime(2000, 1, 1, 11, 58, 55, 816, DateTimeKind.Utc);
        // Each preset pairs a pattern with a description, made by formatting a resource template
        // with the fixed sample time rendered in that pattern, so previews follow the current
        // culture. The parentheses in the first pattern are copied literally, so its sample reads
        // "(2000-01-01 11-58-55)".
        uxTargetExportTimestampFormat.BeginUpdate();
        // The previous index is restored after the rebuild, which assumes the presets keep their
        // order.
        int selectedIndex = uxTargetExportTimestampFormat.SelectedIndex;
        uxTargetExportTimestampFormat.Items.Clear();
        uxTargetExportTimestampFormat.Items.Add(new TimestampFormatItem("(yyyy-MM-dd HH-mm-ss)", string.Format(StringResources.GetString("221"), profileDateTime.ToString("(yyyy-MM-dd HH-mm-ss)"), "yyyy-MM-dd HH-mm-ss")));
        uxTargetExportTimestampFormat.Items.Add(new TimestampFormatItem("d", string.Format(StringResources.GetString("222"), profileDateTime.ToString("d"))));
        uxTargetExportTimestampFormat.Items.Add(new TimestampFormatItem("D", string.Format(StringResources.GetString("223"), profileDateTime.ToString("D"))));
        uxTargetExportTimestampFormat.Items.Add(new TimestampFormatItem("f", string.Format(StringResources.GetString("224"), profileDateTime.ToString("f"))));
        uxTargetExportTimestampFormat.Items.Add(new TimestampFormatItem("F", string.Format(StringResources.GetString("225"), profileDateTime.ToString("F"))));
        uxTargetExportTimestampFormat.Items.Add(new TimestampFormatItem("g", string.Format(StringResources.GetString("226"), profileDateTime.ToString("g"))));
        uxTargetExportTimestampFormat.Items.Add(new TimestampFormatItem("G", string.Format(StringResources.GetString("227"), profileDateTime.ToString("G"))));
        uxTargetExportTimestampFormat.Items.Add(new TimestampFormatItem("m", string.Format(StringResources.GetString("228"), profileDateTime.ToString("m"))));
        uxTargetExportTimestampFormat.Items.Add(new TimestampFormatItem("o", string.Format(StringResources.GetString("229"), profileDateTime.ToString("o"))));
        uxTargetExportTimestampFormat.Items.Add(new TimestampFormatItem("r", string.Format(StringResources.GetString("230"), profileDateTime.ToString("r"))));
        uxTargetExportTimestampFormat.Items.Add(new TimestampFormatItem("s", string.Format(StringResources.GetString("231"), profileDateTime.ToString("s"))));
        uxTargetExportTimestampFormat.Items.Add(new TimestampFormatItem("t", string.Format(StringResources.GetString("232"), profileDateTime.ToString("t"))));
        uxTargetExportTimestampFormat.Items.Add(new TimestampFormatItem("T", string.Format(StringResources.GetString("233"), profileDateTime.ToString("T"))));
        uxTargetExportTimestampFormat.Items.Add(new TimestampFormatItem("u", string.Format(StringResources.GetString("234"), profileDateTime.ToString("u"))));
        uxTargetExportTimestampFormat.Items.Add(new TimestampFormatItem("U", string.Format(StringResources.GetString("235"), profileDateTime.ToString("U"))));
        uxTargetExportTimestampFormat.Items.Add(new TimestampFormatItem("y", string.Format(StringResources.GetString("236"), profileDateTime.ToString("y"))));

        if (selectedIndex >= 0)
        {
            uxTargetExportTimestampFormat.SelectedIndex = selectedIndex;
        }
        uxTargetExportTimestampFormat.EndUpdate();
    }

    /// <summary>
    /// Updates the folder panel with a series of recommended default values.
    /// </summary>
    protected void ResetDestinationDefaults()
    {
        // The folder name comes from a resource template filled with the product name. The
        // timestamp text is the first preset's pattern as free text, which
        // GetActiveTimestampFormat returns as it is.
        uxTargetNewFolderValue.Text = string.Format(StringResources.GetString("218"), AppInfo.ProductName());
        uxTargetExportTimestampFormat.Text = "(yyyy-MM-dd HH-mm-ss)";
        // Checking the root choice unchecks the other placement radios, and their handlers disable
        // the inputs tied to those choices.
        uxTargetRootFolderChoice.Checked = true;
    }

    private void uxTargetSortingItemSortAllOption_CheckedChanged(object sender, EventArgs e)
    {
        // Sort-all excludes the per-type options. Checking it clears and disables the folder and
        // bookmark boxes, and unchecking re-enables them. Clearing those boxes fires their
        // handlers, which see neither checked and re-enable sort-all.
        if (uxTargetSortingItemSortAllOption.Checked)
        {
            uxTargetSortingItemSortBookmarksOption.Checked = false;
            uxTargetSortingItemSortBookmarksOption.Enabled = false;
            uxTargetSortingItemSortFoldersOption.Checked = false;
            uxTargetSortingItemSortFoldersOption.Enabled = false;
        }
        else
        {
            uxTargetSortingItemSortBookmarksOption.Enabled = true;
            uxTargetSortingItemSortFoldersOption.Enabled = true;
        }
    }

    private void uxTargetSortingItemSortFoldersOption_CheckedChanged(object sender, EventArgs e)
    {
        // Checking either per-type box clears and disables sort-all. Sort-all is enabled again
        // only when both per-type boxes are clear. The bookmarks handler uses the same rule, so
        // the result does not depend on which box changed.
        if (uxTargetSortingItemSortBookmarksOption.Checked || uxTargetSortingItemSortFoldersOption.Checked)
        {
            uxTargetSortingItemSortAllOption.Checked = false;
            uxTargetSortingItemSortAllOption.Enabled = false;
        }
        else
        {
            uxTargetSortingItemSortAllOption.Enabled = true;
        }
    }

    private void uxTargetSortingItemSortBookmarksOption_CheckedChanged(object sender, EventArgs e)
    {
        if (uxTargetSortingItemSortBookmarksOption.Checked || uxTargetSortingItemSortFoldersOption.Checked)
        {
            uxTargetSortingItemSortAllOption.Checked = false;
            uxTargetSortingItemSortAllOption.Enabled = false;
        }
        else
        {
            uxTargetSortingItemSortAllOption.Enabled = true;
        }
    }


    /// <summary>
    /// Reset the sorting panel to default values
    /// </summary>
    protected void ResetSortingDefaults()
    {
        // Sort-all is cleared before the per-type boxes. Once both per-type boxes are clear, their
        // handlers leave all three boxes enabled.
        uxTargetSortingTypeDoNotSort.Checked = true;
        uxTargetSortingItemSortAllOption.Checked = false;
        uxTargetSortingItemSortAllProperty.SelectedIndex = 0;
        uxTargetSortingItemSortAllReverse.Checked = false;

        uxTargetSortingItemSortFoldersOption.Checked = false;
        uxTargetSortingItemSortFoldersProperty.SelectedIndex = 0;
        uxTargetSortingItemSortFoldersReverse.Checked = false;

        uxTargetSortingItemSortBookmarksOption.Checked = false;
        uxTargetSortingItemSortBookmarksProperty.SelectedIndex = 0;
        uxTargetSortingItemSortBookmarksReverse.Checked = false;
    }

    private void uxBackupCollection_CheckedChanged(object sender, EventArgs e)
    {
        // Only-if-changing is meaningful only while backups are on. Turning backups off clears and
        // disables it, while turning them on only enables it.
        if (uxBackupCollection.Checked)
        {
            uxBackupCollectionOnlyIfChanging.Enabled = true;
        }
        else
        {
            uxBackupCollectionOnlyIfChanging.Checked = false;
            uxBackupCollectionOnlyIfChanging.Enabled = false;
        }
    }

    /// <summary>
    /// Reset the data collection panel to default values
    /// </summary>
    protected void ResetCollectionDefaults()
    {
        // Create defaults to on and overwrite to off.
        uxCreateCollection.Checked = true;
        uxOverwriteCollection.Checked = false;

        uxBackupCollectionOnlyIfChanging.Checked = true;
        uxBackupCollection.Checked = true;
        // Set explicitly because uxBackupCollection_CheckedChanged runs only when Checked actually
        // changes, and it does not change if backups were already on.
        uxBackupCollectionOnlyIfChanging.Enabled = uxBackupCollection.Checked;
        uxBackupPathValue.SetPath(string.Empty);
    }


    /// <summary>
    /// Prepare the filtering list for operation
    /// </summary>
    private void InitializeFilteringList()
    {
        // Gives the list a factory for new, empty filter rows.
        uxFilteringList.controlProvider = new ListPanel.ControlProvider(CreateFilteringListControl);
    }

    private Control CreateFilteringListControl()
    {
        // Left and right anchoring makes each row stretch with the width of the list.
        return new ExpressionVisualizerContainer()
                   {
                       // set anchoring to fill width always
                       Anchor = (AnchorStyles.Left | AnchorStyles.Right)
                   };
    }

    /// <summary>
    /// Update the filtering panel to show no filters
    /// </summary>
    protected void ClearFilters()
    {
        uxFilteringList.ClearRows();
    }


    /// <summary>
    /// Reset the optimization panel to default values
    /// </summary>
    protected void ResetOptimizingDefaults()
    {
        uxOptimizingDuplicatesNone.Checked = true;
        uxOptimizingOptionsRemoveEmptyFolders.Checked = false;
    }


    /// <summary>
    /// Reset the validation panel to default values
    /// </summary>
    protected void ResetValidationDefaults()
    {
        uxValidationRemove.Checked = false;
    }

    /// <summary>
    /// Reset the custom panel to default values
    /// </summary>
    protected void ResetCustomOptions()
    {
        uxCustomOptions.Text = string.Empty;
    }

    private void InitializeMischellaneous()
    {
        // On Mono, the format group gets a minimum width of 580 pixels, and the authentication
        // group is made non-collapsible and collapsed.
        if (PlatformInfo.IsMono())
        {
            uxTargetFormatGroup.MinimumSize = new System.Drawing.Size(580, 0);

            uxTargetAuthenticationGroup.SetCollapsible(false);
            uxTargetAuthenticationGroup.SetExpanded(false);
        }
    }

    #endregion Instance Methods

    protected override void Dispose(bool disposing)
    {
        // Only a managed dispose releases the designer container, which owns the format context
        // menu. The base call then disposes the control and its children.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }



    /// <summary>
    /// Builds the control tree: a docked tab control with eight pages, each holding its layout and
    /// groups. The handlers for format selection, placement radios, the append box, the backup box
    /// and the sort options are wired here, so they are in place before the reset methods set any
    /// values. Inputs tied to an unchecked choice start disabled, and the display text set here is
    /// replaced by UpdateTranslation.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BookmarkPlacePanel));
        this.uxTargetPages = new System.Windows.Forms.TabControl();
        this.uxTargetLocationPage = new System.Windows.Forms.TabPage();
        this.uxTargetLocationLayout = new System.Windows.Forms.TableLayoutPanel();
        this.uxTargetFormatGroup = new CollapsibleDetailsGroup();
        this.uxTargetFormatGroupLayout = new TableLayout();
        this.uxTargetFormatValue = new ActionDropDownButton();
        this.uxTargetPathGroup = new CollapsibleDetailsGroup();
        this.uxTargetLocationGroupLayout = new TableLayout();
        this.uxTargetAuthenticationGroup = new CollapsibleDetailsGroup();
        this.uxTargetAuthenticationGroupLayout = new TableLayout();
        this.uxTargetUsernameLabel = new System.Windows.Forms.Label();
        this.uxTargetPasswordValue = new System.Windows.Forms.TextBox();
        this.uxTargetPasswordLabel = new System.Windows.Forms.Label();
        this.uxTargetUsernameValue = new System.Windows.Forms.TextBox();
        this.uxTargetPathLabel = new System.Windows.Forms.Label();
        this.uxTargetPathValue = new FileSelector();
        this.uxTargetFolderPage = new System.Windows.Forms.TabPage();
        this.uxTargetFolderLayout = new System.Windows.Forms.TableLayoutPanel();
        this.uxTargetFolderGroup = new CollapsibleDetailsGroup();
        this.uxTargetFolderGroupLayout = new TableLayout();
        this.uxTargetNewFolderValue = new System.Windows.Forms.TextBox();
        this.uxTargetRootFolderChoice = new System.Windows.Forms.RadioButton();
        this.uxTargetExistingFolderChoice = new System.Windows.Forms.RadioButton();
        this.uxTargetExistingFolderValue = new System.Windows.Forms.TextBox();
        this.uxTargetAppendTimestamp = new System.Windows.Forms.CheckBox();
        this.uxTargetNewFolderChoice = new System.Windows.Forms.RadioButton();
        this.uxTargetExportTimestampFormat = new System.Windows.Forms.ComboBox();
        this.uxTargetCreateNamedFolder = new System.Windows.Forms.CheckBox();
        this.uxCollectionPage = new System.Windows.Forms.TabPage();
        this.uxCollectionLayout = new System.Windows.Forms.TableLayoutPanel();
        this.uxCollectionGroup = new CollapsibleDetailsGroup();
        this.uxCollectionGroupLayout = new TableLayout();
        this.uxCreateCollection = new System.Windows.Forms.CheckBox();
        this.uxOverwriteCollection = new System.Windows.Forms.CheckBox();
        this.uxBackupGroup = new CollapsibleDetailsGroup();
        this.uxBackupGroupLayout = new TableLayout();
        this.uxBackupPathLabel = new System.Windows.Forms.Label();
        this.uxBackupPathValue = new FileSelector();
        this.uxBackupOptionLayout = new TableLayout();
        this.uxBackupCollection = new System.Windows.Forms.CheckBox();
        this.uxBackupCollectionOnlyIfChanging = new System.Windows.Forms.CheckBox();
        this.uxTargetSortingPage = new System.Windows.Forms.TabPage();
        this.uxTargetSortingLayout = new TableLayout();
        this.uxTargetSortingTypeGroup = new System.Windows.Forms.GroupBox();
        this.uxTargetSortingTypeGroupLayout = new TableLayout();
        this.uxTargetSortingTypeDoNotSort = new System.Windows.Forms.RadioButton();
        this.uxTargetSortingTypeBookmarksFirst = new System.Windows.Forms.RadioButton();
        this.uxTargetSortingTypeFoldersFirst = new System.Windows.Forms.RadioButton();
        this.uxTargetSortingItemGroup = new System.Windows.Forms.GroupBox();
        this.uxTargetSortingItemGroupLayout = new TableLayout();
        this.uxTargetSortingItemSortBookmarksProperty = new System.Windows.Forms.ComboBox();
        this.uxTargetSortingItemSortBookmarksOption = new System.Windows.Forms.CheckBox();
        this.uxTargetSortingItemSortFoldersOption = new System.Windows.Forms.CheckBox();
        this.uxTargetSortingItemSortFoldersReverse = new System.Windows.Forms.CheckBox();
        this.uxTargetSortingItemSortBookmarksReverse = new System.Windows.Forms.CheckBox();
        this.uxTargetSortingItemSortFoldersProperty = new System.Windows.Forms.ComboBox();
        this.uxTargetSortingItemSortAllOption = new System.Windows.Forms.CheckBox();
        this.uxTargetSortingItemSortAllProperty = new System.Windows.Forms.ComboBox();
        this.uxTargetSortingItemSortAllReverse = new System.Windows.Forms.CheckBox();
        this.uxFilteringPage = new System.Windows.Forms.TabPage();
        this.uxFilteringList = new ListPanel();
        this.uxOptimizingPage = new System.Windows.Forms.TabPage();
        this.uxOptimizingLayout = new TableLayout();
        this.uxOptimizingDuplicatesGroup = new System.Windows.Forms.GroupBox();
        this.uxOptimizingDuplicatesLayout = new TableLayout();
        this.uxOptimizingDuplicatesNone = new System.Windows.Forms.RadioButton();
        this.uxOptimizingDuplicatesPerFolder = new System.Windows.Forms.RadioButton();
        this.uxOptimizingDuplicatesAll = new System.Windows.Forms.RadioButton();
        this.uxOptimizingOptionsGroup = new System.Windows.Forms.GroupBox();
        this.uxOptimizingOptionsLayout = new TableLayout();
        this.uxOptimizingOptionsRemoveEmptyFolders = new System.Windows.Forms.CheckBox();
        this.uxValidationPage = new System.Windows.Forms.TabPage();
        this.uxValidationLayout = new TableLayout();
        this.uxValidationGroup = new System.Windows.Forms.GroupBox();
        this.uxValidationGroupLayout = new TableLayout();
        this.uxValidationRemove = new System.Windows.Forms.CheckBox();
        this.uxCustomPage = new System.Windows.Forms.TabPage();
        this.uxCustomOptions = new System.Windows.Forms.TextBox();
        this.uxTargetFormatMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        this.optionsGroupBox1 = new CollapsibleDetailsGroup();
        this.doubleBufferedTableLayoutPanel1 = new TableLayout();
        this.dropDownButton1 = new ActionDropDownButton();
        this.optionsGroupBox2 = new CollapsibleDetailsGroup();
        this.doubleBufferedTableLayoutPanel2 = new TableLayout();
        this.label1 = new System.Windows.Forms.Label();
        this.fileSelector1 = new FileSelector();
        this.doubleBufferedTableLayoutPanel3 = new TableLayout();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.doubleBufferedTableLayoutPanel4 = new TableLayout();
        this.radioButton1 = new System.Windows.Forms.RadioButton();
        this.radioButton2 = new System.Windows.Forms.RadioButton();
        this.radioButton3 = new System.Windows.Forms.RadioButton();
        this.groupBox2 = new System.Windows.Forms.GroupBox();
        this.doubleBufferedTableLayoutPanel5 = new TableLayout();
        this.checkBox1 = new System.Windows.Forms.CheckBox();
        this.uxTargetPages.SuspendLayout();
        this.uxTargetLocationPage.SuspendLayout();
        this.uxTargetLocationLayout.SuspendLayout();
        this.uxTargetFormatGroup.SuspendLayout();
        this.uxTargetFormatGroupLayout.SuspendLayout();
        this.uxTargetPathGroup.SuspendLayout();
        this.uxTargetLocationGroupLayout.SuspendLayout();
        this.uxTargetAuthenticationGroup.SuspendLayout();
        this.uxTargetAuthenticationGroupLayout.SuspendLayout();
        this.uxTargetFolderPage.SuspendLayout();
        this.uxTargetFolderLayout.SuspendLayout();
        this.uxTargetFolderGroup.SuspendLayout();
        this.uxTargetFolderGroupLayout.SuspendLayout();
        this.uxCollectionPage.SuspendLayout();
        this.uxCollectionLayout.SuspendLayout();
        this.uxCollectionGroup.SuspendLayout();
        this.uxCollectionGroupLayout.SuspendLayout();
        this.uxBackupGroup.SuspendLayout();
        this.uxBackupGroupLayout.SuspendLayout();
        this.uxBackupOptionLayout.SuspendLayout();
        this.uxTargetSortingPage.SuspendLayout();
        this.uxTargetSortingLayout.SuspendLayout();
        this.uxTargetSortingTypeGroup.SuspendLayout();
        this.uxTargetSortingTypeGroupLayout.SuspendLayout();
        this.uxTargetSortingItemGroup.SuspendLayout();
        this.uxTargetSortingItemGroupLayout.SuspendLayout();
        this.uxFilteringPage.SuspendLayout();
        this.uxOptimizingPage.SuspendLayout();
        this.uxOptimizingLayout.SuspendLayout();
        this.uxOptimizingDuplicatesGroup.SuspendLayout();
        this.uxOptimizingDuplicatesLayout.SuspendLayout();
        this.uxOptimizingOptionsGroup.SuspendLayout();
        this.uxOptimizingOptionsLayout.SuspendLayout();
        this.uxValidationPage.SuspendLayout();
        this.uxValidationLayout.SuspendLayout();
        this.uxValidationGroup.SuspendLayout();
        this.uxValidationGroupLayout.SuspendLayout();
        this.uxCustomPage.SuspendLayout();
        this.tableLayoutPanel1.SuspendLayout();
        this.optionsGroupBox1.SuspendLayout();
        this.doubleBufferedTableLayoutPanel1.SuspendLayout();
        this.optionsGroupBox2.SuspendLayout();
        this.doubleBufferedTableLayoutPanel2.SuspendLayout();
        this.doubleBufferedTableLayoutPanel3.SuspendLayout();
        this.groupBox1.SuspendLayout();
        this.doubleBufferedTableLayoutPanel4.SuspendLayout();
        this.groupBox2.SuspendLayout();
        this.doubleBufferedTableLayoutPanel5.SuspendLayout();
        this.SuspendLayout();
        // 
        // uxTargetPages
        // 
        this.uxTargetPages.Controls.Add(this.uxTargetLocationPage);
        this.uxTargetPages.Controls.Add(this.uxTargetFolderPage);
        this.uxTargetPages.Controls.Add(this.uxCollectionPage);
        this.uxTargetPages.Controls.Add(this.uxTargetSortingPage);
        this.uxTargetPages.Controls.Add(this.uxFilteringPage);
        this.uxTargetPages.Controls.Add(this.uxOptimizingPage);
        this.uxTargetPages.Controls.Add(this.uxValidationPage);
        this.uxTargetPages.Controls.Add(this.uxCustomPage);
        this.uxTargetPages.Dock = System.Windows.Forms.DockStyle.Fill;
        this.uxTargetPages.Location = new System.Drawing.Point(0, 0);
        this.uxTargetPages.Name = "uxTargetPages";
        this.uxTargetPages.SelectedIndex = 0;
        this.uxTargetPages.Size = new System.Drawing.Size(550, 260);
        this.uxTargetPages.TabIndex = 0;
        // 
        // uxTargetLocationPage
        // 
        this.uxTargetLocationPage.Controls.Add(this.uxTargetLocationLayout);
        this.uxTargetLocationPage.Location = new System.Drawing.Point(4, 22);
        this.uxTargetLocationPage.Name = "uxTargetLocationPage";
        this.uxTargetLocationPage.Padding = new System.Windows.Forms.Padding(3);
        this.uxTargetLocationPage.Size = new System.Drawing.Size(542, 234);
        this.uxTargetLocationPage.TabIndex = 0;
        this.uxTargetLocationPage.Text = "Location";
        // 
        // uxTargetLocationLayout
        // 
        this.uxTargetLocationLayout.AutoSize = true;
        this.uxTargetLocationLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxTargetLocationLayout.ColumnCount = 1;
        this.uxTargetLocationLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.uxTargetLocationLayout.Controls.Add(this.uxTargetFormatGroup, 0, 0);
        this.uxTargetLocationLayout.Controls.Add(this.uxTargetPathGroup, 0, 1);
        this.uxTargetLocationLayout.Dock = System.Windows.Forms.DockStyle.Top;
        this.uxTargetLocationLayout.Location = new System.Drawing.Point(3, 3);
        this.uxTargetLocationLayout.Name = "uxTargetLocationLayout";
        this.uxTargetLocationLayout.RowCount = 2;
        this.uxTargetLocationLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxTargetLocationLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxTargetLocationLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.uxTargetLocationLayout.Size = new System.Drawing.Size(536, 159);
        this.uxTargetLocationLayout.TabIndex = 1;
        // 
        // uxTargetFormatGroup
        // 
        this.uxTargetFormatGroup.AutoSize = true;
        this.uxTargetFormatGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxTargetFormatGroup.SetExpandedHeight(null);
        this.uxTargetFormatGroup.Controls.Add(this.uxTargetFormatGroupLayout);
        this.uxTargetFormatGroup.Dock = System.Windows.Forms.DockStyle.Top;
        this.uxTargetFormatGroup.SetHeaderTextColor(System.Drawing.Color.Black);
        this.uxTargetFormatGroup.SetHeaderLineColor(System.Drawing.Color.Black);
        this.uxTargetFormatGroup.Location = new System.Drawing.Point(3, 3);
        this.uxTargetFormatGroup.Name = "uxTargetFormatGroup";
        this.uxTargetFormatGroup.Padding = new System.Windows.Forms.Padding(8);
        this.uxTargetFormatGroup.SetCollapsible(false);
        this.uxTargetFormatGroup.Size = new System.Drawing.Size(530, 65);
        this.uxTargetFormatGroup.TabIndex = 0;
        this.uxTargetFormatGroup.TabStop = false;
        this.uxTargetFormatGroup.Text = "Format";
        // 
        // uxTargetFormatGroupLayout
        // 
        this.uxTargetFormatGroupLayout.AutoSize = true;
        this.uxTargetFormatGroupLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxTargetFormatGroupLayout.ColumnCount = 1;
        this.uxTargetFormatGroupLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.uxTargetFormatGroupLayout.Controls.Add(this.uxTargetFormatValue, 0, 0);
        this.uxTargetFormatGroupLayout.Dock = System.Windows.Forms.DockStyle.Top;
        this.uxTargetFormatGroupLayout.Location = new System.Drawing.Point(8, 21);
        this.uxTargetFormatGroupLayout.Name = "uxTargetFormatGroupLayout";
        this.uxTargetFormatGroupLayout.RowCount = 1;
        this.uxTargetFormatGroupLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.uxTargetFormatGroupLayout.Size = new System.Drawing.Size(514, 36);
        this.uxTargetFormatGroupLayout.TabIndex = 0;
        // 
        // uxTargetFormatValue
        // 
        this.uxTargetFormatValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.uxTargetFormatValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.uxTargetFormatValue.Location = new System.Drawing.Point(22, 3);
        this.uxTargetFormatValue.Margin = new System.Windows.Forms.Padding(22, 3, 3, 3);
        this.uxTargetFormatValue.SetMenu(null);
        this.uxTargetFormatValue.Name = "uxTargetFormatValue";
        this.uxTargetFormatValue.Padding = new System.Windows.Forms.Padding(3);
        this.uxTargetFormatValue.SetSelectedItem(null);
        this.uxTargetFormatValue.Size = new System.Drawing.Size(140, 30);
        this.uxTargetFormatValue.TabIndex = 0;
        this.uxTargetFormatValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.uxTargetFormatValue.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.uxTargetFormatValue.UseVisualStyleBackColor = true;
        this.uxTargetFormatValue.AddSelectedItemChanged(new System.EventHandler(this.OnTargetProviderChanged));
        // 
        // uxTargetPathGroup
        // 
        this.uxTargetPathGroup.AutoSize = true;
        this.uxTargetPathGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxTargetPathGroup.SetExpandedHeight(null);
        this.uxTargetPathGroup.Controls.Add(this.uxTargetLocationGroupLayout);
        this.uxTargetPathGroup.Dock = System.Windows.Forms.DockStyle.Top;
        this.uxTargetPathGroup.SetHeaderTextColor(System.Drawing.Color.Black);
        this.uxTargetPathGroup.SetHeaderLineColor(System.Drawing.Color.Black);
        this.uxTargetPathGroup.Location = new System.Drawing.Point(3, 79);
        this.uxTargetPathGroup.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
        this.uxTargetPathGroup.Name = "uxTargetPathGroup";
        this.uxTargetPathGroup.Padding = new System.Windows.Forms.Padding(8);
        this.uxTargetPathGroup.SetCollapsible(false);
        this.uxTargetPathGroup.Size = new System.Drawing.Size(530, 77);
        this.uxTargetPathGroup.TabIndex = 4;
        this.uxTargetPathGroup.TabStop = false;
        this.uxTargetPathGroup.Text = "Path";
        // 
        // uxTargetLocationGroupLayout
        // 
        this.uxTargetLocationGroupLayout.AutoSize = true;
        this.uxTargetLocationGroupLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxTargetLocationGroupLayout.ColumnCount = 2;
        this.uxTargetLocationGroupLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.uxTargetLocationGroupLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.uxTargetLocationGroupLayout.Controls.Add(this.uxTargetAuthenticationGroup, 0, 1);
        this.uxTargetLocationGroupLayout.Controls.Add(this.uxTargetPathLabel, 0, 0);
        this.uxTargetLocationGroupLayout.Controls.Add(this.uxTargetPathValue, 1, 0);
        this.uxTargetLocationGroupLayout.Dock = System.Windows.Forms.DockStyle.Top;
        this.uxTargetLocationGroupLayout.Location = new System.Drawing.Point(8, 21);
        this.uxTargetLocationGroupLayout.Name = "uxTargetLocationGroupLayout";
        this.uxTargetLocationGroupLayout.RowCount = 2;
        this.uxTargetLocationGroupLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxTargetLocationGroupLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxTargetLocationGroupLayout.Size = new System.Drawing.Size(514, 48);
        this.uxTargetLocationGroupLayout.TabIndex = 0;
        // 
        // uxTargetAuthenticationGroup
        // 
        this.uxTargetAuthenticationGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxTargetAuthenticationGroup.SetExpandedHeight(null);
        this.uxTargetLocationGroupLayout.SetColumnSpan(this.uxTargetAuthenticationGroup, 2);
        this.uxTargetAuthenticationGroup.Controls.Add(this.uxTargetAuthenticationGroupLayout);
        this.uxTargetAuthenticationGroup.Dock = System.Windows.Forms.DockStyle.Top;
        this.uxTargetAuthenticationGroup.SetHeaderTextColor(System.Drawing.Color.Black);
        this.uxTargetAuthenticationGroup.SetHeaderLineColor(System.Drawing.Color.Black);
        this.uxTargetAuthenticationGroup.SetExpanded(true);
        this.uxTargetAuthenticationGroup.Location = new System.Drawing.Point(22, 32);
        this.uxTargetAuthenticationGroup.Margin = new System.Windows.Forms.Padding(22, 3, 3, 3);
        this.uxTargetAuthenticationGroup.Name = "uxTargetAuthenticationGroup";
        this.uxTargetAuthenticationGroup.Padding = new System.Windows.Forms.Padding(8);
        this.uxTargetAuthenticationGroup.Size = new System.Drawing.Size(489, 13);
        this.uxTargetAuthenticationGroup.TabIndex = 1;
        this.uxTargetAuthenticationGroup.TabStop = false;
        this.uxTargetAuthenticationGroup.Text = "Authentication";
        // 
        // uxTargetAuthenticationGroupLayout
        // 
        this.uxTargetAuthenticationGroupLayout.AutoSize = true;
        this.uxTargetAuthenticationGroupLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxTargetAuthenticationGroupLayout.ColumnCount = 2;
        this.uxTargetAuthenticationGroupLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.uxTargetAuthenticationGroupLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.uxTargetAuthenticationGroupLayout.Controls.Add(this.uxTargetUsernameLabel, 0, 0);
        this.uxTargetAuthenticationGroupLayout.Controls.Add(this.uxTargetPasswordValue, 1, 1);
        this.uxTargetAuthenticationGroupLayout.Controls.Add(this.uxTargetPasswordLabel, 0, 1);
        this.uxTargetAuthenticationGroupLayout.Controls.Add(this.uxTargetUsernameValue, 1, 0);
        this.uxTargetAuthenticationGroupLayout.Dock = System.Windows.Forms.DockStyle.Top;
        this.uxTargetAuthenticationGroupLayout.Location = new System.Drawing.Point(8, 21);
        this.uxTargetAuthenticationGroupLayout.Name = "uxTargetAuthenticationGroupLayout";
        this.uxTargetAuthenticationGroupLayout.RowCount = 2;
        this.uxTargetAuthenticationGroupLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxTargetAuthenticationGroupLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxTargetAuthenticationGroupLayout.Size = new System.Drawing.Size(473, 52);
        this.uxTargetAuthenticationGroupLayout.TabIndex = 0;
        // 
        // uxTargetUsernameLabel
        // 
        this.uxTargetUsernameLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.uxTargetUsernameLabel.AutoSize = true;
        this.uxTargetUsernameLabel.Location = new System.Drawing.Point(22, 6);
        this.uxTargetUsernameLabel.Margin = new System.Windows.Forms.Padding(22, 0, 3, 0);
        this.uxTargetUsernameLabel.Name = "uxTargetUsernameLabel";
        this.uxTargetUsernameLabel.Size = new System.Drawing.Size(58, 13);
        this.uxTargetUsernameLabel.TabIndex = 2;
        this.uxTargetUsernameLabel.Text = "Username:";
        // 
        // uxTargetPasswordValue
        // 
        this.uxTargetPasswordValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.uxTargetPasswordValue.Location = new System.Drawing.Point(86, 29);
        this.uxTargetPasswordValue.Name = "uxTargetPasswordValue";
        this.uxTargetPasswordValue.Size = new System.Drawing.Size(384, 20);
        this.uxTargetPasswordValue.TabIndex = 1;
        this.uxTargetPasswordValue.UseSystemPasswordChar = true;
        // 
        // uxTargetPasswordLabel
        // 
        this.uxTargetPasswordLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.uxTargetPasswordLabel.AutoSize = true;
        this.uxTargetPasswordLabel.Location = new System.Drawing.Point(22, 32);
        this.uxTargetPasswordLabel.Margin = new System.Windows.Forms.Padding(22, 0, 3, 0);
        this.uxTargetPasswordLabel.Name = "uxTargetPasswordLabel";
        this.uxTargetPasswordLabel.Size = new System.Drawing.Size(56, 13);
        this.uxTargetPasswordLabel.TabIndex = 3;
        this.uxTargetPasswordLabel.Text = "Password:";
        // 
        // uxTargetUsernameValue
        // 
        this.uxTargetUsernameValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.uxTargetUsernameValue.Location = new System.Drawing.Point(86, 3);
        this.uxTargetUsernameValue.Name = "uxTargetUsernameValue";
        this.uxTargetUsernameValue.Size = new System.Drawing.Size(384, 20);
        this.uxTargetUsernameValue.TabIndex = 0;
        // 
        // uxTargetPathLabel
        // 
        this.uxTargetPathLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.uxTargetPathLabel.AutoSize = true;
        this.uxTargetPathLabel.Location = new System.Drawing.Point(22, 8);
        this.uxTargetPathLabel.Margin = new System.Windows.Forms.Padding(22, 0, 3, 0);
        this.uxTargetPathLabel.Name = "uxTargetPathLabel";
        this.uxTargetPathLabel.Size = new System.Drawing.Size(32, 13);
        this.uxTargetPathLabel.TabIndex = 6;
        this.uxTargetPathLabel.Text = "Path:";
        // 
        // uxTargetPathValue
        // 
        this.uxTargetPathValue.AllowDrop = true;
        this.uxTargetPathValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.uxTargetPathValue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxTargetPathValue.SetBrowseButtonImage(((System.Drawing.Image)(resources.GetObject("uxTargetPathValue.BrowseButtonImage"))));
        this.uxTargetPathValue.Location = new System.Drawing.Point(60, 3);
        this.uxTargetPathValue.Name = "uxTargetPathValue";
        this.uxTargetPathValue.SetReadOnly(false);
        this.uxTargetPathValue.Size = new System.Drawing.Size(451, 23);
        this.uxTargetPathValue.TabIndex = 0;
        // 
        // uxTargetFolderPage
        // 
        this.uxTargetFolderPage.Controls.Add(this.uxTargetFolderLayout);
        this.uxTargetFolderPage.Location = new System.Drawing.Point(4, 22);
        this.uxTargetFolderPage.Name = "uxTargetFolderPage";
        this.uxTargetFolderPage.Padding = new System.Windows.Forms.Padding(3);
        this.uxTargetFolderPage.Size = new System.Drawing.Size(542, 234);
        this.uxTargetFolderPage.TabIndex = 2;
        this.uxTargetFolderPage.Text = "Folder";
        // 
        // uxTargetFolderLayout
        // 
        this.uxTargetFolderLayout.AutoSize = true;
        this.uxTargetFolderLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxTargetFolderLayout.ColumnCount = 1;
        this.uxTargetFolderLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.uxTargetFolderLayout.Controls.Add(this.uxTargetFolderGroup, 0, 0);
        this.uxTargetFolderLayout.Dock = System.Windows.Forms.DockStyle.Fill;
        this.uxTargetFolderLayout.Location = new System.Drawing.Point(3, 3);
        this.uxTargetFolderLayout.Name = "uxTargetFolderLayout";
        this.uxTargetFolderLayout.RowCount = 1;
        this.uxTargetFolderLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxTargetFolderLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 228F));
        this.uxTargetFolderLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 228F));
        this.uxTargetFolderLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 228F));
        this.uxTargetFolderLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 228F));
        this.uxTargetFolderLayout.Size = new System.Drawing.Size(536, 228);
        this.uxTargetFolderLayout.TabIndex = 1;
        // 
        // uxTargetFolderGroup
        // 
        this.uxTargetFolderGroup.AutoSize = true;
        this.uxTargetFolderGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxTargetFolderGroup.SetExpandedHeight(null);
        this.uxTargetFolderGroup.Controls.Add(this.uxTargetFolderGroupLayout);
        this.uxTargetFolderGroup.Dock = System.Windows.Forms.DockStyle.Top;
        this.uxTargetFolderGroup.SetHeaderTextColor(System.Drawing.Color.Black);
        this.uxTargetFolderGroup.SetHeaderLineColor(System.Drawing.Color.Black);
        this.uxTargetFolderGroup.Location = new System.Drawing.Point(3, 3);
        this.uxTargetFolderGroup.Name = "uxTargetFolderGroup";
        this.uxTargetFolderGroup.Padding = new System.Windows.Forms.Padding(8);
        this.uxTargetFolderGroup.SetCollapsible(false);
        this.uxTargetFolderGroup.Size = new System.Drawing.Size(530, 158);
        this.uxTargetFolderGroup.TabIndex = 5;
        this.uxTargetFolderGroup.TabStop = false;
        this.uxTargetFolderGroup.Text = "Folder";
        // 
        // uxTargetFolderGroupLayout
        // 
        this.uxTargetFolderGroupLayout.AutoSize = true;
        this.uxTargetFolderGroupLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxTargetFolderGroupLayout.ColumnCount = 2;
        this.uxTargetFolderGroupLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.uxTargetFolderGroupLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.uxTargetFolderGroupLayout.Controls.Add(this.uxTargetNewFolderValue, 1, 3);
        this.uxTargetFolderGroupLayout.Controls.Add(this.uxTargetRootFolderChoice, 0, 0);
        this.uxTargetFolderGroupLayout.Controls.Add(this.uxTargetExistingFolderChoice, 0, 1);
        this.uxTargetFolderGroupLayout.Controls.Add(this.uxTargetExistingFolderValue, 1, 1);
        this.uxTargetFolderGroupLayout.Controls.Add(this.uxTargetAppendTimestamp, 0, 4);
        this.uxTargetFolderGroupLayout.Controls.Add(this.uxTargetNewFolderChoice, 0, 3);
        this.uxTargetFolderGroupLayout.Controls.Add(this.uxTargetExportTimestampFormat, 1, 4);
        this.uxTargetFolderGroupLayout.Controls.Add(this.uxTargetCreateNamedFolder, 0, 2);
        this.uxTargetFolderGroupLayout.Dock = System.Windows.Forms.DockStyle.Top;
        this.uxTargetFolderGroupLayout.Location = new System.Drawing.Point(8, 21);
        this.uxTargetFolderGroupLayout.Name = "uxTargetFolderGroupLayout";
        this.uxTargetFolderGroupLayout.RowCount = 6;
        this.uxTargetFolderGroupLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxTargetFolderGroupLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxTargetFolderGroupLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxTargetFolderGroupLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxTargetFolderGroupLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxTargetFolderGroupLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxTargetFolderGroupLayout.Size = new System.Drawing.Size(514, 129);
        this.uxTargetFolderGroupLayout.TabIndex = 0;
        // 
        // uxTargetNewFolderValue
        // 
        this.uxTargetNewFolderValue.Dock = System.Windows.Forms.DockStyle.Fill;
        this.uxTargetNewFolderValue.Enabled = false;
        this.uxTargetNewFolderValue.Location = new System.Drawing.Point(166, 79);
        this.uxTargetNewFolderValue.Name = "uxTargetNewFolderValue";
        this.uxTargetNewFolderValue.Size = new System.Drawing.Size(345, 20);
        this.uxTargetNewFolderValue.TabIndex = 4;
        // 
        // uxTargetRootFolderChoice
        // 
        this.uxTargetRootFolderChoice.AutoSize = true;
        this.uxTargetRootFolderChoice.Location = new System.Drawing.Point(22, 3);
        this.uxTargetRootFolderChoice.Margin = new System.Windows.Forms.Padding(22, 3, 3, 3);
        this.uxTargetRootFolderChoice.Name = "uxTargetRootFolderChoice";
        this.uxTargetRootFolderChoice.Size = new System.Drawing.Size(80, 17);
        this.uxTargetRootFolderChoice.TabIndex = 0;
        this.uxTargetRootFolderChoice.TabStop = true;
        this.uxTargetRootFolderChoice.Text = "Root Folder";
        this.uxTargetRootFolderChoice.UseVisualStyleBackColor = true;
        // 
        // uxTargetExistingFolderChoice
        // 
        this.uxTargetExistingFolderChoice.AutoSize = true;
        this.uxTargetExistingFolderChoice.Location = new System.Drawing.Point(22, 26);
        this.uxTargetExistingFolderChoice.Margin = new System.Windows.Forms.Padding(22, 3, 3, 3);
        this.uxTargetExistingFolderChoice.Name = "uxTargetExistingFolderChoice";
        this.uxTargetExistingFolderChoice.Size = new System.Drawing.Size(96, 17);
        this.uxTargetExistingFolderChoice.TabIndex = 1;
        this.uxTargetExistingFolderChoice.TabStop = true;
        this.uxTargetExistingFolderChoice.Text = "Existing Folder:";
        this.uxTargetExistingFolderChoice.UseVisualStyleBackColor = true;
        this.uxTargetExistingFolderChoice.CheckedChanged += new System.EventHandler(this.uxTargetExistingFolderChoice_CheckedChanged);
        // 
        // uxTargetExistingFolderValue
        // 
        this.uxTargetExistingFolderValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.uxTargetExistingFolderValue.Enabled = false;
        this.uxTargetExistingFolderValue.Location = new System.Drawing.Point(166, 26);
        this.uxTargetExistingFolderValue.Name = "uxTargetExistingFolderValue";
        this.uxTargetExistingFolderValue.Size = new System.Drawing.Size(345, 20);
        this.uxTargetExistingFolderValue.TabIndex = 2;
        // 
        // uxTargetAppendTimestamp
        // 
        this.uxTargetAppendTimestamp.AutoSize = true;
        this.uxTargetAppendTimestamp.Checked = true;
        this.uxTargetAppendTimestamp.CheckState = System.Windows.Forms.CheckState.Checked;
        this.uxTargetAppendTimestamp.Enabled = false;
        this.uxTargetAppendTimestamp.Location = new System.Drawing.Point(44, 105);
        this.uxTargetAppendTimestamp.Margin = new System.Windows.Forms.Padding(44, 3, 3, 3);
        this.uxTargetAppendTimestamp.MinimumSize = new System.Drawing.Size(0, 21);
        this.uxTargetAppendTimestamp.Name = "uxTargetAppendTimestamp";
        this.uxTargetAppendTimestamp.Size = new System.Drawing.Size(116, 21);
        this.uxTargetAppendTimestamp.TabIndex = 5;
        this.uxTargetAppendTimestamp.Text = "Append timestamp:";
        this.uxTargetAppendTimestamp.UseVisualStyleBackColor = true;
        this.uxTargetAppendTimestamp.CheckedChanged += new System.EventHandler(this.uxTargetAppendTimestamp_CheckedChanged);
        this.uxTargetAppendTimestamp.EnabledChanged += new System.EventHandler(this.uxTargetAppendTimestamp_EnabledChanged);
        // 
        // uxTargetNewFolderChoice
        // 
        this.uxTargetNewFolderChoice.AutoSize = true;
        this.uxTargetNewFolderChoice.Location = new System.Drawing.Point(22, 79);
        this.uxTargetNewFolderChoice.Margin = new System.Windows.Forms.Padding(22, 3, 3, 3);
        this.uxTargetNewFolderChoice.Name = "uxTargetNewFolderChoice";
        this.uxTargetNewFolderChoice.Size = new System.Drawing.Size(82, 17);
        this.uxTargetNewFolderChoice.TabIndex = 3;
        this.uxTargetNewFolderChoice.TabStop = true;
        this.uxTargetNewFolderChoice.Text = "New Folder:";
        this.uxTargetNewFolderChoice.UseVisualStyleBackColor = true;
        this.uxTargetNewFolderChoice.CheckedChanged += new System.EventHandler(this.uxTargetNewFolderChoice_CheckedChanged);
        // 
        // uxTargetExportTimestampFormat
        // 
        this.uxTargetExportTimestampFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.uxTargetExportTimestampFormat.Enabled = false;
        this.uxTargetExportTimestampFormat.FormattingEnabled = true;
        this.uxTargetExportTimestampFormat.Location = new System.Drawing.Point(166, 105);
        this.uxTargetExportTimestampFormat.Name = "uxTargetExportTimestampFormat";
        this.uxTargetExportTimestampFormat.Size = new System.Drawing.Size(345, 21);
        this.uxTargetExportTimestampFormat.TabIndex = 6;
        // 
        // uxTargetCreateNamedFolder
        // 
        this.uxTargetCreateNamedFolder.AutoSize = true;
        this.uxTargetCreateNamedFolder.Enabled = false;
        this.uxTargetCreateNamedFolder.Location = new System.Drawing.Point(44, 52);
        this.uxTargetCreateNamedFolder.Margin = new System.Windows.Forms.Padding(44, 3, 3, 3);
        this.uxTargetCreateNamedFolder.MinimumSize = new System.Drawing.Size(0, 21);
        this.uxTargetCreateNamedFolder.Name = "uxTargetCreateNamedFolder";
        this.uxTargetCreateNamedFolder.Size = new System.Drawing.Size(57, 21);
        this.uxTargetCreateNamedFolder.TabIndex = 7;
        this.uxTargetCreateNamedFolder.Text = "Create";
        this.uxTargetCreateNamedFolder.UseVisualStyleBackColor = true;
        // 
        // uxCollectionPage
        // 
        this.uxCollectionPage.Controls.Add(this.uxCollectionLayout);
        this.uxCollectionPage.Location = new System.Drawing.Point(4, 22);
        this.uxCollectionPage.Name = "uxCollectionPage";
        this.uxCollectionPage.Padding = new System.Windows.Forms.Padding(3);
        this.uxCollectionPage.Size = new System.Drawing.Size(542, 234);
        this.uxCollectionPage.TabIndex = 3;
        this.uxCollectionPage.Text = "Collection";
        // 
        // uxCollectionLayout
        // 
        this.uxCollectionLayout.AutoSize = true;
        this.uxCollectionLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxCollectionLayout.ColumnCount = 1;
        this.uxCollectionLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.uxCollectionLayout.Controls.Add(this.uxCollectionGroup, 0, 0);
        this.uxCollectionLayout.Controls.Add(this.uxBackupGroup, 0, 1);
        this.uxCollectionLayout.Dock = System.Windows.Forms.DockStyle.Top;
        this.uxCollectionLayout.Location = new System.Drawing.Point(3, 3);
        this.uxCollectionLayout.Name = "uxCollectionLayout";
        this.uxCollectionLayout.RowCount = 2;
        this.uxCollectionLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxCollectionLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxCollectionLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.uxCollectionLayout.Size = new System.Drawing.Size(536, 173);
        this.uxCollectionLayout.TabIndex = 2;
        // 
        // uxCollectionGroup
        // 
        this.uxCollectionGroup.AutoSize = true;
        this.uxCollectionGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxCollectionGroup.SetExpandedHeight(null);
        this.uxCollectionGroup.Controls.Add(this.uxCollectionGroupLayout);
        this.uxCollectionGroup.Dock = System.Windows.Forms.DockStyle.Top;
        this.uxCollectionGroup.SetHeaderTextColor(System.Drawing.Color.Black);
        this.uxCollectionGroup.SetHeaderLineColor(System.Drawing.Color.Black);
        this.uxCollectionGroup.Location = new System.Drawing.Point(3, 3);
        this.uxCollectionGroup.Name = "uxCollectionGroup";
        this.uxCollectionGroup.Padding = new System.Windows.Forms.Padding(8);
        this.uxCollectionGroup.SetCollapsible(false);
        this.uxCollectionGroup.Size = new System.Drawing.Size(530, 75);
        this.uxCollectionGroup.TabIndex = 0;
        this.uxCollectionGroup.TabStop = false;
        this.uxCollectionGroup.Text = "Collection";
        // 
        // uxCollectionGroupLayout
        // 
        this.uxCollectionGroupLayout.AutoSize = true;
        this.uxCollectionGroupLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxCollectionGroupLayout.ColumnCount = 1;
        this.uxCollectionGroupLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.uxCollectionGroupLayout.Controls.Add(this.uxCreateCollection, 0, 0);
        this.uxCollectionGroupLayout.Controls.Add(this.uxOverwriteCollection, 0, 1);
        this.uxCollectionGroupLayout.Dock = System.Windows.Forms.DockStyle.Top;
        this.uxCollectionGroupLayout.Location = new System.Drawing.Point(8, 21);
        this.uxCollectionGroupLayout.Name = "uxCollectionGroupLayout";
        this.uxCollectionGroupLayout.RowCount = 2;
        this.uxCollectionGroupLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxCollectionGroupLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxCollectionGroupLayout.Size = new System.Drawing.Size(514, 46);
        this.uxCollectionGroupLayout.TabIndex = 0;
        // 
        // uxCreateCollection
        // 
        this.uxCreateCollection.AutoSize = true;
        this.uxCreateCollection.Location = new System.Drawing.Point(22, 3);
        this.uxCreateCollection.Margin = new System.Windows.Forms.Padding(22, 3, 3, 3);
        this.uxCreateCollection.Name = "uxCreateCollection";
        this.uxCreateCollection.Size = new System.Drawing.Size(150, 17);
        this.uxCreateCollection.TabIndex = 0;
        this.uxCreateCollection.Text = "Create collection if missing";
        this.uxCreateCollection.UseVisualStyleBackColor = true;
        // 
        // uxOverwriteCollection
        // 
        this.uxOverwriteCollection.AutoSize = true;
        this.uxOverwriteCollection.Location = new System.Drawing.Point(22, 26);
        this.uxOverwriteCollection.Margin = new System.Windows.Forms.Padding(22, 3, 3, 3);
        this.uxOverwriteCollection.Name = "uxOverwriteCollection";
        this.uxOverwriteCollection.Size = new System.Drawing.Size(119, 17);
        this.uxOverwriteCollection.TabIndex = 1;
        this.uxOverwriteCollection.Text = "Overwrite collection";
        this.uxOverwriteCollection.UseVisualStyleBackColor = true;
        // 
        // uxBackupGroup
        // 
        this.uxBackupGroup.AutoSize = true;
        this.uxBackupGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxBackupGroup.SetExpandedHeight(null);
        this.uxBackupGroup.Controls.Add(this.uxBackupGroupLayout);
        this.uxBackupGroup.Dock = System.Windows.Forms.DockStyle.Top;
        this.uxBackupGroup.SetHeaderTextColor(System.Drawing.Color.Black);
        this.uxBackupGroup.SetHeaderLineColor(System.Drawing.Color.Black);
        this.uxBackupGroup.Location = new System.Drawing.Point(3, 89);
        this.uxBackupGroup.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
        this.uxBackupGroup.Name = "uxBackupGroup";
        this.uxBackupGroup.Padding = new System.Windows.Forms.Padding(8);
        this.uxBackupGroup.SetCollapsible(false);
        this.uxBackupGroup.Size = new System.Drawing.Size(530, 81);
        this.uxBackupGroup.TabIndex = 4;
        this.uxBackupGroup.TabStop = false;
        this.uxBackupGroup.Text = "Backup";
        // 
        // uxBackupGroupLayout
        // 
        this.uxBackupGroupLayout.AutoSize = true;
        this.uxBackupGroupLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxBackupGroupLayout.ColumnCount = 2;
        this.uxBackupGroupLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.uxBackupGroupLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.uxBackupGroupLayout.Controls.Add(this.uxBackupPathLabel, 0, 1);
        this.uxBackupGroupLayout.Controls.Add(this.uxBackupPathValue, 1, 1);
        this.uxBackupGroupLayout.Controls.Add(this.uxBackupOptionLayout, 0, 0);
        this.uxBackupGroupLayout.Dock = System.Windows.Forms.DockStyle.Top;
        this.uxBackupGroupLayout.Location = new System.Drawing.Point(8, 21);
        this.uxBackupGroupLayout.Name = "uxBackupGroupLayout";
        this.uxBackupGroupLayout.RowCount = 2;
        this.uxBackupGroupLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxBackupGroupLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxBackupGroupLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.uxBackupGroupLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.uxBackupGroupLayout.Size = new System.Drawing.Size(514, 52);
        this.uxBackupGroupLayout.TabIndex = 0;
        // 
        // uxBackupPathLabel
        // 
        this.uxBackupPathLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.uxBackupPathLabel.AutoSize = true;
        this.uxBackupPathLabel.Location = new System.Drawing.Point(22, 31);
        this.uxBackupPathLabel.Margin = new System.Windows.Forms.Padding(22, 0, 3, 0);
        this.uxBackupPathLabel.Name = "uxBackupPathLabel";
        this.uxBackupPathLabel.Size = new System.Drawing.Size(32, 13);
        this.uxBackupPathLabel.TabIndex = 6;
        this.uxBackupPathLabel.Text = "Path:";
        // 
        // uxBackupPathValue
        // 
        this.uxBackupPathValue.AllowDrop = true;
        this.uxBackupPathValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.uxBackupPathValue.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxBackupPathValue.SetBrowseButtonImage(((System.Drawing.Image)(resources.GetObject("uxBackupPathValue.BrowseButtonImage"))));
        this.uxBackupPathValue.Location = new System.Drawing.Point(60, 26);
        this.uxBackupPathValue.SetSelectionMode(PathSelectionMode.Directory);
        this.uxBackupPathValue.Name = "uxBackupPathValue";
        this.uxBackupPathValue.SetReadOnly(false);
        this.uxBackupPathValue.Size = new System.Drawing.Size(451, 23);
        this.uxBackupPathValue.TabIndex = 2;
        // 
        // uxBackupOptionLayout
        // 
        this.uxBackupOptionLayout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.uxBackupOptionLayout.AutoSize = true;
        this.uxBackupOptionLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxBackupOptionLayout.ColumnCount = 2;
        this.uxBackupGroupLayout.SetColumnSpan(this.uxBackupOptionLayout, 2);
        this.uxBackupOptionLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.uxBackupOptionLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.uxBackupOptionLayout.Controls.Add(this.uxBackupCollection, 0, 0);
        this.uxBackupOptionLayout.Controls.Add(this.uxBackupCollectionOnlyIfChanging, 1, 0);
        this.uxBackupOptionLayout.Location = new System.Drawing.Point(0, 0);
        this.uxBackupOptionLayout.Margin = new System.Windows.Forms.Padding(0);
        this.uxBackupOptionLayout.Name = "uxBackupOptionLayout";
        this.uxBackupOptionLayout.RowCount = 1;
        this.uxBackupOptionLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.uxBackupOptionLayout.Size = new System.Drawing.Size(514, 23);
        this.uxBackupOptionLayout.TabIndex = 9;
        // 
        // uxBackupCollection
        // 
        this.uxBackupCollection.AutoSize = true;
        this.uxBackupCollection.Location = new System.Drawing.Point(22, 3);
        this.uxBackupCollection.Margin = new System.Windows.Forms.Padding(22, 3, 3, 3);
        this.uxBackupCollection.Name = "uxBackupCollection";
        this.uxBackupCollection.Size = new System.Drawing.Size(111, 17);
        this.uxBackupCollection.TabIndex = 0;
        this.uxBackupCollection.Text = "Backup collection";
        this.uxBackupCollection.UseVisualStyleBackColor = true;
        this.uxBackupCollection.CheckedChanged += new System.EventHandler(this.uxBackupCollection_CheckedChanged);
        // 
        // uxBackupCollectionOnlyIfChanging
        // 
        this.uxBackupCollectionOnlyIfChanging.AutoSize = true;
        this.uxBackupCollectionOnlyIfChanging.Enabled = false;
        this.uxBackupCollectionOnlyIfChanging.Location = new System.Drawing.Point(144, 3);
        this.uxBackupCollectionOnlyIfChanging.Margin = new System.Windows.Forms.Padding(8, 3, 3, 3);
        this.uxBackupCollectionOnlyIfChanging.Name = "uxBackupCollectionOnlyIfChanging";
        this.uxBackupCollectionOnlyIfChanging.Size = new System.Drawing.Size(199, 17);
        this.uxBackupCollectionOnlyIfChanging.TabIndex = 1;
        this.uxBackupCollectionOnlyIfChanging.Text = "Only backup if changes will be made";
        this.uxBackupCollectionOnlyIfChanging.UseVisualStyleBackColor = true;
        // 
        // uxTargetSortingPage
        // 
        this.uxTargetSortingPage.Controls.Add(this.uxTargetSortingLayout);
        this.uxTargetSortingPage.Location = new System.Drawing.Point(4, 22);
        this.uxTargetSortingPage.Name = "uxTargetSortingPage";
        this.uxTargetSortingPage.Padding = new System.Windows.Forms.Padding(3);
        this.uxTargetSortingPage.Size = new System.Drawing.Size(542, 234);
        this.uxTargetSortingPage.TabIndex = 1;
        this.uxTargetSortingPage.Text = "Sorting";
        // 
        // uxTargetSortingLayout
        // 
        this.uxTargetSortingLayout.AutoSize = true;
        this.uxTargetSortingLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxTargetSortingLayout.BackColor = System.Drawing.Color.Transparent;
        this.uxTargetSortingLayout.ColumnCount = 1;
        this.uxTargetSortingLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.uxTargetSortingLayout.Controls.Add(this.uxTargetSortingTypeGroup, 0, 0);
        this.uxTargetSortingLayout.Controls.Add(this.uxTargetSortingItemGroup, 0, 1);
        this.uxTargetSortingLayout.Dock = System.Windows.Forms.DockStyle.Top;
        this.uxTargetSortingLayout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.uxTargetSortingLayout.Location = new System.Drawing.Point(3, 3);
        this.uxTargetSortingLayout.Margin = new System.Windows.Forms.Padding(8);
        this.uxTargetSortingLayout.Name = "uxTargetSortingLayout";
        this.uxTargetSortingLayout.RowCount = 2;
        this.uxTargetSortingLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxTargetSortingLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxTargetSortingLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.uxTargetSortingLayout.Size = new System.Drawing.Size(536, 225);
        this.uxTargetSortingLayout.TabIndex = 3;
        // 
        // uxTargetSortingTypeGroup
        // 
        this.uxTargetSortingTypeGroup.AutoSize = true;
        this.uxTargetSortingTypeGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxTargetSortingTypeGroup.Controls.Add(this.uxTargetSortingTypeGroupLayout);
        this.uxTargetSortingTypeGroup.Dock = System.Windows.Forms.DockStyle.Top;
        this.uxTargetSortingTypeGroup.Location = new System.Drawing.Point(3, 3);
        this.uxTargetSortingTypeGroup.Name = "uxTargetSortingTypeGroup";
        this.uxTargetSortingTypeGroup.Padding = new System.Windows.Forms.Padding(8);
        this.uxTargetSortingTypeGroup.Size = new System.Drawing.Size(530, 98);
        this.uxTargetSortingTypeGroup.TabIndex = 0;
        this.uxTargetSortingTypeGroup.TabStop = false;
        this.uxTargetSortingTypeGroup.Text = "Type Order";
        // 
        // uxTargetSortingTypeGroupLayout
        // 
        this.uxTargetSortingTypeGroupLayout.AutoSize = true;
        this.uxTargetSortingTypeGroupLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxTargetSortingTypeGroupLayout.ColumnCount = 1;
        this.uxTargetSortingTypeGroupLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.uxTargetSortingTypeGroupLayout.Controls.Add(this.uxTargetSortingTypeDoNotSort, 0, 0);
        this.uxTargetSortingTypeGroupLayout.Controls.Add(this.uxTargetSortingTypeBookmarksFirst, 0, 2);
        this.uxTargetSortingTypeGroupLayout.Controls.Add(this.uxTargetSortingTypeFoldersFirst, 0, 1);
        this.uxTargetSortingTypeGroupLayout.Dock = System.Windows.Forms.DockStyle.Top;
        this.uxTargetSortingTypeGroupLayout.Location = new System.Drawing.Point(8, 21);
        this.uxTargetSortingTypeGroupLayout.Name = "uxTargetSortingTypeGroupLayout";
        this.uxTargetSortingTypeGroupLayout.RowCount = 3;
        this.uxTargetSortingTypeGroupLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxTargetSortingTypeGroupLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxTargetSortingTypeGroupLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxTargetSortingTypeGroupLayout.Size = new System.Drawing.Size(514, 69);
        this.uxTargetSortingTypeGroupLayout.TabIndex = 0;
        // 
        // uxTargetSortingTypeDoNotSort
        // 
        this.uxTargetSortingTypeDoNotSort.AutoSize = true;
        this.uxTargetSortingTypeDoNotSort.Checked = true;
        this.uxTargetSortingTypeDoNotSort.Location = new System.Drawing.Point(22, 3);
        this.uxTargetSortingTypeDoNotSort.Margin = new System.Windows.Forms.Padding(22, 3, 3, 3);
        this.uxTargetSortingTypeDoNotSort.Name = "uxTargetSortingTypeDoNotSort";
        this.uxTargetSortingTypeDoNotSort.Size = new System.Drawing.Size(114, 17);
        this.uxTargetSortingTypeDoNotSort.TabIndex = 0;
        this.uxTargetSortingTypeDoNotSort.TabStop = true;
        this.uxTargetSortingTypeDoNotSort.Text = "Do not sort by type";
        this.uxTargetSortingTypeDoNotSort.UseVisualStyleBackColor = true;
        // 
        // uxTargetSortingTypeBookmarksFirst
        // 
        this.uxTargetSortingTypeBookmarksFirst.AutoSize = true;
        this.uxTargetSortingTypeBookmarksFirst.Location = new System.Drawing.Point(22, 49);
        this.uxTargetSortingTypeBookmarksFirst.Margin = new System.Windows.Forms.Padding(22, 3, 3, 3);
        this.uxTargetSortingTypeBookmarksFirst.Name = "uxTargetSortingTypeBookmarksFirst";
        this.uxTargetSortingTypeBookmarksFirst.Size = new System.Drawing.Size(145, 17);
        this.uxTargetSortingTypeBookmarksFirst.TabIndex = 2;
        this.uxTargetSortingTypeBookmarksFirst.Text = "Bookmarks before folders";
        this.uxTargetSortingTypeBookmarksFirst.UseVisualStyleBackColor = true;
        // 
        // uxTargetSortingTypeFoldersFirst
        // 
        this.uxTargetSortingTypeFoldersFirst.AutoSize = true;
        this.uxTargetSortingTypeFoldersFirst.Location = new System.Drawing.Point(22, 26);
        this.uxTargetSortingTypeFoldersFirst.Margin = new System.Windows.Forms.Padding(22, 3, 3, 3);
        this.uxTargetSortingTypeFoldersFirst.Name = "uxTargetSortingTypeFoldersFirst";
        this.uxTargetSortingTypeFoldersFirst.Size = new System.Drawing.Size(147, 17);
        this.uxTargetSortingTypeFoldersFirst.TabIndex = 1;
        this.uxTargetSortingTypeFoldersFirst.Text = "Folders before bookmarks";
        this.uxTargetSortingTypeFoldersFirst.UseVisualStyleBackColor = true;
        // 
        // uxTargetSortingItemGroup
        // 
        this.uxTargetSortingItemGroup.AutoSize = true;
        this.uxTargetSortingItemGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxTargetSortingItemGroup.Controls.Add(this.uxTargetSortingItemGroupLayout);
        this.uxTargetSortingItemGroup.Dock = System.Windows.Forms.DockStyle.Top;
        this.uxTargetSortingItemGroup.Location = new System.Drawing.Point(3, 112);
        this.uxTargetSortingItemGroup.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
        this.uxTargetSortingItemGroup.Name = "uxTargetSortingItemGroup";
        this.uxTargetSortingItemGroup.Padding = new System.Windows.Forms.Padding(8);
        this.uxTargetSortingItemGroup.Size = new System.Drawing.Size(530, 110);
        this.uxTargetSortingItemGroup.TabIndex = 1;
        this.uxTargetSortingItemGroup.TabStop = false;
        this.uxTargetSortingItemGroup.Text = "Item Order";
        // 
        // uxTargetSortingItemGroupLayout
        // 
        this.uxTargetSortingItemGroupLayout.AutoSize = true;
        this.uxTargetSortingItemGroupLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxTargetSortingItemGroupLayout.ColumnCount = 4;
        this.uxTargetSortingItemGroupLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.uxTargetSortingItemGroupLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.uxTargetSortingItemGroupLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.uxTargetSortingItemGroupLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.uxTargetSortingItemGroupLayout.Controls.Add(this.uxTargetSortingItemSortBookmarksProperty, 1, 2);
        this.uxTargetSortingItemGroupLayout.Controls.Add(this.uxTargetSortingItemSortBookmarksOption, 0, 2);
        this.uxTargetSortingItemGroupLayout.Controls.Add(this.uxTargetSortingItemSortFoldersOption, 0, 1);
        this.uxTargetSortingItemGroupLayout.Controls.Add(this.uxTargetSortingItemSortFoldersReverse, 2, 1);
        this.uxTargetSortingItemGroupLayout.Controls.Add(this.uxTargetSortingItemSortBookmarksReverse, 2, 2);
        this.uxTargetSortingItemGroupLayout.Controls.Add(this.uxTargetSortingItemSortFoldersProperty, 1, 1);
        this.uxTargetSortingItemGroupLayout.Controls.Add(this.uxTargetSortingItemSortAllOption, 0, 0);
        this.uxTargetSortingItemGroupLayout.Controls.Add(this.uxTargetSortingItemSortAllProperty, 1, 0);
        this.uxTargetSortingItemGroupLayout.Controls.Add(this.uxTargetSortingItemSortAllReverse, 2, 0);
        this.uxTargetSortingItemGroupLayout.Dock = System.Windows.Forms.DockStyle.Top;
        this.uxTargetSortingItemGroupLayout.Location = new System.Drawing.Point(8, 21);
        this.uxTargetSortingItemGroupLayout.Name = "uxTargetSortingItemGroupLayout";
        this.uxTargetSortingItemGroupLayout.RowCount = 3;
        this.uxTargetSortingItemGroupLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxTargetSortingItemGroupLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxTargetSortingItemGroupLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxTargetSortingItemGroupLayout.Size = new System.Drawing.Size(514, 81);
        this.uxTargetSortingItemGroupLayout.TabIndex = 1;
        // 
        // uxTargetSortingItemSortBookmarksProperty
        // 
        this.uxTargetSortingItemSortBookmarksProperty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.uxTargetSortingItemSortBookmarksProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.uxTargetSortingItemSortBookmarksProperty.FormattingEnabled = true;
        this.uxTargetSortingItemSortBookmarksProperty.Items.AddRange(new object[] {
        "Name",
        "Date Last Modified",
        "Date First Created",
        "Reversed Order"});
        this.uxTargetSortingItemSortBookmarksProperty.Location = new System.Drawing.Point(145, 57);
        this.uxTargetSortingItemSortBookmarksProperty.Name = "uxTargetSortingItemSortBookmarksProperty";
        this.uxTargetSortingItemSortBookmarksProperty.Size = new System.Drawing.Size(200, 21);
        this.uxTargetSortingItemSortBookmarksProperty.TabIndex = 7;
        // 
        // uxTargetSortingItemSortBookmarksOption
        // 
        this.uxTargetSortingItemSortBookmarksOption.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.uxTargetSortingItemSortBookmarksOption.AutoSize = true;
        this.uxTargetSortingItemSortBookmarksOption.Location = new System.Drawing.Point(22, 59);
        this.uxTargetSortingItemSortBookmarksOption.Margin = new System.Windows.Forms.Padding(22, 3, 3, 3);
        this.uxTargetSortingItemSortBookmarksOption.Name = "uxTargetSortingItemSortBookmarksOption";
        this.uxTargetSortingItemSortBookmarksOption.Size = new System.Drawing.Size(117, 17);
        this.uxTargetSortingItemSortBookmarksOption.TabIndex = 6;
        this.uxTargetSortingItemSortBookmarksOption.Text = "Sort bookmarks by:";
        this.uxTargetSortingItemSortBookmarksOption.UseVisualStyleBackColor = true;
        this.uxTargetSortingItemSortBookmarksOption.CheckedChanged += new System.EventHandler(this.uxTargetSortingItemSortBookmarksOption_CheckedChanged);
        // 
        // uxTargetSortingItemSortFoldersOption
        // 
        this.uxTargetSortingItemSortFoldersOption.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.uxTargetSortingItemSortFoldersOption.AutoSize = true;
        this.uxTargetSortingItemSortFoldersOption.Location = new System.Drawing.Point(22, 32);
        this.uxTargetSortingItemSortFoldersOption.Margin = new System.Windows.Forms.Padding(22, 3, 3, 3);
        this.uxTargetSortingItemSortFoldersOption.Name = "uxTargetSortingItemSortFoldersOption";
        this.uxTargetSortingItemSortFoldersOption.Size = new System.Drawing.Size(96, 17);
        this.uxTargetSortingItemSortFoldersOption.TabIndex = 3;
        this.uxTargetSortingItemSortFoldersOption.Text = "Sort folders by:";
        this.uxTargetSortingItemSortFoldersOption.UseVisualStyleBackColor = true;
        this.uxTargetSortingItemSortFoldersOption.CheckedChanged += new System.EventHandler(this.uxTargetSortingItemSortFoldersOption_CheckedChanged);
        // 
        // uxTargetSortingItemSortFoldersReverse
        // 
        this.uxTargetSortingItemSortFoldersReverse.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.uxTargetSortingItemSortFoldersReverse.AutoSize = true;
        this.uxTargetSortingItemSortFoldersReverse.Location = new System.Drawing.Point(351, 32);
        this.uxTargetSortingItemSortFoldersReverse.Name = "uxTargetSortingItemSortFoldersReverse";
        this.uxTargetSortingItemSortFoldersReverse.Size = new System.Drawing.Size(66, 17);
        this.uxTargetSortingItemSortFoldersReverse.TabIndex = 5;
        this.uxTargetSortingItemSortFoldersReverse.Text = "Reverse";
        this.uxTargetSortingItemSortFoldersReverse.UseVisualStyleBackColor = true;
        // 
        // uxTargetSortingItemSortBookmarksReverse
        // 
        this.uxTargetSortingItemSortBookmarksReverse.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.uxTargetSortingItemSortBookmarksReverse.AutoSize = true;
        this.uxTargetSortingItemSortBookmarksReverse.Location = new System.Drawing.Point(351, 59);
        this.uxTargetSortingItemSortBookmarksReverse.Name = "uxTargetSortingItemSortBookmarksReverse";
        this.uxTargetSortingItemSortBookmarksReverse.Size = new System.Drawing.Size(66, 17);
        this.uxTargetSortingItemSortBookmarksReverse.TabIndex = 8;
        this.uxTargetSortingItemSortBookmarksReverse.Text = "Reverse";
        this.uxTargetSortingItemSortBookmarksReverse.UseVisualStyleBackColor = true;
        // 
        // uxTargetSortingItemSortFoldersProperty
        // 
        this.uxTargetSortingItemSortFoldersProperty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.uxTargetSortingItemSortFoldersProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.uxTargetSortingItemSortFoldersProperty.FormattingEnabled = true;
        this.uxTargetSortingItemSortFoldersProperty.Items.AddRange(new object[] {
        "Name",
        "Date Last Modified",
        "Date First Created",
        "Reversed Order"});
        this.uxTargetSortingItemSortFoldersProperty.Location = new System.Drawing.Point(145, 30);
        this.uxTargetSortingItemSortFoldersProperty.Name = "uxTargetSortingItemSortFoldersProperty";
        this.uxTargetSortingItemSortFoldersProperty.Size = new System.Drawing.Size(200, 21);
        this.uxTargetSortingItemSortFoldersProperty.TabIndex = 4;
        // 
        // uxTargetSortingItemSortAllOption
        // 
        this.uxTargetSortingItemSortAllOption.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.uxTargetSortingItemSortAllOption.AutoSize = true;
        this.uxTargetSortingItemSortAllOption.Location = new System.Drawing.Point(22, 5);
        this.uxTargetSortingItemSortAllOption.Margin = new System.Windows.Forms.Padding(22, 3, 3, 3);
        this.uxTargetSortingItemSortAllOption.Name = "uxTargetSortingItemSortAllOption";
        this.uxTargetSortingItemSortAllOption.Size = new System.Drawing.Size(75, 17);
        this.uxTargetSortingItemSortAllOption.TabIndex = 0;
        this.uxTargetSortingItemSortAllOption.Text = "Sort all by:";
        this.uxTargetSortingItemSortAllOption.UseVisualStyleBackColor = true;
        this.uxTargetSortingItemSortAllOption.CheckedChanged += new System.EventHandler(this.uxTargetSortingItemSortAllOption_CheckedChanged);
        // 
        // uxTargetSortingItemSortAllProperty
        // 
        this.uxTargetSortingItemSortAllProperty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.uxTargetSortingItemSortAllProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.uxTargetSortingItemSortAllProperty.FormattingEnabled = true;
        this.uxTargetSortingItemSortAllProperty.Items.AddRange(new object[] {
        "Name",
        "Date Last Modified",
        "Date First Created",
        "Reversed Order"});
        this.uxTargetSortingItemSortAllProperty.Location = new System.Drawing.Point(145, 3);
        this.uxTargetSortingItemSortAllProperty.Name = "uxTargetSortingItemSortAllProperty";
        this.uxTargetSortingItemSortAllProperty.Size = new System.Drawing.Size(200, 21);
        this.uxTargetSortingItemSortAllProperty.TabIndex = 1;
        // 
        // uxTargetSortingItemSortAllReverse
        // 
        this.uxTargetSortingItemSortAllReverse.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.uxTargetSortingItemSortAllReverse.AutoSize = true;
        this.uxTargetSortingItemSortAllReverse.Location = new System.Drawing.Point(351, 5);
        this.uxTargetSortingItemSortAllReverse.Name = "uxTargetSortingItemSortAllReverse";
        this.uxTargetSortingItemSortAllReverse.Size = new System.Drawing.Size(66, 17);
        this.uxTargetSortingItemSortAllReverse.TabIndex = 2;
        this.uxTargetSortingItemSortAllReverse.Text = "Reverse";
        this.uxTargetSortingItemSortAllReverse.UseVisualStyleBackColor = true;
        // 
        // uxFilteringPage
        // 
        this.uxFilteringPage.Controls.Add(this.uxFilteringList);
        this.uxFilteringPage.Location = new System.Drawing.Point(4, 22);
        this.uxFilteringPage.Name = "uxFilteringPage";
        this.uxFilteringPage.Padding = new System.Windows.Forms.Padding(3);
        this.uxFilteringPage.Size = new System.Drawing.Size(542, 234);
        this.uxFilteringPage.TabIndex = 4;
        this.uxFilteringPage.Text = "Filtering";
        // 
        // uxFilteringList
        // 
        this.uxFilteringList.AutoScroll = true;
        this.uxFilteringList.Dock = System.Windows.Forms.DockStyle.Fill;
        this.uxFilteringList.Location = new System.Drawing.Point(3, 3);
        this.uxFilteringList.Name = "uxFilteringList";
        this.uxFilteringList.Size = new System.Drawing.Size(536, 228);
        this.uxFilteringList.TabIndex = 0;
        // 
        // uxOptimizingPage
        // 
        this.uxOptimizingPage.Controls.Add(this.uxOptimizingLayout);
        this.uxOptimizingPage.Location = new System.Drawing.Point(4, 22);
        this.uxOptimizingPage.Name = "uxOptimizingPage";
        this.uxOptimizingPage.Padding = new System.Windows.Forms.Padding(3);
        this.uxOptimizingPage.Size = new System.Drawing.Size(542, 234);
        this.uxOptimizingPage.TabIndex = 5;
        this.uxOptimizingPage.Text = "Optimization";
        // 
        // uxOptimizingLayout
        // 
        this.uxOptimizingLayout.AutoSize = true;
        this.uxOptimizingLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxOptimizingLayout.BackColor = System.Drawing.Color.Transparent;
        this.uxOptimizingLayout.ColumnCount = 1;
        this.uxOptimizingLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.uxOptimizingLayout.Controls.Add(this.uxOptimizingDuplicatesGroup, 0, 0);
        this.uxOptimizingLayout.Controls.Add(this.uxOptimizingOptionsGroup, 0, 1);
        this.uxOptimizingLayout.Dock = System.Windows.Forms.DockStyle.Top;
        this.uxOptimizingLayout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.uxOptimizingLayout.Location = new System.Drawing.Point(3, 3);
        this.uxOptimizingLayout.Margin = new System.Windows.Forms.Padding(8);
        this.uxOptimizingLayout.Name = "uxOptimizingLayout";
        this.uxOptimizingLayout.RowCount = 2;
        this.uxOptimizingLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxOptimizingLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxOptimizingLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.uxOptimizingLayout.Size = new System.Drawing.Size(536, 167);
        this.uxOptimizingLayout.TabIndex = 4;
        // 
        // uxOptimizingDuplicatesGroup
        // 
        this.uxOptimizingDuplicatesGroup.AutoSize = true;
        this.uxOptimizingDuplicatesGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxOptimizingDuplicatesGroup.Controls.Add(this.uxOptimizingDuplicatesLayout);
        this.uxOptimizingDuplicatesGroup.Dock = System.Windows.Forms.DockStyle.Top;
        this.uxOptimizingDuplicatesGroup.Location = new System.Drawing.Point(3, 3);
        this.uxOptimizingDuplicatesGroup.Name = "uxOptimizingDuplicatesGroup";
        this.uxOptimizingDuplicatesGroup.Padding = new System.Windows.Forms.Padding(8);
        this.uxOptimizingDuplicatesGroup.Size = new System.Drawing.Size(530, 98);
        this.uxOptimizingDuplicatesGroup.TabIndex = 0;
        this.uxOptimizingDuplicatesGroup.TabStop = false;
        this.uxOptimizingDuplicatesGroup.Text = "Duplicates";
        // 
        // uxOptimizingDuplicatesLayout
        // 
        this.uxOptimizingDuplicatesLayout.AutoSize = true;
        this.uxOptimizingDuplicatesLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxOptimizingDuplicatesLayout.ColumnCount = 1;
        this.uxOptimizingDuplicatesLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.uxOptimizingDuplicatesLayout.Controls.Add(this.uxOptimizingDuplicatesNone, 0, 0);
        this.uxOptimizingDuplicatesLayout.Controls.Add(this.uxOptimizingDuplicatesPerFolder, 0, 2);
        this.uxOptimizingDuplicatesLayout.Controls.Add(this.uxOptimizingDuplicatesAll, 0, 1);
        this.uxOptimizingDuplicatesLayout.Dock = System.Windows.Forms.DockStyle.Top;
        this.uxOptimizingDuplicatesLayout.Location = new System.Drawing.Point(8, 21);
        this.uxOptimizingDuplicatesLayout.Name = "uxOptimizingDuplicatesLayout";
        this.uxOptimizingDuplicatesLayout.RowCount = 3;
        this.uxOptimizingDuplicatesLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxOptimizingDuplicatesLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxOptimizingDuplicatesLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxOptimizingDuplicatesLayout.Size = new System.Drawing.Size(514, 69);
        this.uxOptimizingDuplicatesLayout.TabIndex = 0;
        // 
        // uxOptimizingDuplicatesNone
        // 
        this.uxOptimizingDuplicatesNone.AutoSize = true;
        this.uxOptimizingDuplicatesNone.Checked = true;
        this.uxOptimizingDuplicatesNone.Location = new System.Drawing.Point(22, 3);
        this.uxOptimizingDuplicatesNone.Margin = new System.Windows.Forms.Padding(22, 3, 3, 3);
        this.uxOptimizingDuplicatesNone.Name = "uxOptimizingDuplicatesNone";
        this.uxOptimizingDuplicatesNone.Size = new System.Drawing.Size(146, 17);
        this.uxOptimizingDuplicatesNone.TabIndex = 0;
        this.uxOptimizingDuplicatesNone.TabStop = true;
        this.uxOptimizingDuplicatesNone.Text = "Do not remove duplicates";
        this.uxOptimizingDuplicatesNone.UseVisualStyleBackColor = true;
        // 
        // uxOptimizingDuplicatesPerFolder
        // 
        this.uxOptimizingDuplicatesPerFolder.AutoSize = true;
        this.uxOptimizingDuplicatesPerFolder.Location = new System.Drawing.Point(22, 49);
        this.uxOptimizingDuplicatesPerFolder.Margin = new System.Windows.Forms.Padding(22, 3, 3, 3);
        this.uxOptimizingDuplicatesPerFolder.Name = "uxOptimizingDuplicatesPerFolder";
        this.uxOptimizingDuplicatesPerFolder.Size = new System.Drawing.Size(202, 17);
        this.uxOptimizingDuplicatesPerFolder.TabIndex = 2;
        this.uxOptimizingDuplicatesPerFolder.Text = "Remove dupilcates within each folder";
        this.uxOptimizingDuplicatesPerFolder.UseVisualStyleBackColor = true;
        // 
        // uxOptimizingDuplicatesAll
        // 
        this.uxOptimizingDuplicatesAll.AutoSize = true;
        this.uxOptimizingDuplicatesAll.Location = new System.Drawing.Point(22, 26);
        this.uxOptimizingDuplicatesAll.Margin = new System.Windows.Forms.Padding(22, 3, 3, 3);
        this.uxOptimizingDuplicatesAll.Name = "uxOptimizingDuplicatesAll";
        this.uxOptimizingDuplicatesAll.Size = new System.Drawing.Size(188, 17);
        this.uxOptimizingDuplicatesAll.TabIndex = 1;
        this.uxOptimizingDuplicatesAll.Text = "Remove all duplicates in collection";
        this.uxOptimizingDuplicatesAll.UseVisualStyleBackColor = true;
        // 
        // uxOptimizingOptionsGroup
        // 
        this.uxOptimizingOptionsGroup.AutoSize = true;
        this.uxOptimizingOptionsGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxOptimizingOptionsGroup.Controls.Add(this.uxOptimizingOptionsLayout);
        this.uxOptimizingOptionsGroup.Dock = System.Windows.Forms.DockStyle.Top;
        this.uxOptimizingOptionsGroup.Location = new System.Drawing.Point(3, 112);
        this.uxOptimizingOptionsGroup.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
        this.uxOptimizingOptionsGroup.Name = "uxOptimizingOptionsGroup";
        this.uxOptimizingOptionsGroup.Padding = new System.Windows.Forms.Padding(8);
        this.uxOptimizingOptionsGroup.Size = new System.Drawing.Size(530, 52);
        this.uxOptimizingOptionsGroup.TabIndex = 1;
        this.uxOptimizingOptionsGroup.TabStop = false;
        this.uxOptimizingOptionsGroup.Text = "Additional Options";
        // 
        // uxOptimizingOptionsLayout
        // 
        this.uxOptimizingOptionsLayout.AutoSize = true;
        this.uxOptimizingOptionsLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxOptimizingOptionsLayout.ColumnCount = 1;
        this.uxOptimizingOptionsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.uxOptimizingOptionsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.uxOptimizingOptionsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.uxOptimizingOptionsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.uxOptimizingOptionsLayout.Controls.Add(this.uxOptimizingOptionsRemoveEmptyFolders, 0, 0);
        this.uxOptimizingOptionsLayout.Dock = System.Windows.Forms.DockStyle.Top;
        this.uxOptimizingOptionsLayout.Location = new System.Drawing.Point(8, 21);
        this.uxOptimizingOptionsLayout.Name = "uxOptimizingOptionsLayout";
        this.uxOptimizingOptionsLayout.RowCount = 1;
        this.uxOptimizingOptionsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxOptimizingOptionsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
        this.uxOptimizingOptionsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
        this.uxOptimizingOptionsLayout.Size = new System.Drawing.Size(514, 23);
        this.uxOptimizingOptionsLayout.TabIndex = 1;
        // 
        // uxOptimizingOptionsRemoveEmptyFolders
        // 
        this.uxOptimizingOptionsRemoveEmptyFolders.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.uxOptimizingOptionsRemoveEmptyFolders.AutoSize = true;
        this.uxOptimizingOptionsRemoveEmptyFolders.Location = new System.Drawing.Point(22, 3);
        this.uxOptimizingOptionsRemoveEmptyFolders.Margin = new System.Windows.Forms.Padding(22, 3, 3, 3);
        this.uxOptimizingOptionsRemoveEmptyFolders.Name = "uxOptimizingOptionsRemoveEmptyFolders";
        this.uxOptimizingOptionsRemoveEmptyFolders.Size = new System.Drawing.Size(131, 17);
        this.uxOptimizingOptionsRemoveEmptyFolders.TabIndex = 0;
        this.uxOptimizingOptionsRemoveEmptyFolders.Text = "Remove empty folders";
        this.uxOptimizingOptionsRemoveEmptyFolders.UseVisualStyleBackColor = true;
        // 
        // uxValidationPage
        // 
        this.uxValidationPage.Controls.Add(this.uxValidationLayout);
        this.uxValidationPage.Location = new System.Drawing.Point(4, 22);
        this.uxValidationPage.Name = "uxValidationPage";
        this.uxValidationPage.Padding = new System.Windows.Forms.Padding(3);
        this.uxValidationPage.Size = new System.Drawing.Size(542, 234);
        this.uxValidationPage.TabIndex = 7;
        this.uxValidationPage.Text = "Validation";
        // 
        // uxValidationLayout
        // 
        this.uxValidationLayout.AutoSize = true;
        this.uxValidationLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxValidationLayout.BackColor = System.Drawing.Color.Transparent;
        this.uxValidationLayout.ColumnCount = 1;
        this.uxValidationLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.uxValidationLayout.Controls.Add(this.uxValidationGroup, 0, 0);
        this.uxValidationLayout.Dock = System.Windows.Forms.DockStyle.Top;
        this.uxValidationLayout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.uxValidationLayout.Location = new System.Drawing.Point(3, 3);
        this.uxValidationLayout.Margin = new System.Windows.Forms.Padding(8);
        this.uxValidationLayout.Name = "uxValidationLayout";
        this.uxValidationLayout.RowCount = 2;
        this.uxValidationLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxValidationLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxValidationLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.uxValidationLayout.Size = new System.Drawing.Size(536, 58);
        this.uxValidationLayout.TabIndex = 5;
        // 
        // uxValidationGroup
        // 
        this.uxValidationGroup.AutoSize = true;
        this.uxValidationGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxValidationGroup.Controls.Add(this.uxValidationGroupLayout);
        this.uxValidationGroup.Dock = System.Windows.Forms.DockStyle.Top;
        this.uxValidationGroup.Location = new System.Drawing.Point(3, 3);
        this.uxValidationGroup.Name = "uxValidationGroup";
        this.uxValidationGroup.Padding = new System.Windows.Forms.Padding(8);
        this.uxValidationGroup.Size = new System.Drawing.Size(530, 52);
        this.uxValidationGroup.TabIndex = 0;
        this.uxValidationGroup.TabStop = false;
        this.uxValidationGroup.Text = "Validation";
        // 
        // uxValidationGroupLayout
        // 
        this.uxValidationGroupLayout.AutoSize = true;
        this.uxValidationGroupLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxValidationGroupLayout.ColumnCount = 1;
        this.uxValidationGroupLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.uxValidationGroupLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.uxValidationGroupLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.uxValidationGroupLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.uxValidationGroupLayout.Controls.Add(this.uxValidationRemove, 0, 0);
        this.uxValidationGroupLayout.Dock = System.Windows.Forms.DockStyle.Top;
        this.uxValidationGroupLayout.Location = new System.Drawing.Point(8, 21);
        this.uxValidationGroupLayout.Name = "uxValidationGroupLayout";
        this.uxValidationGroupLayout.RowCount = 1;
        this.uxValidationGroupLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxValidationGroupLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
        this.uxValidationGroupLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
        this.uxValidationGroupLayout.Size = new System.Drawing.Size(514, 23);
        this.uxValidationGroupLayout.TabIndex = 1;
        // 
        // uxValidationRemove
        // 
        this.uxValidationRemove.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.uxValidationRemove.AutoSize = true;
        this.uxValidationRemove.Location = new System.Drawing.Point(22, 3);
        this.uxValidationRemove.Margin = new System.Windows.Forms.Padding(22, 3, 3, 3);
        this.uxValidationRemove.Name = "uxValidationRemove";
        this.uxValidationRemove.Size = new System.Drawing.Size(242, 17);
        this.uxValidationRemove.TabIndex = 0;
        this.uxValidationRemove.Text = "Remove bookmarks for unreachable websites";
        this.uxValidationRemove.UseVisualStyleBackColor = true;
        // 
        // uxCustomPage
        // 
        this.uxCustomPage.Controls.Add(this.uxCustomOptions);
        this.uxCustomPage.Location = new System.Drawing.Point(4, 22);
        this.uxCustomPage.Name = "uxCustomPage";
        this.uxCustomPage.Padding = new System.Windows.Forms.Padding(3);
        this.uxCustomPage.Size = new System.Drawing.Size(542, 234);
        this.uxCustomPage.TabIndex = 6;
        this.uxCustomPage.Text = "Options";
        // 
        // uxCustomOptions
        // 
        this.uxCustomOptions.Dock = System.Windows.Forms.DockStyle.Fill;
        this.uxCustomOptions.Location = new System.Drawing.Point(3, 3);
        this.uxCustomOptions.Multiline = true;
        this.uxCustomOptions.Name = "uxCustomOptions";
        this.uxCustomOptions.ScrollBars = System.Windows.Forms.ScrollBars.Both;
        this.uxCustomOptions.Size = new System.Drawing.Size(536, 228);
        this.uxCustomOptions.TabIndex = 0;
        // 
        // uxTargetFormatMenu
        // 
        this.uxTargetFormatMenu.Name = "uxTargetFormatMenu";
        this.uxTargetFormatMenu.Size = new System.Drawing.Size(61, 4);
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.AutoSize = true;
        this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.tableLayoutPanel1.ColumnCount = 1;
        this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.tableLayoutPanel1.Controls.Add(this.optionsGroupBox1, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.optionsGroupBox2, 0, 1);
        this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
        this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 2;
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.tableLayoutPanel1.Size = new System.Drawing.Size(536, 140);
        this.tableLayoutPanel1.TabIndex = 1;
        // 
        // optionsGroupBox1
        // 
        this.optionsGroupBox1.AutoSize = true;
        this.optionsGroupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.optionsGroupBox1.SetExpandedHeight(null);
        this.optionsGroupBox1.Controls.Add(this.doubleBufferedTableLayoutPanel1);
        this.optionsGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.optionsGroupBox1.SetHeaderTextColor(System.Drawing.Color.Black);
        this.optionsGroupBox1.SetHeaderLineColor(System.Drawing.Color.Black);
        this.optionsGroupBox1.Location = new System.Drawing.Point(3, 3);
        this.optionsGroupBox1.Name = "optionsGroupBox1";
        this.optionsGroupBox1.Padding = new System.Windows.Forms.Padding(8);
        this.optionsGroupBox1.SetCollapsible(false);
        this.optionsGroupBox1.Size = new System.Drawing.Size(530, 65);
        this.optionsGroupBox1.TabIndex = 0;
        this.optionsGroupBox1.TabStop = false;
        this.optionsGroupBox1.Text = "Format";
        // 
        // doubleBufferedTableLayoutPanel1
        // 
        this.doubleBufferedTableLayoutPanel1.AutoSize = true;
        this.doubleBufferedTableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.doubleBufferedTableLayoutPanel1.ColumnCount = 1;
        this.doubleBufferedTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.doubleBufferedTableLayoutPanel1.Controls.Add(this.dropDownButton1, 0, 0);
        this.doubleBufferedTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.doubleBufferedTableLayoutPanel1.Location = new System.Drawing.Point(8, 21);
        this.doubleBufferedTableLayoutPanel1.Name = "doubleBufferedTableLayoutPanel1";
        this.doubleBufferedTableLayoutPanel1.RowCount = 1;
        this.doubleBufferedTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.doubleBufferedTableLayoutPanel1.Size = new System.Drawing.Size(514, 36);
        this.doubleBufferedTableLayoutPanel1.TabIndex = 0;
        // 
        // dropDownButton1
        // 
        this.dropDownButton1.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.dropDownButton1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.dropDownButton1.Location = new System.Drawing.Point(22, 3);
        this.dropDownButton1.Margin = new System.Windows.Forms.Padding(22, 3, 3, 3);
        this.dropDownButton1.SetMenu(null);
        this.dropDownButton1.Name = "dropDownButton1";
        this.dropDownButton1.Padding = new System.Windows.Forms.Padding(3);
        this.dropDownButton1.SetSelectedItem(null);
        this.dropDownButton1.Size = new System.Drawing.Size(140, 30);
        this.dropDownButton1.TabIndex = 0;
        this.dropDownButton1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.dropDownButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.dropDownButton1.UseVisualStyleBackColor = true;
        // 
        // optionsGroupBox2
        // 
        this.optionsGroupBox2.AutoSize = true;
        this.optionsGroupBox2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.optionsGroupBox2.SetExpandedHeight(null);
        this.optionsGroupBox2.Controls.Add(this.doubleBufferedTableLayoutPanel2);
        this.optionsGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.optionsGroupBox2.SetHeaderTextColor(System.Drawing.Color.Black);
        this.optionsGroupBox2.SetHeaderLineColor(System.Drawing.Color.Black);
        this.optionsGroupBox2.Location = new System.Drawing.Point(3, 79);
        this.optionsGroupBox2.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
        this.optionsGroupBox2.Name = "optionsGroupBox2";
        this.optionsGroupBox2.Padding = new System.Windows.Forms.Padding(8);
        this.optionsGroupBox2.Size = new System.Drawing.Size(530, 58);
        this.optionsGroupBox2.TabIndex = 4;
        this.optionsGroupBox2.TabStop = false;
        this.optionsGroupBox2.Text = "Path";
        // 
        // doubleBufferedTableLayoutPanel2
        // 
        this.doubleBufferedTableLayoutPanel2.AutoSize = true;
        this.doubleBufferedTableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.doubleBufferedTableLayoutPanel2.ColumnCount = 2;
        this.doubleBufferedTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.doubleBufferedTableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.doubleBufferedTableLayoutPanel2.Controls.Add(this.label1, 0, 0);
        this.doubleBufferedTableLayoutPanel2.Controls.Add(this.fileSelector1, 1, 0);
        this.doubleBufferedTableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
        this.doubleBufferedTableLayoutPanel2.Location = new System.Drawing.Point(8, 21);
        this.doubleBufferedTableLayoutPanel2.Name = "doubleBufferedTableLayoutPanel2";
        this.doubleBufferedTableLayoutPanel2.RowCount = 1;
        this.doubleBufferedTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.doubleBufferedTableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
        this.doubleBufferedTableLayoutPanel2.Size = new System.Drawing.Size(514, 29);
        this.doubleBufferedTableLayoutPanel2.TabIndex = 0;
        // 
        // label1
        // 
        this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(22, 8);
        this.label1.Margin = new System.Windows.Forms.Padding(22, 0, 3, 0);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(32, 13);
        this.label1.TabIndex = 6;
        this.label1.Text = "Path:";
        // 
        // fileSelector1
        // 
        this.fileSelector1.AllowDrop = true;
        this.fileSelector1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        this.fileSelector1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.fileSelector1.SetBrowseButtonImage(((System.Drawing.Image)(resources.GetObject("fileSelector1.BrowseButtonImage"))));
        this.fileSelector1.Location = new System.Drawing.Point(60, 3);
        this.fileSelector1.Name = "fileSelector1";
        this.fileSelector1.SetReadOnly(false);
        this.fileSelector1.Size = new System.Drawing.Size(451, 23);
        this.fileSelector1.TabIndex = 1;
        // 
        // doubleBufferedTableLayoutPanel3
        // 
        this.doubleBufferedTableLayoutPanel3.AutoSize = true;
        this.doubleBufferedTableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.doubleBufferedTableLayoutPanel3.BackColor = System.Drawing.Color.Transparent;
        this.doubleBufferedTableLayoutPanel3.ColumnCount = 1;
        this.doubleBufferedTableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.doubleBufferedTableLayoutPanel3.Controls.Add(this.groupBox1, 0, 0);
        this.doubleBufferedTableLayoutPanel3.Controls.Add(this.groupBox2, 0, 1);
        this.doubleBufferedTableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Top;
        this.doubleBufferedTableLayoutPanel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.doubleBufferedTableLayoutPanel3.Location = new System.Drawing.Point(3, 3);
        this.doubleBufferedTableLayoutPanel3.Margin = new System.Windows.Forms.Padding(8);
        this.doubleBufferedTableLayoutPanel3.Name = "doubleBufferedTableLayoutPanel3";
        this.doubleBufferedTableLayoutPanel3.RowCount = 2;
        this.doubleBufferedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.doubleBufferedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.doubleBufferedTableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.doubleBufferedTableLayoutPanel3.Size = new System.Drawing.Size(536, 167);
        this.doubleBufferedTableLayoutPanel3.TabIndex = 4;
        // 
        // groupBox1
        // 
        this.groupBox1.AutoSize = true;
        this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.groupBox1.Controls.Add(this.doubleBufferedTableLayoutPanel4);
        this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
        this.groupBox1.Location = new System.Drawing.Point(3, 3);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Padding = new System.Windows.Forms.Padding(8);
        this.groupBox1.Size = new System.Drawing.Size(530, 98);
        this.groupBox1.TabIndex = 0;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "Duplicates";
        // 
        // doubleBufferedTableLayoutPanel4
        // 
        this.doubleBufferedTableLayoutPanel4.AutoSize = true;
        this.doubleBufferedTableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.doubleBufferedTableLayoutPanel4.ColumnCount = 1;
        this.doubleBufferedTableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.doubleBufferedTableLayoutPanel4.Controls.Add(this.radioButton1, 0, 0);
        this.doubleBufferedTableLayoutPanel4.Controls.Add(this.radioButton2, 0, 2);
        this.doubleBufferedTableLayoutPanel4.Controls.Add(this.radioButton3, 0, 1);
        this.doubleBufferedTableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Top;
        this.doubleBufferedTableLayoutPanel4.Location = new System.Drawing.Point(8, 21);
        this.doubleBufferedTableLayoutPanel4.Name = "doubleBufferedTableLayoutPanel4";
        this.doubleBufferedTableLayoutPanel4.RowCount = 3;
        this.doubleBufferedTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.doubleBufferedTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.doubleBufferedTableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.doubleBufferedTableLayoutPanel4.Size = new System.Drawing.Size(514, 69);
        this.doubleBufferedTableLayoutPanel4.TabIndex = 0;
        // 
        // radioButton1
        // 
        this.radioButton1.AutoSize = true;
        this.radioButton1.Checked = true;
        this.radioButton1.Location = new System.Drawing.Point(22, 3);
        this.radioButton1.Margin = new System.Windows.Forms.Padding(22, 3, 3, 3);
        this.radioButton1.Name = "radioButton1";
        this.radioButton1.Size = new System.Drawing.Size(146, 17);
        this.radioButton1.TabIndex = 0;
        this.radioButton1.TabStop = true;
        this.radioButton1.Text = "Do not remove duplicates";
        this.radioButton1.UseVisualStyleBackColor = true;
        // 
        // radioButton2
        // 
        this.radioButton2.AutoSize = true;
        this.radioButton2.Location = new System.Drawing.Point(22, 49);
        this.radioButton2.Margin = new System.Windows.Forms.Padding(22, 3, 3, 3);
        this.radioButton2.Name = "radioButton2";
        this.radioButton2.Size = new System.Drawing.Size(202, 17);
        this.radioButton2.TabIndex = 2;
        this.radioButton2.Text = "Remove dupilcates within each folder";
        this.radioButton2.UseVisualStyleBackColor = true;
        // 
        // radioButton3
        // 
        this.radioButton3.AutoSize = true;
        this.radioButton3.Location = new System.Drawing.Point(22, 26);
        this.radioButton3.Margin = new System.Windows.Forms.Padding(22, 3, 3, 3);
        this.radioButton3.Name = "radioButton3";
        this.radioButton3.Size = new System.Drawing.Size(188, 17);
        this.radioButton3.TabIndex = 1;
        this.radioButton3.Text = "Remove all duplicates in collection";
        this.radioButton3.UseVisualStyleBackColor = true;
        // 
        // groupBox2
        // 
        this.groupBox2.AutoSize = true;
        this.groupBox2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.groupBox2.Controls.Add(this.doubleBufferedTableLayoutPanel5);
        this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
        this.groupBox2.Location = new System.Drawing.Point(3, 112);
        this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.Padding = new System.Windows.Forms.Padding(8);
        this.groupBox2.Size = new System.Drawing.Size(530, 52);
        this.groupBox2.TabIndex = 1;
        this.groupBox2.TabStop = false;
        this.groupBox2.Text = "Additional Options";
        // 
        // doubleBufferedTableLayoutPanel5
        // 
        this.doubleBufferedTableLayoutPanel5.AutoSize = true;
        this.doubleBufferedTableLayoutPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.doubleBufferedTableLayoutPanel5.ColumnCount = 1;
        this.doubleBufferedTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.doubleBufferedTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.doubleBufferedTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.doubleBufferedTableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.doubleBufferedTableLayoutPanel5.Controls.Add(this.checkBox1, 0, 0);
        this.doubleBufferedTableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Top;
        this.doubleBufferedTableLayoutPanel5.Location = new System.Drawing.Point(8, 21);
        this.doubleBufferedTableLayoutPanel5.Name = "doubleBufferedTableLayoutPanel5";
        this.doubleBufferedTableLayoutPanel5.RowCount = 1;
        this.doubleBufferedTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.doubleBufferedTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
        this.doubleBufferedTableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
        this.doubleBufferedTableLayoutPanel5.Size = new System.Drawing.Size(514, 23);
        this.doubleBufferedTableLayoutPanel5.TabIndex = 1;
        // 
        // checkBox1
        // 
        this.checkBox1.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.checkBox1.AutoSize = true;
        this.checkBox1.Location = new System.Drawing.Point(22, 3);
        this.checkBox1.Margin = new System.Windows.Forms.Padding(22, 3, 3, 3);
        this.checkBox1.Name = "checkBox1";
        this.checkBox1.Size = new System.Drawing.Size(131, 17);
        this.checkBox1.TabIndex = 0;
        this.checkBox1.Text = "Remove empty folders";
        this.checkBox1.UseVisualStyleBackColor = true;
        // 
        // BookmarkPlacePanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.uxTargetPages);
        this.Name = "BookmarkPlacePanel";
        this.Size = new System.Drawing.Size(550, 260);
        this.uxTargetPages.ResumeLayout(false);
        this.uxTargetLocationPage.ResumeLayout(false);
        this.uxTargetLocationPage.PerformLayout();
        this.uxTargetLocationLayout.ResumeLayout(false);
        this.uxTargetLocationLayout.PerformLayout();
        this.uxTargetFormatGroup.ResumeLayout(false);
        this.uxTargetFormatGroup.PerformLayout();
        this.uxTargetFormatGroupLayout.ResumeLayout(false);
        this.uxTargetPathGroup.ResumeLayout(false);
        this.uxTargetPathGroup.PerformLayout();
        this.uxTargetLocationGroupLayout.ResumeLayout(false);
        this.uxTargetLocationGroupLayout.PerformLayout();
        this.uxTargetAuthenticationGroup.ResumeLayout(false);
        this.uxTargetAuthenticationGroup.PerformLayout();
        this.uxTargetAuthenticationGroupLayout.ResumeLayout(false);
        this.uxTargetAuthenticationGroupLayout.PerformLayout();
        this.uxTargetFolderPage.ResumeLayout(false);
        this.uxTargetFolderPage.PerformLayout();
        this.uxTargetFolderLayout.ResumeLayout(false);
        this.uxTargetFolderLayout.PerformLayout();
        this.uxTargetFolderGroup.ResumeLayout(false);
        this.uxTargetFolderGroup.PerformLayout();
        this.uxTargetFolderGroupLayout.ResumeLayout(false);
        this.uxTargetFolderGroupLayout.PerformLayout();
        this.uxCollectionPage.ResumeLayout(false);
        this.uxCollectionPage.PerformLayout();
        this.uxCollectionLayout.ResumeLayout(false);
        this.uxCollectionLayout.PerformLayout();
        this.uxCollectionGroup.ResumeLayout(false);
        this.uxCollectionGroup.PerformLayout();
        this.uxCollectionGroupLayout.ResumeLayout(false);
        this.uxCollectionGroupLayout.PerformLayout();
        this.uxBackupGroup.ResumeLayout(false);
        this.uxBackupGroup.PerformLayout();
        this.uxBackupGroupLayout.ResumeLayout(false);
        this.uxBackupGroupLayout.PerformLayout();
        this.uxBackupOptionLayout.ResumeLayout(false);
        this.uxBackupOptionLayout.PerformLayout();
        this.uxTargetSortingPage.ResumeLayout(false);
        this.uxTargetSortingPage.PerformLayout();
        this.uxTargetSortingLayout.ResumeLayout(false);
        this.uxTargetSortingLayout.PerformLayout();
        this.uxTargetSortingTypeGroup.ResumeLayout(false);
        this.uxTargetSortingTypeGroup.PerformLayout();
        this.uxTargetSortingTypeGroupLayout.ResumeLayout(false);
        this.uxTargetSortingTypeGroupLayout.PerformLayout();
        this.uxTargetSortingItemGroup.ResumeLayout(false);
        this.uxTargetSortingItemGroup.PerformLayout();
        this.uxTargetSortingItemGroupLayout.ResumeLayout(false);
        this.uxTargetSortingItemGroupLayout.PerformLayout();
        this.uxFilteringPage.ResumeLayout(false);
        this.uxOptimizingPage.ResumeLayout(false);
        this.uxOptimizingPage.PerformLayout();
        this.uxOptimizingLayout.ResumeLayout(false);
        this.uxOptimizingLayout.PerformLayout();
        this.uxOptimizingDuplicatesGroup.ResumeLayout(false);
        this.uxOptimizingDuplicatesGroup.PerformLayout();
        this.uxOptimizingDuplicatesLayout.ResumeLayout(false);
        this.uxOptimizingDuplicatesLayout.PerformLayout();
        this.uxOptimizingOptionsGroup.ResumeLayout(false);
        this.uxOptimizingOptionsGroup.PerformLayout();
        this.uxOptimizingOptionsLayout.ResumeLayout(false);
        this.uxOptimizingOptionsLayout.PerformLayout();
        this.uxValidationPage.ResumeLayout(false);
        this.uxValidationPage.PerformLayout();
        this.uxValidationLayout.ResumeLayout(false);
        this.uxValidationLayout.PerformLayout();
        this.uxValidationGroup.ResumeLayout(false);
        this.uxValidationGroup.PerformLayout();
        this.uxValidationGroupLayout.ResumeLayout(false);
        this.uxValidationGroupLayout.PerformLayout();
        this.uxCustomPage.ResumeLayout(false);
        this.uxCustomPage.PerformLayout();
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        this.optionsGroupBox1.ResumeLayout(false);
        this.optionsGroupBox1.PerformLayout();
        this.doubleBufferedTableLayoutPanel1.ResumeLayout(false);
        this.optionsGroupBox2.ResumeLayout(false);
        this.optionsGroupBox2.PerformLayout();
        this.doubleBufferedTableLayoutPanel2.ResumeLayout(false);
        this.doubleBufferedTableLayoutPanel2.PerformLayout();
        this.doubleBufferedTableLayoutPanel3.ResumeLayout(false);
        this.doubleBufferedTableLayoutPanel3.PerformLayout();
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        this.doubleBufferedTableLayoutPanel4.ResumeLayout(false);
        this.doubleBufferedTableLayoutPanel4.PerformLayout();
        this.groupBox2.ResumeLayout(false);
        this.groupBox2.PerformLayout();
        this.doubleBufferedTableLayoutPanel5.ResumeLayout(false);
        this.doubleBufferedTableLayoutPanel5.PerformLayout();
        this.ResumeLayout(false);

    }

    /// <summary>
    /// Combo item pairing a format pattern with display text. ToString returns the display text, so
    /// that is what the combo shows, while GetPattern supplies the value stored on the place.
    /// </summary>
    private sealed class TimestampFormatItem
    {
        private string m_format;
        private string m_description;

        /// <summary>
        /// Empty constructor required for binding
        /// </summary>
        public TimestampFormatItem()
        {
        }

        public TimestampFormatItem(string format, string description)
        {
            m_format = format;
            m_description = description;
        }

        public string GetPattern()
        {
            return m_format;
        }

        public void SetPattern(string value)
        {
            m_format = value;
        }

        public string GetDisplayText()
        {
            return m_description;
        }

        public void SetDisplayText(string value)
        {
            m_description = value;
        }

        public override string ToString()
        {
            return m_description;
        }
    }

    /// <summary>
    /// Menu item that also carries the registry key of its format, kept apart from its displayed
    /// Text. FindFormatMenuItem, BuildBookmarksPlace and OnProviderChanged read it.
    /// </summary>
    internal sealed class BookmarkFormatMenuItem : ToolStripMenuItem
    {
        /// <summary>
        /// Holds the format key set through SetFormatKey.
        /// </summary>
        private string m_name;

        public BookmarkFormatMenuItem()
        {
        }

        public string GetFormatKey()
        {
            return m_name;
        }

        public void SetFormatKey(string newName)
        {
            m_name = newName;
        }
    }
}
