using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing;
using PrileDex.TransmutePro;
using PrileDex.Transmute.Bookmarks.Structure;
using PrileDex.TransmutePro.Explore;

/// <summary>
/// Provides a form that allows users to manager explore configurations.
/// </summary>
public sealed partial class ExploreConfigForm : Form
{
    #region Field
    private ExploreItemCollection exploreItemCollection = null;
    #endregion

    #region Constructor
    /// <summary>
    /// Initializes a new instance of the <see cref="ExploreConfigForm"/> class.
    /// </summary>
    public ExploreConfigForm() : this(new ExploreItemCollection())
    { }

    /// <summary>
    /// Initializes a new instance of the <see cref="ExploreConfigForm"/> class.
    /// </summary>
    public ExploreConfigForm(ExploreItemCollection _exploreItemCollection)
    {
        exploreItemCollection = _exploreItemCollection;

        this.InitializeComponent();

        this.SetupRenderer();

        this.Initialize();

        this.LoadExploreItems();

        this.UpdateForm();
    }
    #endregion

    #region Method
    /// <summary>
    /// Initializes programmatically localized display text.
    /// </summary>
    private void Initialize()
    {
        this.Text = string.Format("{0} - {1}", AppInfo.ProductName(), StringResources.GetString("2065"));

        uxAddItem.Text = StringResources.GetString("2067");
        uxEditItem.Text = StringResources.GetString("2068");
        uxMoveItemsToTop.Text = StringResources.GetString("2069");
        uxMoveItemsUp.Text = StringResources.GetString("2070");
        uxMoveItemsDown.Text = StringResources.GetString("2071");
        uxMoveItemsToBottom.Text = StringResources.GetString("2072");
        uxRemoveItems.Text = StringResources.GetString("2073");
        uxClearItems.Text = StringResources.GetString("2074");
        uxClose.Text = StringResources.GetString("2066");
    }

    /// <summary>
    /// Called when the content layout is rendering.
    /// </summary>
    /// <param name="sender">The sender of the event.</param>
    /// <param name="e">The arguments of the event.</param>
    private void uxContentLayout_Paint(object sender, PaintEventArgs e)
    {
        Color normalGroupBoxBorderColor = Color.FromKnownColor(KnownColor.ControlDark);
        Color normalGroupBoxInnerBorderColor = Color.FromKnownColor(KnownColor.ControlLightLight);

        if (VisualStyleRenderer.IsSupported && VisualStyleInformation.IsEnabledByUser && VisualStyleRenderer.IsElementDefined(VisualStyleElement.Button.GroupBox.Normal))
        {
            VisualStyleRenderer renderer = new VisualStyleRenderer(VisualStyleElement.Button.GroupBox.Normal);
            normalGroupBoxBorderColor = renderer.GetColor(ColorProperty.BorderColorHint);
        }

        using (Pen pen = new Pen(normalGroupBoxBorderColor))
        using (Pen innerPen = new Pen(normalGroupBoxInnerBorderColor))
        {
            e.Graphics.DrawLine(pen, 0, uxContentLayout.Height - 2, uxContentLayout.Width - 1, uxContentLayout.Height - 2);
            e.Graphics.DrawLine(innerPen, 0, uxContentLayout.Height - 1, uxContentLayout.Width - 1, uxContentLayout.Height - 1);
        }
    }

    /// <summary>
    /// Called when the close button is clicked.
    /// </summary>
    /// <param name="sender">The sender of the event.</param>
    /// <param name="e">The arguments of the event.</param>
    private void uxClose_Click(object sender, EventArgs e)
    {
        this.Close();
    }

    /// <summary>
    /// Setups the tool strip renderer.
    /// </summary>
    private void SetupRenderer()
    {
        SystemColorTable colorTable = new SystemColorTable();
        colorTable.UseSystemColors = false;

        uxActionMenu.Renderer = new ColorTableRenderer(colorTable);
    }

    /// <summary>
    /// Gets the explore item collection that contains the list of explore configurations.
    /// </summary>
    protected ExploreItemCollection GetExploreItems()
    {
        return exploreItemCollection;
    }

    /// <summary>
    /// Sets the explore item collection that contains the list of explore configurations.
    /// </summary>
    /// <param name="_exploreItemCollection">The explore item collection to be updated.</param>
    protected void SetExploreItems(ExploreItemCollection _exploreItemCollection)
    {
        exploreItemCollection = _exploreItemCollection;
    }

    /// <summary>
    /// Called when an explore configuration item is changed.
    /// </summary>
    /// <param name="sender">The sender of the event.</param>
    /// <param name="e">The arguments of the event.</param>
    private void exploreItemCollection_ListChanged(object sender, ListChangedEventArgs e)
    {
        this.UpdateForm();
    }

    /// <summary>
    /// Loads the explore config items.
    /// </summary>
    private void LoadExploreItems()
    {
        if (this.GetExploreItems() != null)
        {
            this.uxExploreItems.SetExploreItems(this.GetExploreItems());
            this.GetExploreItems().ListChanged += new ListChangedEventHandler(this.exploreItemCollection_ListChanged);
        }
    }

    /// <summary>
    /// Updates the collections once the form closes.
    /// </summary>
    private void UpdateExploreItems()
    {
        if (this.GetExploreItems() != null)
        {
            this.GetExploreItems().ListChanged -= new ListChangedEventHandler(this.exploreItemCollection_ListChanged);
        }
    }

    /// <summary>
    /// Updates the display and state of all items in the explore list.
    /// </summary>
    private void UpdateForm()
    {
        this.uxExploreItems.Refresh();
    }

    /// <summary>
    /// Called when the form is closed.
    /// </summary>
    /// <param name="sender">The sender of the event.</param>
    /// <param name="e">The arguments of the event.</param>
    private void ExploreConfigForm_FormClosed(object sender, FormClosedEventArgs e)
    {
        this.UpdateExploreItems();
    }

    /// <summary>
    /// Called when the item add button is clicked.
    /// </summary>
    /// <param name="sender">The sender of the event.</param>
    /// <param name="e">The arguments of the event.</param>
    private void uxAddItem_Click(object sender, EventArgs e)
    {
        this.uxExploreItems.AddItem();
    }

    /// <summary>
    /// Called when the item edit button is clicked.
    /// </summary>
    /// <param name="sender">The sender of the event.</param>
    /// <param name="e">The arguments of the event.</param>
    private void uxEditItem_Click(object sender, EventArgs e)
    {
        this.uxExploreItems.EditSelectedItem();
    }

    /// <summary>
    /// Called when the item move to top button is clicked.
    /// </summary>
    /// <param name="sender">The sender of the event.</param>
    /// <param name="e">The arguments of the event.</param>
    private void uxMoveItemsToTop_Click(object sender, EventArgs e)
    {
        this.uxExploreItems.MoveSelectedItemsUp();
    }

    /// <summary>
    /// Called when the items move up button is clicked.
    /// </summary>
    /// <param name="sender">The sender of the event.</param>
    /// <param name="e">The arguments of the event.</param>
    private void uxMoveItemsUp_Click(object sender, EventArgs e)
    {
        this.uxExploreItems.MoveSelectedItemsDown();
    }

    /// <summary>
    /// Called when the items move down button is clicked.
    /// </summary>
    /// <param name="sender">The sender of the event.</param>
    /// <param name="e">The arguments of the event.</param>
    private void uxMoveItemsDown_Click(object sender, EventArgs e)
    {
        this.uxExploreItems.MoveSelectedItemsToTop();
    }

    /// <summary>
    /// Called when the items move to bottom button is clicked.
    /// </summary>
    /// <param name="sender">The sender of the event.</param>
    /// <param name="e">The arguments of the event.</param>
    private void uxMoveItemsToBottom_Click(object sender, EventArgs e)
    {
        this.uxExploreItems.MoveSelectedItemsToBottom();
    }

    /// <summary>
    /// Called when the items remove button is clicked.
    /// </summary>
    /// <param name="sender">The sender of the event.</param>
    /// <param name="e">The arguments of the event.</param>
    private void uxRemoveItems_Click(object sender, EventArgs e)
    {
        this.uxExploreItems.DeleteSelectedItems();
    }

    /// <summary>
    /// Called when the items clear button is clicked.
    /// </summary>
    /// <param name="sender">The sender of the event.</param>
    /// <param name="e">The arguments of the event.</param>
    private void uxClearItems_Click(object sender, EventArgs e)
    {
        this.uxExploreItems.ClearItems();
    }
    #endregion
}
