using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public sealed partial class ExploreConfigForm
{
    private IContainer components = null;
    private TableLayout uxMainLayout;
    private Button uxClose;
    private TableLayout uxContentLayout;
    private ExploreListBox uxExploreItems;
    private ToolStrip uxActionMenu;
    private ToolStripButton uxAddItem;
    private ToolStripButton uxEditItem;
    private ToolStripSeparator uxMoveSeparator;
    private ToolStripButton uxMoveItemsToTop;
    private ToolStripButton uxMoveItemsUp;
    private ToolStripButton uxMoveItemsDown;
    private ToolStripButton uxMoveItemsToBottom;
    private ToolStripSeparator uxRemoveSeparator;
    private ToolStripButton uxRemoveItems;
    private ToolStripButton uxClearItems;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(ExploreConfigForm));
        this.uxMainLayout = new TableLayout();
        this.uxClose = new Button();
        this.uxContentLayout = new TableLayout();
        this.uxActionMenu = new ToolStrip();
        this.uxAddItem = new ToolStripButton();
        this.uxEditItem = new ToolStripButton();
        this.uxMoveSeparator = new ToolStripSeparator();
        this.uxMoveItemsToTop = new ToolStripButton();
        this.uxMoveItemsUp = new ToolStripButton();
        this.uxMoveItemsDown = new ToolStripButton();
        this.uxMoveItemsToBottom = new ToolStripButton();
        this.uxRemoveSeparator = new ToolStripSeparator();
        this.uxRemoveItems = new ToolStripButton();
        this.uxClearItems = new ToolStripButton();
        this.uxExploreItems = new ExploreListBox();
        this.uxMainLayout.SuspendLayout();
        this.uxContentLayout.SuspendLayout();
        this.uxActionMenu.SuspendLayout();
        this.SuspendLayout();
        // 
        // uxMainLayout
        // 
        this.uxMainLayout.ColumnCount = 1;
        this.uxMainLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.uxMainLayout.Controls.Add(this.uxClose, 0, 1);
        this.uxMainLayout.Controls.Add(this.uxContentLayout, 0, 0);
        this.uxMainLayout.Dock = DockStyle.Fill;
        this.uxMainLayout.Location = new Point(6, 6);
        this.uxMainLayout.Name = "uxMainLayout";
        this.uxMainLayout.RowCount = 2;
        this.uxMainLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.uxMainLayout.RowStyles.Add(new RowStyle());
        this.uxMainLayout.Size = new Size(572, 450);
        this.uxMainLayout.TabIndex = 0;
        // 
        // uxClose
        // 
        this.uxClose.Anchor = AnchorStyles.Bottom;
        this.uxClose.AutoSize = true;
        this.uxClose.Location = new Point(248, 424);
        this.uxClose.MinimumSize = new Size(75, 0);
        this.uxClose.Name = "uxClose";
        this.uxClose.Padding = new Padding(10, 0, 10, 0);
        this.uxClose.Size = new Size(75, 23);
        this.uxClose.TabIndex = 1;
        this.uxClose.Text = "Close";
        this.uxClose.UseVisualStyleBackColor = true;
        this.uxClose.Click += new EventHandler(this.uxClose_Click);
        // 
        // uxContentLayout
        // 
        this.uxContentLayout.ColumnCount = 2;
        this.uxContentLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.uxContentLayout.ColumnStyles.Add(new ColumnStyle());
        this.uxContentLayout.Controls.Add(this.uxActionMenu, 0, 0);
        this.uxContentLayout.Controls.Add(this.uxExploreItems, 0, 0);
        this.uxContentLayout.Dock = DockStyle.Fill;
        this.uxContentLayout.Location = new Point(8, 8);
        this.uxContentLayout.Margin = new Padding(8);
        this.uxContentLayout.Name = "uxContentLayout";
        this.uxContentLayout.Padding = new Padding(0, 0, 0, 8);
        this.uxContentLayout.RowCount = 1;
        this.uxContentLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.uxContentLayout.Size = new Size(556, 405);
        this.uxContentLayout.TabIndex = 1;
        this.uxContentLayout.Paint += new PaintEventHandler(this.uxContentLayout_Paint);
        // 
        // uxActionMenu
        // 
        this.uxActionMenu.AutoSize = false;
        this.uxActionMenu.Dock = DockStyle.Right;
        this.uxActionMenu.GripStyle = ToolStripGripStyle.Hidden;
        this.uxActionMenu.Items.AddRange(new ToolStripItem[] {
            this.uxAddItem,
            this.uxEditItem,
            this.uxMoveSeparator,
            this.uxMoveItemsToTop,
            this.uxMoveItemsUp,
            this.uxMoveItemsDown,
            this.uxMoveItemsToBottom,
            this.uxRemoveSeparator,
            this.uxRemoveItems,
            this.uxClearItems});
        this.uxActionMenu.Location = new Point(528, 3);
        this.uxActionMenu.Margin = new Padding(0, 3, 3, 3);
        this.uxActionMenu.Name = "uxActionMenu";
        this.uxActionMenu.Size = new Size(25, 391);
        this.uxActionMenu.TabIndex = 3;
        this.uxActionMenu.TabStop = true;
        // 
        // uxAddItem
        // 
        this.uxAddItem.AutoSize = false;
        this.uxAddItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.uxAddItem.Image = ImageResources.GetPlusImage();
        this.uxAddItem.ImageTransparentColor = Color.Magenta;
        this.uxAddItem.Name = "uxAddItem";
        this.uxAddItem.Size = new Size(22, 22);
        this.uxAddItem.Text = "Add Item";
        this.uxAddItem.Click += new EventHandler(this.uxAddItem_Click);
        // 
        // uxEditItem
        // 
        this.uxEditItem.AutoSize = false;
        this.uxEditItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.uxEditItem.Image = ImageResources.GetEditImage();
        this.uxEditItem.ImageTransparentColor = Color.Magenta;
        this.uxEditItem.Name = "uxEditItem";
        this.uxEditItem.Size = new Size(22, 22);
        this.uxEditItem.Text = "Edit Item";
        this.uxEditItem.Click += new EventHandler(this.uxEditItem_Click);
        // 
        // uxMoveSeparator
        // 
        this.uxMoveSeparator.Name = "uxMoveSeparator";
        this.uxMoveSeparator.Size = new Size(23, 6);
        // 
        // uxMoveItemsToTop
        // 
        this.uxMoveItemsToTop.AutoSize = false;
        this.uxMoveItemsToTop.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.uxMoveItemsToTop.Image = ImageResources.GetMoveToTopImage();
        this.uxMoveItemsToTop.ImageTransparentColor = Color.Magenta;
        this.uxMoveItemsToTop.Name = "uxMoveItemsToTop";
        this.uxMoveItemsToTop.Size = new Size(22, 22);
        this.uxMoveItemsToTop.Text = "Move Items to Top";
        this.uxMoveItemsToTop.Click += new EventHandler(this.uxMoveItemsToTop_Click);
        // 
        // uxMoveItemsUp
        // 
        this.uxMoveItemsUp.AutoSize = false;
        this.uxMoveItemsUp.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.uxMoveItemsUp.Image = ImageResources.GetMoveUpImage();
        this.uxMoveItemsUp.ImageTransparentColor = Color.Magenta;
        this.uxMoveItemsUp.Name = "uxMoveItemsUp";
        this.uxMoveItemsUp.Size = new Size(22, 22);
        this.uxMoveItemsUp.Text = "Move Items Up";
        this.uxMoveItemsUp.Click += new EventHandler(this.uxMoveItemsUp_Click);
        // 
        // uxMoveItemsDown
        // 
        this.uxMoveItemsDown.AutoSize = false;
        this.uxMoveItemsDown.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.uxMoveItemsDown.Image = ImageResources.GetMoveDownImage();
        this.uxMoveItemsDown.ImageTransparentColor = Color.Magenta;
        this.uxMoveItemsDown.Name = "uxMoveItemsDown";
        this.uxMoveItemsDown.Size = new Size(22, 22);
        this.uxMoveItemsDown.Text = "Move Items Down";
        this.uxMoveItemsDown.Click += new EventHandler(this.uxMoveItemsDown_Click);
        // 
        // uxMoveItemsToBottom
        // 
        this.uxMoveItemsToBottom.AutoSize = false;
        this.uxMoveItemsToBottom.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.uxMoveItemsToBottom.Image = ImageResources.GetMoveToBottomImage();
        this.uxMoveItemsToBottom.ImageTransparentColor = Color.Magenta;
        this.uxMoveItemsToBottom.Name = "uxMoveItemsToBottom";
        this.uxMoveItemsToBottom.Size = new Size(22, 22);
        this.uxMoveItemsToBottom.Text = "Move Items to Bottom";
        this.uxMoveItemsToBottom.Click += new EventHandler(this.uxMoveItemsToBottom_Click);
        // 
        // uxRemoveSeparator
        // 
        this.uxRemoveSeparator.Name = "uxRemoveSeparator";
        this.uxRemoveSeparator.Size = new Size(23, 6);
        // 
        // uxRemoveItems
        // 
        this.uxRemoveItems.AutoSize = false;
        this.uxRemoveItems.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.uxRemoveItems.Image = ImageResources.GetMinusImage();
        this.uxRemoveItems.ImageTransparentColor = Color.Magenta;
        this.uxRemoveItems.Name = "uxRemoveItems";
        this.uxRemoveItems.Size = new Size(22, 22);
        this.uxRemoveItems.Text = "Remove Items";
        this.uxRemoveItems.Click += new EventHandler(this.uxRemoveItems_Click);
        // 
        // uxClearItems
        // 
        this.uxClearItems.AutoSize = false;
        this.uxClearItems.DisplayStyle = ToolStripItemDisplayStyle.Image;
        this.uxClearItems.Image = ImageResources.GetEraserImage();
        this.uxClearItems.ImageTransparentColor = Color.Magenta;
        this.uxClearItems.Name = "uxClearItems";
        this.uxClearItems.Size = new Size(22, 22);
        this.uxClearItems.Text = "Clear All Items";
        this.uxClearItems.Click += new EventHandler(this.uxClearItems_Click);
        // 
        // uxExploreItems
        // 
        this.uxExploreItems.SetExploreItems(null);
        this.uxExploreItems.Dock = DockStyle.Fill;
        this.uxExploreItems.DrawMode = DrawMode.OwnerDrawFixed;
        this.uxExploreItems.FormattingEnabled = true;
        this.uxExploreItems.IntegralHeight = false;
        this.uxExploreItems.ItemHeight = 28;
        this.uxExploreItems.Location = new Point(3, 3);
        this.uxExploreItems.Name = "uxExploreItems";
        this.uxExploreItems.SelectionMode = SelectionMode.MultiExtended;
        this.uxExploreItems.Size = new Size(522, 391);
        this.uxExploreItems.TabIndex = 0;
        // 
        // ExploreConfigForm
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new Size(584, 462);
        this.Controls.Add(this.uxMainLayout);
        this.Icon = (Icon)resources.GetObject("$this.Icon");
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "ExploreConfigForm";
        this.Padding = new Padding(6);
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        this.Text = "Transmute Pro - Explore Configuration";
        this.FormClosed += new FormClosedEventHandler(this.ExploreConfigForm_FormClosed);
        this.uxMainLayout.ResumeLayout(false);
        this.uxMainLayout.PerformLayout();
        this.uxContentLayout.ResumeLayout(false);
        this.uxActionMenu.ResumeLayout(false);
        this.uxActionMenu.PerformLayout();
        this.ResumeLayout(false);
    }
}
