/*
 * Lets the user choose a source and target bookmark format, a path or credentials for each, an
 * action set and a backup flag, and turns those choices into an Activity. The constructor lets the
 * designer code create the controls, then fills the format menu from the registry and the action
 * menu from the fixed action sets, then applies resource strings. SetActivity stores an activity
 * and LoadActivity pushes it into the controls; GetActivity reads the controls back into that same
 * stored object, creating one if none was set. Format changes reconfigure the location rows and
 * path lists through SetActivityFormat, and action changes update the description and the hidden
 * custom item. Menu items are found by stored key or by composed name, so the names built in the
 * two Initialize methods must match the literal names used in the lookups.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using PrileDex.Transmute.Bookmarks.Porting;

internal sealed partial class SimpleActivityEditor : UserControl, IActivityEditor
{
	/// <summary>
	/// Object that GetActivity fills and returns; after SetActivity it is the caller's own
	/// instance, so GetActivity writes into it rather than into a copy.
	/// </summary>
	private Activity _activity;

	public SimpleActivityEditor()
	{
		// Must run first: the menu setup and ApplyStrings write to controls that
		// InitializeComponent creates.
		InitializeComponent();

		// The designer leaves every drop-down button with no menu, so the menus are attached here.
		InitializeFormatMenu();
		InitializeActionMenu();
		ApplyStrings();
	}

	private void ApplyStrings()
	{
		// The same two resource keys label the credential fields of both the source and the
		// target.
		uxSourceGroup.Text = StringResources.GetString("205");

		uxSourceUsernameLabel.Text = StringResources.GetString("213");
		uxSourcePasswordLabel.Text = StringResources.GetString("214");

		uxActionGroup.Text = StringResources.GetString("207");

		uxTargetGroup.Text = StringResources.GetString("206");

		uxTargetUsernameLabel.Text = StringResources.GetString("213");
		uxTargetPasswordLabel.Text = StringResources.GetString("214");

		uxOptionsGroup.Text = StringResources.GetString("208");

		uxBackup.Text = StringResources.GetString("242");
	}

	/// <summary>
	/// Builds one FormatMenuItem per registered format, keyed by the format id, and attaches the
	/// same ContextMenuStrip instance to both the source and the target button, so both list
	/// identical items. Items are cleared first so a repeat call does not duplicate them.
	/// </summary>
	protected void InitializeFormatMenu()
	{
		uxFormatMenu.Renderer = new ColorTableRenderer(new SystemColorTable() 
		{ UseSystemColors = false });
		uxFormatMenu.Items.Clear();

		foreach (IBookmarkFormat format in BookmarkRegistry.GetInstance().GetFormats().Values) 
		{
			var item = new FormatMenuItem();
			item.SetFormatKey(format.GetId());
			item.Image = format.GetIcon();
			item.Name = "ux" + format.GetId() + "MenuItem";
			item.Text = format.GetName();
			uxFormatMenu.Items.Add(item);
		}
		uxSourceFormat.SetMenu(uxFormatMenu);
		uxTargetFormat.SetMenu(uxFormatMenu);
	}

	/// <summary>
	/// Builds the action menu from four predefined action sets plus a Custom entry whose value is
	/// null. Item names are composed as "uxAction" + id + "MenuItem"; ActionChanged and
	/// FindActionItemByName match on exactly that pattern.
	/// </summary>
	protected void InitializeActionMenu()
	{
		uxFormatMenu_1.Renderer = new ColorTableRenderer(new SystemColorTable() 
		{ UseSystemColors = false });
		uxFormatMenu_1.Items.Clear();

		var actionSets = new Dictionary<string,ModificationActionSet>();
		actionSets.Add("Add", ModificationActionSet.AddActionSet);
		actionSets.Add("Update", ModificationActionSet.UpdateActionSet);
		actionSets.Add("Mirror", ModificationActionSet.MirrorActionSet);
		actionSets.Add("Synchronize", ModificationActionSet.SynchronizeActionSet);
		actionSets.Add("Custom", null);

		foreach (var actionSet in actionSets) 
		{
			var item = new ActionMenuItem();

			// The Custom item gets no action set and starts hidden; LoadActivity attaches a set
			// and shows it only when a loaded activity matches no predefined entry.
			if (string.Equals("Custom", actionSet.Key))
			{
				item.Visible = false;
				item.Image = ModificationActionSet.CustomIcon;
				item.Name = "uxAction" + ModificationActionSet.CustomId + "MenuItem";
				item.Text = ModificationActionSet.CustomName;
			}
			else
			{
				item.SetActionSet(actionSet.Value);
				item.Image = actionSet.Value.Icon;
				item.Name = "uxAction" + actionSet.Value.Id + "MenuItem";
				item.Text = actionSet.Value.Name;
			}
			uxFormatMenu_1.Items.Add(item);
		}
		uxAction.SetMenu(uxFormatMenu_1);
	}

	/// <summary>
	/// Finds the custom item by its literal composed name; returns null if no such item exists.
	/// </summary>
	internal ActionMenuItem FindCustomActionItem()
	{
		foreach (var item in uxFormatMenu_1.Items)
		{
			var option = item as ActionMenuItem;

			if (option != null && option.Name.Equals("uxActionCustomMenuItem"))
			{
				return option;
			}
		}
		return null;
	}

	/// <summary>
	/// Overwrites every advanced setting on both endpoints with fixed values: no timestamps, root
	/// placement, no sorting, empty filters, no duplicate removal, no validation, no options. Only
	/// Backup comes from the checkbox, and it goes to both sides. Assumes Source and Target are
	/// non-null.
	/// </summary>
	private void ApplySimpleOptions(Activity activity)
	{
		activity.Source.AppendTimestamp = false;
		activity.Source.PlacementKind = BookmarkPlacementKind.RootFolder;
		activity.Source.Placement = null;
		activity.Source.TimestampFormat = null;	
		
		activity.Target.AppendTimestamp = false;
		activity.Target.PlacementKind = BookmarkPlacementKind.RootFolder;
		activity.Target.Placement = null;
		activity.Target.TimestampFormat = null;	

		activity.Source.Create = true;
		activity.Source.CreateNamedFolder = false;
		activity.Source.Overwrite = false;
		activity.Source.BackupPath = null;
		activity.Source.BackupOnlyWhenChanged = true;
		activity.Source.Backup = uxBackup.Checked;
		
		activity.Target.Create = true;
		activity.Target.CreateNamedFolder = false;
		activity.Target.Overwrite = false;
		activity.Target.BackupPath = null;
		activity.Target.BackupOnlyWhenChanged = true;
		activity.Target.Backup = uxBackup.Checked;

		activity.Source.TypeSortOrder = SortTypeKind.None;
		activity.Source.AllSortOrder = SortItemKind.None;
		activity.Source.BookmarkSortOrder = SortItemKind.None;
		activity.Source.FolderSortOrder = SortItemKind.None;
		
		activity.Target.TypeSortOrder = SortTypeKind.None;
		activity.Target.AllSortOrder = SortItemKind.None;
		activity.Target.BookmarkSortOrder = SortItemKind.None;
		activity.Target.FolderSortOrder = SortItemKind.None;
		
		// Each endpoint gets its own new empty list, which discards any filters from a loaded
		// activity.
		activity.Source.FilterExpressions = new List<PrileDex.Transmute.Bookmarks.Filtering.Expression>();
		activity.Target.FilterExpressions = new List<PrileDex.Transmute.Bookmarks.Filtering.Expression>();

		activity.Source.DuplicateRemoveKind = DuplicateSearchKind.RemoveNone;
		activity.Source.RemoveEmptyFolders = false;
		activity.Target.DuplicateRemoveKind = DuplicateSearchKind.RemoveNone;
		activity.Target.RemoveEmptyFolders = false;

		activity.Source.ValidateBookmarks = false;
		activity.Target.ValidateBookmarks = false;

		activity.Source.Options = null;
		activity.Target.Options = null;
	}

	/// <summary>
	/// Matches on the stored format key, not the item name; returns null on no match, and
	/// LoadActivity passes that result straight to SetSelectedItem.
	/// </summary>
	internal FormatMenuItem FindFormatItem(string option)
	{
		foreach (var item in uxFormatMenu.Items)
		{
			var optionedItem = item as FormatMenuItem;

			if (optionedItem != null 
				&& string.Equals(optionedItem.GetFormatKey(), option))
			{
				return optionedItem;
			}
		}
		return null;
	}
	
	/// <summary>
	/// Relies on ModificationActionSet.Equals. The custom item is skipped while its action set is
	/// null, but once LoadActivity has attached a set it can match as well.
	/// </summary>
	internal ActionMenuItem FindActionItem(ModificationActionSet actionSet)
	{
		foreach (var item in uxFormatMenu_1.Items)
		{
			var actionSetItem = item as ActionMenuItem;

			if (actionSetItem != null 
				&& actionSetItem.GetActionSet() != null
				&& actionSetItem.GetActionSet().Equals(actionSet))
			{
				return actionSetItem;
			}
		}
		return null;
	}

	/// <summary>
	/// Uses the same name pattern as InitializeActionMenu, so "Add" finds the item named
	/// "uxActionAddMenuItem".
	/// </summary>
	internal ActionMenuItem FindActionItemByName(string actionSetId)
	{
		foreach (var item in uxFormatMenu_1.Items)
		{
			var actionSetItem = item as ActionMenuItem;

			if (actionSetItem != null)
			{
				if (string.Equals(
					actionSetItem.Name,
					"uxAction" + actionSetId + "MenuItem"))
				{
					return actionSetItem;
				}
			}
		}
		return null;
	}

	/// <summary>
	/// Requires a FormatMenuItem to be selected on the given button, because its key is cast and
	/// looked up in the registry without a check. It clears that side's credentials, and then shows
	/// either the path row or the credential row depending on the handler's access type. It ends by
	/// refilling the path list from the format's known files.
	/// </summary>
	private void SetActivityFormat(ActionDropDownButton options)
	{
		var handler = BookmarkRegistry.GetInstance().GetFormats()[((FormatMenuItem)options.GetSelectedItem()).GetFormatKey()];

		FileSelector fileSelector = null;
		TableLayoutPanel locationLayout = null;
		TableLayoutPanel authenticationLayout = null;
		
		// Suspending layout lets both visibility changes reflow once, in PerformLayout below.
		this.SuspendLayout();

		if (ReferenceEquals(options, uxSourceFormat))
		{
			fileSelector = uxSourcePath;

			// Credentials are cleared on every format change, so a caller that sets them must do
			// so after selecting the format, as LoadActivity does.
			uxSourceUsernameValue.Text = string.Empty;
			uxSourcePasswordValue.Text = string.Empty;
			
			locationLayout = uxSourcePathLayout;
			authenticationLayout = uxSourceAuthenticationLayout;
		}
		else
		{
			fileSelector = uxTargetPath;

			uxTargetUsernameValue.Text = string.Empty;
			uxTargetPasswordValue.Text = string.Empty;
			
			locationLayout = uxTargetPathLayout;
			authenticationLayout = uxTargetAuthenticationLayout;
		}

		// The File and Folder branches differ only in selection mode; both take the filter,
		// extension, existence check and browse title from the handler.
		if (handler.GetAccessType() == BookmarkFormat.File)
		{
			locationLayout.Visible = true;
			authenticationLayout.Visible = false;

			fileSelector.Enabled = true;
			fileSelector.SetSelectionMode(PathSelectionMode.File);
			fileSelector.SetFileFilter(handler.GetFileFilter());
			fileSelector.SetDefaultExtension(handler.GetDefaultExtension());
			fileSelector.SetCheckPathExists(handler.GetFileMustExist());
			fileSelector.SetBrowseTitle(handler.GetBrowseTitle());
		}
		else if (handler.GetAccessType() == BookmarkFormat.Folder)
		{
			locationLayout.Visible = true;
			authenticationLayout.Visible = false;

			fileSelector.Enabled = true;
			fileSelector.SetSelectionMode(PathSelectionMode.Directory);
			fileSelector.SetFileFilter(handler.GetFileFilter());
			fileSelector.SetDefaultExtension(handler.GetDefaultExtension());
			fileSelector.SetCheckPathExists(handler.GetFileMustExist());
			fileSelector.SetBrowseTitle(handler.GetBrowseTitle());
		}
		else
		{
			// Other access types hide the path row and show username and password instead; the
			// file selector is left as it was.
			locationLayout.Visible = false;
			authenticationLayout.Visible = true;
		}
		
		this.ResumeLayout(false);
		this.PerformLayout();

		SetupFileMenu(fileSelector, handler, false);
	}

	private void SetupFileMenu(FileSelector fileSelector, IBookmarkFormat format) 
	{
		SetupFileMenu(fileSelector, format, false);
	}

	/// <summary>
	/// Clears the path box's items and text, then lists the format's bookmark files and selects the
	/// first one. A null or empty list leaves the box blank. BeginUpdate and EndUpdate keep the box
	/// from repainting on each added item.
	/// </summary>
	private void SetupFileMenu(FileSelector fileSelector, IBookmarkFormat format, bool preserveSelection)
	{	
		fileSelector.GetPathBox().BeginUpdate();
		fileSelector.GetPathBox().Items.Clear();
		fileSelector.GetPathBox().Text = string.Empty;

		List<string> paths = format.GetBookmarkFiles();

		if (paths != null)
		{
			foreach (var path in paths) 
			{
				fileSelector.GetPathBox().Items.Add(path);
			}
			if (fileSelector.GetPathBox().Items.Count > 0)
			{
				fileSelector.GetPathBox().SelectedIndex = 0;
			}
		}
		fileSelector.GetPathBox().EndUpdate();
	}

	/// <summary>
	/// A null activity selects defaults and returns early. Otherwise only the endpoints and actions
	/// that are present are applied, and the format is selected before the path and credentials are
	/// written.
	/// </summary>
	protected void LoadActivity(Activity activity)
	{	
		if (activity == null)
		{
			// The preferred default format key is used for both sides when it is registered;
			// otherwise each button falls back to its first menu item.
			ToolStripItem item = FindFormatItem("ChromeJson");

			if (item != null)
			{
				uxSourceFormat.SetSelectedItem(item);
				uxTargetFormat.SetSelectedItem(item);
			}
			else 
			{
				if (uxSourceFormat.GetMenu() != null && uxSourceFormat.GetMenu().Items.Count > 0)
				{
					uxSourceFormat.SetSelectedItem(uxSourceFormat.GetMenu().Items[0]);
				}
				if (uxTargetFormat.GetMenu() != null && uxTargetFormat.GetMenu().Items.Count > 0) 
				{
					uxTargetFormat.SetSelectedItem(uxTargetFormat.GetMenu().Items[0]);
				}
			}

			// The Add action is the default; the first menu item is used if no item has that name.
			item = FindActionItemByName("Add");

			if (item != null)
			{
				uxAction.SetSelectedItem(item);
			}
			else
			{
				if (uxAction.GetMenu() != null && uxAction.GetMenu().Items.Count > 0)
				{
					uxAction.SetSelectedItem(uxAction.GetMenu().Items[0]);
				}
			}
			
			uxBackup.Checked = true;
			return;
		}

		if (activity.Source != null)
		{
			if (activity.Source.BookmarkHandler != null)
			{
				uxSourceFormat.SetSelectedItem(FindFormatItem(activity.Source.BookmarkHandler));
			}

			// Clearing SelectedItem before assigning Text keeps the stored path from being
			// replaced by the first list entry that SetupFileMenu selected.
			uxSourcePath.GetPathBox().SelectedItem = null;
			uxSourcePath.GetPathBox().Text = activity.Source.Path;
			
			uxSourceUsernameValue.Text = activity.Source.Username;
			uxSourcePasswordValue.Text = activity.Source.Password;
		}
		if (activity.Target != null)
		{
			if (activity.Target.BookmarkHandler != null)
			{
				uxTargetFormat.SetSelectedItem(FindFormatItem(activity.Target.BookmarkHandler));
			}

			uxTargetPath.GetPathBox().SelectedItem = null;
			uxTargetPath.GetPathBox().Text = activity.Target.Path;
			
			uxTargetUsernameValue.Text = activity.Target.Username;
			uxTargetPasswordValue.Text = activity.Target.Password;
		}
		if (activity.Actions != null)
		{
			uxAction.SetSelectedItem(FindActionItem(activity.Actions));

			// An action set that matches no predefined item is shown through the hidden custom
			// item, which now carries that set.
			if (uxAction.GetSelectedItem() == null)
			{
				var customItem = FindCustomActionItem();

				if (customItem != null)
				{
					customItem.SetActionSet(activity.Actions);
					customItem.Visible = true;

					uxAction.SetSelectedItem(customItem);
				}
			}
		}

		// Backup is a single checkbox, so it is checked when either endpoint backs up; GetActivity
		// with simple options then writes that one value to both sides.
		if ((activity.Source != null && activity.Source.Backup)
			|| (activity.Target != null && activity.Target.Backup))
		{
			uxBackup.Checked = true;
		}
		else
		{
			uxBackup.Checked = false;
		}
	}

	/// <summary>
	/// Both format buttons and the action button must have a selection, since their items are cast
	/// and dereferenced without a check. Username and Password are written only for formats that
	/// are neither File nor Folder, so other access types leave earlier credential values on the
	/// object. When applySimpleOptions is false, the advanced settings of a loaded activity stay as
	/// they were.
	/// </summary>
	public Activity GetActivity(bool applySimpleOptions)
	{
		if (_activity == null)
		{
			_activity = new Activity();
		}

		_activity.Source.BookmarkHandler = ((FormatMenuItem)uxSourceFormat.GetSelectedItem()).GetFormatKey();
		// Quote characters and the surrounding whitespace are stripped from the path, for
		// file-based formats as for the others.
		_activity.Source.Path = uxSourcePath.GetPath().Replace("\"", string.Empty).Trim();

		var sourceHandler = BookmarkRegistry.GetInstance().GetFormats()[_activity.Source.BookmarkHandler];

		if (sourceHandler.GetAccessType() == BookmarkFormat.File)
		{
			_activity.Source.Path = uxSourcePath.GetPath().Replace("\"", string.Empty).Trim();
		}
		else if (sourceHandler.GetAccessType() == BookmarkFormat.Folder)
		{
			_activity.Source.Path = uxSourcePath.GetPath().Replace("\"", string.Empty).Trim();
		}
		else
		{
			_activity.Source.Username = uxSourceUsernameValue.Text;
			_activity.Source.Password = uxSourcePasswordValue.Text;
		}

		// The target side follows the same steps as the source: key, cleaned path, then
		// credentials for non-path formats.
		_activity.Target.BookmarkHandler = ((FormatMenuItem)uxTargetFormat.GetSelectedItem()).GetFormatKey();
		_activity.Target.Path = uxTargetPath.GetPath().Replace("\"", string.Empty).Trim();

		var targetHandler = BookmarkRegistry.GetInstance().GetFormats()[_activity.Target.BookmarkHandler];

		if (targetHandler.GetAccessType() == BookmarkFormat.File)
		{
			_activity.Target.Path = uxTargetPath.GetPath().Replace("\"", string.Empty).Trim();
		}
		else if (targetHandler.GetAccessType() == BookmarkFormat.Folder)
		{
			_activity.Target.Path = uxTargetPath.GetPath().Replace("\"", string.Empty).Trim();
		}
		else
		{
			_activity.Target.Username = uxTargetUsernameValue.Text;
			_activity.Target.Password = uxTargetPasswordValue.Text;
		}
		
		// For the custom item this returns the set that LoadActivity attached; for predefined
		// items it returns the set assigned at menu build time.
		_activity.Actions = ((ActionMenuItem)uxAction.GetSelectedItem()).GetActionSet();

		if (applySimpleOptions)
		{
			ApplySimpleOptions(_activity);
		}

		return _activity;
	}

	/// <summary>
	/// Passing null resets the controls to their defaults, and the next GetActivity call then
	/// creates a new Activity.
	/// </summary>
	public void SetActivity(Activity activity)
	{
		_activity = activity;
		LoadActivity(_activity);
	}

	/// <summary>
	/// Wired through AddSelectedItemChanged in InitializeComponent; the target handler below works
	/// the same way.
	/// </summary>
	private void SourceFormatChanged(object sender, EventArgs e)
	{
		SetActivityFormat(uxSourceFormat);
	}

	private void TargetFormatChanged(object sender, EventArgs e)
	{
		SetActivityFormat(uxTargetFormat);
	}

	/// <summary>
	/// Sets the description from the selected item's composed name. Choosing any predefined action
	/// detaches and hides the custom item, so a loaded custom set cannot be selected again until
	/// the next LoadActivity. Selecting Custom keeps its set. No selection clears the description
	/// and the custom item.
	/// </summary>
	private void ActionChanged(object sender, EventArgs e)
	{
		var customItem = FindCustomActionItem();

		if (uxAction.GetSelectedItem() != null)
		{
			if (uxAction.GetSelectedItem().Name.Equals("uxActionAddMenuItem"))
			{
				uxActionDescription.Text = ModificationActionSet.AddActionSet.Description;

				if (customItem != null)
				{
					customItem.SetActionSet(null);
					customItem.Visible = false;
				}
				return;
			}
			else if (uxAction.GetSelectedItem().Name.Equals("uxActionUpdateMenuItem"))
			{
				uxActionDescription.Text = ModificationActionSet.UpdateActionSet.Description;

				if (customItem != null)
				{
					customItem.SetActionSet(null);
					customItem.Visible = false;
				}
				return;
			}
			else if (uxAction.GetSelectedItem().Name.Equals("uxActionMirrorMenuItem"))
			{
				uxActionDescription.Text = ModificationActionSet.MirrorActionSet.Description;

				if (customItem != null)
				{
					customItem.SetActionSet(null);
					customItem.Visible = false;
				}
				return;
			}
			else if (uxAction.GetSelectedItem().Name.Equals("uxActionSynchronizeMenuItem"))
			{
				uxActionDescription.Text = ModificationActionSet.SynchronizeActionSet.Description;

				if (customItem != null)
				{
					customItem.SetActionSet(null);
					customItem.Visible = false;
				}
				return;
			}
			else if (uxAction.GetSelectedItem().Name.Equals("uxActionCustomMenuItem"))
			{
				uxActionDescription.Text = ModificationActionSet.CustomDescription;
				return;
			}
		}
		else
		{
			uxActionDescription.Text = null;

			if (customItem != null)
			{
				customItem.SetActionSet(null);
				customItem.Visible = false;
			}
		}
	}

	/// <summary>
	/// Menu item that carries the registry key used to look up the format handler.
	/// </summary>
	internal sealed class FormatMenuItem : ToolStripMenuItem
	{
		private string _formatKey;
		
		public FormatMenuItem() : base()
		{}

		public string GetFormatKey()
		{
			return _formatKey;
		}

		public void SetFormatKey(string formatKey)
		{
			_formatKey = formatKey;
		}
	}

	/// <summary>
	/// Menu item that carries its action set; the set is null for the custom item until
	/// LoadActivity assigns one.
	/// </summary>
	internal sealed class ActionMenuItem : ToolStripMenuItem
	{
		private ModificationActionSet _modificationActionSet;
				
		public ActionMenuItem() : base()
		{}

		public ModificationActionSet GetActionSet()
		{
			return _modificationActionSet;
		}

		public void SetActionSet(ModificationActionSet actionSet)
		{
			_modificationActionSet = actionSet;
		}
	}
}
