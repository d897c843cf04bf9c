/*
 * A modal Windows Forms dialog for editing one ExploreItem: its name, bookmark format, path,
 * username, password and display mode. The constructor builds the controls, swaps the designer
 * captions for localized strings, fills the format menu from BookmarkRegistry, applies Mono tweaks
 * and clears every field. LoadExploreItem copies an item into the controls, and BuildExploreItem
 * copies the controls back into the stored item. Picking a format runs ApplyFormat, which
 * reconfigures the path selector and refills its suggestions. Display combo indexes 0 to 3 map to
 * Show, ShowWhenAvailable, ShowWhenAvailableOrUndiscoverable and Hide, in that order, in both
 * directions.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PrileDex.TransmutePro;
using PrileDex.TransmutePro.Explore;

public sealed class ExploreItemEditor : global::System.Windows.Forms.Form
{
	/// <summary>
	/// A menu entry that carries the registry id of one bookmark format. FindFormatMenuItem and
	/// OnFormatSelected use that id to map a menu choice back to its format.
	/// </summary>
	protected sealed class FormatMenuItem : global::System.Windows.Forms.ToolStripMenuItem
	{
		private string formatId;

		public FormatMenuItem()
		{
		}

		public string GetFormatId()
		{
			return this.formatId;
		}

		public void SetFormatId(string value)
		{
			this.formatId = value;
		}
	}

	/// <summary>
	/// The target of BuildExploreItem. It is null until SetExploreItem or the first
	/// BuildExploreItem call, and LoadExploreItem never assigns it.
	/// </summary>
	private ExploreItem exploreItem;

	private global::System.ComponentModel.IContainer components;

	private TableLayout uxMainLayout;

	private TableLayout uxButtonLayout;

	private global::System.Windows.Forms.Button uxCancel;

	private global::System.Windows.Forms.Button uxOK;

	private global::System.Windows.Forms.TableLayoutPanel uxContentLayout;

	private CollapsibleDetailsGroup uxFormatGroup;

	private TableLayout uxFormatGroupLayout;

	private ActionDropDownButton uxFormatValue;

	private CollapsibleDetailsGroup uxLocationGroup;

	private TableLayout uxLocationGroupLayout;

	private CollapsibleDetailsGroup uxAuthenticationGroup;

	private TableLayout uxAuthenticationGroupLayout;

	private global::System.Windows.Forms.Label uxUsernameLabel;

	private global::System.Windows.Forms.TextBox uxPasswordValue;

	private global::System.Windows.Forms.Label uxPasswordLabel;

	private global::System.Windows.Forms.TextBox uxUsernameValue;

	private global::System.Windows.Forms.Label uxPathLabel;

	private FileSelector uxPathValue;

	private CollapsibleDetailsGroup uxNameGroup;

	private TableLayout uxNameGroupLayout;

	private global::System.Windows.Forms.TextBox uxNameValue;

	private CollapsibleDetailsGroup uxDisplayGroup;

	private TableLayout uxDisplayGroupLayout;

	private global::System.Windows.Forms.ComboBox uxDisplayValue;

	private global::System.Windows.Forms.ContextMenuStrip uxTargetFormatMenu;

	/// <summary>
	/// The order matters. ApplyLocalizedText refills the display combo and PopulateFormatMenu fills
	/// the menu before ResetFields runs, so ResetFields finds a first format and a display index 0
	/// to select.
	/// </summary>
	public ExploreItemEditor()
	{
		this.InitializeComponent();
		this.ApplyLocalizedText();
		this.PopulateFormatMenu();
		this.ApplyPlatformAdjustments();
		this.ResetFields();
	}

	protected ExploreItem GetExploreItem()
	{
		return this.exploreItem;
	}

	protected void SetExploreItem(ExploreItem value)
	{
		this.exploreItem = value;
	}

	private void uxCancel_Click(object sender, global::System.EventArgs e)
	{
		this.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
		base.Close();
	}

	/// <summary>
	/// Only closes the dialog; the entered values are read back later through BuildExploreItem.
	/// </summary>
	private void uxOK_Click(object sender, global::System.EventArgs e)
	{
		this.DialogResult = global::System.Windows.Forms.DialogResult.OK;
		base.Close();
	}

	private void ApplyLocalizedText()
	{
		base.Text = string.Format("{0} - {1}", AppInfo.ProductName(), StringResources.GetString("2139"));
		this.uxFormatGroup.Text = StringResources.GetString("210");
		this.uxNameGroup.Text = StringResources.GetString("453");
		this.uxLocationGroup.Text = StringResources.GetString("209");
		this.uxPathLabel.Text = StringResources.GetString("211");
		this.uxAuthenticationGroup.Text = StringResources.GetString("212");
		this.uxUsernameLabel.Text = StringResources.GetString("213");
		this.uxPasswordLabel.Text = StringResources.GetString("214");
		this.uxDisplayGroup.Text = StringResources.GetString("2076");
		this.uxOK.Text = StringResources.GetString("201");
		this.uxCancel.Text = StringResources.GetString("202");
		// The four entries replace the designer's list, and their order must stay aligned with the
		// index-to-DisplayMode mapping.
		this.uxDisplayValue.Items.Clear();
		this.uxDisplayValue.Items.Add(StringResources.GetString("2077"));
		this.uxDisplayValue.Items.Add(StringResources.GetString("2078"));
		this.uxDisplayValue.Items.Add(StringResources.GetString("2079"));
		this.uxDisplayValue.Items.Add(StringResources.GetString("2080"));
	}

	private void ExploreItemEditor_Paint(object sender, global::System.Windows.Forms.PaintEventArgs e)
	{
		using (Pen pen = new global::System.Drawing.Pen(global::System.Drawing.Color.FromKnownColor(KnownColor.ControlDark)))
		{
			using (Pen pen2 = new global::System.Drawing.Pen(global::System.Drawing.Color.FromKnownColor(KnownColor.ControlLightLight)))
			{
				// Draws a dark line with a light line just below it at the bottom of the content
				// area, as an etched separator. With a content height of 290, the lines fall at y
				// 288 and 289, running from x 0 to width minus 1.
				e.Graphics.DrawLine(pen, 0, this.uxContentLayout.Height - 2, this.uxContentLayout.Width - 1, this.uxContentLayout.Height - 2);
				e.Graphics.DrawLine(pen2, 0, this.uxContentLayout.Height - 1, this.uxContentLayout.Width - 1, this.uxContentLayout.Height - 1);
			}
		}
	}

	/// <summary>
	/// Writes into the stored item, or creates one if none is held, and returns it. A format must
	/// be selected: a null selected item casts to null, and the GetFormatId call on it then throws.
	/// </summary>
	public ExploreItem BuildExploreItem()
	{
		if (this.exploreItem == null)
		{
			this.exploreItem = new ExploreItem();
		}
		this.exploreItem.Name = this.uxNameValue.Text;
		this.exploreItem.BookmarkFormat = ((ExploreItemEditor.FormatMenuItem)this.uxFormatValue.GetSelectedItem()).GetFormatId();
		this.exploreItem.Path = this.uxPathValue.GetPathBox().Text;
		this.exploreItem.Username = this.uxUsernameValue.Text;
		this.exploreItem.Password = this.uxPasswordValue.Text;
		// A SelectedIndex of -1 matches no branch, so Display keeps its earlier value.
		if (this.uxDisplayValue.SelectedIndex == 0)
		{
			this.exploreItem.Display = ExploreItem.DisplayMode.Show;
		}
		else if (this.uxDisplayValue.SelectedIndex == 1)
		{
			this.exploreItem.Display = ExploreItem.DisplayMode.ShowWhenAvailable;
		}
		else if (this.uxDisplayValue.SelectedIndex == 2)
		{
			this.exploreItem.Display = ExploreItem.DisplayMode.ShowWhenAvailableOrUndiscoverable;
		}
		else if (this.uxDisplayValue.SelectedIndex == 3)
		{
			this.exploreItem.Display = ExploreItem.DisplayMode.Hide;
		}
		return this.exploreItem;
	}

	/// <summary>
	/// A null item just resets every field.
	/// </summary>
	public void LoadExploreItem(ExploreItem item)
	{
		if (item == null)
		{
			this.ResetFields();
			return;
		}
		this.uxNameValue.Text = item.Name;
		// A null format id leaves the current format selection as it is. An id with no matching
		// menu item falls back to the first menu entry.
		if (item.BookmarkFormat != null)
		{
			ExploreItemEditor.FormatMenuItem formatMenuItem = this.FindFormatMenuItem(item.BookmarkFormat);
			if (formatMenuItem != null)
			{
				this.uxFormatValue.SetSelectedItem(formatMenuItem);
			}
			else if (this.uxFormatValue.GetMenu() != null && this.uxFormatValue.GetMenu().Items.Count > 0)
			{
				this.uxFormatValue.SetSelectedItem(this.uxFormatValue.GetMenu().Items[0]);
			}
		}
		// The path is written after the format is chosen, because ApplyFormat empties the path box
		// when the format changes. Clearing the selected suggestion first leaves only the item's
		// own path in the box.
		this.uxPathValue.GetPathBox().SelectedItem = null;
		this.uxPathValue.GetPathBox().Text = item.Path;
		this.uxUsernameValue.Text = item.Username;
		this.uxPasswordValue.Text = item.Password;
		// A Display value outside the four known modes leaves the combo selection unchanged.
		if (item.Display == ExploreItem.DisplayMode.Show)
		{
			this.uxDisplayValue.SelectedIndex = 0;
			return;
		}
		if (item.Display == ExploreItem.DisplayMode.ShowWhenAvailable)
		{
			this.uxDisplayValue.SelectedIndex = 1;
			return;
		}
		if (item.Display == ExploreItem.DisplayMode.ShowWhenAvailableOrUndiscoverable)
		{
			this.uxDisplayValue.SelectedIndex = 2;
			return;
		}
		if (item.Display == ExploreItem.DisplayMode.Hide)
		{
			this.uxDisplayValue.SelectedIndex = 3;
		}
	}

	/// <summary>
	/// Clears every field to its default. If the format menu is empty, the format stays unselected.
	/// If the display combo has no items, its text is blanked instead of picking index 0.
	/// </summary>
	private void ResetFields()
	{
		this.uxNameValue.Text = string.Empty;
		if (this.uxFormatValue.GetMenu() != null && this.uxFormatValue.GetMenu().Items.Count > 0)
		{
			this.uxFormatValue.SetSelectedItem(this.uxFormatValue.GetMenu().Items[0]);
		}
		this.uxPathValue.SetPath(string.Empty);
		this.uxUsernameValue.Text = string.Empty;
		this.uxPasswordValue.Text = string.Empty;
		if (this.uxDisplayValue.Items.Count > 0)
		{
			this.uxDisplayValue.SelectedIndex = 0;
			return;
		}
		this.uxDisplayValue.Text = string.Empty;
	}

	/// <summary>
	/// Searches the menu in order and returns the first item whose id is equal to formatId under
	/// ordinal comparison, or null if none matches. A null formatId matches an item whose id is
	/// also null.
	/// </summary>
	protected ExploreItemEditor.FormatMenuItem FindFormatMenuItem(string formatId)
	{
		global::System.Collections.IEnumerator enumerator = this.uxTargetFormatMenu.Items.GetEnumerator();
		try
		{
			while (enumerator.MoveNext())
			{
				// Every menu item must be a ToolStripMenuItem or this cast throws.
				// PopulateFormatMenu adds only FormatMenuItem instances.
				ToolStripItem toolStripItem = (global::System.Windows.Forms.ToolStripMenuItem)enumerator.Current;
				ExploreItemEditor.FormatMenuItem formatMenuItem = toolStripItem as ExploreItemEditor.FormatMenuItem;
				if (formatMenuItem != null && string.Equals(formatMenuItem.GetFormatId(), formatId))
				{
					return formatMenuItem;
				}
			}
		}
		finally
		{
			System.IDisposable disposable = enumerator as System.IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
		}
		return null;
	}

	/// <summary>
	/// Clears the menu first so that repeated calls do not add duplicates. It then adds one item
	/// per registered format, in the registry's Values order, and hands the menu to the format
	/// drop-down.
	/// </summary>
	protected void PopulateFormatMenu()
	{
		SystemColorTable colorTable = new SystemColorTable();
		colorTable.UseSystemColors = false;
		this.uxTargetFormatMenu.Renderer = new ColorTableRenderer(colorTable);
		this.uxTargetFormatMenu.Items.Clear();
		foreach (IBookmarkFormat current in BookmarkRegistry.GetInstance().GetFormats().Values)
		{
			ExploreItemEditor.FormatMenuItem formatMenuItem = new ExploreItemEditor.FormatMenuItem();
			formatMenuItem.SetFormatId(current.GetId());
			formatMenuItem.Image = current.GetIcon();
			// For example, a format id of "X" gives the item name "uxFormatXMenuItem".
			formatMenuItem.Name = "uxFormat" + current.GetId() + "MenuItem";
			formatMenuItem.Text = current.GetName();
			this.uxTargetFormatMenu.Items.Add(formatMenuItem);
		}
		this.uxFormatValue.SetMenu(this.uxTargetFormatMenu);
	}

	private void uxFormatValue_SelectedItemChanged(object sender, global::System.EventArgs e)
	{
		this.OnFormatSelected(this.uxFormatValue.GetSelectedItem());
	}

	/// <summary>
	/// A null selection is ignored. Otherwise, the format is looked up in the registry by the id
	/// carried on the menu item.
	/// </summary>
	private void OnFormatSelected(ToolStripItem item)
	{
		if (item != null)
		{
			this.ApplyFormat(BookmarkRegistry.GetInstance().GetFormats()[((ExploreItemEditor.FormatMenuItem)item).GetFormatId()]);
		}
	}

	/// <summary>
	/// File formats get a file picker and folder formats get a directory picker. Any other access
	/// type disables the path, clears it and collapses the authentication group. Filter, extension,
	/// existence check and browse title are set in every case, and the first suggestion is
	/// preselected.
	/// </summary>
	private void ApplyFormat(IBookmarkFormat format)
	{
		if (format.GetAccessType() == BookmarkFormat.File)
		{
			this.uxPathValue.Enabled = true;
			this.uxPathValue.SetSelectionMode(PathSelectionMode.File);
		}
		else if (format.GetAccessType() == BookmarkFormat.Folder)
		{
			this.uxPathValue.Enabled = true;
			this.uxPathValue.SetSelectionMode(PathSelectionMode.Directory);
		}
		else
		{
			this.uxPathValue.Enabled = false;
			this.uxPathValue.SetSelectionMode(PathSelectionMode.Directory);
			this.uxPathValue.SetPath(string.Empty);
			this.uxAuthenticationGroup.SetExpanded(false);
		}
		this.uxPathValue.SetFileFilter(format.GetFileFilter());
		this.uxPathValue.SetDefaultExtension(format.GetDefaultExtension());
		this.uxPathValue.SetCheckPathExists(format.GetFileMustExist());
		this.uxPathValue.SetBrowseTitle(format.GetBrowseTitle());
		this.FillPathSuggestions(format, true);
	}

	/// <summary>
	/// Refills the suggestions the same way as ApplyFormat, but leaves none selected.
	/// </summary>
	private void LoadPathSuggestions(IBookmarkFormat format)
	{
		this.FillPathSuggestions(format, false);
	}

	/// <summary>
	/// The path text is cleared even when the format returns no list. A suggestion is selected only
	/// when selectFirst is true and the list is non-empty. For example, a list of "a" and "b" with
	/// selectFirst set selects index 0, so the box shows "a".
	/// </summary>
	private void FillPathSuggestions(IBookmarkFormat format, bool selectFirst)
	{
		this.uxPathValue.GetPathBox().BeginUpdate();
		this.uxPathValue.GetPathBox().Items.Clear();
		this.uxPathValue.GetPathBox().Text = string.Empty;
		List<string> list = format.GetBookmarkFiles();
		if (list != null)
		{
			foreach (string current in list)
			{
				this.uxPathValue.GetPathBox().Items.Add(current);
			}
			if (selectFirst && this.uxPathValue.GetPathBox().Items.Count != 0)
			{
				this.uxPathValue.GetPathBox().SelectedIndex = 0;
			}
		}
		this.uxPathValue.GetPathBox().EndUpdate();
	}

	/// <summary>
	/// Applies only on Mono: sets a minimum size of 615 by 446 for the format group, and makes the
	/// authentication group fixed and collapsed.
	/// </summary>
	private void ApplyPlatformAdjustments()
	{
		if (PlatformInfo.IsMono())
		{
			this.uxFormatGroup.MinimumSize = new global::System.Drawing.Size(615, 446);
			this.uxAuthenticationGroup.SetCollapsible(false);
			this.uxAuthenticationGroup.SetExpanded(false);
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the control tree. Format, name, location and display groups fill content rows 0 to 3,
	/// and the authentication group sits under the path in the location layout, spanning both
	/// columns. The English captions and display items set here are replaced by ApplyLocalizedText.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new global::System.ComponentModel.Container();
		global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(ExploreItemEditor));
		this.uxTargetFormatMenu = new global::System.Windows.Forms.ContextMenuStrip(this.components);
		this.uxMainLayout = new TableLayout();
		this.uxContentLayout = new global::System.Windows.Forms.TableLayoutPanel();
		this.uxDisplayGroup = new CollapsibleDetailsGroup();
		this.uxDisplayGroupLayout = new TableLayout();
		this.uxDisplayValue = new global::System.Windows.Forms.ComboBox();
		this.uxNameGroup = new CollapsibleDetailsGroup();
		this.uxNameGroupLayout = new TableLayout();
		this.uxNameValue = new global::System.Windows.Forms.TextBox();
		this.uxFormatGroup = new CollapsibleDetailsGroup();
		this.uxFormatGroupLayout = new TableLayout();
		this.uxFormatValue = new ActionDropDownButton();
		this.uxLocationGroup = new CollapsibleDetailsGroup();
		this.uxLocationGroupLayout = new TableLayout();
		this.uxPathValue = new FileSelector();
		this.uxAuthenticationGroup = new CollapsibleDetailsGroup();
		this.uxAuthenticationGroupLayout = new TableLayout();
		this.uxUsernameLabel = new global::System.Windows.Forms.Label();
		this.uxPasswordValue = new global::System.Windows.Forms.TextBox();
		this.uxPasswordLabel = new global::System.Windows.Forms.Label();
		this.uxUsernameValue = new global::System.Windows.Forms.TextBox();
		this.uxPathLabel = new global::System.Windows.Forms.Label();
		this.uxButtonLayout = new TableLayout();
		this.uxCancel = new global::System.Windows.Forms.Button();
		this.uxOK = new global::System.Windows.Forms.Button();
		this.uxMainLayout.SuspendLayout();
		this.uxContentLayout.SuspendLayout();
		this.uxDisplayGroup.SuspendLayout();
		this.uxDisplayGroupLayout.SuspendLayout();
		this.uxNameGroup.SuspendLayout();
		this.uxNameGroupLayout.SuspendLayout();
		this.uxFormatGroup.SuspendLayout();
		this.uxFormatGroupLayout.SuspendLayout();
		this.uxLocationGroup.SuspendLayout();
		this.uxLocationGroupLayout.SuspendLayout();
		this.uxAuthenticationGroup.SuspendLayout();
		this.uxAuthenticationGroupLayout.SuspendLayout();
		this.uxButtonLayout.SuspendLayout();
		base.SuspendLayout();
		this.uxTargetFormatMenu.Name = "uxTargetFormatMenu";
		this.uxTargetFormatMenu.Size = new global::System.Drawing.Size(61, 4);
		this.uxMainLayout.AutoSize = true;
		this.uxMainLayout.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.uxMainLayout.ColumnCount = 1;
		this.uxMainLayout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
		this.uxMainLayout.Controls.Add(this.uxContentLayout, 0, 0);
		this.uxMainLayout.Controls.Add(this.uxButtonLayout, 0, 1);
		this.uxMainLayout.Dock = global::System.Windows.Forms.DockStyle.Fill;
		this.uxMainLayout.Location = new global::System.Drawing.Point(0, 0);
		this.uxMainLayout.Name = "uxMainLayout";
		this.uxMainLayout.RowCount = 2;
		this.uxMainLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
		this.uxMainLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
		this.uxMainLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20f));
		this.uxMainLayout.Size = new global::System.Drawing.Size(599, 340);
		this.uxMainLayout.TabIndex = 0;
		this.uxContentLayout.AutoSize = true;
		this.uxContentLayout.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.uxContentLayout.ColumnCount = 1;
		this.uxContentLayout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
		this.uxContentLayout.Controls.Add(this.uxDisplayGroup, 0, 3);
		this.uxContentLayout.Controls.Add(this.uxNameGroup, 0, 1);
		this.uxContentLayout.Controls.Add(this.uxFormatGroup, 0, 0);
		this.uxContentLayout.Controls.Add(this.uxLocationGroup, 0, 2);
		this.uxContentLayout.Dock = global::System.Windows.Forms.DockStyle.Top;
		this.uxContentLayout.Location = new global::System.Drawing.Point(8, 8);
		this.uxContentLayout.Margin = new global::System.Windows.Forms.Padding(8);
		this.uxContentLayout.Name = "uxContentLayout";
		this.uxContentLayout.Padding = new global::System.Windows.Forms.Padding(0, 0, 0, 8);
		this.uxContentLayout.RowCount = 4;
		this.uxContentLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
		this.uxContentLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
		this.uxContentLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
		this.uxContentLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
		this.uxContentLayout.Size = new global::System.Drawing.Size(583, 290);
		this.uxContentLayout.TabIndex = 0;
		this.uxDisplayGroup.AutoSize = true;
		this.uxDisplayGroup.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.uxDisplayGroup.SetExpandedHeight(null);
		this.uxDisplayGroup.Controls.Add(this.uxDisplayGroupLayout);
		this.uxDisplayGroup.Dock = global::System.Windows.Forms.DockStyle.Top;
		this.uxDisplayGroup.SetHeaderLineColor(global::System.Drawing.Color.Black);
		this.uxDisplayGroup.SetHeaderTextColor(global::System.Drawing.Color.Black);
		this.uxDisplayGroup.Location = new global::System.Drawing.Point(3, 223);
		this.uxDisplayGroup.Name = "uxDisplayGroup";
		this.uxDisplayGroup.Padding = new global::System.Windows.Forms.Padding(8);
		this.uxDisplayGroup.SetCollapsible(false);
		this.uxDisplayGroup.Size = new global::System.Drawing.Size(577, 56);
		this.uxDisplayGroup.TabIndex = 3;
		this.uxDisplayGroup.TabStop = false;
		this.uxDisplayGroup.Text = "Display";
		this.uxDisplayGroupLayout.AutoSize = true;
		this.uxDisplayGroupLayout.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.uxDisplayGroupLayout.ColumnCount = 1;
		this.uxDisplayGroupLayout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50f));
		this.uxDisplayGroupLayout.Controls.Add(this.uxDisplayValue, 0, 0);
		this.uxDisplayGroupLayout.Dock = global::System.Windows.Forms.DockStyle.Top;
		this.uxDisplayGroupLayout.Location = new global::System.Drawing.Point(8, 21);
		this.uxDisplayGroupLayout.Name = "uxDisplayGroupLayout";
		this.uxDisplayGroupLayout.RowCount = 1;
		this.uxDisplayGroupLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 50f));
		this.uxDisplayGroupLayout.Size = new global::System.Drawing.Size(561, 27);
		this.uxDisplayGroupLayout.TabIndex = 0;
		this.uxDisplayValue.Anchor = (global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
		this.uxDisplayValue.DropDownStyle = global::System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.uxDisplayValue.FormattingEnabled = true;
		this.uxDisplayValue.Items.AddRange(new object[]
		{
			"Show",
			"Show when available",
			"Show when available or availability unknown",
			"Hide"
		});
		this.uxDisplayValue.Location = new global::System.Drawing.Point(22, 3);
		this.uxDisplayValue.Margin = new global::System.Windows.Forms.Padding(22, 3, 3, 3);
		this.uxDisplayValue.Name = "uxDisplayValue";
		this.uxDisplayValue.Size = new global::System.Drawing.Size(536, 21);
		this.uxDisplayValue.TabIndex = 0;
		this.uxNameGroup.AutoSize = true;
		this.uxNameGroup.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.uxNameGroup.SetExpandedHeight(null);
		this.uxNameGroup.Controls.Add(this.uxNameGroupLayout);
		this.uxNameGroup.Dock = global::System.Windows.Forms.DockStyle.Top;
		this.uxNameGroup.SetHeaderLineColor(global::System.Drawing.Color.Black);
		this.uxNameGroup.SetHeaderTextColor(global::System.Drawing.Color.Black);
		this.uxNameGroup.Location = new global::System.Drawing.Point(3, 74);
		this.uxNameGroup.Name = "uxNameGroup";
		this.uxNameGroup.Padding = new global::System.Windows.Forms.Padding(8);
		this.uxNameGroup.SetCollapsible(false);
		this.uxNameGroup.Size = new global::System.Drawing.Size(577, 55);
		this.uxNameGroup.TabIndex = 1;
		this.uxNameGroup.TabStop = false;
		this.uxNameGroup.Text = "Name";
		this.uxNameGroupLayout.AutoSize = true;
		this.uxNameGroupLayout.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.uxNameGroupLayout.ColumnCount = 1;
		this.uxNameGroupLayout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50f));
		this.uxNameGroupLayout.Controls.Add(this.uxNameValue, 0, 0);
		this.uxNameGroupLayout.Dock = global::System.Windows.Forms.DockStyle.Top;
		this.uxNameGroupLayout.Location = new global::System.Drawing.Point(8, 21);
		this.uxNameGroupLayout.Name = "uxNameGroupLayout";
		this.uxNameGroupLayout.RowCount = 1;
		this.uxNameGroupLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 50f));
		this.uxNameGroupLayout.Size = new global::System.Drawing.Size(561, 26);
		this.uxNameGroupLayout.TabIndex = 0;
		this.uxNameValue.Anchor = (global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
		this.uxNameValue.Location = new global::System.Drawing.Point(22, 3);
		this.uxNameValue.Margin = new global::System.Windows.Forms.Padding(22, 3, 3, 3);
		this.uxNameValue.Name = "uxNameValue";
		this.uxNameValue.Size = new global::System.Drawing.Size(536, 20);
		this.uxNameValue.TabIndex = 0;
		this.uxFormatGroup.AutoSize = true;
		this.uxFormatGroup.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.uxFormatGroup.SetExpandedHeight(null);
		this.uxFormatGroup.Controls.Add(this.uxFormatGroupLayout);
		this.uxFormatGroup.Dock = global::System.Windows.Forms.DockStyle.Top;
		this.uxFormatGroup.SetHeaderLineColor(global::System.Drawing.Color.Black);
		this.uxFormatGroup.SetHeaderTextColor(global::System.Drawing.Color.Black);
		this.uxFormatGroup.Location = new global::System.Drawing.Point(3, 3);
		this.uxFormatGroup.Name = "uxFormatGroup";
		this.uxFormatGroup.Padding = new global::System.Windows.Forms.Padding(8);
		this.uxFormatGroup.SetCollapsible(false);
		this.uxFormatGroup.Size = new global::System.Drawing.Size(577, 65);
		this.uxFormatGroup.TabIndex = 0;
		this.uxFormatGroup.TabStop = false;
		this.uxFormatGroup.Text = "Format";
		this.uxFormatGroupLayout.AutoSize = true;
		this.uxFormatGroupLayout.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.uxFormatGroupLayout.ColumnCount = 1;
		this.uxFormatGroupLayout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 50f));
		this.uxFormatGroupLayout.Controls.Add(this.uxFormatValue, 0, 0);
		this.uxFormatGroupLayout.Dock = global::System.Windows.Forms.DockStyle.Top;
		this.uxFormatGroupLayout.Location = new global::System.Drawing.Point(8, 21);
		this.uxFormatGroupLayout.Name = "uxFormatGroupLayout";
		this.uxFormatGroupLayout.RowCount = 1;
		this.uxFormatGroupLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 50f));
		this.uxFormatGroupLayout.Size = new global::System.Drawing.Size(561, 36);
		this.uxFormatGroupLayout.TabIndex = 0;
		this.uxFormatValue.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
		this.uxFormatValue.ImageAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
		this.uxFormatValue.Location = new global::System.Drawing.Point(22, 3);
		this.uxFormatValue.Margin = new global::System.Windows.Forms.Padding(22, 3, 3, 3);
		this.uxFormatValue.SetMenu(null);
		this.uxFormatValue.Name = "uxFormatValue";
		this.uxFormatValue.Padding = new global::System.Windows.Forms.Padding(3);
		this.uxFormatValue.SetSelectedItem(null);
		this.uxFormatValue.Size = new global::System.Drawing.Size(140, 30);
		this.uxFormatValue.TabIndex = 0;
		this.uxFormatValue.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
		this.uxFormatValue.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.uxFormatValue.UseVisualStyleBackColor = true;
		this.uxFormatValue.AddSelectedItemChanged(new global::System.EventHandler(this.uxFormatValue_SelectedItemChanged));
		this.uxLocationGroup.AutoSize = true;
		this.uxLocationGroup.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.uxLocationGroup.SetExpandedHeight(null);
		this.uxLocationGroup.Controls.Add(this.uxLocationGroupLayout);
		this.uxLocationGroup.Dock = global::System.Windows.Forms.DockStyle.Top;
		this.uxLocationGroup.SetHeaderLineColor(global::System.Drawing.Color.Black);
		this.uxLocationGroup.SetHeaderTextColor(global::System.Drawing.Color.Black);
		this.uxLocationGroup.Location = new global::System.Drawing.Point(3, 140);
		this.uxLocationGroup.Margin = new global::System.Windows.Forms.Padding(3, 8, 3, 3);
		this.uxLocationGroup.Name = "uxLocationGroup";
		this.uxLocationGroup.Padding = new global::System.Windows.Forms.Padding(8);
		this.uxLocationGroup.SetCollapsible(false);
		this.uxLocationGroup.Size = new global::System.Drawing.Size(577, 77);
		this.uxLocationGroup.TabIndex = 2;
		this.uxLocationGroup.TabStop = false;
		this.uxLocationGroup.Text = "Location";
		this.uxLocationGroupLayout.AutoSize = true;
		this.uxLocationGroupLayout.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.uxLocationGroupLayout.ColumnCount = 2;
		this.uxLocationGroupLayout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
		this.uxLocationGroupLayout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
		this.uxLocationGroupLayout.Controls.Add(this.uxPathValue, 1, 0);
		this.uxLocationGroupLayout.Controls.Add(this.uxAuthenticationGroup, 0, 1);
		this.uxLocationGroupLayout.Controls.Add(this.uxPathLabel, 0, 0);
		this.uxLocationGroupLayout.Dock = global::System.Windows.Forms.DockStyle.Top;
		this.uxLocationGroupLayout.Location = new global::System.Drawing.Point(8, 21);
		this.uxLocationGroupLayout.Name = "uxLocationGroupLayout";
		this.uxLocationGroupLayout.RowCount = 2;
		this.uxLocationGroupLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
		this.uxLocationGroupLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
		this.uxLocationGroupLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20f));
		this.uxLocationGroupLayout.Size = new global::System.Drawing.Size(561, 48);
		this.uxLocationGroupLayout.TabIndex = 0;
		this.uxPathValue.AllowDrop = true;
		this.uxPathValue.Anchor = (global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
		this.uxPathValue.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.uxPathValue.SetBrowseButtonImage((global::System.Drawing.Image)componentResourceManager.GetObject("uxPathValue.BrowseButtonImage"));
		this.uxPathValue.Location = new global::System.Drawing.Point(60, 3);
		this.uxPathValue.Name = "uxPathValue";
		this.uxPathValue.SetReadOnly(false);
		this.uxPathValue.Size = new global::System.Drawing.Size(498, 23);
		this.uxPathValue.TabIndex = 0;
		this.uxPathValue.SetAutoComplete(false);
		this.uxAuthenticationGroup.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.uxAuthenticationGroup.SetExpandedHeight(null);
		this.uxLocationGroupLayout.SetColumnSpan(this.uxAuthenticationGroup, 2);
		this.uxAuthenticationGroup.Controls.Add(this.uxAuthenticationGroupLayout);
		this.uxAuthenticationGroup.Dock = global::System.Windows.Forms.DockStyle.Top;
		this.uxAuthenticationGroup.SetHeaderLineColor(global::System.Drawing.Color.Black);
		this.uxAuthenticationGroup.SetHeaderTextColor(global::System.Drawing.Color.Black);
		this.uxAuthenticationGroup.SetExpanded(true);
		this.uxAuthenticationGroup.Location = new global::System.Drawing.Point(22, 32);
		this.uxAuthenticationGroup.Margin = new global::System.Windows.Forms.Padding(22, 3, 3, 3);
		this.uxAuthenticationGroup.Name = "uxAuthenticationGroup";
		this.uxAuthenticationGroup.Padding = new global::System.Windows.Forms.Padding(8);
		this.uxAuthenticationGroup.Size = new global::System.Drawing.Size(536, 13);
		this.uxAuthenticationGroup.TabIndex = 1;
		this.uxAuthenticationGroup.TabStop = false;
		this.uxAuthenticationGroup.Text = "Authentication";
		this.uxAuthenticationGroupLayout.AutoSize = true;
		this.uxAuthenticationGroupLayout.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.uxAuthenticationGroupLayout.ColumnCount = 2;
		this.uxAuthenticationGroupLayout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
		this.uxAuthenticationGroupLayout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
		this.uxAuthenticationGroupLayout.Controls.Add(this.uxUsernameLabel, 0, 0);
		this.uxAuthenticationGroupLayout.Controls.Add(this.uxPasswordValue, 1, 1);
		this.uxAuthenticationGroupLayout.Controls.Add(this.uxPasswordLabel, 0, 1);
		this.uxAuthenticationGroupLayout.Controls.Add(this.uxUsernameValue, 1, 0);
		this.uxAuthenticationGroupLayout.Dock = global::System.Windows.Forms.DockStyle.Top;
		this.uxAuthenticationGroupLayout.Location = new global::System.Drawing.Point(8, 21);
		this.uxAuthenticationGroupLayout.Name = "uxAuthenticationGroupLayout";
		this.uxAuthenticationGroupLayout.RowCount = 2;
		this.uxAuthenticationGroupLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
		this.uxAuthenticationGroupLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle());
		this.uxAuthenticationGroupLayout.Size = new global::System.Drawing.Size(518, 52);
		this.uxAuthenticationGroupLayout.TabIndex = 0;
		this.uxUsernameLabel.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
		this.uxUsernameLabel.AutoSize = true;
		this.uxUsernameLabel.Location = new global::System.Drawing.Point(22, 6);
		this.uxUsernameLabel.Margin = new global::System.Windows.Forms.Padding(22, 0, 3, 0);
		this.uxUsernameLabel.Name = "uxUsernameLabel";
		this.uxUsernameLabel.Size = new global::System.Drawing.Size(58, 13);
		this.uxUsernameLabel.TabIndex = 2;
		this.uxUsernameLabel.Text = "Username:";
		this.uxPasswordValue.Anchor = (global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
		this.uxPasswordValue.Location = new global::System.Drawing.Point(86, 29);
		this.uxPasswordValue.Name = "uxPasswordValue";
		this.uxPasswordValue.Size = new global::System.Drawing.Size(429, 20);
		this.uxPasswordValue.TabIndex = 1;
		this.uxPasswordValue.UseSystemPasswordChar = true;
		this.uxPasswordLabel.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
		this.uxPasswordLabel.AutoSize = true;
		this.uxPasswordLabel.Location = new global::System.Drawing.Point(22, 32);
		this.uxPasswordLabel.Margin = new global::System.Windows.Forms.Padding(22, 0, 3, 0);
		this.uxPasswordLabel.Name = "uxPasswordLabel";
		this.uxPasswordLabel.Size = new global::System.Drawing.Size(56, 13);
		this.uxPasswordLabel.TabIndex = 3;
		this.uxPasswordLabel.Text = "Password:";
		this.uxUsernameValue.Anchor = (global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
		this.uxUsernameValue.Location = new global::System.Drawing.Point(86, 3);
		this.uxUsernameValue.Name = "uxUsernameValue";
		this.uxUsernameValue.Size = new global::System.Drawing.Size(429, 20);
		this.uxUsernameValue.TabIndex = 0;
		this.uxPathLabel.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
		this.uxPathLabel.AutoSize = true;
		this.uxPathLabel.Location = new global::System.Drawing.Point(22, 8);
		this.uxPathLabel.Margin = new global::System.Windows.Forms.Padding(22, 0, 3, 0);
		this.uxPathLabel.Name = "uxPathLabel";
		this.uxPathLabel.Size = new global::System.Drawing.Size(32, 13);
		this.uxPathLabel.TabIndex = 2;
		this.uxPathLabel.Text = "Path:";
		this.uxButtonLayout.AutoSize = true;
		this.uxButtonLayout.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.uxButtonLayout.ColumnCount = 3;
		this.uxButtonLayout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
		this.uxButtonLayout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
		this.uxButtonLayout.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle());
		this.uxButtonLayout.Controls.Add(this.uxCancel, 2, 0);
		this.uxButtonLayout.Controls.Add(this.uxOK, 1, 0);
		this.uxButtonLayout.Dock = global::System.Windows.Forms.DockStyle.Fill;
		this.uxButtonLayout.Location = new global::System.Drawing.Point(0, 308);
		this.uxButtonLayout.Margin = new global::System.Windows.Forms.Padding(0, 0, 0, 3);
		this.uxButtonLayout.Name = "uxButtonLayout";
		this.uxButtonLayout.RowCount = 1;
		this.uxButtonLayout.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100f));
		this.uxButtonLayout.Size = new global::System.Drawing.Size(599, 29);
		this.uxButtonLayout.TabIndex = 1;
		this.uxCancel.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
		this.uxCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
		this.uxCancel.Location = new global::System.Drawing.Point(521, 3);
		this.uxCancel.Margin = new global::System.Windows.Forms.Padding(9, 3, 3, 3);
		this.uxCancel.Name = "uxCancel";
		this.uxCancel.Size = new global::System.Drawing.Size(75, 23);
		this.uxCancel.TabIndex = 1;
		this.uxCancel.Text = "Cancel";
		this.uxCancel.UseVisualStyleBackColor = true;
		this.uxCancel.Click += new global::System.EventHandler(this.uxCancel_Click);
		this.uxOK.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
		this.uxOK.Location = new global::System.Drawing.Point(434, 3);
		this.uxOK.Margin = new global::System.Windows.Forms.Padding(9, 3, 3, 3);
		this.uxOK.Name = "uxOK";
		this.uxOK.Size = new global::System.Drawing.Size(75, 23);
		this.uxOK.TabIndex = 0;
		this.uxOK.Text = "OK";
		this.uxOK.UseVisualStyleBackColor = true;
		this.uxOK.Click += new global::System.EventHandler(this.uxOK_Click);
		base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
		this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
		this.AutoSize = true;
		this.AutoSizeMode = global::System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		base.ClientSize = new global::System.Drawing.Size(599, 340);
		base.Controls.Add(this.uxMainLayout);
		base.Icon = (global::System.Drawing.Icon)componentResourceManager.GetObject("$this.Icon");
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.MinimumSize = new global::System.Drawing.Size(615, 38);
		base.Name = "ExploreItemEditor";
		this.ShowInTaskbar = false;
		this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "Explore Item Editor";
		this.Paint += new global::System.Windows.Forms.PaintEventHandler(this.ExploreItemEditor_Paint);
		this.uxMainLayout.ResumeLayout(false);
		this.uxMainLayout.PerformLayout();
		this.uxContentLayout.ResumeLayout(false);
		this.uxContentLayout.PerformLayout();
		this.uxDisplayGroup.ResumeLayout(false);
		this.uxDisplayGroup.PerformLayout();
		this.uxDisplayGroupLayout.ResumeLayout(false);
		this.uxNameGroup.ResumeLayout(false);
		this.uxNameGroup.PerformLayout();
		this.uxNameGroupLayout.ResumeLayout(false);
		this.uxNameGroupLayout.PerformLayout();
		this.uxFormatGroup.ResumeLayout(false);
		this.uxFormatGroup.PerformLayout();
		this.uxFormatGroupLayout.ResumeLayout(false);
		this.uxLocationGroup.ResumeLayout(false);
		this.uxLocationGroup.PerformLayout();
		this.uxLocationGroupLayout.ResumeLayout(false);
		this.uxLocationGroupLayout.PerformLayout();
		this.uxAuthenticationGroup.ResumeLayout(false);
		this.uxAuthenticationGroup.PerformLayout();
		this.uxAuthenticationGroupLayout.ResumeLayout(false);
		this.uxAuthenticationGroupLayout.PerformLayout();
		this.uxButtonLayout.ResumeLayout(false);
		base.ResumeLayout(false);
		this.PerformLayout();
	}
}
