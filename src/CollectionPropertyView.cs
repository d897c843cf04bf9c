/*
 * Shows and edits the properties of a list of bookmark nodes from an IBookmarkSource, with one row
 * per property under an icon and a count summary. ChangeSource hooks the source's events and
 * SetNodes stores the list, and both end in RefreshValues. RefreshValues discards open edits,
 * rebuilds the summary and has each row merge the nodes' values into one shown value or hide
 * itself. Each row's edit item raises start and end events; the end handler writes that one
 * property to all listed nodes through UpdateNodes, then re-reads the row. Source events are moved
 * to the UI thread with Invoke before they touch controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using PrileDex.Transmute.Bookmarks.Structure;
using PrileDex.TransmutePro;

/// <summary>
/// The control's state is the source in collection and the node list in collectionItems. All shown
/// values are derived again from these two fields on each refresh, so changing either one through
/// its setter is enough to redraw the panel.
/// </summary>
public sealed class CollectionPropertyView : UserControl
{
	/// <summary>
	/// The source whose events are hooked and whose UpdateNodes receives every edit. It may be
	/// null, and in that case ChangeSource hooks nothing.
	/// </summary>
	private IBookmarkSource collection;
	/// <summary>
	/// Designer container. Dispose disposes it when the control is disposed with disposing set to
	/// true.
	/// </summary>
	private IContainer components;
	/// <summary>
	/// Holds the icon, the summary label and the twelve row tables. Refresh paths suspend its
	/// layout so that hiding or filling many rows triggers one layout pass instead of one per
	/// change.
	/// </summary>
	private MessageFilteringPanel uxPropertiesLayout;
	/// <summary>
	/// Text is built by UpdateSelectionSummary from the node counts. The designer text is replaced
	/// as soon as LocalizeLabels runs.
	/// </summary>
	private Label uxSelectedItems;
	private TableLayout uxItemNameLayout;
	private TextBox uxItemNameValue;
	private Label uxItemNameLabel;
	private TableLayout uxItemUrlLayout;
	private TextBox uxItemUrlValue;
	private Label uxItemUrlLabel;
	private TableLayout uxItemRatingLayout;
	private Label uxItemRatingLabel;
	private RatingBox uxItemRatingValue;
	private TableLayout uxItemTagsLayout;
	private TextBox uxItemTagsValue;
	private Label uxItemTagsLabel;
	private TableLayout uxItemKeywordsLayout;
	private TextBox uxItemKeywordsValue;
	private Label uxItemKeywordsLabel;
	private TableLayout uxItemDescriptionLayout;
	private TextBox uxItemDescriptionValue;
	private Label uxItemDescriptionLabel;
	private TableLayout uxItemNotesLayout;
	private TextBox uxItemNotesValue;
	private Label uxItemNotesLabel;
	private TableLayout uxItemCreatedLayout;
	private Label uxItemCreatedLabel;
	private DateTimePicker uxItemCreatedValue;
	private TableLayout uxItemModifiedLayout;
	private Label uxItemModifiedLabel;
	private DateTimePicker uxItemModifiedValue;
	private TableLayout uxItemVisitedLayout;
	private Label uxItemVisitedLabel;
	private DateTimePicker uxItemVisitedValue;
	private TableLayout uxItemVisitsLayout;
	private Label uxItemVisitsLabel;
	private NumericUpDown uxItemVisitsValue;
	/// <summary>
	/// Each edit item sits in column 2, row 0 of its row table. RefreshEditors finds it there
	/// through the label's parent, so moving it to another cell would stop its pending edit from
	/// being discarded.
	/// </summary>
	private CollectionPropertyViewEditItem uxItemNameEdit;
	private CollectionPropertyViewEditItem uxItemUrlEdit;
	private CollectionPropertyViewEditItem uxItemRatingEdit;
	private CollectionPropertyViewEditItem uxItemTagsEdit;
	private CollectionPropertyViewEditItem uxItemKeywordsEdit;
	private CollectionPropertyViewEditItem uxItemDescriptionEdit;
	private CollectionPropertyViewEditItem uxItemNotesEdit;
	private CollectionPropertyViewEditItem uxItemCreatedEdit;
	private CollectionPropertyViewEditItem uxItemModifiedEdit;
	private CollectionPropertyViewEditItem uxItemVisitedEdit;
	private CollectionPropertyViewEditItem uxItemVisitsEdit;
	private TableLayout uxItemValidatedLayout;
	private CollectionPropertyViewEditItem uxItemValidatedEdit;
	private Label uxItemValidatedLabel;
	private DateTimePicker uxItemValidatedValue;
	private Panel uxFlowLayoutPanelBugWorkaround1;
	/// <summary>
	/// Enabled only when exactly one node is listed and it is, or links to, a bookmark or folder;
	/// see ResetItemIconUsingSuspendedLayout.
	/// </summary>
	private IconSelector uxIcon;

	/// <summary>
	/// Chains down with a null source and a null list. SetNodes then stores null, so every reader
	/// of GetNodes must handle a null list, and the readers in this class check for it.
	/// </summary>
	public CollectionPropertyView()
		:this((IBookmarkSource)null)
	{
	}

	/// <summary>
	/// Same as the full constructor with a null node list.
	/// </summary>
	public CollectionPropertyView(IBookmarkSource collection)
		:this(collection, null)
	{
	}

	/// <summary>
	/// The node list being shown, stored as given without a copy. Code holding the same list sees
	/// its changes reflected only after the next refresh. The field initializer runs before the
	/// constructor body, so the first ChangeSource call sees an empty list, not null.
	/// </summary>
	private List<Node> collectionItems = new List<Node>();

	/// <summary>
	/// Order matters here. Controls must exist before labels are localized, and the source is
	/// hooked before the node list is set, so the final refresh in SetNodes shows the real
	/// selection.
	/// </summary>
	public CollectionPropertyView(IBookmarkSource collection, List<Node> collectionItems)
	{
		// Creates every control. Each later call in this constructor reads these fields, so it
		// must come first.
		InitializeComponent();
		LocalizeLabels();

		// Under Mono a table's percent row takes all the height the panel offers, so one property
		// row would fill the panel; each row table is sized to its content instead.
		if(PlatformInfo.IsMono())
		{
			foreach(Label label in GetLabels())
			{
				((TableLayoutPanel)label.Parent).RowStyles[0] = new RowStyle(SizeType.AutoSize);
			}
		}

		// In the forms designer no source or nodes are loaded, which leaves the designer's sample
		// texts in place.
		if(LicenseManager.UsageMode != LicenseUsageMode.Designtime)
		{
			// Hooks the source and refreshes with the still-empty initial list. The summary then
			// reports zero nodes and every row is hidden.
			this.ChangeSource(collection);

			// Resets every edit item before the first real selection is shown.
			this.RefreshEditors();

			// Stores the caller's list, which may be null, and refreshes all rows from it.
			this.SetNodes(collectionItems);
		}
	}

	public IBookmarkSource GetSource()
	{
		return collection;
	}

	/// <summary>
	/// Moves the event hooks from the old source to the new one. Either one may be null. The node
	/// list is left as it is, so nodes from the old source stay listed until SetNodes is called.
	/// </summary>
	public void ChangeSource(IBookmarkSource collection)
	{
		// Unhooks with new delegate instances. Removal matches on target and method, so these
		// instances match the ones added earlier.
		if(this.collection != null)
		{
			this.collection.RemoveReloadedHandler(new EventHandler(this.OnSourceUpdated));
			this.collection.RemoveRefreshedHandler(new EventHandler(this.OnSourceRefreshed));
			this.collection.RemoveClearedHandler(new EventHandler(this.OnSourceReset));
			this.collection.RemoveNodeAddedHandler(new EventHandler<NodeEventArgs>(this.OnNodeInserted));
			this.collection.RemoveNodeUpdatedHandler(new EventHandler<NodeEventArgs>(this.OnNodeUpdated));
			this.collection.RemoveNodeRemovedHandler(new EventHandler<NodeEventArgs>(this.OnNodeDeleted));
		}

		if(collection != null)
		{
			collection.AddReloadedHandler(new EventHandler(this.OnSourceUpdated));
			collection.AddRefreshedHandler(new EventHandler(this.OnSourceRefreshed));
			collection.AddClearedHandler(new EventHandler(this.OnSourceReset));
			collection.AddNodeAddedHandler(new EventHandler<NodeEventArgs>(this.OnNodeInserted));
			collection.AddNodeUpdatedHandler(new EventHandler<NodeEventArgs>(this.OnNodeUpdated));
			collection.AddNodeRemovedHandler(new EventHandler<NodeEventArgs>(this.OnNodeDeleted));
		}

		this.collection = collection;

		// Redraws from the current node list. This is the same path that SetNodes and the node
		// events use.
		RefreshValues();
	}

	public List<Node> GetNodes()
	{
		return collectionItems;
	}

	/// <summary>
	/// Accepts null and stores the reference as is. The following RefreshValues resets edits, the
	/// summary and all rows.
	/// </summary>
	public void SetNodes(List<Node> collectionItems)
	{
		this.collectionItems = collectionItems;

		RefreshValues();
	}

	/// <summary>
	/// Sets every label and edit item text from string resources. It can be called again at runtime
	/// to switch language.
	/// </summary>
	public void LocalizeLabels()
	{
		// The summary is built from resource formats too, so it is rebuilt here along with the
		// labels.
		UpdateSelectionSummary();

		this.uxItemNameLabel.Text = StringResources.GetString("2001");
		this.uxItemNameEdit.ApplyLocalizedText();

		this.uxItemUrlLabel.Text = StringResources.GetString("2002");
		this.uxItemUrlEdit.ApplyLocalizedText();

		this.uxItemRatingLabel.Text = StringResources.GetString("2003");
		// Sets the text the rating box uses for its clear action. This is a separate resource
		// string from the label above it.
		this.uxItemRatingValue.ClearText = StringResources.GetString("2140");
		this.uxItemRatingEdit.ApplyLocalizedText();

		this.uxItemTagsLabel.Text = StringResources.GetString("2004");
		this.uxItemTagsEdit.ApplyLocalizedText();

		this.uxItemKeywordsLabel.Text = StringResources.GetString("2005");
		this.uxItemKeywordsEdit.ApplyLocalizedText();

		this.uxItemDescriptionLabel.Text = StringResources.GetString("2006");
		this.uxItemDescriptionEdit.ApplyLocalizedText();

		this.uxItemNotesLabel.Text = StringResources.GetString("2007");
		this.uxItemNotesEdit.ApplyLocalizedText();

		this.uxItemCreatedLabel.Text = StringResources.GetString("2008");
		this.uxItemCreatedEdit.ApplyLocalizedText();

		this.uxItemModifiedLabel.Text = StringResources.GetString("2009");
		this.uxItemModifiedEdit.ApplyLocalizedText();

		this.uxItemVisitedLabel.Text = StringResources.GetString("2010");
		this.uxItemVisitedEdit.ApplyLocalizedText();

		this.uxItemVisitsLabel.Text = StringResources.GetString("2011");
		this.uxItemVisitsEdit.ApplyLocalizedText();

		this.uxItemValidatedLabel.Text = StringResources.GetString("2012");
		this.uxItemValidatedEdit.ApplyLocalizedText();

		// Must follow the text changes, because the common label width depends on the longest
		// localized text.
		UpdateLabelWidths();
	}

	/// <summary>
	/// Handles a whole-source reload. When called off the UI thread, Invoke runs the same method on
	/// the UI thread and waits for it. The return then keeps the body from also running on the
	/// calling thread.
	/// </summary>
	private void OnSourceUpdated(object sender, EventArgs e)
	{
		if(this.InvokeRequired)
		{
			this.Invoke(new MethodInvoker(() => OnSourceUpdated(sender, e)));

			return;
		}

		// Clears and hides every row without touching collectionItems or the summary text. Rows
		// stay hidden until SetNodes or a matching node event refreshes them.
		RefreshAllValues();
	}

	/// <summary>
	/// Handles a source refresh the same way as a reload: marshal to the UI thread, then clear all
	/// rows.
	/// </summary>
	private void OnSourceRefreshed(object sender, EventArgs e)
	{

		if(this.InvokeRequired)
		{
			this.Invoke(new MethodInvoker(() => OnSourceRefreshed(sender, e)));
			return;
		}

		RefreshAllValues();
	}

	/// <summary>
	/// Handles a source clear by clearing all rows, like a reload.
	/// </summary>
	private void OnSourceReset(object sender, EventArgs e)
	{

		if(this.InvokeRequired)
		{
			this.Invoke(new MethodInvoker(() => OnSourceReset(sender, e)));
			return;
		}

		RefreshAllValues();
	}

	/// <summary>
	/// Refreshes only when the inserted node is in the shown list. Contains uses the node's
	/// equality, and a null list or a null node skips the refresh.
	/// </summary>
	private void OnNodeInserted(object sender, NodeEventArgs e)
	{
		if(this.InvokeRequired)
		{
			this.Invoke(new MethodInvoker(() => OnNodeInserted(sender, e)));
			return;
		}

		if(e.GetNode() != null && GetNodes() != null && GetNodes().Contains(e.GetNode()))
		{
			RefreshValues();
		}
	}

	/// <summary>
	/// Same filter as OnNodeInserted. Updates to nodes outside the list cause no work.
	/// </summary>
	private void OnNodeUpdated(object sender, NodeEventArgs e)
	{
		if(this.InvokeRequired)
		{
			this.Invoke(new MethodInvoker(() => OnNodeUpdated(sender, e)));

			return;
		}

		if(e.GetNode() != null && GetNodes() != null && GetNodes().Contains(e.GetNode()))
		{
			RefreshValues();
		}
	}

	/// <summary>
	/// Same filter as OnNodeInserted. A deleted node that is still in the list is read again by the
	/// refresh.
	/// </summary>
	private void OnNodeDeleted(object sender, NodeEventArgs e)
	{
		if(this.InvokeRequired)
		{
			this.Invoke(new MethodInvoker(() => OnNodeDeleted(sender, e)));

			return;
		}

		if(e.GetNode() != null && GetNodes() != null && GetNodes().Contains(e.GetNode()))
		{
			RefreshValues();
		}
	}

	/// <summary>
	/// Gives all twelve labels the width of the widest one, so the value controls in every row
	/// start at the same x. For label widths 38, 32 and 63, every label gets a minimum width of 63.
	/// </summary>
	public void UpdateLabelWidths()
	{
		int highestTextWidth = 0;

		List<Label> labels = GetLabels();

		uxPropertiesLayout.SuspendLayout();
		foreach(Label label in labels)
		{
			// Drops the previous minimum so each auto-sized label can shrink back to its own text
			// width.
			label.MinimumSize = Size.Empty;
		}
		// Resuming lets the labels take their natural widths before the next loop reads Width.
		uxPropertiesLayout.ResumeLayout();

		foreach(Label label in labels)
		{
			if(label.Width > highestTextWidth)
			{
				highestTextWidth = label.Width;
			}
		}

		// A height of 0 sets no minimum height, so only the width is forced.
		Size minimumSize = new Size(highestTextWidth, 0);

		uxPropertiesLayout.SuspendLayout();
		foreach(Label label in labels)
		{
			label.MinimumSize = minimumSize;
		}
		uxPropertiesLayout.ResumeLayout();
	}

	/// <summary>
	/// Returns the labels in row order. The Mono fix in the constructor, RefreshEditors and
	/// UpdateLabelWidths reach each row table through these labels' Parent.
	/// </summary>
	public List<Label> GetLabels()
	{
		return new List<Label>(){ this.uxItemNameLabel, this.uxItemUrlLabel, this.uxItemRatingLabel, this.uxItemTagsLabel, this.uxItemKeywordsLabel, this.uxItemDescriptionLabel, this.uxItemNotesLabel, this.uxItemCreatedLabel, this.uxItemModifiedLabel, this.uxItemVisitedLabel, this.uxItemVisitsLabel, this.uxItemValidatedLabel };
	}

	/// <summary>
	/// The whole-source reset path. It clears every value, hides every row and disables the icon,
	/// but reads no node.
	/// </summary>
	protected void RefreshAllValues()
	{
		ResetItemIcon();

		ResetItemName();

		ResetItemURL();

		ResetItemRating();

		ResetItemTags();

		ResetItemKeywords();

		ResetItemDescription();

		ResetItemNotes();

		ResetItemCreated();

		ResetItemModified();

		ResetItemVisited();

		ResetItemVisits();

		ResetItemValidated();
	}

	/// <summary>
	/// The selection refresh path. Pending edits are dropped first, then the summary and all rows
	/// are rebuilt from GetNodes inside one layout suspension.
	/// </summary>
	protected void RefreshValues()
	{
		uxPropertiesLayout.SuspendLayout();

		// Runs before the values are reloaded, so an editor left open on the old selection cannot
		// later save its text onto the new nodes.
		RefreshEditors();

		UpdateSelectionSummary();

		UpdateItemValues();

		uxPropertiesLayout.ResumeLayout();
	}

	/// <summary>
	/// Builds a text of the form total (per-kind counts). Empty kinds are left out, and each count
	/// picks a singular or plural format from the resources.
	/// </summary>
	protected void UpdateSelectionSummary()
	{
		int nodesCount = 0;

		int bookmarksCount = 0;

		int foldersCount = 0;

		int separatorsCount = 0;

		int linksCount = 0;

		// A null list counts as zero nodes. Nodes that are none of the four kinds add to the total
		// only.
		if(collectionItems != null)
		{
			nodesCount = collectionItems.Count;

			foreach(Node node in collectionItems)
			{
				if(node is Bookmark)
				{
					bookmarksCount += 1;
				}
				else if(node is Folder)
				{
					foldersCount += 1;
				}
				else if(node is Separator)
				{
					separatorsCount += 1;
				}
				else if(node is Link)
				{
					linksCount += 1;
				}
			}
		}

		StringBuilder selectedItemsText = new StringBuilder();

		// Only a count of exactly 1 takes the singular format. Zero uses the plural one.
		if(nodesCount == 1)
		{
			// N0 formats with group separators and no decimals, so 1234 becomes 1,234 under a
			// culture that groups with commas.
			selectedItemsText.Append(String.Format(StringResources.GetString("2032"), nodesCount.ToString("N0")));
		}
		else
		{
			selectedItemsText.Append(String.Format(StringResources.GetString("2033"), nodesCount.ToString("N0")));
		}

		// With zero nodes the text ends after the total, with no parenthesized breakdown.
		if(nodesCount > 0)
		{
			selectedItemsText.Append(" (");

			// True until a kind has been written, so ", " goes only between parts. For 2 bookmarks
			// and 1 folder this gives the bookmark part, ", ", then the folder part.
			bool firstItemCounted = true;

			if(bookmarksCount > 0)
			{
				if(firstItemCounted)
				{
					firstItemCounted = false;
				}
				else
				{
					selectedItemsText.Append(", ");
				}

				if(bookmarksCount == 1)
				{
					selectedItemsText.Append(String.Format(StringResources.GetString("2034"), bookmarksCount.ToString("N0")));
				}
				else
				{
					selectedItemsText.Append(String.Format(StringResources.GetString("2035"), bookmarksCount.ToString("N0")));
				}
			}

			if(foldersCount > 0)
			{
				if(firstItemCounted)
				{
					firstItemCounted = false;
				}
				else
				{
					selectedItemsText.Append(", ");
				}

				if(foldersCount == 1)
				{
					selectedItemsText.Append(String.Format(StringResources.GetString("2036"), foldersCount.ToString("N0")));
				}
				else
				{
					selectedItemsText.Append(String.Format(StringResources.GetString("2037"), foldersCount.ToString("N0")));
				}
			}

			if(separatorsCount > 0)
			{
				if(firstItemCounted)
				{
					firstItemCounted = false;
				}
				else
				{
					selectedItemsText.Append(", ");
				}

				if(separatorsCount == 1)
				{
					selectedItemsText.Append(String.Format(StringResources.GetString("2038"), separatorsCount.ToString("N0")));
				}
				else
				{
					selectedItemsText.Append(String.Format(StringResources.GetString("2039"), separatorsCount.ToString("N0")));
				}
			}

			if(linksCount > 0)
			{
				if(firstItemCounted)
				{
					firstItemCounted = false;
				}
				else
				{
					selectedItemsText.Append(", ");
				}

				if(linksCount == 1)
				{
					selectedItemsText.Append(String.Format(StringResources.GetString("2040"), linksCount.ToString("N0")));
				}
				else
				{
					selectedItemsText.Append(String.Format(StringResources.GetString("2041"), linksCount.ToString("N0")));
				}
			}

			// Closes the breakdown opened before the kinds were written.
			selectedItemsText.Append(')');
		}

		uxSelectedItems.Text = selectedItemsText.ToString();
	}

	/// <summary>
	/// Fills every row from GetNodes. SuspendLayout calls nest, so inside RefreshValues the layout
	/// resumes only at the outer ResumeLayout.
	/// </summary>
	protected void UpdateItemValues()
	{
		uxPropertiesLayout.SuspendLayout();

		ResetItemIconUsingSuspendedLayout();

		ResetItemNameUsingSuspendedLayout();

		ResetItemURLUsingSuspendedLayout();

		ResetItemRatingUsingSuspendedLayout();

		ResetItemTagsUsingSuspendedLayout();

		ResetItemKeywordsUsingSuspendedLayout();

		ResetItemDescriptionUsingSuspendedLayout();

		ResetItemNotesUsingSuspendedLayout();

		ResetItemCreatedUsingSuspendedLayout();

		ResetItemModifiedUsingSuspendedLayout();

		ResetItemVisitedUsingSuspendedLayout();

		ResetItemVisitsUsingSuspendedLayout();

		ResetItemValidatedUsingSuspendedLayout();

		uxPropertiesLayout.ResumeLayout();
	}

	/// <summary>
	/// Discards any open edit on each row. It finds each edit item through a label's parent table
	/// rather than by field.
	/// </summary>
	protected void RefreshEditors()
	{
		List<Label> propertyLabels = GetLabels();

		CollectionPropertyViewEditItem editItem = null;

		foreach(Label label in propertyLabels)
		{
			// Guards the cast below for a label that is not inside a table.
			if(label.Parent != null && label.Parent is TableLayoutPanel)
			{
				// Column 2, row 0 is where InitializeComponent puts each row's edit item. The
				// as-cast yields null if something else is placed there.
				editItem = ((TableLayoutPanel)label.Parent).GetControlFromPosition(2, 0) as CollectionPropertyViewEditItem;

				if(editItem != null)
				{
					editItem.DiscardEdit();
				}
			}
		}
	}

	/// <summary>
	/// Writes the newly chosen image to every listed node. It runs on each change the icon selector
	/// reports, not through the edit item begin and end cycle.
	/// </summary>
	private void uxIcon_Changed(object sender, EventArgs e)
	{
		ValidateItemIconField();

		// With no nodes listed, the change is not stored anywhere.
		if(GetNodes() != null && GetNodes().Count > 0)
		{
			try
			{
				Dictionary<PropertyKey, object> properties = new Dictionary<PropertyKey, object>();

				properties.Add(PropertyKey.Icon, uxIcon.GetImage());

				// One UpdateNodes call applies the property to the whole list. Any exception it
				// throws is reported in the message box below and not rethrown.
				GetSource().UpdateNodes(GetNodes(), properties, SaveOptions.None);
			}
			catch(Exception ex)
			{
				// The message box is owned by this control and shows the exception text under the
				// product name.
				MessageBox.Show(this, ex.Message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		ResetItemURLUsingSuspendedLayout();
	}

	private void ValidateItemIconField()
	{
	}

	/// <summary>
	/// The empty state: no image, and the icon selector cannot be used.
	/// </summary>
	private void ResetItemIcon()
	{
		uxIcon.ClearImage();

		uxIcon.Enabled = false;
	}

	/// <summary>
	/// Shows an icon only for a single listed node. Zero nodes, several nodes or a null list fall
	/// through to ResetItemIcon.
	/// </summary>
	private void ResetItemIconUsingSuspendedLayout()
	{
		if(GetNodes() != null)
		{
			if(GetNodes().Count == 1)
			{
				Node firstSelectedItem = GetNodes()[0];

				Image firstSelectedItemIcon = null;

				Bookmark firstSelectedItemBookmark = null;

				Folder firstSelectedItemFolder = null;

				if(firstSelectedItem is Bookmark)
				{
					firstSelectedItemBookmark = (Bookmark)firstSelectedItem;
				}
				else if(firstSelectedItem is Folder)
				{
					firstSelectedItemFolder = (Folder)firstSelectedItem;
				}
				else if(firstSelectedItem is Link)
				{
					// A link stands in for its target. A link whose target is null, or is neither
					// kind, ends with both locals null.
					Link firstSelectedItemLink = (Link)firstSelectedItem;

					if(firstSelectedItemLink.GetTarget() != null)
					{
						if(firstSelectedItemLink.GetTarget() is Bookmark)
						{
							firstSelectedItemBookmark = (Bookmark)firstSelectedItemLink.GetTarget();
						}
						else if(firstSelectedItemLink.GetTarget() is Folder)
						{
							firstSelectedItemFolder = (Folder)firstSelectedItemLink.GetTarget();
						}
					}
				}

				// Covers separators, other node kinds and links that do not resolve, so the
				// selector is cleared and disabled.
				if(firstSelectedItemBookmark == null && firstSelectedItemFolder == null)
				{
					uxIcon.ClearImage();

					uxIcon.Enabled = false;

					return;
				}
				else if(firstSelectedItemBookmark != null)
				{
					if(firstSelectedItemBookmark.GetIcon() != null)
					{
						firstSelectedItemIcon = firstSelectedItemBookmark.GetIcon();
					}
					else
					{
						// A bookmark or folder without its own icon shows the stock image for its
						// kind, so the selector is never left empty once enabled.
						firstSelectedItemIcon = ImageResources.GetBookmarkImage();
					}
				}
				else if(firstSelectedItemFolder.GetIcon() != null)
				{
					firstSelectedItemIcon = firstSelectedItemFolder.GetIcon();
				}
				else
				{
					firstSelectedItemIcon = ImageResources.GetClosedFolderImage();
				}

				uxIcon.SetImage(firstSelectedItemIcon, null);
				uxIcon.Enabled = true;

				return;
			}
		}

		ResetItemIcon();
	}

	/// <summary>
	/// Unlocks the name text box when its edit item starts an edit. The text box is locked again by
	/// the save handler.
	/// </summary>
	private void uxItemName_EditBegin(object sender, EventArgs e)
	{
		EnableEditingForItemName();
	}

	/// <summary>
	/// Save handler pattern shared by all rows: lock the control, write the value if the edit was
	/// committed, then re-read the row from the nodes. On cancel or failure the re-read puts back
	/// the stored values.
	/// </summary>
	private void uxItemName_EditSave(object sender, CommitEventArgs e)
	{
		// Locks the box before writing, so it is read-only again even if UpdateNodes throws.
		DisableEditingForItemName();

		if(e.GetCommit())
		{
			if(GetNodes() != null && GetNodes().Count > 0)
			{
				try
				{
					Dictionary<PropertyKey, object> properties = new Dictionary<PropertyKey, object>();

					// Writes the box text to all nodes. When names differ the box shows "", so
					// committing without typing sets every listed name to "".
					properties.Add(PropertyKey.Name, uxItemNameValue.Text);

					GetSource().UpdateNodes(GetNodes(), properties, SaveOptions.None);
				}
				catch(Exception ex)
				{
					MessageBox.Show(this, ex.Message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		// Re-reads from the nodes, so the box shows what the source now holds, not what was typed.
		ResetItemNameUsingSuspendedLayout();
	}

	private void EnableEditingForItemName()
	{
		this.uxItemNameValue.ReadOnly = false;
	}

	private void DisableEditingForItemName()
	{
		this.uxItemNameValue.ReadOnly = true;
	}

	private void ResetItemName()
	{
		this.uxItemNameValue.Text = "";

		uxItemNameLayout.Visible = false;
	}

	/// <summary>
	/// Shows the common name of all listed nodes, or "" when any two differ. Names "A", "A" show
	/// "A"; "A", "B", "B" show "", because after a mismatch later names are compared with "".
	/// </summary>
	private void ResetItemNameUsingSuspendedLayout()
	{
		if(GetNodes() != null)
		{
			if(GetNodes().Count > 0)
			{
				// Null means no name has been read yet. If the first node's name is null, the
				// second node's name becomes the reference.
				string firstSelectedItemName = null;

				if(GetNodes() != null)
				{
					foreach(Node node in GetNodes())
					{
						if(firstSelectedItemName == null)
						{
							firstSelectedItemName = node.GetName();
						}
						else if(!String.Equals(firstSelectedItemName, node.GetName(), StringComparison.CurrentCulture))
						{
							firstSelectedItemName = "";
						}
					}
				}

				this.uxItemNameValue.Text = firstSelectedItemName ?? "";

				uxItemNameLayout.Visible = true;

				return;
			}
		}

		ResetItemName();
	}

	private void uxItemURL_EditBegin(object sender, EventArgs e)
	{
		EnableEditingForItemURL();
	}

	private void uxItemURL_EditSave(object sender, CommitEventArgs e)
	{
		DisableEditingForItemURL();

		if(e.GetCommit())
		{
			if(GetNodes() != null && GetNodes().Count > 0)
			{
				try
				{
					Dictionary<PropertyKey, object> properties = new Dictionary<PropertyKey, object>();

					properties.Add(PropertyKey.URL, uxItemUrlValue.Text);

					GetSource().UpdateNodes(GetNodes(), properties, SaveOptions.None);
				}
				catch(Exception ex)
				{
					MessageBox.Show(this, ex.Message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		ResetItemURLUsingSuspendedLayout();
	}

	private void EnableEditingForItemURL()
	{
		this.uxItemUrlValue.ReadOnly = false;
	}

	private void DisableEditingForItemURL()
	{
		this.uxItemUrlValue.ReadOnly = true;
	}

	private void ResetItemURL()
	{
		this.uxItemUrlValue.Text = "";

		uxItemUrlLayout.Visible = false;
	}

	/// <summary>
	/// Shows the common URL, but only when every listed node is a bookmark or a link to one. A
	/// single folder, separator or dangling link anywhere in the list hides the row.
	/// </summary>
	private void ResetItemURLUsingSuspendedLayout()
	{
		if(GetNodes() != null)
		{
			if(GetNodes().Count > 0)
			{
				Bookmark firstSelectedItemAsBookmark = null;

				string firstSelectedItemURL = null;

				if(GetNodes() != null)
				{
					foreach(Node node in GetNodes())
					{
						// Cleared on each pass, so a bookmark found for an earlier node cannot
						// stand in for the current one.
						firstSelectedItemAsBookmark = null;

						if(node is Bookmark)
						{
							firstSelectedItemAsBookmark = (Bookmark)node;
						}
						else if(node is Link)
						{
							Link firstSelectedItemAsLink = (Link)node;

							if(firstSelectedItemAsLink.GetTarget() != null)
							{
								if(firstSelectedItemAsLink.GetTarget() is Bookmark)
								{
									firstSelectedItemAsBookmark = (Bookmark)firstSelectedItemAsLink.GetTarget();
								}
							}
						}

						// Returns at once and skips the fallback at the end, so rows after this
						// one are still filled by their own methods.
						if(firstSelectedItemAsBookmark == null)
						{
							this.uxItemUrlValue.Text = "";

							uxItemUrlLayout.Visible = false;

							return;
						}

						if(firstSelectedItemURL == null)
						{
							// This comparison runs on the formatted string from
							// Bookmark.ToUrlString, not on the raw value of GetUri, so two raw
							// values that format to the same text are treated as equal.
							firstSelectedItemURL = Bookmark.ToUrlString(firstSelectedItemAsBookmark.GetUri());
						}
						else if(!String.Equals(firstSelectedItemURL, Bookmark.ToUrlString(firstSelectedItemAsBookmark.GetUri()), StringComparison.CurrentCulture))
						{
							firstSelectedItemURL = "";
						}
					}
				}

				this.uxItemUrlValue.Text = firstSelectedItemURL ?? "";

				uxItemUrlLayout.Visible = true;

				return;
			}
		}

		ResetItemURL();
	}

	private void uxItemRating_EditBegin(object sender, EventArgs e)
	{
		EnableEditingForItemRating();
	}

	private void uxItemRating_EditSave(object sender, CommitEventArgs e)
	{
		DisableEditingForItemRating();

		if(e.GetCommit())
		{
			if(GetNodes() != null && GetNodes().Count > 0)
			{
				try
				{
					Dictionary<PropertyKey, object> properties = new Dictionary<PropertyKey, object>();

					properties.Add(PropertyKey.Rating, uxItemRatingValue.GetRating());

					GetSource().UpdateNodes(GetNodes(), properties, SaveOptions.None);
				}
				catch(Exception ex)
				{
					MessageBox.Show(this, ex.Message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		ResetItemRatingUsingSuspendedLayout();
	}

	private void EnableEditingForItemRating()
	{
		this.uxItemRatingValue.SetReadOnly(false);
	}

	private void DisableEditingForItemRating()
	{
		this.uxItemRatingValue.SetReadOnly(true);
	}

	private void ResetItemRating()
	{
		uxItemRatingValue.Text = "";

		uxItemRatingLayout.Visible = false;
	}

	/// <summary>
	/// Shows the common rating of all bookmarks, or bookmarks behind links. The row is hidden as
	/// soon as any node is neither.
	/// </summary>
	private void ResetItemRatingUsingSuspendedLayout()
	{
		if(GetNodes() != null)
		{
			if(GetNodes().Count > 0)
			{
				Bookmark firstSelectedItemAsBookmark = null;

				float? firstSelectedItemRating = null;

				if(GetNodes() != null)
				{
					foreach(Node node in GetNodes())
					{
						firstSelectedItemAsBookmark = null;

						if(node is Bookmark)
						{
							firstSelectedItemAsBookmark = (Bookmark)node;
						}
						else if(node is Link)
						{
							Link firstSelectedItemAsLink = (Link)node;

							if(firstSelectedItemAsLink.GetTarget() != null)
							{
								if(firstSelectedItemAsLink.GetTarget() is Bookmark)
								{
									firstSelectedItemAsBookmark = (Bookmark)firstSelectedItemAsLink.GetTarget();
								}
							}
						}

						if(firstSelectedItemAsBookmark == null)
						{
							uxItemRatingValue.Text = "";

							uxItemRatingLayout.Visible = false;

							return;
						}

						// Compares by reference with the first list entry to decide which node
						// sets the starting value.
						if(node == GetNodes()[0])
						{
							firstSelectedItemRating = firstSelectedItemAsBookmark.GetRating();
						}
						else if(!firstSelectedItemRating.Equals(firstSelectedItemAsBookmark.GetRating()))
						{
							// The null result is the same as "no rating" and cannot be told apart
							// from it. It stays null for the later items, as only the first
							// item sets the value; the same holds in every nullable field below.
							firstSelectedItemRating = null;
						}
					}
				}

				// A null rating reaches SetRating for a first bookmark without a rating and for
				// mixed ratings alike.
				this.uxItemRatingValue.SetRating(firstSelectedItemRating);

				uxItemRatingLayout.Visible = true;

				return;
			}
		}

		ResetItemRating();
	}

	private void uxItemTags_EditBegin(object sender, EventArgs e)
	{
		EnableEditingForItemTags();
	}

	/// <summary>
	/// Tags are edited as one comma-separated text and saved as a list of trimmed, non-empty
	/// strings.
	/// </summary>
	private void uxItemTags_EditSave(object sender, CommitEventArgs e)
	{
		DisableEditingForItemTags();

		if(e.GetCommit())
		{
			if(GetNodes() != null && GetNodes().Count > 0)
			{
				try
				{
					Dictionary<PropertyKey, object> properties = new Dictionary<PropertyKey, object>();

					List<string> tags = new List<string>();

					if(!String.IsNullOrEmpty(uxItemTagsValue.Text))
					{
						// Splits on commas only. For " a, ,b,," the pieces are " a", " " and "b",
						// and trimming with the empty check below leaves "a" and "b".
						string[] tagValues = uxItemTagsValue.Text.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

						string tag = null;

						foreach(string tagValue in tagValues)
						{
							tag = tagValue.Trim();

							if(!String.IsNullOrEmpty(tag))
							{
								tags.Add(tag);
							}
						}
					}

					// An empty text box saves an empty list, which replaces the tags of every
					// listed node.
					properties.Add(PropertyKey.Tags, tags);

					GetSource().UpdateNodes(GetNodes(), properties, SaveOptions.None);
				}
				catch(Exception ex)
				{
					MessageBox.Show(this, ex.Message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		ResetItemTagsUsingSuspendedLayout();
	}

	private void EnableEditingForItemTags()
	{
		this.uxItemTagsValue.ReadOnly = false;
	}

	private void DisableEditingForItemTags()
	{
		this.uxItemTagsValue.ReadOnly = true;
	}

	private void ResetItemTags()
	{
		uxItemTagsValue.Text = "";

		uxItemTagsLayout.Visible = false;
	}

	/// <summary>
	/// Merges tags through GetTagsText with the same rules as the URL row: the common text, "" on a
	/// mismatch, and the row hidden if any node is not a bookmark.
	/// </summary>
	private void ResetItemTagsUsingSuspendedLayout()
	{
		if(GetNodes() != null)
		{
			if(GetNodes().Count > 0)
			{
				Bookmark firstSelectedItemAsBookmark = null;

				string firstSelectedItemTags = null;

				if(GetNodes() != null)
				{
					foreach(Node node in GetNodes())
					{
						firstSelectedItemAsBookmark = null;

						if(node is Bookmark)
						{
							firstSelectedItemAsBookmark = (Bookmark)node;
						}
						else if(node is Link)
						{
							Link firstSelectedItemAsLink = (Link)node;

							if(firstSelectedItemAsLink.GetTarget() != null)
							{
								if(firstSelectedItemAsLink.GetTarget() is Bookmark)
								{
									firstSelectedItemAsBookmark = (Bookmark)firstSelectedItemAsLink.GetTarget();
								}
							}
						}

						if(firstSelectedItemAsBookmark == null)
						{
							uxItemTagsValue.Text = "";

							uxItemTagsLayout.Visible = false;

							return;
						}

						// The tags are compared as the single string from GetTagsText, so the same
						// tags in a different order count as different.
						if(firstSelectedItemTags == null)
						{
							firstSelectedItemTags = firstSelectedItemAsBookmark.GetTagsText();
						}
						else if(!String.Equals(firstSelectedItemTags, firstSelectedItemAsBookmark.GetTagsText(), StringComparison.CurrentCulture))
						{
							firstSelectedItemTags = "";
						}
					}
				}

				this.uxItemTagsValue.Text = firstSelectedItemTags ?? "";

				uxItemTagsLayout.Visible = true;

				return;
			}
		}

		ResetItemTags();
	}

	private void uxItemKeywords_EditBegin(object sender, EventArgs e)
	{
		EnableEditingForItemKeywords();
	}

	/// <summary>
	/// Keywords follow the tag rules: comma split, trimming, empty pieces dropped, and an empty
	/// list saved for an empty box.
	/// </summary>
	private void uxItemKeywords_EditSave(object sender, CommitEventArgs e)
	{
		DisableEditingForItemKeywords();

		if(e.GetCommit())
		{
			if(GetNodes() != null && GetNodes().Count > 0)
			{
				try
				{
					Dictionary<PropertyKey, object> properties = new Dictionary<PropertyKey, object>();

					List<string> keywords = new List<string>();

					if(!String.IsNullOrEmpty(uxItemKeywordsValue.Text))
					{
						string[] keywordValues = uxItemKeywordsValue.Text.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

						string keyword = null;

						foreach(string keywordValue in keywordValues)
						{
							keyword = keywordValue.Trim();

							if(!String.IsNullOrEmpty(keyword))
							{
								keywords.Add(keyword);
							}
						}
					}

					properties.Add(PropertyKey.Keywords, keywords);

					GetSource().UpdateNodes(GetNodes(), properties, SaveOptions.None);
				}
				catch(Exception ex)
				{
					MessageBox.Show(this, ex.Message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		ResetItemKeywordsUsingSuspendedLayout();
	}

	private void EnableEditingForItemKeywords()
	{
		this.uxItemKeywordsValue.ReadOnly = false;
	}

	private void DisableEditingForItemKeywords()
	{
		this.uxItemKeywordsValue.ReadOnly = true;
	}

	private void ResetItemKeywords()
	{
		uxItemKeywordsValue.Text = "";

		uxItemKeywordsLayout.Visible = false;
	}

	/// <summary>
	/// Same merge as the tags row, using the text from GetKeywordsText.
	/// </summary>
	private void ResetItemKeywordsUsingSuspendedLayout()
	{
		if(GetNodes() != null)
		{
			if(GetNodes().Count > 0)
			{
				Bookmark firstSelectedItemAsBookmark = null;

				string firstSelectedItemKeywords = null;

				if(GetNodes() != null)
				{
					foreach(Node node in GetNodes())
					{
						firstSelectedItemAsBookmark = null;

						if(node is Bookmark)
						{
							firstSelectedItemAsBookmark = (Bookmark)node;
						}
						else if(node is Link)
						{
							Link firstSelectedItemAsLink = (Link)node;

							if(firstSelectedItemAsLink.GetTarget() != null)
							{
								if(firstSelectedItemAsLink.GetTarget() is Bookmark)
								{
									firstSelectedItemAsBookmark = (Bookmark)firstSelectedItemAsLink.GetTarget();
								}
							}
						}

						if(firstSelectedItemAsBookmark == null)
						{
							uxItemKeywordsValue.Text = "";

							uxItemKeywordsLayout.Visible = false;

							return;
						}

						if(firstSelectedItemKeywords == null)
						{
							firstSelectedItemKeywords = firstSelectedItemAsBookmark.GetKeywordsText();
						}
						else if(!String.Equals(firstSelectedItemKeywords, firstSelectedItemAsBookmark.GetKeywordsText(), StringComparison.CurrentCulture))
						{
							firstSelectedItemKeywords = "";
						}
					}
				}

				this.uxItemKeywordsValue.Text = firstSelectedItemKeywords ?? "";

				uxItemKeywordsLayout.Visible = true;

				return;
			}
		}

		ResetItemKeywords();
	}

	private void uxItemDescription_EditBegin(object sender, EventArgs e)
	{
		EnableEditingForItemDescription();
	}

	/// <summary>
	/// Description save: the box text goes to all nodes; as with the name, mixed values appear as
	/// "" and a commit without typing writes "".
	/// </summary>
	private void uxItemDescription_EditSave(object sender, CommitEventArgs e)
	{
		DisableEditingForItemDescription();

		if(e.GetCommit())
		{
			if(GetNodes() != null && GetNodes().Count > 0)
			{
				try
				{
					Dictionary<PropertyKey, object> properties = new Dictionary<PropertyKey, object>();

					properties.Add(PropertyKey.Description, uxItemDescriptionValue.Text);

					GetSource().UpdateNodes(GetNodes(), properties, SaveOptions.None);
				}
				catch(Exception ex)
				{
					MessageBox.Show(this, ex.Message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		ResetItemDescriptionUsingSuspendedLayout();
	}

	private void EnableEditingForItemDescription()
	{
		this.uxItemDescriptionValue.ReadOnly = false;
	}

	private void DisableEditingForItemDescription()
	{
		this.uxItemDescriptionValue.ReadOnly = true;
	}

	private void ResetItemDescription()
	{
		uxItemDescriptionValue.Text = "";

		uxItemDescriptionLayout.Visible = false;
	}

	/// <summary>
	/// Unlike the URL row, folders and links to folders also count here. The row is hidden only
	/// when a node is neither a bookmark nor a folder, directly or through a link.
	/// </summary>
	private void ResetItemDescriptionUsingSuspendedLayout()
	{
		if(GetNodes() != null)
		{
			if(GetNodes().Count > 0)
			{
				string firstSelectedItemDescription = null;

				Bookmark firstSelectedItemAsBookmark = null;

				Folder firstSelectedItemAsFolder = null;

				if(GetNodes() != null)
				{
					foreach(Node node in GetNodes())
					{
						firstSelectedItemAsBookmark = null;

						firstSelectedItemAsFolder = null;

						if(node is Bookmark)
						{
							firstSelectedItemAsBookmark = (Bookmark)node;
						}
						else if(node is Folder)
						{
							firstSelectedItemAsFolder = (Folder)node;
						}
						else if(node is Link)
						{
							Link firstSelectedItemAsLink = (Link)node;

							if(firstSelectedItemAsLink.GetTarget() != null)
							{
								if(firstSelectedItemAsLink.GetTarget() is Bookmark)
								{
									firstSelectedItemAsBookmark = (Bookmark)firstSelectedItemAsLink.GetTarget();
								}
								else if(firstSelectedItemAsLink.GetTarget() is Folder)
								{
									firstSelectedItemAsFolder = (Folder)firstSelectedItemAsLink.GetTarget();
								}
							}
						}

						if(firstSelectedItemAsBookmark == null && firstSelectedItemAsFolder == null)
						{
							uxItemDescriptionValue.Text = "";

							uxItemDescriptionLayout.Visible = false;

							return;
						}

						// Bookmark and folder descriptions are compared against the same reference
						// string. A bookmark and a folder with equal descriptions still show that
						// text.
						if(firstSelectedItemAsBookmark != null)
						{
							if(firstSelectedItemDescription == null)
							{
								firstSelectedItemDescription = firstSelectedItemAsBookmark.GetDescription();
							}
							else if(!String.Equals(firstSelectedItemDescription, firstSelectedItemAsBookmark.GetDescription(), StringComparison.CurrentCulture))
							{
								firstSelectedItemDescription = "";
							}
						}
						else
						{
							if(firstSelectedItemDescription == null)
							{
								firstSelectedItemDescription = firstSelectedItemAsFolder.GetDescription();
							}
							else if(!String.Equals(firstSelectedItemDescription, firstSelectedItemAsFolder.GetDescription(), StringComparison.CurrentCulture))
							{
								firstSelectedItemDescription = "";
							}
						}
					}
				}

				this.uxItemDescriptionValue.Text = firstSelectedItemDescription ?? "";

				uxItemDescriptionLayout.Visible = true;

				return;
			}
		}

		ResetItemDescription();
	}

	private void uxItemNotes_EditBegin(object sender, EventArgs e)
	{
		EnableEditingForItemNotes();
	}

	/// <summary>
	/// Notes save writes the box text to all nodes, with the same "" caveat for mixed values as the
	/// name row.
	/// </summary>
	private void uxItemNotes_EditSave(object sender, CommitEventArgs e)
	{
		DisableEditingForItemNotes();

		if(e.GetCommit())
		{
			if(GetNodes() != null && GetNodes().Count > 0)
			{
				try
				{
					Dictionary<PropertyKey, object> properties = new Dictionary<PropertyKey, object>();

					properties.Add(PropertyKey.Notes, uxItemNotesValue.Text);

					GetSource().UpdateNodes(GetNodes(), properties, SaveOptions.None);
				}
				catch(Exception ex)
				{
					MessageBox.Show(this, ex.Message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		ResetItemNotesUsingSuspendedLayout();
	}

	private void EnableEditingForItemNotes()
	{
		this.uxItemNotesValue.ReadOnly = false;
	}

	private void DisableEditingForItemNotes()
	{
		this.uxItemNotesValue.ReadOnly = true;
	}

	private void ResetItemNotes()
	{
		uxItemNotesValue.Text = "";

		uxItemNotesLayout.Visible = false;
	}

	/// <summary>
	/// Same merge as the description row, using GetNotes from bookmarks and folders.
	/// </summary>
	private void ResetItemNotesUsingSuspendedLayout()
	{
		if(GetNodes() != null)
		{
			if(GetNodes().Count > 0)
			{
				string firstSelectedItemNotes = null;

				Bookmark firstSelectedItemAsBookmark = null;

				Folder firstSelectedItemAsFolder = null;

				if(GetNodes() != null)
				{
					foreach(Node node in GetNodes())
					{
						firstSelectedItemAsBookmark = null;

						firstSelectedItemAsFolder = null;

						if(node is Bookmark)
						{
							firstSelectedItemAsBookmark = (Bookmark)node;
						}
						else if(node is Folder)
						{
							firstSelectedItemAsFolder = (Folder)node;
						}
						else if(node is Link)
						{
							Link firstSelectedItemAsLink = (Link)node;

							if(firstSelectedItemAsLink.GetTarget() != null)
							{
								if(firstSelectedItemAsLink.GetTarget() is Bookmark)
								{
									firstSelectedItemAsBookmark = (Bookmark)firstSelectedItemAsLink.GetTarget();
								}
								else if(firstSelectedItemAsLink.GetTarget() is Folder)
								{
									firstSelectedItemAsFolder = (Folder)firstSelectedItemAsLink.GetTarget();
								}
							}
						}

						if(firstSelectedItemAsBookmark == null && firstSelectedItemAsFolder == null)
						{
							uxItemNotesValue.Text = "";

							uxItemNotesLayout.Visible = false;

							return;
						}

						if(firstSelectedItemAsBookmark != null)
						{
							if(firstSelectedItemNotes == null)
							{
								firstSelectedItemNotes = firstSelectedItemAsBookmark.GetNotes();
							}
							else if(!String.Equals(firstSelectedItemNotes, firstSelectedItemAsBookmark.GetNotes(), StringComparison.CurrentCulture))
							{
								firstSelectedItemNotes = "";
							}
						}
						else
						{
							if(firstSelectedItemNotes == null)
							{
								firstSelectedItemNotes = firstSelectedItemAsFolder.GetNotes();
							}
							else if(!String.Equals(firstSelectedItemNotes, firstSelectedItemAsFolder.GetNotes(), StringComparison.CurrentCulture))
							{
								firstSelectedItemNotes = "";
							}
						}
					}
				}

				this.uxItemNotesValue.Text = firstSelectedItemNotes ?? "";

				uxItemNotesLayout.Visible = true;

				return;
			}
		}

		ResetItemNotes();
	}

	private void uxItemCreated_EditBegin(object sender, EventArgs e)
	{
		EnableEditingForItemCreated();
	}

	/// <summary>
	/// Writes the picker's current Value. If the picker was showing the 1970 placeholder, that
	/// placeholder date is what gets stored.
	/// </summary>
	private void uxItemCreated_EditSave(object sender, CommitEventArgs e)
	{
		DisableEditingForItemCreated();

		if(e.GetCommit())
		{
			if(GetNodes() != null && GetNodes().Count > 0)
			{
				try
				{
					Dictionary<PropertyKey, object> properties = new Dictionary<PropertyKey, object>();

					properties.Add(PropertyKey.Created, uxItemCreatedValue.Value);

					GetSource().UpdateNodes(GetNodes(), properties, SaveOptions.None);
				}
				catch(Exception ex)
				{
					MessageBox.Show(this, ex.Message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		ResetItemCreatedUsingSuspendedLayout();
	}

	/// <summary>
	/// Making the picker visible is needed, because the merge hides it when the dates differ or the
	/// first date is missing.
	/// </summary>
	private void EnableEditingForItemCreated()
	{
		this.uxItemCreatedValue.Enabled = true;
		this.uxItemCreatedValue.Visible = true;
	}

	private void DisableEditingForItemCreated()
	{
		this.uxItemCreatedValue.Enabled = false;
	}

	/// <summary>
	/// The picker has no empty state, so a fixed 1970-01-01 UTC value stands in while the row is
	/// hidden.
	/// </summary>
	private void ResetItemCreated()
	{
		uxItemCreatedValue.Value = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		uxItemCreatedLayout.Visible = false;
	}

	/// <summary>
	/// Shows the common created date of all bookmarks, or bookmarks behind links. Differing or
	/// missing dates keep the row visible but hide the picker itself.
	/// </summary>
	private void ResetItemCreatedUsingSuspendedLayout()
	{
		if(GetNodes() != null)
		{
			if(GetNodes().Count > 0)
			{
				Bookmark firstSelectedItemAsBookmark = null;

				DateTime? firstSelectedItemCreated = null;

				if(GetNodes() != null)
				{
					foreach(Node node in GetNodes())
					{
						firstSelectedItemAsBookmark = null;

						if(node is Bookmark)
						{
							firstSelectedItemAsBookmark = (Bookmark)node;
						}
						else if(node is Link)
						{
							Link firstSelectedItemAsLink = (Link)node;

							if(firstSelectedItemAsLink.GetTarget() != null)
							{
								if(firstSelectedItemAsLink.GetTarget() is Bookmark)
								{
									firstSelectedItemAsBookmark = (Bookmark)firstSelectedItemAsLink.GetTarget();
								}
							}
						}

						if(firstSelectedItemAsBookmark == null)
						{
							// Unlike the other date rows, this uses the value gathered so far
							// before hiding the row; the row is hidden either way.
							this.uxItemCreatedValue.Value = firstSelectedItemCreated ?? new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

							uxItemCreatedLayout.Visible = false;

							return;
						}

						if(node == GetNodes()[0])
						{
							firstSelectedItemCreated = firstSelectedItemAsBookmark.GetCreated();
						}
						else if(!firstSelectedItemCreated.Equals(firstSelectedItemAsBookmark.GetCreated()))
						{
							// The value goes back to null on a mismatch and stays so. With dates
							// A, B and B the picker is hidden.
							firstSelectedItemCreated = null;
						}
					}
				}

				this.uxItemCreatedValue.Value = firstSelectedItemCreated ?? new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
				// The row label and edit item stay visible, so a mixed date can still be set for
				// all nodes through the edit item.
				this.uxItemCreatedValue.Visible = firstSelectedItemCreated != null;

				uxItemCreatedLayout.Visible = true;

				return;
			}
		}

		ResetItemCreated();
	}

	private void uxItemModified_EditBegin(object sender, EventArgs e)
	{
		EnableEditingForItemModified();
	}

	/// <summary>
	/// Modified save follows the Created save: the picker Value is written to all nodes and the row
	/// is re-read.
	/// </summary>
	private void uxItemModified_EditSave(object sender, CommitEventArgs e)
	{
		DisableEditingForItemModified();

		if(e.GetCommit())
		{
			if(GetNodes() != null && GetNodes().Count > 0)
			{
				try
				{
					Dictionary<PropertyKey, object> properties = new Dictionary<PropertyKey, object>();

					properties.Add(PropertyKey.Modified, uxItemModifiedValue.Value);

					GetSource().UpdateNodes(GetNodes(), properties, SaveOptions.None);
				}
				catch(Exception ex)
				{
					MessageBox.Show(this, ex.Message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		ResetItemModifiedUsingSuspendedLayout();
	}

	private void EnableEditingForItemModified()
	{
		this.uxItemModifiedValue.Enabled = true;
		this.uxItemModifiedValue.Visible = true;
	}

	private void DisableEditingForItemModified()
	{
		this.uxItemModifiedValue.Enabled = false;
	}

	private void ResetItemModified()
	{
		uxItemModifiedValue.Value = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		uxItemModifiedLayout.Visible = false;
	}

	/// <summary>
	/// Same merge and picker visibility rules as the Created row, using GetModified.
	/// </summary>
	private void ResetItemModifiedUsingSuspendedLayout()
	{
		if(GetNodes() != null)
		{
			if(GetNodes().Count > 0)
			{
				Bookmark firstSelectedItemAsBookmark = null;

				DateTime? firstSelectedItemModified = null;

				if(GetNodes() != null)
				{
					foreach(Node node in GetNodes())
					{
						firstSelectedItemAsBookmark = null;

						if(node is Bookmark)
						{
							firstSelectedItemAsBookmark = (Bookmark)node;
						}
						else if(node is Link)
						{
							Link firstSelectedItemAsLink = (Link)node;

							if(firstSelectedItemAsLink.GetTarget() != null)
							{
								if(firstSelectedItemAsLink.GetTarget() is Bookmark)
								{
									firstSelectedItemAsBookmark = (Bookmark)firstSelectedItemAsLink.GetTarget();
								}
							}
						}

						if(firstSelectedItemAsBookmark == null)
						{
							this.uxItemModifiedValue.Value = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

							uxItemModifiedLayout.Visible = false;

							return;
						}

						if(node == GetNodes()[0])
						{
							firstSelectedItemModified = firstSelectedItemAsBookmark.GetModified();
						}
						else if(!firstSelectedItemModified.Equals(firstSelectedItemAsBookmark.GetModified()))
						{
							firstSelectedItemModified = null;
						}
					}
				}

				this.uxItemModifiedValue.Value = firstSelectedItemModified ?? new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
				this.uxItemModifiedValue.Visible = firstSelectedItemModified != null;

				uxItemModifiedLayout.Visible = true;

				return;
			}
		}

		ResetItemModified();
	}

	private void uxItemVisited_EditBegin(object sender, EventArgs e)
	{
		EnableEditingForItemVisited();
	}

	/// <summary>
	/// Visited save follows the Created save, with the picker Value sent under the Visited key.
	/// </summary>
	private void uxItemVisited_EditSave(object sender, CommitEventArgs e)
	{
		DisableEditingForItemVisited();

		if(e.GetCommit())
		{
			if(GetNodes() != null && GetNodes().Count > 0)
			{
				try
				{
					Dictionary<PropertyKey, object> properties = new Dictionary<PropertyKey, object>();

					properties.Add(PropertyKey.Visited, uxItemVisitedValue.Value);

					GetSource().UpdateNodes(GetNodes(), properties, SaveOptions.None);
				}
				catch(Exception ex)
				{
					MessageBox.Show(this, ex.Message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		ResetItemVisitedUsingSuspendedLayout();
	}

	private void EnableEditingForItemVisited()
	{
		this.uxItemVisitedValue.Enabled = true;
		this.uxItemVisitedValue.Visible = true;
	}

	private void DisableEditingForItemVisited()
	{
		this.uxItemVisitedValue.Enabled = false;
	}

	private void ResetItemVisited()
	{
		uxItemVisitedValue.Value = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		uxItemVisitedLayout.Visible = false;
	}

	/// <summary>
	/// Same merge rules as the Created row, using GetVisited.
	/// </summary>
	private void ResetItemVisitedUsingSuspendedLayout()
	{
		if(GetNodes() != null)
		{
			if(GetNodes().Count > 0)
			{
				Bookmark firstSelectedItemAsBookmark = null;

				DateTime? firstSelectedItemVisited = null;

				if(GetNodes() != null)
				{
					foreach(Node node in GetNodes())
					{
						firstSelectedItemAsBookmark = null;

						if(node is Bookmark)
						{
							firstSelectedItemAsBookmark = (Bookmark)node;
						}
						else if(node is Link)
						{
							Link firstSelectedItemAsLink = (Link)node;

							if(firstSelectedItemAsLink.GetTarget() != null)
							{
								if(firstSelectedItemAsLink.GetTarget() is Bookmark)
								{
									firstSelectedItemAsBookmark = (Bookmark)firstSelectedItemAsLink.GetTarget();
								}
							}
						}

						if(firstSelectedItemAsBookmark == null)
						{
							this.uxItemVisitedValue.Value = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

							uxItemVisitedLayout.Visible = false;

							return;
						}

						if(node == GetNodes()[0])
						{
							firstSelectedItemVisited = firstSelectedItemAsBookmark.GetVisited();
						}
						else if(!firstSelectedItemVisited.Equals(firstSelectedItemAsBookmark.GetVisited()))
						{
							firstSelectedItemVisited = null;
						}
					}
				}

				this.uxItemVisitedValue.Value = firstSelectedItemVisited ?? new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
				this.uxItemVisitedValue.Visible = firstSelectedItemVisited != null;

				uxItemVisitedLayout.Visible = true;

				return;
			}
		}

		ResetItemVisited();
	}

	private void uxItemVisits_EditBegin(object sender, EventArgs e)
	{
		EnableEditingForItemVisits();
	}

	/// <summary>
	/// Visits save. An empty spin box means no count, and a filled one sends its value as an int.
	/// </summary>
	private void uxItemVisits_EditSave(object sender, CommitEventArgs e)
	{
		DisableEditingForItemVisits();

		if(e.GetCommit())
		{
			if(GetNodes() != null && GetNodes().Count > 0)
			{
				try
				{
					Dictionary<PropertyKey, object> properties = new Dictionary<PropertyKey, object>();

					if(String.IsNullOrEmpty(uxItemVisitsValue.Text))
					{
						// The control gets back a number, while null, not 0, is what UpdateNodes
						// receives.
						uxItemVisitsValue.Value = 0;

						properties.Add(PropertyKey.Visits, null);
					}
					else
					{
						// The cast drops any fraction of the decimal Value.
						properties.Add(PropertyKey.Visits, (int)uxItemVisitsValue.Value);
					}

					GetSource().UpdateNodes(GetNodes(), properties, SaveOptions.None);
				}
				catch(Exception ex)
				{
					MessageBox.Show(this, ex.Message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		ResetItemVisitsUsingSuspendedLayout();
	}

	private void EnableEditingForItemVisits()
	{
		this.uxItemVisitsValue.Enabled = true;
		this.uxItemVisitsValue.Visible = true;
	}

	private void DisableEditingForItemVisits()
	{
		this.uxItemVisitsValue.Enabled = false;
	}

	private void ResetItemVisits()
	{
		uxItemVisitsValue.Text = "";

		uxItemVisitsLayout.Visible = false;
	}

	/// <summary>
	/// Shows the common visit count of all bookmarks, or bookmarks behind links. Differing or
	/// missing counts show an empty box, which the visibility line below also hides.
	/// </summary>
	private void ResetItemVisitsUsingSuspendedLayout()
	{
		if(GetNodes() != null)
		{
			if(GetNodes().Count > 0)
			{
				Bookmark firstSelectedItemAsBookmark = null;

				int? firstSelectedItemVisits = null;

				if(GetNodes() != null)
				{
					foreach(Node node in GetNodes())
					{
						firstSelectedItemAsBookmark = null;

						if(node is Bookmark)
						{
							firstSelectedItemAsBookmark = (Bookmark)node;
						}
						else if(node is Link)
						{
							Link firstSelectedItemAsLink = (Link)node;

							if(firstSelectedItemAsLink.GetTarget() != null)
							{
								if(firstSelectedItemAsLink.GetTarget() is Bookmark)
								{
									firstSelectedItemAsBookmark = (Bookmark)firstSelectedItemAsLink.GetTarget();
								}
							}
						}

						if(firstSelectedItemAsBookmark == null)
						{
							uxItemVisitsValue.Text = "";

							uxItemVisitsLayout.Visible = false;

							return;
						}

						if(node == GetNodes()[0])
						{
							firstSelectedItemVisits = firstSelectedItemAsBookmark.GetVisits();
						}
						else if(!firstSelectedItemVisits.Equals(firstSelectedItemAsBookmark.GetVisits()))
						{
							firstSelectedItemVisits = null;
						}
					}
				}

				// An empty Text is how this row shows no value, and the save handler reads it back
				// as null.
				if(!firstSelectedItemVisits.HasValue)
				{
					uxItemVisitsValue.Text = "";
				}
				else
				{
					// NumericUpDown throws ArgumentOutOfRangeException when Value is set outside
					// Minimum to Maximum, here 0 to 1,000,000 as set in InitializeComponent.
					uxItemVisitsValue.Value = (decimal)firstSelectedItemVisits.Value;
				}
				this.uxItemVisitsValue.Visible = firstSelectedItemVisits != null;

				uxItemVisitsLayout.Visible = true;

				return;
			}
		}

		ResetItemVisits();
	}

	private void uxItemValidated_EditBegin(object sender, EventArgs e)
	{
		EnableEditingForItemValidated();
	}

	/// <summary>
	/// Validated save writes the picker Value under the Validated key, following the Created save.
	/// </summary>
	private void uxItemValidated_EditSave(object sender, CommitEventArgs e)
	{
		DisableEditingForItemValidated();

		if(e.GetCommit())
		{
			if(GetNodes() != null && GetNodes().Count > 0)
			{
				try
				{
					Dictionary<PropertyKey, object> properties = new Dictionary<PropertyKey, object>();

					properties.Add(PropertyKey.Validated, uxItemValidatedValue.Value);

					GetSource().UpdateNodes(GetNodes(), properties, SaveOptions.None);
				}
				catch(Exception ex)
				{
					MessageBox.Show(this, ex.Message, AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		ResetItemValidatedUsingSuspendedLayout();
	}

	private void EnableEditingForItemValidated()
	{
		this.uxItemValidatedValue.Enabled = true;
		this.uxItemValidatedValue.Visible = true;
	}

	private void DisableEditingForItemValidated()
	{
		this.uxItemValidatedValue.Enabled = false;
	}

	private void ResetItemValidated()
	{
		uxItemValidatedValue.Value = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

		uxItemValidatedLayout.Visible = false;
	}

	/// <summary>
	/// Same merge rules as the Created row, with values read from GetValidationSucceeded.
	/// </summary>
	private void ResetItemValidatedUsingSuspendedLayout()
	{
		if(GetNodes() != null)
		{
			if(GetNodes().Count > 0)
			{
				Bookmark firstSelectedItemAsBookmark = null;

				DateTime? firstSelectedItemValidated = null;

				if(GetNodes() != null)
				{
					foreach(Node node in GetNodes())
					{
						firstSelectedItemAsBookmark = null;

						if(node is Bookmark)
						{
							firstSelectedItemAsBookmark = (Bookmark)node;
						}
						else if(node is Link)
						{
							Link firstSelectedItemAsLink = (Link)node;

							if(firstSelectedItemAsLink.GetTarget() != null)
							{
								if(firstSelectedItemAsLink.GetTarget() is Bookmark)
								{
									firstSelectedItemAsBookmark = (Bookmark)firstSelectedItemAsLink.GetTarget();
								}
							}
						}

						if(firstSelectedItemAsBookmark == null)
						{
							this.uxItemValidatedValue.Value = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

							uxItemValidatedLayout.Visible = false;

							return;
						}

						if(node == GetNodes()[0])
						{
							firstSelectedItemValidated = firstSelectedItemAsBookmark.GetValidationSucceeded();
						}
						else if(!firstSelectedItemValidated.Equals(firstSelectedItemAsBookmark.GetValidationSucceeded()))
						{
							firstSelectedItemValidated = null;
						}
					}
				}

				this.uxItemValidatedValue.Value = firstSelectedItemValidated ?? new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
				this.uxItemValidatedValue.Visible = firstSelectedItemValidated != null;

				uxItemValidatedLayout.Visible = true;

				return;
			}
		}

		ResetItemValidated();
	}

	/// <summary>
	/// Disposes the designer container only on an explicit dispose, then hands over to the base
	/// control.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if(disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the controls. The outer panel is set to flow top-down, with a flow break after the
	/// icon. Each property row is a three-column table: an auto-sized label, a 250-pixel value
	/// control and a 60-pixel edit item in column 2. Each row's start and end handlers are wired to
	/// its edit item. Each row uses a 100 percent row style, which the constructor replaces under
	/// Mono. BeginInit and EndInit hold back the spin box's value checks until its Maximum is set.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		this.uxPropertiesLayout = new MessageFilteringPanel();
		this.uxIcon = new IconSelector();
		this.uxFlowLayoutPanelBugWorkaround1 = new Panel();
		this.uxSelectedItems = new Label();
		this.uxItemNameLayout = new TableLayout();
		this.uxItemNameValue = new TextBox();
		this.uxItemNameLabel = new Label();
		this.uxItemNameEdit = new CollectionPropertyViewEditItem();
		this.uxItemUrlLayout = new TableLayout();
		this.uxItemUrlEdit = new CollectionPropertyViewEditItem();
		this.uxItemUrlValue = new TextBox();
		this.uxItemUrlLabel = new Label();
		this.uxItemRatingLayout = new TableLayout();
		this.uxItemRatingEdit = new CollectionPropertyViewEditItem();
		this.uxItemRatingLabel = new Label();
		this.uxItemRatingValue = new RatingBox();
		this.uxItemTagsLayout = new TableLayout();
		this.uxItemTagsEdit = new CollectionPropertyViewEditItem();
		this.uxItemTagsValue = new TextBox();
		this.uxItemTagsLabel = new Label();
		this.uxItemKeywordsLayout = new TableLayout();
		this.uxItemKeywordsEdit = new CollectionPropertyViewEditItem();
		this.uxItemKeywordsValue = new TextBox();
		this.uxItemKeywordsLabel = new Label();
		this.uxItemDescriptionLayout = new TableLayout();
		this.uxItemDescriptionEdit = new CollectionPropertyViewEditItem();
		this.uxItemDescriptionValue = new TextBox();
		this.uxItemDescriptionLabel = new Label();
		this.uxItemNotesLayout = new TableLayout();
		this.uxItemNotesEdit = new CollectionPropertyViewEditItem();
		this.uxItemNotesValue = new TextBox();
		this.uxItemNotesLabel = new Label();
		this.uxItemCreatedLayout = new TableLayout();
		this.uxItemCreatedEdit = new CollectionPropertyViewEditItem();
		this.uxItemCreatedLabel = new Label();
		this.uxItemCreatedValue = new DateTimePicker();
		this.uxItemModifiedLayout = new TableLayout();
		this.uxItemModifiedEdit = new CollectionPropertyViewEditItem();
		this.uxItemModifiedLabel = new Label();
		this.uxItemModifiedValue = new DateTimePicker();
		this.uxItemVisitedLayout = new TableLayout();
		this.uxItemVisitedEdit = new CollectionPropertyViewEditItem();
		this.uxItemVisitedLabel = new Label();
		this.uxItemVisitedValue = new DateTimePicker();
		this.uxItemVisitsLayout = new TableLayout();
		this.uxItemVisitsEdit = new CollectionPropertyViewEditItem();
		this.uxItemVisitsLabel = new Label();
		this.uxItemVisitsValue = new NumericUpDown();
		this.uxItemValidatedLayout = new TableLayout();
		this.uxItemValidatedEdit = new CollectionPropertyViewEditItem();
		this.uxItemValidatedLabel = new Label();
		this.uxItemValidatedValue = new DateTimePicker();
		this.uxPropertiesLayout.SuspendLayout();
		this.uxItemNameLayout.SuspendLayout();
		this.uxItemUrlLayout.SuspendLayout();
		this.uxItemRatingLayout.SuspendLayout();
		this.uxItemTagsLayout.SuspendLayout();
		this.uxItemKeywordsLayout.SuspendLayout();
		this.uxItemDescriptionLayout.SuspendLayout();
		this.uxItemNotesLayout.SuspendLayout();
		this.uxItemCreatedLayout.SuspendLayout();
		this.uxItemModifiedLayout.SuspendLayout();
		this.uxItemVisitedLayout.SuspendLayout();
		this.uxItemVisitsLayout.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.uxItemVisitsValue)).BeginInit();
		this.uxItemValidatedLayout.SuspendLayout();
		this.SuspendLayout();
		// 
		// uxPropertiesLayout
		// 
		this.uxPropertiesLayout.AutoScroll = true;
		this.uxPropertiesLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.uxPropertiesLayout.Controls.Add(this.uxIcon);
		this.uxPropertiesLayout.Controls.Add(this.uxFlowLayoutPanelBugWorkaround1);
		this.uxPropertiesLayout.Controls.Add(this.uxSelectedItems);
		this.uxPropertiesLayout.Controls.Add(this.uxItemNameLayout);
		this.uxPropertiesLayout.Controls.Add(this.uxItemUrlLayout);
		this.uxPropertiesLayout.Controls.Add(this.uxItemRatingLayout);
		this.uxPropertiesLayout.Controls.Add(this.uxItemTagsLayout);
		this.uxPropertiesLayout.Controls.Add(this.uxItemKeywordsLayout);
		this.uxPropertiesLayout.Controls.Add(this.uxItemDescriptionLayout);
		this.uxPropertiesLayout.Controls.Add(this.uxItemNotesLayout);
		this.uxPropertiesLayout.Controls.Add(this.uxItemCreatedLayout);
		this.uxPropertiesLayout.Controls.Add(this.uxItemModifiedLayout);
		this.uxPropertiesLayout.Controls.Add(this.uxItemVisitedLayout);
		this.uxPropertiesLayout.Controls.Add(this.uxItemVisitsLayout);
		this.uxPropertiesLayout.Controls.Add(this.uxItemValidatedLayout);
		this.uxPropertiesLayout.Dock = DockStyle.Fill;
		this.uxPropertiesLayout.FlowDirection = FlowDirection.TopDown;
		this.uxPropertiesLayout.Location = new Point(0, 0);
		this.uxPropertiesLayout.Margin = new Padding(8);
		this.uxPropertiesLayout.Name = "uxPropertiesLayout";
		this.uxPropertiesLayout.Size = new Size(600, 400);
		this.uxPropertiesLayout.TabIndex = 1;
		this.uxPropertiesLayout.SetFlowBreak(this.uxIcon, true);
		// 
		// uxIcon
		// 
		this.uxIcon.SetDefaultImage(null);
		this.uxIcon.Location = new Point(8, 8);
		this.uxIcon.Margin = new Padding(8);
		this.uxIcon.Name = "uxIcon";
		this.uxIcon.Size = new Size(16, 16);
		this.uxIcon.TabIndex = 0;
		this.uxIcon.AddChangedHandler(new EventHandler(this.uxIcon_Changed));
		// 
		// uxFlowLayoutPanelBugWorkaround1
		// 
		this.uxFlowLayoutPanelBugWorkaround1.Location = new Point(35, 3);
		this.uxFlowLayoutPanelBugWorkaround1.Name = "uxFlowLayoutPanelBugWorkaround1";
		this.uxFlowLayoutPanelBugWorkaround1.Size = new Size(0, 0);
		this.uxFlowLayoutPanelBugWorkaround1.TabIndex = 13;
		// 
		// uxSelectedItems
		// 
		this.uxSelectedItems.AutoSize = true;
		this.uxSelectedItems.ForeColor = Color.DarkGreen;
		this.uxSelectedItems.Location = new Point(35, 6);
		this.uxSelectedItems.Margin = new Padding(3, 0, 3, 16);
		this.uxSelectedItems.Name = "uxSelectedItems";
		this.uxSelectedItems.Size = new Size(147, 13);
		this.uxSelectedItems.TabIndex = 0;
		this.uxSelectedItems.Text = "1 Item Selected (1 Bookmark)";
		// 
		// uxItemNameLayout
		// 
		this.uxItemNameLayout.AutoSize = true;
		this.uxItemNameLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.uxItemNameLayout.ColumnCount = 3;
		this.uxItemNameLayout.ColumnStyles.Add(new ColumnStyle());
		this.uxItemNameLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
		this.uxItemNameLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
		this.uxItemNameLayout.Controls.Add(this.uxItemNameValue, 1, 0);
		this.uxItemNameLayout.Controls.Add(this.uxItemNameLabel, 0, 0);
		this.uxItemNameLayout.Controls.Add(this.uxItemNameEdit, 2, 0);
		this.uxItemNameLayout.Location = new Point(35, 35);
		this.uxItemNameLayout.Margin = new Padding(3, 0, 3, 0);
		this.uxItemNameLayout.Name = "uxItemNameLayout";
		this.uxItemNameLayout.RowCount = 1;
		this.uxItemNameLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
		this.uxItemNameLayout.Size = new Size(354, 25);
		this.uxItemNameLayout.TabIndex = 1;
		// 
		// uxItemNameValue
		// 
		this.uxItemNameValue.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		this.uxItemNameValue.Location = new Point(47, 2);
		this.uxItemNameValue.Margin = new Padding(3, 1, 3, 1);
		this.uxItemNameValue.Name = "uxItemNameValue";
		this.uxItemNameValue.Size = new Size(244, 20);
		this.uxItemNameValue.TabIndex = 0;
		// 
		// uxItemNameLabel
		// 
		this.uxItemNameLabel.Anchor = AnchorStyles.Left;
		this.uxItemNameLabel.AutoSize = true;
		this.uxItemNameLabel.Location = new Point(3, 6);
		this.uxItemNameLabel.Name = "uxItemNameLabel";
		this.uxItemNameLabel.Size = new Size(38, 13);
		this.uxItemNameLabel.TabIndex = 1;
		this.uxItemNameLabel.Text = "Name:";
		this.uxItemNameLabel.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// uxItemNameEdit
		// 
		this.uxItemNameEdit.Anchor = AnchorStyles.Left;
		this.uxItemNameEdit.AutoSize = true;
		this.uxItemNameEdit.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.uxItemNameEdit.SetEditing(false);
		this.uxItemNameEdit.Location = new Point(297, 0);
		this.uxItemNameEdit.Margin = new Padding(3, 0, 3, 0);
		this.uxItemNameEdit.Name = "uxItemNameEdit";
		this.uxItemNameEdit.Size = new Size(26, 25);
		this.uxItemNameEdit.TabIndex = 2;
		this.uxItemNameEdit.AddEditEndedHandler(new EventHandler<CommitEventArgs>(this.uxItemName_EditSave));
		this.uxItemNameEdit.AddEditStartedHandler(new EventHandler(this.uxItemName_EditBegin));
		// 
		// uxItemUrlLayout
		// 
		this.uxItemUrlLayout.AutoSize = true;
		this.uxItemUrlLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.uxItemUrlLayout.ColumnCount = 3;
		this.uxItemUrlLayout.ColumnStyles.Add(new ColumnStyle());
		this.uxItemUrlLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
		this.uxItemUrlLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
		this.uxItemUrlLayout.Controls.Add(this.uxItemUrlEdit, 2, 0);
		this.uxItemUrlLayout.Controls.Add(this.uxItemUrlValue, 1, 0);
		this.uxItemUrlLayout.Controls.Add(this.uxItemUrlLabel, 0, 0);
		this.uxItemUrlLayout.Location = new Point(35, 60);
		this.uxItemUrlLayout.Margin = new Padding(3, 0, 3, 0);
		this.uxItemUrlLayout.Name = "uxItemUrlLayout";
		this.uxItemUrlLayout.RowCount = 1;
		this.uxItemUrlLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
		this.uxItemUrlLayout.Size = new Size(348, 25);
		this.uxItemUrlLayout.TabIndex = 2;
		// 
		// uxItemUrlEdit
		// 
		this.uxItemUrlEdit.Anchor = AnchorStyles.Left;
		this.uxItemUrlEdit.AutoSize = true;
		this.uxItemUrlEdit.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.uxItemUrlEdit.SetEditing(false);
		this.uxItemUrlEdit.Location = new Point(291, 0);
		this.uxItemUrlEdit.Margin = new Padding(3, 0, 3, 0);
		this.uxItemUrlEdit.Name = "uxItemUrlEdit";
		this.uxItemUrlEdit.Size = new Size(26, 25);
		this.uxItemUrlEdit.TabIndex = 3;
		this.uxItemUrlEdit.AddEditEndedHandler(new EventHandler<CommitEventArgs>(this.uxItemURL_EditSave));
		this.uxItemUrlEdit.AddEditStartedHandler(new EventHandler(this.uxItemURL_EditBegin));
		// 
		// uxItemUrlValue
		// 
		this.uxItemUrlValue.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		this.uxItemUrlValue.Location = new Point(41, 2);
		this.uxItemUrlValue.Margin = new Padding(3, 1, 3, 1);
		this.uxItemUrlValue.Name = "uxItemUrlValue";
		this.uxItemUrlValue.Size = new Size(244, 20);
		this.uxItemUrlValue.TabIndex = 0;
		// 
		// uxItemUrlLabel
		// 
		this.uxItemUrlLabel.Anchor = AnchorStyles.Left;
		this.uxItemUrlLabel.AutoSize = true;
		this.uxItemUrlLabel.Location = new Point(3, 6);
		this.uxItemUrlLabel.Name = "uxItemUrlLabel";
		this.uxItemUrlLabel.Size = new Size(32, 13);
		this.uxItemUrlLabel.TabIndex = 1;
		this.uxItemUrlLabel.Text = "URL:";
		this.uxItemUrlLabel.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// uxItemRatingLayout
		// 
		this.uxItemRatingLayout.AutoSize = true;
		this.uxItemRatingLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.uxItemRatingLayout.ColumnCount = 3;
		this.uxItemRatingLayout.ColumnStyles.Add(new ColumnStyle());
		this.uxItemRatingLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
		this.uxItemRatingLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
		this.uxItemRatingLayout.Controls.Add(this.uxItemRatingEdit, 2, 0);
		this.uxItemRatingLayout.Controls.Add(this.uxItemRatingLabel, 0, 0);
		this.uxItemRatingLayout.Controls.Add(this.uxItemRatingValue, 1, 0);
		this.uxItemRatingLayout.Location = new Point(35, 85);
		this.uxItemRatingLayout.Margin = new Padding(3, 0, 3, 0);
		this.uxItemRatingLayout.Name = "uxItemRatingLayout";
		this.uxItemRatingLayout.RowCount = 1;
		this.uxItemRatingLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
		this.uxItemRatingLayout.Size = new Size(357, 25);
		this.uxItemRatingLayout.TabIndex = 3;
		// 
		// uxItemRatingEdit
		// 
		this.uxItemRatingEdit.Anchor = AnchorStyles.Left;
		this.uxItemRatingEdit.AutoSize = true;
		this.uxItemRatingEdit.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.uxItemRatingEdit.SetEditing(false);
		this.uxItemRatingEdit.Location = new Point(300, 0);
		this.uxItemRatingEdit.Margin = new Padding(3, 0, 3, 0);
		this.uxItemRatingEdit.Name = "uxItemRatingEdit";
		this.uxItemRatingEdit.Size = new Size(26, 25);
		this.uxItemRatingEdit.TabIndex = 3;
		this.uxItemRatingEdit.AddEditEndedHandler(new EventHandler<CommitEventArgs>(this.uxItemRating_EditSave));
		this.uxItemRatingEdit.AddEditStartedHandler(new EventHandler(this.uxItemRating_EditBegin));
		// 
		// uxItemRatingLabel
		// 
		this.uxItemRatingLabel.Anchor = AnchorStyles.Left;
		this.uxItemRatingLabel.AutoSize = true;
		this.uxItemRatingLabel.Location = new Point(3, 6);
		this.uxItemRatingLabel.Name = "uxItemRatingLabel";
		this.uxItemRatingLabel.Size = new Size(41, 13);
		this.uxItemRatingLabel.TabIndex = 1;
		this.uxItemRatingLabel.Text = "Rating:";
		this.uxItemRatingLabel.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// uxItemRatingValue
		// 
		this.uxItemRatingValue.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		this.uxItemRatingValue.Location = new Point(50, 4);
		this.uxItemRatingValue.Margin = new Padding(3, 1, 3, 1);
		this.uxItemRatingValue.Name = "uxItemRatingValue";
		this.uxItemRatingValue.Size = new Size(244, 16);
		this.uxItemRatingValue.TabIndex = 2;
		// 
		// uxItemTagsLayout
		// 
		this.uxItemTagsLayout.AutoSize = true;
		this.uxItemTagsLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.uxItemTagsLayout.ColumnCount = 3;
		this.uxItemTagsLayout.ColumnStyles.Add(new ColumnStyle());
		this.uxItemTagsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
		this.uxItemTagsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
		this.uxItemTagsLayout.Controls.Add(this.uxItemTagsEdit, 2, 0);
		this.uxItemTagsLayout.Controls.Add(this.uxItemTagsValue, 1, 0);
		this.uxItemTagsLayout.Controls.Add(this.uxItemTagsLabel, 0, 0);
		this.uxItemTagsLayout.Location = new Point(35, 110);
		this.uxItemTagsLayout.Margin = new Padding(3, 0, 3, 0);
		this.uxItemTagsLayout.Name = "uxItemTagsLayout";
		this.uxItemTagsLayout.RowCount = 1;
		this.uxItemTagsLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
		this.uxItemTagsLayout.Size = new Size(350, 25);
		this.uxItemTagsLayout.TabIndex = 4;
		// 
		// uxItemTagsEdit
		// 
		this.uxItemTagsEdit.Anchor = AnchorStyles.Left;
		this.uxItemTagsEdit.AutoSize = true;
		this.uxItemTagsEdit.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.uxItemTagsEdit.SetEditing(false);
		this.uxItemTagsEdit.Location = new Point(293, 0);
		this.uxItemTagsEdit.Margin = new Padding(3, 0, 3, 0);
		this.uxItemTagsEdit.Name = "uxItemTagsEdit";
		this.uxItemTagsEdit.Size = new Size(26, 25);
		this.uxItemTagsEdit.TabIndex = 4;
		this.uxItemTagsEdit.AddEditEndedHandler(new EventHandler<CommitEventArgs>(this.uxItemTags_EditSave));
		this.uxItemTagsEdit.AddEditStartedHandler(new EventHandler(this.uxItemTags_EditBegin));
		// 
		// uxItemTagsValue
		// 
		this.uxItemTagsValue.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		this.uxItemTagsValue.Location = new Point(43, 2);
		this.uxItemTagsValue.Margin = new Padding(3, 1, 3, 1);
		this.uxItemTagsValue.Name = "uxItemTagsValue";
		this.uxItemTagsValue.Size = new Size(244, 20);
		this.uxItemTagsValue.TabIndex = 0;
		// 
		// uxItemTagsLabel
		// 
		this.uxItemTagsLabel.Anchor = AnchorStyles.Left;
		this.uxItemTagsLabel.AutoSize = true;
		this.uxItemTagsLabel.Location = new Point(3, 6);
		this.uxItemTagsLabel.Name = "uxItemTagsLabel";
		this.uxItemTagsLabel.Size = new Size(34, 13);
		this.uxItemTagsLabel.TabIndex = 1;
		this.uxItemTagsLabel.Text = "Tags:";
		this.uxItemTagsLabel.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// uxItemKeywordsLayout
		// 
		this.uxItemKeywordsLayout.AutoSize = true;
		this.uxItemKeywordsLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.uxItemKeywordsLayout.ColumnCount = 3;
		this.uxItemKeywordsLayout.ColumnStyles.Add(new ColumnStyle());
		this.uxItemKeywordsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
		this.uxItemKeywordsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
		this.uxItemKeywordsLayout.Controls.Add(this.uxItemKeywordsEdit, 2, 0);
		this.uxItemKeywordsLayout.Controls.Add(this.uxItemKeywordsValue, 1, 0);
		this.uxItemKeywordsLayout.Controls.Add(this.uxItemKeywordsLabel, 0, 0);
		this.uxItemKeywordsLayout.Location = new Point(35, 135);
		this.uxItemKeywordsLayout.Margin = new Padding(3, 0, 3, 0);
		this.uxItemKeywordsLayout.Name = "uxItemKeywordsLayout";
		this.uxItemKeywordsLayout.RowCount = 1;
		this.uxItemKeywordsLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
		this.uxItemKeywordsLayout.Size = new Size(372, 25);
		this.uxItemKeywordsLayout.TabIndex = 5;
		// 
		// uxItemKeywordsEdit
		// 
		this.uxItemKeywordsEdit.Anchor = AnchorStyles.Left;
		this.uxItemKeywordsEdit.AutoSize = true;
		this.uxItemKeywordsEdit.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.uxItemKeywordsEdit.SetEditing(false);
		this.uxItemKeywordsEdit.Location = new Point(315, 0);
		this.uxItemKeywordsEdit.Margin = new Padding(3, 0, 3, 0);
		this.uxItemKeywordsEdit.Name = "uxItemKeywordsEdit";
		this.uxItemKeywordsEdit.Size = new Size(26, 25);
		this.uxItemKeywordsEdit.TabIndex = 4;
		this.uxItemKeywordsEdit.AddEditEndedHandler(new EventHandler<CommitEventArgs>(this.uxItemKeywords_EditSave));
		this.uxItemKeywordsEdit.AddEditStartedHandler(new EventHandler(this.uxItemKeywords_EditBegin));
		// 
		// uxItemKeywordsValue
		// 
		this.uxItemKeywordsValue.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		this.uxItemKeywordsValue.Location = new Point(65, 2);
		this.uxItemKeywordsValue.Margin = new Padding(3, 1, 3, 1);
		this.uxItemKeywordsValue.Name = "uxItemKeywordsValue";
		this.uxItemKeywordsValue.Size = new Size(244, 20);
		this.uxItemKeywordsValue.TabIndex = 0;
		// 
		// uxItemKeywordsLabel
		// 
		this.uxItemKeywordsLabel.Anchor = AnchorStyles.Left;
		this.uxItemKeywordsLabel.AutoSize = true;
		this.uxItemKeywordsLabel.Location = new Point(3, 6);
		this.uxItemKeywordsLabel.Name = "uxItemKeywordsLabel";
		this.uxItemKeywordsLabel.Size = new Size(56, 13);
		this.uxItemKeywordsLabel.TabIndex = 1;
		this.uxItemKeywordsLabel.Text = "Keywords:";
		this.uxItemKeywordsLabel.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// uxItemDescriptionLayout
		// 
		this.uxItemDescriptionLayout.AutoSize = true;
		this.uxItemDescriptionLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.uxItemDescriptionLayout.ColumnCount = 3;
		this.uxItemDescriptionLayout.ColumnStyles.Add(new ColumnStyle());
		this.uxItemDescriptionLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
		this.uxItemDescriptionLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
		this.uxItemDescriptionLayout.Controls.Add(this.uxItemDescriptionEdit, 2, 0);
		this.uxItemDescriptionLayout.Controls.Add(this.uxItemDescriptionValue, 1, 0);
		this.uxItemDescriptionLayout.Controls.Add(this.uxItemDescriptionLabel, 0, 0);
		this.uxItemDescriptionLayout.Location = new Point(35, 160);
		this.uxItemDescriptionLayout.Margin = new Padding(3, 0, 3, 0);
		this.uxItemDescriptionLayout.Name = "uxItemDescriptionLayout";
		this.uxItemDescriptionLayout.RowCount = 1;
		this.uxItemDescriptionLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
		this.uxItemDescriptionLayout.Size = new Size(379, 42);
		this.uxItemDescriptionLayout.TabIndex = 6;
		// 
		// uxItemDescriptionEdit
		// 
		this.uxItemDescriptionEdit.Anchor = AnchorStyles.Left;
		this.uxItemDescriptionEdit.AutoSize = true;
		this.uxItemDescriptionEdit.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.uxItemDescriptionEdit.SetEditing(false);
		this.uxItemDescriptionEdit.Location = new Point(322, 8);
		this.uxItemDescriptionEdit.Margin = new Padding(3, 0, 3, 0);
		this.uxItemDescriptionEdit.Name = "uxItemDescriptionEdit";
		this.uxItemDescriptionEdit.Size = new Size(26, 25);
		this.uxItemDescriptionEdit.TabIndex = 4;
		this.uxItemDescriptionEdit.AddEditEndedHandler(new EventHandler<CommitEventArgs>(this.uxItemDescription_EditSave));
		this.uxItemDescriptionEdit.AddEditStartedHandler(new EventHandler(this.uxItemDescription_EditBegin));
		// 
		// uxItemDescriptionValue
		// 
		this.uxItemDescriptionValue.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		this.uxItemDescriptionValue.Location = new Point(72, 1);
		this.uxItemDescriptionValue.Margin = new Padding(3, 1, 3, 1);
		this.uxItemDescriptionValue.Multiline = true;
		this.uxItemDescriptionValue.Name = "uxItemDescriptionValue";
		this.uxItemDescriptionValue.ScrollBars = ScrollBars.Both;
		this.uxItemDescriptionValue.Size = new Size(244, 40);
		this.uxItemDescriptionValue.TabIndex = 0;
		// 
		// uxItemDescriptionLabel
		// 
		this.uxItemDescriptionLabel.Anchor = AnchorStyles.Left;
		this.uxItemDescriptionLabel.AutoSize = true;
		this.uxItemDescriptionLabel.Location = new Point(3, 14);
		this.uxItemDescriptionLabel.Name = "uxItemDescriptionLabel";
		this.uxItemDescriptionLabel.Size = new Size(63, 13);
		this.uxItemDescriptionLabel.TabIndex = 1;
		this.uxItemDescriptionLabel.Text = "Description:";
		this.uxItemDescriptionLabel.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// uxItemNotesLayout
		// 
		this.uxItemNotesLayout.AutoSize = true;
		this.uxItemNotesLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.uxItemNotesLayout.ColumnCount = 3;
		this.uxItemNotesLayout.ColumnStyles.Add(new ColumnStyle());
		this.uxItemNotesLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
		this.uxItemNotesLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
		this.uxItemNotesLayout.Controls.Add(this.uxItemNotesEdit, 2, 0);
		this.uxItemNotesLayout.Controls.Add(this.uxItemNotesValue, 1, 0);
		this.uxItemNotesLayout.Controls.Add(this.uxItemNotesLabel, 0, 0);
		this.uxItemNotesLayout.Location = new Point(35, 202);
		this.uxItemNotesLayout.Margin = new Padding(3, 0, 3, 0);
		this.uxItemNotesLayout.Name = "uxItemNotesLayout";
		this.uxItemNotesLayout.RowCount = 1;
		this.uxItemNotesLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
		this.uxItemNotesLayout.Size = new Size(354, 42);
		this.uxItemNotesLayout.TabIndex = 7;
		// 
		// uxItemNotesEdit
		// 
		this.uxItemNotesEdit.Anchor = AnchorStyles.Left;
		this.uxItemNotesEdit.AutoSize = true;
		this.uxItemNotesEdit.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.uxItemNotesEdit.SetEditing(false);
		this.uxItemNotesEdit.Location = new Point(297, 8);
		this.uxItemNotesEdit.Margin = new Padding(3, 0, 3, 0);
		this.uxItemNotesEdit.Name = "uxItemNotesEdit";
		this.uxItemNotesEdit.Size = new Size(26, 25);
		this.uxItemNotesEdit.TabIndex = 4;
		this.uxItemNotesEdit.AddEditEndedHandler(new EventHandler<CommitEventArgs>(this.uxItemNotes_EditSave));
		this.uxItemNotesEdit.AddEditStartedHandler(new EventHandler(this.uxItemNotes_EditBegin));
		// 
		// uxItemNotesValue
		// 
		this.uxItemNotesValue.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		this.uxItemNotesValue.Location = new Point(47, 1);
		this.uxItemNotesValue.Margin = new Padding(3, 1, 3, 1);
		this.uxItemNotesValue.Multiline = true;
		this.uxItemNotesValue.Name = "uxItemNotesValue";
		this.uxItemNotesValue.ScrollBars = ScrollBars.Both;
		this.uxItemNotesValue.Size = new Size(244, 40);
		this.uxItemNotesValue.TabIndex = 0;
		// 
		// uxItemNotesLabel
		// 
		this.uxItemNotesLabel.Anchor = AnchorStyles.Left;
		this.uxItemNotesLabel.AutoSize = true;
		this.uxItemNotesLabel.Location = new Point(3, 14);
		this.uxItemNotesLabel.Name = "uxItemNotesLabel";
		this.uxItemNotesLabel.Size = new Size(38, 13);
		this.uxItemNotesLabel.TabIndex = 1;
		this.uxItemNotesLabel.Text = "Notes:";
		this.uxItemNotesLabel.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// uxItemCreatedLayout
		// 
		this.uxItemCreatedLayout.AutoSize = true;
		this.uxItemCreatedLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.uxItemCreatedLayout.ColumnCount = 3;
		this.uxItemCreatedLayout.ColumnStyles.Add(new ColumnStyle());
		this.uxItemCreatedLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
		this.uxItemCreatedLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
		this.uxItemCreatedLayout.Controls.Add(this.uxItemCreatedEdit, 2, 0);
		this.uxItemCreatedLayout.Controls.Add(this.uxItemCreatedLabel, 0, 0);
		this.uxItemCreatedLayout.Controls.Add(this.uxItemCreatedValue, 1, 0);
		this.uxItemCreatedLayout.Location = new Point(35, 244);
		this.uxItemCreatedLayout.Margin = new Padding(3, 0, 3, 0);
		this.uxItemCreatedLayout.Name = "uxItemCreatedLayout";
		this.uxItemCreatedLayout.RowCount = 1;
		this.uxItemCreatedLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
		this.uxItemCreatedLayout.Size = new Size(363, 25);
		this.uxItemCreatedLayout.TabIndex = 8;
		// 
		// uxItemCreatedEdit
		// 
		this.uxItemCreatedEdit.Anchor = AnchorStyles.Left;
		this.uxItemCreatedEdit.AutoSize = true;
		this.uxItemCreatedEdit.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.uxItemCreatedEdit.SetEditing(false);
		this.uxItemCreatedEdit.Location = new Point(306, 0);
		this.uxItemCreatedEdit.Margin = new Padding(3, 0, 3, 0);
		this.uxItemCreatedEdit.Name = "uxItemCreatedEdit";
		this.uxItemCreatedEdit.Size = new Size(26, 25);
		this.uxItemCreatedEdit.TabIndex = 4;
		this.uxItemCreatedEdit.AddEditEndedHandler(new EventHandler<CommitEventArgs>(this.uxItemCreated_EditSave));
		this.uxItemCreatedEdit.AddEditStartedHandler(new EventHandler(this.uxItemCreated_EditBegin));
		// 
		// uxItemCreatedLabel
		// 
		this.uxItemCreatedLabel.Anchor = AnchorStyles.Left;
		this.uxItemCreatedLabel.AutoSize = true;
		this.uxItemCreatedLabel.Location = new Point(3, 6);
		this.uxItemCreatedLabel.Name = "uxItemCreatedLabel";
		this.uxItemCreatedLabel.Size = new Size(47, 13);
		this.uxItemCreatedLabel.TabIndex = 1;
		this.uxItemCreatedLabel.Text = "Created:";
		this.uxItemCreatedLabel.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// uxItemCreatedValue
		// 
		this.uxItemCreatedValue.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		this.uxItemCreatedValue.CustomFormat = "MMMM dd yyyy, hh:mm:ss tt";
		this.uxItemCreatedValue.Format = DateTimePickerFormat.Custom;
		this.uxItemCreatedValue.Location = new Point(56, 2);
		this.uxItemCreatedValue.Margin = new Padding(3, 1, 3, 1);
		this.uxItemCreatedValue.Name = "uxItemCreatedValue";
		this.uxItemCreatedValue.Size = new Size(244, 20);
		this.uxItemCreatedValue.TabIndex = 2;
		// 
		// uxItemModifiedLayout
		// 
		this.uxItemModifiedLayout.AutoSize = true;
		this.uxItemModifiedLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.uxItemModifiedLayout.ColumnCount = 3;
		this.uxItemModifiedLayout.ColumnStyles.Add(new ColumnStyle());
		this.uxItemModifiedLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
		this.uxItemModifiedLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
		this.uxItemModifiedLayout.Controls.Add(this.uxItemModifiedEdit, 2, 0);
		this.uxItemModifiedLayout.Controls.Add(this.uxItemModifiedLabel, 0, 0);
		this.uxItemModifiedLayout.Controls.Add(this.uxItemModifiedValue, 1, 0);
		this.uxItemModifiedLayout.Location = new Point(35, 269);
		this.uxItemModifiedLayout.Margin = new Padding(3, 0, 3, 0);
		this.uxItemModifiedLayout.Name = "uxItemModifiedLayout";
		this.uxItemModifiedLayout.RowCount = 1;
		this.uxItemModifiedLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
		this.uxItemModifiedLayout.Size = new Size(366, 25);
		this.uxItemModifiedLayout.TabIndex = 9;
		// 
		// uxItemModifiedEdit
		// 
		this.uxItemModifiedEdit.Anchor = AnchorStyles.Left;
		this.uxItemModifiedEdit.AutoSize = true;
		this.uxItemModifiedEdit.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.uxItemModifiedEdit.SetEditing(false);
		this.uxItemModifiedEdit.Location = new Point(309, 0);
		this.uxItemModifiedEdit.Margin = new Padding(3, 0, 3, 0);
		this.uxItemModifiedEdit.Name = "uxItemModifiedEdit";
		this.uxItemModifiedEdit.Size = new Size(26, 25);
		this.uxItemModifiedEdit.TabIndex = 4;
		this.uxItemModifiedEdit.AddEditEndedHandler(new EventHandler<CommitEventArgs>(this.uxItemModified_EditSave));
		this.uxItemModifiedEdit.AddEditStartedHandler(new EventHandler(this.uxItemModified_EditBegin));
		// 
		// uxItemModifiedLabel
		// 
		this.uxItemModifiedLabel.Anchor = AnchorStyles.Left;
		this.uxItemModifiedLabel.AutoSize = true;
		this.uxItemModifiedLabel.Location = new Point(3, 6);
		this.uxItemModifiedLabel.Name = "uxItemModifiedLabel";
		this.uxItemModifiedLabel.Size = new Size(50, 13);
		this.uxItemModifiedLabel.TabIndex = 1;
		this.uxItemModifiedLabel.Text = "Modified:";
		this.uxItemModifiedLabel.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// uxItemModifiedValue
		// 
		this.uxItemModifiedValue.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		this.uxItemModifiedValue.CustomFormat = "MMMM dd yyyy, hh:mm:ss tt";
		this.uxItemModifiedValue.Format = DateTimePickerFormat.Custom;
		this.uxItemModifiedValue.Location = new Point(59, 2);
		this.uxItemModifiedValue.Margin = new Padding(3, 1, 3, 1);
		this.uxItemModifiedValue.Name = "uxItemModifiedValue";
		this.uxItemModifiedValue.Size = new Size(244, 20);
		this.uxItemModifiedValue.TabIndex = 2;
		// 
		// uxItemVisitedLayout
		// 
		this.uxItemVisitedLayout.AutoSize = true;
		this.uxItemVisitedLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.uxItemVisitedLayout.ColumnCount = 3;
		this.uxItemVisitedLayout.ColumnStyles.Add(new ColumnStyle());
		this.uxItemVisitedLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
		this.uxItemVisitedLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
		this.uxItemVisitedLayout.Controls.Add(this.uxItemVisitedEdit, 2, 0);
		this.uxItemVisitedLayout.Controls.Add(this.uxItemVisitedLabel, 0, 0);
		this.uxItemVisitedLayout.Controls.Add(this.uxItemVisitedValue, 1, 0);
		this.uxItemVisitedLayout.Location = new Point(35, 294);
		this.uxItemVisitedLayout.Margin = new Padding(3, 0, 3, 0);
		this.uxItemVisitedLayout.Name = "uxItemVisitedLayout";
		this.uxItemVisitedLayout.RowCount = 1;
		this.uxItemVisitedLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
		this.uxItemVisitedLayout.Size = new Size(357, 25);
		this.uxItemVisitedLayout.TabIndex = 10;
		// 
		// uxItemVisitedEdit
		// 
		this.uxItemVisitedEdit.Anchor = AnchorStyles.Left;
		this.uxItemVisitedEdit.AutoSize = true;
		this.uxItemVisitedEdit.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.uxItemVisitedEdit.SetEditing(false);
		this.uxItemVisitedEdit.Location = new Point(300, 0);
		this.uxItemVisitedEdit.Margin = new Padding(3, 0, 3, 0);
		this.uxItemVisitedEdit.Name = "uxItemVisitedEdit";
		this.uxItemVisitedEdit.Size = new Size(26, 25);
		this.uxItemVisitedEdit.TabIndex = 4;
		this.uxItemVisitedEdit.AddEditEndedHandler(new EventHandler<CommitEventArgs>(this.uxItemVisited_EditSave));
		this.uxItemVisitedEdit.AddEditStartedHandler(new EventHandler(this.uxItemVisited_EditBegin));
		// 
		// uxItemVisitedLabel
		// 
		this.uxItemVisitedLabel.Anchor = AnchorStyles.Left;
		this.uxItemVisitedLabel.AutoSize = true;
		this.uxItemVisitedLabel.Location = new Point(3, 6);
		this.uxItemVisitedLabel.Name = "uxItemVisitedLabel";
		this.uxItemVisitedLabel.Size = new Size(41, 13);
		this.uxItemVisitedLabel.TabIndex = 1;
		this.uxItemVisitedLabel.Text = "Visited:";
		this.uxItemVisitedLabel.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// uxItemVisitedValue
		// 
		this.uxItemVisitedValue.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		this.uxItemVisitedValue.CustomFormat = "MMMM dd yyyy, hh:mm:ss tt";
		this.uxItemVisitedValue.Format = DateTimePickerFormat.Custom;
		this.uxItemVisitedValue.Location = new Point(50, 2);
		this.uxItemVisitedValue.Margin = new Padding(3, 1, 3, 1);
		this.uxItemVisitedValue.Name = "uxItemVisitedValue";
		this.uxItemVisitedValue.Size = new Size(244, 20);
		this.uxItemVisitedValue.TabIndex = 2;
		// 
		// uxItemVisitsLayout
		// 
		this.uxItemVisitsLayout.AutoSize = true;
		this.uxItemVisitsLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.uxItemVisitsLayout.ColumnCount = 3;
		this.uxItemVisitsLayout.ColumnStyles.Add(new ColumnStyle());
		this.uxItemVisitsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
		this.uxItemVisitsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
		this.uxItemVisitsLayout.Controls.Add(this.uxItemVisitsEdit, 2, 0);
		this.uxItemVisitsLayout.Controls.Add(this.uxItemVisitsLabel, 0, 0);
		this.uxItemVisitsLayout.Controls.Add(this.uxItemVisitsValue, 1, 0);
		this.uxItemVisitsLayout.Location = new Point(35, 319);
		this.uxItemVisitsLayout.Margin = new Padding(3, 0, 3, 0);
		this.uxItemVisitsLayout.Name = "uxItemVisitsLayout";
		this.uxItemVisitsLayout.RowCount = 1;
		this.uxItemVisitsLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
		this.uxItemVisitsLayout.Size = new Size(350, 25);
		this.uxItemVisitsLayout.TabIndex = 11;
		// 
		// uxItemVisitsEdit
		// 
		this.uxItemVisitsEdit.Anchor = AnchorStyles.Left;
		this.uxItemVisitsEdit.AutoSize = true;
		this.uxItemVisitsEdit.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.uxItemVisitsEdit.SetEditing(false);
		this.uxItemVisitsEdit.Location = new Point(293, 0);
		this.uxItemVisitsEdit.Margin = new Padding(3, 0, 3, 0);
		this.uxItemVisitsEdit.Name = "uxItemVisitsEdit";
		this.uxItemVisitsEdit.Size = new Size(26, 25);
		this.uxItemVisitsEdit.TabIndex = 4;
		this.uxItemVisitsEdit.AddEditEndedHandler(new EventHandler<CommitEventArgs>(this.uxItemVisits_EditSave));
		this.uxItemVisitsEdit.AddEditStartedHandler(new EventHandler(this.uxItemVisits_EditBegin));
		// 
		// uxItemVisitsLabel
		// 
		this.uxItemVisitsLabel.Anchor = AnchorStyles.Left;
		this.uxItemVisitsLabel.AutoSize = true;
		this.uxItemVisitsLabel.Location = new Point(3, 6);
		this.uxItemVisitsLabel.Name = "uxItemVisitsLabel";
		this.uxItemVisitsLabel.Size = new Size(34, 13);
		this.uxItemVisitsLabel.TabIndex = 1;
		this.uxItemVisitsLabel.Text = "Visits:";
		this.uxItemVisitsLabel.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// uxItemVisitsValue
		// 
		this.uxItemVisitsValue.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		this.uxItemVisitsValue.Location = new Point(43, 2);
		this.uxItemVisitsValue.Margin = new Padding(3, 1, 3, 1);
		this.uxItemVisitsValue.Maximum = new decimal(new int[] {
        1000000,
        0,
        0,
        0});
		this.uxItemVisitsValue.Name = "uxItemVisitsValue";
		this.uxItemVisitsValue.Size = new Size(244, 20);
		this.uxItemVisitsValue.TabIndex = 2;
		// 
		// uxItemValidatedLayout
		// 
		this.uxItemValidatedLayout.AutoSize = true;
		this.uxItemValidatedLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.uxItemValidatedLayout.ColumnCount = 3;
		this.uxItemValidatedLayout.ColumnStyles.Add(new ColumnStyle());
		this.uxItemValidatedLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 250F));
		this.uxItemValidatedLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 60F));
		this.uxItemValidatedLayout.Controls.Add(this.uxItemValidatedEdit, 2, 0);
		this.uxItemValidatedLayout.Controls.Add(this.uxItemValidatedLabel, 0, 0);
		this.uxItemValidatedLayout.Controls.Add(this.uxItemValidatedValue, 1, 0);
		this.uxItemValidatedLayout.Location = new Point(35, 344);
		this.uxItemValidatedLayout.Margin = new Padding(3, 0, 3, 0);
		this.uxItemValidatedLayout.Name = "uxItemValidatedLayout";
		this.uxItemValidatedLayout.RowCount = 1;
		this.uxItemValidatedLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
		this.uxItemValidatedLayout.Size = new Size(370, 25);
		this.uxItemValidatedLayout.TabIndex = 12;
		// 
		// uxItemValidatedEdit
		// 
		this.uxItemValidatedEdit.Anchor = AnchorStyles.Left;
		this.uxItemValidatedEdit.AutoSize = true;
		this.uxItemValidatedEdit.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		this.uxItemValidatedEdit.SetEditing(false);
		this.uxItemValidatedEdit.Location = new Point(313, 0);
		this.uxItemValidatedEdit.Margin = new Padding(3, 0, 3, 0);
		this.uxItemValidatedEdit.Name = "uxItemValidatedEdit";
		this.uxItemValidatedEdit.Size = new Size(26, 25);
		this.uxItemValidatedEdit.TabIndex = 4;
		this.uxItemValidatedEdit.AddEditEndedHandler(new EventHandler<CommitEventArgs>(this.uxItemValidated_EditSave));
		this.uxItemValidatedEdit.AddEditStartedHandler(new EventHandler(this.uxItemValidated_EditBegin));
		// 
		// uxItemValidatedLabel
		// 
		this.uxItemValidatedLabel.Anchor = AnchorStyles.Left;
		this.uxItemValidatedLabel.AutoSize = true;
		this.uxItemValidatedLabel.Location = new Point(3, 6);
		this.uxItemValidatedLabel.Name = "uxItemValidatedLabel";
		this.uxItemValidatedLabel.Size = new Size(54, 13);
		this.uxItemValidatedLabel.TabIndex = 1;
		this.uxItemValidatedLabel.Text = "Validated:";
		this.uxItemValidatedLabel.TextAlign = ContentAlignment.MiddleLeft;
		// 
		// uxItemValidatedValue
		// 
		this.uxItemValidatedValue.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		this.uxItemValidatedValue.CustomFormat = "MMMM dd yyyy, hh:mm:ss tt";
		this.uxItemValidatedValue.Format = DateTimePickerFormat.Custom;
		this.uxItemValidatedValue.Location = new Point(63, 2);
		this.uxItemValidatedValue.Margin = new Padding(3, 1, 3, 1);
		this.uxItemValidatedValue.Name = "uxItemValidatedValue";
		this.uxItemValidatedValue.Size = new Size(244, 20);
		this.uxItemValidatedValue.TabIndex = 2;
		// 
		// CollectionPropertyView
		// 
		this.AutoScaleDimensions = new SizeF(6F, 13F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.Controls.Add(this.uxPropertiesLayout);
		this.Name = "CollectionPropertyView";
		this.Size = new Size(600, 400);
		this.uxPropertiesLayout.ResumeLayout(false);
		this.uxPropertiesLayout.PerformLayout();
		this.uxItemNameLayout.ResumeLayout(false);
		this.uxItemNameLayout.PerformLayout();
		this.uxItemUrlLayout.ResumeLayout(false);
		this.uxItemUrlLayout.PerformLayout();
		this.uxItemRatingLayout.ResumeLayout(false);
		this.uxItemRatingLayout.PerformLayout();
		this.uxItemTagsLayout.ResumeLayout(false);
		this.uxItemTagsLayout.PerformLayout();
		this.uxItemKeywordsLayout.ResumeLayout(false);
		this.uxItemKeywordsLayout.PerformLayout();
		this.uxItemDescriptionLayout.ResumeLayout(false);
		this.uxItemDescriptionLayout.PerformLayout();
		this.uxItemNotesLayout.ResumeLayout(false);
		this.uxItemNotesLayout.PerformLayout();
		this.uxItemCreatedLayout.ResumeLayout(false);
		this.uxItemCreatedLayout.PerformLayout();
		this.uxItemModifiedLayout.ResumeLayout(false);
		this.uxItemModifiedLayout.PerformLayout();
		this.uxItemVisitedLayout.ResumeLayout(false);
		this.uxItemVisitedLayout.PerformLayout();
		this.uxItemVisitsLayout.ResumeLayout(false);
		this.uxItemVisitsLayout.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.uxItemVisitsValue)).EndInit();
		this.uxItemValidatedLayout.ResumeLayout(false);
		this.uxItemValidatedLayout.PerformLayout();
		this.ResumeLayout(false);

	}
}
