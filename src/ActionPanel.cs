/*
 * Lets the user pick one of four preset modification action sets or a custom one, and shows and
 * edits that set's per-case actions for bookmarks and folders plus three folder-matching options.
 * The action menu drives the detail tabs: a preset locks the tabs and loads its values into them,
 * while Custom unlocks them and keeps whatever they already show. SetActionSet pushes a set into
 * the controls through UpdateActionSet, and GetCurrentActionSet reads the controls back into a new
 * set through CreateActionSetObject. Actions travel through the combo boxes as localized resource
 * strings, so UpdateComboBoxToValue and GetActionValue must use the same string-to-action mapping.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PrileDex.Transmute.Bookmarks.Porting;

/// <summary>
/// Provides a <see cref="UserControl" /> that is used to specify
/// <see cref="ModificationActionSet">modification action sets</see>.
/// </summary>
internal sealed partial class ActionPanel : UserControl
{
    /// <summary>
    /// True only while UpdateActionSet is writing to the controls. OnActionValueClick tests it so
    /// that a menu selection made from inside UpdateActionSet does not call UpdateActionSet again
    /// and load a preset over the set being shown.
    /// </summary>
    private bool m_lock;

    /* Constructors */
    public ActionPanel()
    {
        /* Initializes the controls of this panel. */
        InitializeComponent();

        /* Intializes the menus and controls within this action panel. */
        // The combo boxes must be filled before anything selects a preset, because
        // UpdateComboBoxToValue can only pick among existing items.
        PopulateComboBoxes();
        // Builds the action menu and makes Add the starting selection.
        InitializeActionMenu();
        // Runs after InitializeComponent and overwrites its fixed English texts.
        InitializeText();
        InitializePlatformSettings();
    }

    /* Methods */
    private void InitializeText()
    {
        // Every tab, label and check box text given in InitializeComponent is replaced here with a
        // resource string, so editing those texts in the designer has no effect at run time.
        uxDetailsGroup.Text = StringResources.GetString("268");
        uxBookmarksPage.Text = StringResources.GetString("269");
        uxActionDetailsSourceSameLabel.Text = StringResources.GetString("271");
        uxActionDetailsSourceNewerLabel.Text = StringResources.GetString("272");
        uxActionDetailsSourceOlderLabel.Text = StringResources.GetString("273");
        uxActionDetailsSourceMissingLabel.Text = StringResources.GetString("274");
        uxActionDetailsSourceOnlyLabel.Text = StringResources.GetString("275");
        uxActionDetailsTargetSameLabel.Text = StringResources.GetString("277");
        uxActionDetailsTargetNewerLabel.Text = StringResources.GetString("278");
        uxActionDetailsTargetOlderLabel.Text = StringResources.GetString("279");
        uxActionDetailsTargetMissingLabel.Text = StringResources.GetString("280");
        uxActionDetailsTargetOnlyLabel.Text = StringResources.GetString("281");
        uxFoldersPage.Text = StringResources.GetString("270");
        uxSourceFolderMatchedLabel.Text = StringResources.GetString("276");
        // The folder Missing and Only labels reuse the bookmark label keys 274, 275, 280 and 281,
        // so changing one of those strings changes both tabs.
        uxSourceFolderMissingLabel.Text = StringResources.GetString("274");
        uxSourceFolderOnlyLabel.Text = StringResources.GetString("275");
        uxTargetFolderMatchedLabel.Text = StringResources.GetString("282");
        uxTargetFolderMissingLabel.Text = StringResources.GetString("280");
        uxTargetFolderOnlyLabel.Text = StringResources.GetString("281");
        uxOptionsPage.Text = StringResources.GetString("208");
        uxOptionMatchToolbarsValue.Text = StringResources.GetString("283");
        uxOptionMatchMenuFoldersValue.Text = StringResources.GetString("2015");
        uxOptionMatchOtherFoldersValue.Text = StringResources.GetString("2016");
    }

    /// <summary>
    /// Builds the five-item action menu and attaches it to uxActionValue. Each item's Name is
    /// "uxAction" + Id + "MenuItem"; UpdateActionSet rebuilds the same name to find an item, but
    /// OnActionValueClick compares against fixed literals such as "uxActionAddMenuItem", so an item
    /// whose name is not one of those literals is never recognized by the handler.
    /// </summary>
    private void InitializeActionMenu()
    {
        ToolStripMenuItem addMenuItem;
        ToolStripMenuItem updateMenuItem;
        ToolStripMenuItem mirrorMenuItem;
        ToolStripMenuItem synchronizeMenuItem;
        ToolStripMenuItem customMenuItem;
        // The menu is drawn by a color table renderer with system colors turned off, not by the
        // default renderer.
        var colorTable = new SystemColorTable();
        colorTable.UseSystemColors = false;
        uxFormatMenu.Renderer = new ColorTableRenderer(colorTable);

        /* Initialize the menu actions. */
        uxFormatMenu.Items.Clear();

        /* Add */
        addMenuItem = new ToolStripMenuItem();
        addMenuItem.Image = ModificationActionSet.AddActionSet.Icon;
        addMenuItem.Name = "uxAction" + ModificationActionSet.AddActionSet.Id + "MenuItem";
        addMenuItem.Text = ModificationActionSet.AddActionSet.Name;
        uxFormatMenu.Items.Add(addMenuItem);

        /* Update */
        updateMenuItem = new ToolStripMenuItem();
        updateMenuItem.Image = ModificationActionSet.UpdateActionSet.Icon;
        updateMenuItem.Name = "uxAction" + ModificationActionSet.UpdateActionSet.Id + "MenuItem";
        updateMenuItem.Text = ModificationActionSet.UpdateActionSet.Name;
        uxFormatMenu.Items.Add(updateMenuItem);

        /* Mirror */
        mirrorMenuItem = new ToolStripMenuItem();
        mirrorMenuItem.Image = ModificationActionSet.MirrorActionSet.Icon;
        mirrorMenuItem.Name = "uxAction" + ModificationActionSet.MirrorActionSet.Id + "MenuItem";
        mirrorMenuItem.Text = ModificationActionSet.MirrorActionSet.Name;
        uxFormatMenu.Items.Add(mirrorMenuItem);

        /* Synchronize */
        synchronizeMenuItem = new ToolStripMenuItem();
        synchronizeMenuItem.Image = ModificationActionSet.SynchronizeActionSet.Icon;
        synchronizeMenuItem.Name = "uxAction" + ModificationActionSet.SynchronizeActionSet.Id + "MenuItem";
        synchronizeMenuItem.Text = ModificationActionSet.SynchronizeActionSet.Name;
        uxFormatMenu.Items.Add(synchronizeMenuItem);

        /* Custom */
        customMenuItem = new ToolStripMenuItem();
        customMenuItem.Image = ModificationActionSet.CustomIcon;
        customMenuItem.Name = "uxAction" + ModificationActionSet.CustomId + "MenuItem";
        customMenuItem.Text = ModificationActionSet.CustomName;
        uxFormatMenu.Items.Add(customMenuItem);
        // The menu is attached to the button before any of its items is selected.
        uxActionValue.SetMenu(uxFormatMenu);
        uxActionValue.SetSelectedItem(addMenuItem);
    }

    /// <summary>
    /// Gets information about the current <see cref="ModificationActionSet"/>
    /// specified in this action panel.
    /// </summary>
    public ModificationActionSet GetCurrentActionSet()
    {
        // Each call builds a new set from the controls' current state, so a set returned earlier
        // does not follow later edits in the panel.
        return CreateActionSetObject();
    }

    /// <summary>
    /// Updates the display of this panel to display the specified
    /// <see cref="ModificationActionSet" />.
    /// </summary>
    /// <param name="actionSet">The action set to display in this action panel.</param>
    public void SetActionSet(ModificationActionSet actionSet)
    {
        UpdateActionSet(actionSet);
    }

    /// <summary>
    /// Selects the menu item for the set, then copies its sixteen actions and three options into
    /// the controls. A set that is not Equal to any of the four presets selects Custom. actionSet
    /// must not be null, because Equals is called on it.
    /// </summary>
    private void UpdateActionSet(ModificationActionSet actionSet)
    {
        m_lock = true;

        /* Update the menu actions. */
        if (actionSet.Equals(ModificationActionSet.AddActionSet))
            foreach (ToolStripItem item in uxActionValue.GetMenu().Items)
            {
                // The loop has no break, so every item is checked; the name built here must match
                // the one InitializeActionMenu gave the item.
                if (item.Name.Equals("uxAction" + ModificationActionSet.AddActionSet.Id + "MenuItem"))
                    uxActionValue.SetSelectedItem(item);
            }
        else if (actionSet.Equals(ModificationActionSet.UpdateActionSet))
            foreach (ToolStripItem item in uxActionValue.GetMenu().Items)
            {
                if (item.Name.Equals("uxAction" + ModificationActionSet.UpdateActionSet.Id + "MenuItem"))
                    uxActionValue.SetSelectedItem(item);
            }
        else if (actionSet.Equals(ModificationActionSet.MirrorActionSet))
            foreach (ToolStripItem item in uxActionValue.GetMenu().Items)
            {
                if (item.Name.Equals("uxAction" + ModificationActionSet.MirrorActionSet.Id + "MenuItem"))
                    uxActionValue.SetSelectedItem(item);
            }
        else if (actionSet.Equals(ModificationActionSet.SynchronizeActionSet))
            foreach (ToolStripItem item in uxActionValue.GetMenu().Items)
            {
                if (item.Name.Equals("uxAction" + ModificationActionSet.SynchronizeActionSet.Id + "MenuItem"))
                    uxActionValue.SetSelectedItem(item);
            }
        else /* Custom */
            foreach (ToolStripItem item in uxActionValue.GetMenu().Items)
            {
                // For Custom the controls are then filled from actionSet, and since
                // OnActionValueClick reloads nothing for Custom, these values stay as given.
                if (item.Name.Equals("uxAction" + ModificationActionSet.CustomId + "MenuItem"))
                    uxActionValue.SetSelectedItem(item);
            }

        /* Update the details showing. */
        UpdateComboBoxToValue(actionSet.SourceActions.BookmarkSame, uxActionDetailsSourceSameValue);
        UpdateComboBoxToValue(actionSet.SourceActions.BookmarkNewer, uxActionDetailsSourceNewerValue);
        UpdateComboBoxToValue(actionSet.SourceActions.BookmarkOlder, uxActionDetailsSourceOlderValue);
        // If a case's action is not among the strings its box offers, the box keeps its previous
        // selection; for example a BookmarkMissing of Delete finds no match, because that box
        // holds only the NoChange and Create strings.
        UpdateComboBoxToValue(actionSet.SourceActions.BookmarkMissing, uxActionDetailsSourceMissingValue);
        UpdateComboBoxToValue(actionSet.SourceActions.BookmarkOnly, uxActionDetailsSourceOnlyValue);
        UpdateComboBoxToValue(actionSet.TargetActions.BookmarkSame, uxActionDetailsTargetSameValue);
        UpdateComboBoxToValue(actionSet.TargetActions.BookmarkNewer, uxActionDetailsTargetNewerValue);
        UpdateComboBoxToValue(actionSet.TargetActions.BookmarkOlder, uxActionDetailsTargetOlderValue);
        UpdateComboBoxToValue(actionSet.TargetActions.BookmarkMissing, uxActionDetailsTargetMissingValue);
        UpdateComboBoxToValue(actionSet.TargetActions.BookmarkOnly, uxActionDetailsTargetOnlyValue);
        UpdateComboBoxToValue(actionSet.SourceActions.FolderMatched, uxSourceFolderMatchedValue);
        UpdateComboBoxToValue(actionSet.SourceActions.FolderMissing, uxSourceFolderMissingValue);
        UpdateComboBoxToValue(actionSet.SourceActions.FolderOnly, uxSourceFolderOnlyValue);
        UpdateComboBoxToValue(actionSet.TargetActions.FolderMatched, uxTargetFolderMatchedValue);
        UpdateComboBoxToValue(actionSet.TargetActions.FolderMissing, uxTargetFolderMissingValue);
        UpdateComboBoxToValue(actionSet.TargetActions.FolderOnly, uxTargetFolderOnlyValue);

        /* Update the options showing. */
        uxOptionMatchToolbarsValue.Checked = actionSet.MatchBookmarkToolbars;
        uxOptionMatchMenuFoldersValue.Checked = actionSet.MatchMenuFolders;
        uxOptionMatchOtherFoldersValue.Checked = actionSet.MatchOtherFolders;

        // Cleared only after every control has been written, so OnActionValueClick sees the lock
        // for the whole update.
        m_lock = false;
    }

    /* Methods */
    protected void PopulateComboBoxes()
    {
        // Only ComboBox children get items; labels become null in the as-cast and are skipped.
        // Each bookmark box starts with the NoChange string (401), then gets Create (403), Delete
        // (404) and Replace (405) where allowed: the Same, Newer and Older boxes get all four,
        // Missing boxes get 401 and 403, and Only boxes get 401 and 404.
        foreach (Control control in uxBookmarksDetailsLayout.Controls)
        {
            ComboBox comboBox = control as ComboBox;

            /* Add the first activity. */
            if (comboBox != null)
            {
                comboBox.Items.Add(StringResources.GetString("401"));
                if (!comboBox.Equals(uxActionDetailsSourceOnlyValue) && !comboBox.Equals(uxActionDetailsTargetOnlyValue))
                    comboBox.Items.Add(StringResources.GetString("403"));
                if (!comboBox.Equals(uxActionDetailsSourceMissingValue) && !comboBox.Equals(uxActionDetailsTargetMissingValue))
                    comboBox.Items.Add(StringResources.GetString("404"));
                if (!comboBox.Equals(uxActionDetailsSourceMissingValue) && !comboBox.Equals(uxActionDetailsTargetMissingValue)
                    && !comboBox.Equals(uxActionDetailsSourceOnlyValue) && !comboBox.Equals(uxActionDetailsTargetOnlyValue))
                    comboBox.Items.Add(StringResources.GetString("405"));
                // Index 0 is the NoChange string in every box, so each box starts with a selection
                // that GetActionValue can map.
                comboBox.SelectedIndex = 0;
            }
        }
        // Folder boxes can also offer Use (402). Matched boxes get 401, 402, 403, 404 and 405;
        // Missing boxes get 401 and 403; Only boxes get 401, 402 and 404.
        foreach (Control control in uxFoldersDetailsLayout.Controls)
        {
            ComboBox comboBox = control as ComboBox;

            /* Add the first activity. */
            if (comboBox != null)
            {
                comboBox.Items.Add(StringResources.GetString("401"));
                if (!comboBox.Equals(uxSourceFolderMissingValue) && !comboBox.Equals(uxTargetFolderMissingValue))
                    comboBox.Items.Add(StringResources.GetString("402"));
                if (!comboBox.Equals(uxSourceFolderOnlyValue) && !comboBox.Equals(uxTargetFolderOnlyValue))
                    comboBox.Items.Add(StringResources.GetString("403"));
                if (!comboBox.Equals(uxSourceFolderMissingValue) && !comboBox.Equals(uxTargetFolderMissingValue))
                    comboBox.Items.Add(StringResources.GetString("404"));
                if (!comboBox.Equals(uxSourceFolderMissingValue) && !comboBox.Equals(uxTargetFolderMissingValue) && !comboBox.Equals(uxSourceFolderOnlyValue) && !comboBox.Equals(uxTargetFolderOnlyValue))
                    comboBox.Items.Add(StringResources.GetString("405"));
                comboBox.SelectedIndex = 0;
            }
        }
    }

    /// <summary>
    /// Selects the item whose text is the resource string for valueToChange, with the same
    /// key-to-action mapping as GetActionValue; a key changed in one method must be changed in the
    /// other. Items that are not non-empty strings are skipped. If no item matches, or
    /// valueToChange is none of the five actions, the selection is left unchanged.
    /// </summary>
    private void UpdateComboBoxToValue(ModificationAction valueToChange, ComboBox editFrom)
    {
        /* Set the value to the corresponding action. */
        foreach (object item in editFrom.Items)
        {
            string comboBoxString = item as string;
            if (string.IsNullOrEmpty(comboBoxString))
                continue;
            if (valueToChange.Equals(ModificationAction.Create))
            {
                if (comboBoxString.Equals(StringResources.GetString("403")))
                {
                    editFrom.SelectedItem = item;
                    break;
                }
                continue;
            }
            if (valueToChange.Equals(ModificationAction.Delete))
            {
                if (comboBoxString.Equals(StringResources.GetString("404")))
                {
                    editFrom.SelectedItem = item;
                    break;
                }
                continue;
            }
            if (valueToChange.Equals(ModificationAction.NoChange))
            {
                if (comboBoxString.Equals(StringResources.GetString("401")))
                {
                    editFrom.SelectedItem = item;
                    break;
                }
                continue;
            }
            if (valueToChange.Equals(ModificationAction.Replace))
            {
                if (comboBoxString.Equals(StringResources.GetString("405")))
                {
                    editFrom.SelectedItem = item;
                    break;
                }
                continue;
            }
            if (valueToChange.Equals(ModificationAction.Use))
            {
                if (comboBoxString.Equals(StringResources.GetString("402")))
                {
                    editFrom.SelectedItem = item;
                    break;
                }
                continue;
            }
        }
    }

    /* Methods */
    private ModificationActionSet CreateActionSetObject()
    {
        // Every bookmark, folder and option field is overwritten from the controls. The menu
        // choice itself is not copied, only the values it loaded into the controls.
        ModificationActionSet newActionSet = new ModificationActionSet();

        /* Bookmark setings */
        newActionSet.SourceActions.BookmarkSame = GetActionValue(uxActionDetailsSourceSameValue);
        newActionSet.SourceActions.BookmarkNewer = GetActionValue(uxActionDetailsSourceNewerValue);
        newActionSet.SourceActions.BookmarkOlder = GetActionValue(uxActionDetailsSourceOlderValue);
        newActionSet.SourceActions.BookmarkMissing = GetActionValue(uxActionDetailsSourceMissingValue);
        newActionSet.SourceActions.BookmarkOnly = GetActionValue(uxActionDetailsSourceOnlyValue);
        newActionSet.TargetActions.BookmarkSame = GetActionValue(uxActionDetailsTargetSameValue);
        newActionSet.TargetActions.BookmarkNewer = GetActionValue(uxActionDetailsTargetNewerValue);
        newActionSet.TargetActions.BookmarkOlder = GetActionValue(uxActionDetailsTargetOlderValue);
        newActionSet.TargetActions.BookmarkMissing = GetActionValue(uxActionDetailsTargetMissingValue);
        newActionSet.TargetActions.BookmarkOnly = GetActionValue(uxActionDetailsTargetOnlyValue);

        /* Folder setings */
        newActionSet.SourceActions.FolderMatched = GetActionValue(uxSourceFolderMatchedValue);
        newActionSet.SourceActions.FolderMissing = GetActionValue(uxSourceFolderMissingValue);
        newActionSet.SourceActions.FolderOnly = GetActionValue(uxSourceFolderOnlyValue);
        newActionSet.TargetActions.FolderMatched = GetActionValue(uxTargetFolderMatchedValue);
        newActionSet.TargetActions.FolderMissing = GetActionValue(uxTargetFolderMissingValue);
        newActionSet.TargetActions.FolderOnly = GetActionValue(uxTargetFolderOnlyValue);

        /* Option settings */
        newActionSet.MatchBookmarkToolbars = uxOptionMatchToolbarsValue.Checked;
        newActionSet.MatchMenuFolders = uxOptionMatchMenuFoldersValue.Checked;
        newActionSet.MatchOtherFolders = uxOptionMatchOtherFoldersValue.Checked;
        return newActionSet;
    }

    /* Methods */
    private ModificationAction GetActionValue(ComboBox comboBox)
    {
        // Maps the selected text of a DropDownList box back to an action, checking NoChange,
        // Create, Delete, Replace and then Use; if two keys resolved to the same text, the earlier
        // check would win. Text that matches none of the five throws a plain Exception.
        if (comboBox.Text.Equals(StringResources.GetString("401")))
            return ModificationAction.NoChange;
        if (comboBox.Text.Equals(StringResources.GetString("403")))
            return ModificationAction.Create;
        if (comboBox.Text.Equals(StringResources.GetString("404")))
            return ModificationAction.Delete;
        if (comboBox.Text.Equals(StringResources.GetString("405")))
            return ModificationAction.Replace;
        else if (comboBox.Text.Equals(StringResources.GetString("402")))
            return ModificationAction.Use;
        else
            throw new Exception();
    }

    /* Methods */
    private void OnActionValueClick(object sender, EventArgs e)
    {
        // Runs when the selected menu item changes. Each preset disables the detail tabs, shows
        // the preset's description and, unless UpdateActionSet is already running, loads the
        // preset's values. A name that matches none of the five literals leaves the panel
        // unchanged.
        if ((uxActionValue.GetSelectedItem().Name.Equals("uxActionAddMenuItem")))
        {
            SetEditable(false);
            uxActionDescription.Text = ModificationActionSet.AddActionSet.Description;
            if (!m_lock)
                UpdateActionSet(ModificationActionSet.AddActionSet);
        }
        else if ((uxActionValue.GetSelectedItem().Name.Equals("uxActionUpdateMenuItem")))
        {
            SetEditable(false);
            uxActionDescription.Text = ModificationActionSet.UpdateActionSet.Description;
            if (!m_lock)
                UpdateActionSet(ModificationActionSet.UpdateActionSet);
        }
        else if ((uxActionValue.GetSelectedItem().Name.Equals("uxActionMirrorMenuItem")))
        {
            SetEditable(false);
            uxActionDescription.Text = ModificationActionSet.MirrorActionSet.Description;
            if (!m_lock)
                UpdateActionSet(ModificationActionSet.MirrorActionSet);
        }
        else if ((uxActionValue.GetSelectedItem().Name.Equals("uxActionSynchronizeMenuItem")))
        {
            SetEditable(false);
            uxActionDescription.Text = ModificationActionSet.SynchronizeActionSet.Description;
            if (!m_lock)
                UpdateActionSet(ModificationActionSet.SynchronizeActionSet);
        }
        else if ((uxActionValue.GetSelectedItem().Name.Equals("uxActionCustomMenuItem")))
        {
            // Custom only unlocks the tabs and keeps the current values, so switching from Mirror
            // to Custom starts the custom set from Mirror's actions.
            SetEditable(true);
            uxActionDescription.Text = ModificationActionSet.CustomDescription;
        }
    }

    private void SetEditable(bool isEditable)
    {
        // Disabling a layout also disables the combo boxes and check boxes inside it, while their
        // values stay readable by CreateActionSetObject.
        uxBookmarksDetailsLayout.Enabled = isEditable;
        uxFoldersDetailsLayout.Enabled = isEditable;
        uxOptionsDetailsLayout.Enabled = isEditable;
    }

    private void InitializePlatformSettings()
    {
        // On Mono the details group cannot be collapsed and shows no caption; on other platforms
        // it keeps the settings from InitializeComponent.
        if (PlatformInfo.IsMono())
        {
            uxDetailsGroup.SetCollapsible(false);
            uxDetailsGroup.SetCaptionVisible(false);
        }
    }
}
