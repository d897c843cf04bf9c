/*
 * Shows a small toolbar with two modes: while idle only the Edit button is visible, and while
 * editing only Keep Changes and Discard Changes are. BeginEdit raises a cancellable starting
 * event, then switches mode and raises a started event. CommitEdit and DiscardEdit both go through
 * EndEdit, which raises a cancellable ending event, then leaves edit mode and raises an ended
 * event carrying whether changes are kept. Handlers are attached through Add and Remove method
 * pairs over four delegate fields rather than through declared events.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

internal sealed class CollectionPropertyViewEditItem : UserControl
{
	/// <summary>
	/// Written only by SetEditing, so the flag and the button visibility always change together.
	/// </summary>
	private bool isEditing;

	/// <summary>
	/// Each of the four handler fields is a multicast delegate that is null while no handler is
	/// attached.
	/// </summary>
	private EventHandler<CancelEventArgs> editStartingHandler;

	private EventHandler<ConfirmCancelEventArgs> editEndingHandler;

	private EventHandler editStartedHandler;

	private EventHandler<CommitEventArgs> editEndedHandler;

	private IContainer components;

	private ToolStrip uxToolStrip;

	private ToolStripButton uxEditToolStripItem;

	private ToolStripButton uxCommitToolStripItem;

	private ToolStripButton uxDiscardToolStripItem;

	public CollectionPropertyViewEditItem()
	{
		this.InitializeComponent();
		this.ApplyLocalizedText();
		SystemColorTable colorTable = new SystemColorTable();
		colorTable.UseSystemColors = false;
		// Assigning a renderer switches the strip away from the System render mode set in
		// InitializeComponent.
		this.uxToolStrip.Renderer = new ColorTableRenderer(colorTable);
		// After InitializeComponent all three buttons are visible; this leaves only Edit showing.
		this.SetEditing(false);
	}

	public bool IsEditing()
	{
		return this.isEditing;
	}

	/// <summary>
	/// Raises no events, so callers that need handlers to run must use BeginEdit, CommitEdit or
	/// DiscardEdit instead.
	/// </summary>
	public void SetEditing(bool editing)
	{
		this.isEditing = editing;
		this.uxEditToolStripItem.Visible = !this.isEditing;
		this.uxCommitToolStripItem.Visible = this.isEditing;
		this.uxDiscardToolStripItem.Visible = this.isEditing;
	}

	/// <summary>
	/// Replaces the fixed English text set in InitializeComponent; each string serves as both text
	/// and tooltip because the buttons display only their images.
	/// </summary>
	public void ApplyLocalizedText()
	{
		this.uxEditToolStripItem.Text = StringResources.GetString("2108");
		this.uxEditToolStripItem.ToolTipText = StringResources.GetString("2108");
		this.uxDiscardToolStripItem.Text = StringResources.GetString("2109");
		this.uxDiscardToolStripItem.ToolTipText = StringResources.GetString("2109");
		this.uxCommitToolStripItem.Text = StringResources.GetString("2110");
		this.uxCommitToolStripItem.ToolTipText = StringResources.GetString("2110");
	}

	/// <summary>
	/// Lock-free add: combine the handler into a snapshot and store it only if the field still
	/// holds that snapshot; if another thread changed it in between, CompareExchange returns the
	/// newer value and the loop retries with it.
	/// </summary>
	public void AddEditStartingHandler(EventHandler<CancelEventArgs> handler)
	{
		EventHandler<CancelEventArgs> eventHandler = this.editStartingHandler;
		EventHandler<CancelEventArgs> eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			EventHandler<CancelEventArgs> value = (EventHandler<CancelEventArgs>)Delegate.Combine(eventHandler2, handler);
			eventHandler = Interlocked.CompareExchange<EventHandler<CancelEventArgs>>(ref this.editStartingHandler, value, eventHandler2);
		}
		while (eventHandler != eventHandler2);
	}

	/// <summary>
	/// Same retry loop as the add method; Delegate.Remove leaves the list unchanged when the
	/// handler is not in it and yields null when the last handler is removed.
	/// </summary>
	public void RemoveEditStartingHandler(EventHandler<CancelEventArgs> handler)
	{
		EventHandler<CancelEventArgs> eventHandler = this.editStartingHandler;
		EventHandler<CancelEventArgs> eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			EventHandler<CancelEventArgs> value = (EventHandler<CancelEventArgs>)Delegate.Remove(eventHandler2, handler);
			eventHandler = Interlocked.CompareExchange<EventHandler<CancelEventArgs>>(ref this.editStartingHandler, value, eventHandler2);
		}
		while (eventHandler != eventHandler2);
	}

	/// <summary>
	/// Same compare-and-swap pattern, for the handlers that may veto ending an edit.
	/// </summary>
	public void AddEditEndingHandler(EventHandler<ConfirmCancelEventArgs> handler)
	{
		EventHandler<ConfirmCancelEventArgs> eventHandler = this.editEndingHandler;
		EventHandler<ConfirmCancelEventArgs> eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			EventHandler<ConfirmCancelEventArgs> value = (EventHandler<ConfirmCancelEventArgs>)Delegate.Combine(eventHandler2, handler);
			eventHandler = Interlocked.CompareExchange<EventHandler<ConfirmCancelEventArgs>>(ref this.editEndingHandler, value, eventHandler2);
		}
		while (eventHandler != eventHandler2);
	}

	public void RemoveEditEndingHandler(EventHandler<ConfirmCancelEventArgs> handler)
	{
		EventHandler<ConfirmCancelEventArgs> eventHandler = this.editEndingHandler;
		EventHandler<ConfirmCancelEventArgs> eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			EventHandler<ConfirmCancelEventArgs> value = (EventHandler<ConfirmCancelEventArgs>)Delegate.Remove(eventHandler2, handler);
			eventHandler = Interlocked.CompareExchange<EventHandler<ConfirmCancelEventArgs>>(ref this.editEndingHandler, value, eventHandler2);
		}
		while (eventHandler != eventHandler2);
	}

	/// <summary>
	/// Same pattern, for handlers run after edit mode has been entered.
	/// </summary>
	public void AddEditStartedHandler(EventHandler handler)
	{
		EventHandler eventHandler = this.editStartedHandler;
		EventHandler eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			EventHandler value = (EventHandler)Delegate.Combine(eventHandler2, handler);
			eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.editStartedHandler, value, eventHandler2);
		}
		while (eventHandler != eventHandler2);
	}

	public void RemoveEditStartedHandler(EventHandler handler)
	{
		EventHandler eventHandler = this.editStartedHandler;
		EventHandler eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			EventHandler value = (EventHandler)Delegate.Remove(eventHandler2, handler);
			eventHandler = Interlocked.CompareExchange<EventHandler>(ref this.editStartedHandler, value, eventHandler2);
		}
		while (eventHandler != eventHandler2);
	}

	/// <summary>
	/// Same pattern, for handlers run after edit mode has been left.
	/// </summary>
	public void AddEditEndedHandler(EventHandler<CommitEventArgs> handler)
	{
		EventHandler<CommitEventArgs> eventHandler = this.editEndedHandler;
		EventHandler<CommitEventArgs> eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			EventHandler<CommitEventArgs> value = (EventHandler<CommitEventArgs>)Delegate.Combine(eventHandler2, handler);
			eventHandler = Interlocked.CompareExchange<EventHandler<CommitEventArgs>>(ref this.editEndedHandler, value, eventHandler2);
		}
		while (eventHandler != eventHandler2);
	}

	public void RemoveEditEndedHandler(EventHandler<CommitEventArgs> handler)
	{
		EventHandler<CommitEventArgs> eventHandler = this.editEndedHandler;
		EventHandler<CommitEventArgs> eventHandler2;
		do
		{
			eventHandler2 = eventHandler;
			EventHandler<CommitEventArgs> value = (EventHandler<CommitEventArgs>)Delegate.Remove(eventHandler2, handler);
			eventHandler = Interlocked.CompareExchange<EventHandler<CommitEventArgs>>(ref this.editEndedHandler, value, eventHandler2);
		}
		while (eventHandler != eventHandler2);
	}

	/// <summary>
	/// The buttons go through the public methods, so clicks and code calls raise the same event
	/// sequence.
	/// </summary>
	private void uxEditToolStripItem_Click(object sender, EventArgs e)
	{
		this.BeginEdit();
	}

	private void uxCommitToolStripItem_Click(object sender, EventArgs e)
	{
		this.CommitEdit();
	}

	private void uxDiscardToolStripItem_Click(object sender, EventArgs e)
	{
		this.DiscardEdit();
	}

	/// <summary>
	/// Every handler receives the same args in the order added, so the Cancel value BeginEdit reads
	/// is whatever the last handler left.
	/// </summary>
	protected void OnEditStarting(CancelEventArgs e)
	{
		if (this.editStartingHandler != null)
		{
			this.editStartingHandler(this, e);
		}
	}

	protected void OnEditEnding(ConfirmCancelEventArgs e)
	{
		if (this.editEndingHandler != null)
		{
			this.editEndingHandler(this, e);
		}
	}

	protected void OnEditStarted(EventArgs e)
	{
		if (this.editStartedHandler != null)
		{
			this.editStartedHandler(this, e);
		}
	}

	protected void OnEditEnded(CommitEventArgs e)
	{
		if (this.editEndedHandler != null)
		{
			this.editEndedHandler(this, e);
		}
	}

	/// <summary>
	/// Does not check IsEditing, so calling it while already editing raises both events again.
	/// </summary>
	public void BeginEdit()
	{
		CancelEventArgs cancelEventArgs = new CancelEventArgs();
		this.OnEditStarting(cancelEventArgs);
		if (cancelEventArgs.Cancel)
		{
			return;
		}
		// The mode changes before the started event, so its handlers already see IsEditing true.
		this.SetEditing(true);
		this.OnEditStarted(EventArgs.Empty);
	}

	public void CommitEdit()
	{
		this.EndEdit(true);
	}

	public void DiscardEdit()
	{
		this.EndEdit(false);
	}

	/// <summary>
	/// The commit flag comes from the caller, true from CommitEdit and false from DiscardEdit; the
	/// ending args are built without it.
	/// </summary>
	private void EndEdit(bool commit)
	{
		ConfirmCancelEventArgs eventArgs = new ConfirmCancelEventArgs();
		this.OnEditEnding(eventArgs);
		if (eventArgs.Cancel)
		{
			return;
		}
		CommitEventArgs eventArgs2 = new CommitEventArgs(commit);
		// Leaving edit mode before raising the ended event lets its handlers see IsEditing false.
		this.SetEditing(false);
		this.OnEditEnded(eventArgs2);
	}

	/// <summary>
	/// Disposes the components container when it exists, then lets the base class release the child
	/// controls.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the toolbar with its items in the order Edit, Discard, Commit and wires each button's
	/// Click to the handlers above.
	/// </summary>
	private void InitializeComponent()
	{
		this.uxToolStrip = new ToolStrip();
		this.uxEditToolStripItem = new ToolStripButton();
		this.uxDiscardToolStripItem = new ToolStripButton();
		this.uxCommitToolStripItem = new ToolStripButton();
		this.uxToolStrip.SuspendLayout();
		base.SuspendLayout();
		this.uxToolStrip.Dock = DockStyle.Fill;
		this.uxToolStrip.GripStyle = ToolStripGripStyle.Hidden;
		this.uxToolStrip.Items.AddRange(new ToolStripItem[]
		{
			this.uxEditToolStripItem,
			this.uxDiscardToolStripItem,
			this.uxCommitToolStripItem
		});
		this.uxToolStrip.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
		this.uxToolStrip.Location = new Point(0, 0);
		this.uxToolStrip.Name = "uxToolStrip";
		this.uxToolStrip.RenderMode = ToolStripRenderMode.System;
		this.uxToolStrip.Size = new Size(103, 25);
		this.uxToolStrip.TabIndex = 1;
		this.uxToolStrip.TabStop = true;
		this.uxEditToolStripItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.uxEditToolStripItem.Image = ImageResources.GetEditInformationImage();
		this.uxEditToolStripItem.ImageTransparentColor = Color.Magenta;
		this.uxEditToolStripItem.Name = "uxEditToolStripItem";
		this.uxEditToolStripItem.Size = new Size(23, 22);
		this.uxEditToolStripItem.Text = "Edit";
		this.uxEditToolStripItem.ToolTipText = "Edit";
		this.uxEditToolStripItem.Click += new EventHandler(this.uxEditToolStripItem_Click);
		this.uxDiscardToolStripItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.uxDiscardToolStripItem.Image = ImageResources.GetDeleteImage();
		this.uxDiscardToolStripItem.ImageTransparentColor = Color.Magenta;
		this.uxDiscardToolStripItem.Name = "uxDiscardToolStripItem";
		this.uxDiscardToolStripItem.Size = new Size(23, 22);
		this.uxDiscardToolStripItem.Text = "Discard Changes";
		this.uxDiscardToolStripItem.ToolTipText = "Discard Changes";
		this.uxDiscardToolStripItem.Click += new EventHandler(this.uxDiscardToolStripItem_Click);
		this.uxCommitToolStripItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
		this.uxCommitToolStripItem.Image = ImageResources.GetCheckImage();
		this.uxCommitToolStripItem.ImageTransparentColor = Color.Magenta;
		this.uxCommitToolStripItem.Name = "uxCommitToolStripItem";
		this.uxCommitToolStripItem.Size = new Size(23, 22);
		this.uxCommitToolStripItem.Text = "Keep Changes";
		this.uxCommitToolStripItem.ToolTipText = "Keep Changes";
		this.uxCommitToolStripItem.Click += new EventHandler(this.uxCommitToolStripItem_Click);
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		this.AutoSize = true;
		this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		base.Controls.Add(this.uxToolStrip);
		base.DoubleBuffered = true;
		base.Name = "CollectionPropertyViewEditItem";
		base.Size = new Size(103, 25);
		this.uxToolStrip.ResumeLayout(false);
		this.uxToolStrip.PerformLayout();
		base.ResumeLayout(false);
		base.PerformLayout();
	}
}
