/*
 * A one-line picker that shows a single bookmark-tree node by name. The node is set either from
 * code through SetSelectedNode or by dropping a List<Node> drag payload onto the control.
 * Drag-enter feedback, drop acceptance and direct assignment all apply the same
 * Folder/Bookmark/Separator test against the allowed-kinds flags. The combo box only displays the
 * node's name, so the selection and the shown text change together.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PrileDex.Transmute.Bookmarks.Structure;
using System.ComponentModel;

internal sealed class CollectionSelector : UserControl
{
    // Fields
    private Node selectedNode;
    private IContainer components;
    private Button uxBrowse;
    private ItemComboBox uxItem;
    /// <summary>
    /// Defaults to folders and bookmarks, so separators are refused until SetAllowedKinds adds
    /// them.
    /// </summary>
    private NodeKinds allowedKinds = NodeKinds.Folder | NodeKinds.Bookmark;

    // Methods
    public CollectionSelector()
    {
        this.InitializeComponent();
    }

    protected override void OnDragDrop(DragEventArgs drgevent)
    {
        if (drgevent.Data.GetDataPresent(typeof(List<Node>)))
        {
            List<Node> data = drgevent.Data.GetData(typeof(List<Node>)) as List<Node>;
            if ((data == null) || (data.Count == 0))
            {
                return;
            }
            // Only the first dragged node is checked and taken. A drop whose first node is of a
            // disallowed kind is ignored without error, and the base handler runs in every case.
            if (((this.GetAllowedKinds().HasFlag(NodeKinds.Folder) && (data[0] is Folder)) || (this.GetAllowedKinds().HasFlag(NodeKinds.Bookmark) && (data[0] is PrileDex.Transmute.Bookmarks.Structure.Bookmark))) || (this.GetAllowedKinds().HasFlag(NodeKinds.Separator) && (data[0] is Separator)))
            {
                this.SetSelectedNode(data[0]);
            }
        }
        base.OnDragDrop(drgevent);
    }

    protected override void OnDragEnter(DragEventArgs drgevent)
    {
        if (drgevent.Data.GetDataPresent(typeof(List<Node>)))
        {
            List<Node> data = drgevent.Data.GetData(typeof(List<Node>)) as List<Node>;
            if ((data != null) && (data.Count > 0))
            {
                // An allowed first node shows Copy. A disallowed one gets None but still falls
                // through to the base handler, whereas the empty-list case returns early.
                if (((this.GetAllowedKinds().HasFlag(NodeKinds.Folder) && (data[0] is Folder)) || (this.GetAllowedKinds().HasFlag(NodeKinds.Bookmark) && (data[0] is PrileDex.Transmute.Bookmarks.Structure.Bookmark))) || (this.GetAllowedKinds().HasFlag(NodeKinds.Separator) && (data[0] is Separator)))
                {
                    drgevent.Effect = DragDropEffects.Copy;
                    return;
                }
                drgevent.Effect = DragDropEffects.None;
            }
            else
            {
                drgevent.Effect = DragDropEffects.None;
                return;
            }
        }
        base.OnDragEnter(drgevent);
    }

    public Node GetSelectedNode()
    {
        return this.selectedNode;
    }

    public void SetSelectedNode(Node node)
    {
        // Null clears both the node and the text. A node of a disallowed kind throws
        // ArgumentException and leaves the current selection as it was.
        if (node == null)
        {
            this.selectedNode = node;
            this.uxItem.Text = string.Empty;
        }
        else if ((this.GetAllowedKinds().HasFlag(NodeKinds.Folder) && (node is Folder)) || (this.GetAllowedKinds().HasFlag(NodeKinds.Bookmark) && (node is PrileDex.Transmute.Bookmarks.Structure.Bookmark)) || (this.GetAllowedKinds().HasFlag(NodeKinds.Separator) && (node is Separator)))
        {
            this.selectedNode = node;
            this.uxItem.Text = this.selectedNode.GetName() ?? string.Empty;
        }
        else
        {
            throw new ArgumentException();
        }
    }

    public NodeKinds GetAllowedKinds()
    {
        return this.allowedKinds;
    }

    /// <summary>
    /// This only affects later checks; a node already selected stays even if its kind is no longer
    /// allowed.
    /// </summary>
    public void SetAllowedKinds(NodeKinds kinds)
    {
        this.allowedKinds = kinds;
    }

    private void uxBrowse_Click(object sender, EventArgs e)
    {
    }

    protected override void Dispose(bool disposing)
    {
        try
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
        }
        finally
        {
            base.Dispose(disposing);
        }
    }

    private void InitializeComponent()
    {
        ComponentResourceManager manager = new ComponentResourceManager(typeof(CollectionSelector));
        this.uxBrowse = new Button();
        this.uxItem = new ItemComboBox();
        this.SuspendLayout();
        this.uxBrowse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        this.uxBrowse.FlatStyle = FlatStyle.Popup;
        this.uxBrowse.Image = (Image)manager.GetObject("uxBrowse.Image");
        this.uxBrowse.Location = new Point(0x170, 0);
        this.uxBrowse.Name = "uxBrowse";
        this.uxBrowse.Size = new Size(0x18, 0x15);
        this.uxBrowse.TabIndex = 0;
        this.uxBrowse.Visible = false;
        this.uxBrowse.Click += new EventHandler(this.uxBrowse_Click);
        this.uxItem.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        this.uxItem.FormattingEnabled = true;
        this.uxItem.Location = new Point(0, 0);
        this.uxItem.Name = "uxItem";
        this.uxItem.Size = new Size(0x188, 0x15);
        this.uxItem.TabIndex = 2;
        this.AllowDrop = true;
        this.AutoScaleDimensions = new SizeF(6f, 13f);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.uxItem);
        this.Controls.Add(this.uxBrowse);
        this.Name = "CollectionSelector";
        this.Size = new Size(0x188, 0x15);
        this.ResumeLayout(false);
    }

    // Nested Types
    public sealed class ItemComboBox : System.Windows.Forms.ComboBox
    {
        /// <summary>
        /// Marking every key press handled without calling the base keeps typed characters out of
        /// the box, so only SetSelectedNode sets its text.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs keyPressEventArgs)
        {
            keyPressEventArgs.Handled = true;
        }
    }
}
