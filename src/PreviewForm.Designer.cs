using System;
using System.Windows.Forms;
using PrileDex.Transmute.Bookmarks.Porting;
using PrileDex.Transmute.Bookmarks.Structure;
using PrileDex.TransmutePro;

internal sealed class PreviewForm : Form
{

    #region "Windows Form Designer generated code"

    private System.ComponentModel.IContainer components;

    private SplitContainer uxTreeContainer;

    private TableLayoutPanel uxSourceContent;

    private DocumentTree uxSourceTree;

    private Label uxSourceLabel;

    private TableLayoutPanel uxTargetContent;

    private DocumentTree uxTargetTree;

    private TableLayoutPanel uxMainLayout;

    private TableLayoutPanel uxButtonLayout;

    private Button uxOK;

    private Button uxCancel;

    private CheckBox uxSkipPreviews;

    private TableLayoutPanel uxSourceLocationLayout;

    private Label uxSourceLocation;

    private TableLayoutPanel uxTargetLocationLayout;

    private Label uxTargetLabel;

    private Label uxTargetLocation;

    private ToolTip toolTip;

    public PreviewForm()
    {
        this.InitializeComponent();
        this.ApplyLocalization();
    }

    public PreviewForm(BookmarksPlace sourcePlace, Document sourceDocument, BookmarksPlace targetPlace, Document targetDocument)
    {
        this.InitializeComponent();
        this.ApplyLocalization();

        this.Text = String.Format(StringResources.GetString("500"), AppInfo.ProductName());

        this.uxSourceLocation.Text = sourcePlace.ToString();
        toolTip.SetToolTip(uxSourceLocation, sourcePlace.ToString());
        this.uxTargetLocation.Text = targetPlace.ToString();
        toolTip.SetToolTip(uxTargetLocation, targetPlace.ToString());

        this.uxSourceTree.SetRootNode(sourceDocument);
        this.uxTargetTree.SetRootNode(targetDocument);
    }

    private void ApplyLocalization()
    {
        this.uxSkipPreviews.Text = StringResources.GetString("501");

        this.uxSourceLabel.Text = StringResources.GetString("205") + ": ";
        this.uxTargetLabel.Text = StringResources.GetString("206") + ": ";

        this.uxOK.Text = StringResources.GetString("201");
        this.uxCancel.Text = StringResources.GetString("202");
    }

    public bool IsSkipPreviewsChecked()
    {
        return this.uxSkipPreviews.Checked;
    }

    protected void SetSkipPreviewsChecked(bool value)
    {
        this.uxSkipPreviews.Checked = value;
    }

    private void uxOK_Click(object sender, EventArgs e)
    {
        DialogResult = System.Windows.Forms.DialogResult.OK;
    }

    private void uxCancel_Click(object sender, EventArgs e)
    {
        DialogResult = System.Windows.Forms.DialogResult.Cancel;
    }

    //Form overrides dispose to clean up the component list.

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
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewForm));
        this.uxTreeContainer = new System.Windows.Forms.SplitContainer();
        this.uxSourceContent = new System.Windows.Forms.TableLayoutPanel();
        this.uxSourceLabel = new System.Windows.Forms.Label();
        this.uxTargetContent = new System.Windows.Forms.TableLayoutPanel();
        this.uxMainLayout = new System.Windows.Forms.TableLayoutPanel();
        this.uxButtonLayout = new System.Windows.Forms.TableLayoutPanel();
        this.uxOK = new System.Windows.Forms.Button();
        this.uxCancel = new System.Windows.Forms.Button();
        this.uxSkipPreviews = new System.Windows.Forms.CheckBox();
        this.uxSourceLocationLayout = new System.Windows.Forms.TableLayoutPanel();
        this.uxSourceLocation = new System.Windows.Forms.Label();
        this.uxTargetLocationLayout = new System.Windows.Forms.TableLayoutPanel();
        this.uxTargetLabel = new System.Windows.Forms.Label();
        this.uxTargetLocation = new System.Windows.Forms.Label();
        this.uxSourceTree = new DocumentTree();
        this.uxTargetTree = new DocumentTree();
        this.toolTip = new System.Windows.Forms.ToolTip(this.components);
        this.uxTreeContainer.Panel1.SuspendLayout();
        this.uxTreeContainer.Panel2.SuspendLayout();
        this.uxTreeContainer.SuspendLayout();
        this.uxSourceContent.SuspendLayout();
        this.uxTargetContent.SuspendLayout();
        this.uxMainLayout.SuspendLayout();
        this.uxButtonLayout.SuspendLayout();
        this.uxSourceLocationLayout.SuspendLayout();
        this.uxTargetLocationLayout.SuspendLayout();
        this.SuspendLayout();
        //
        //uxTreeContainer
        //
        this.uxTreeContainer.Dock = System.Windows.Forms.DockStyle.Fill;
        this.uxTreeContainer.Location = new System.Drawing.Point(3, 3);
        this.uxTreeContainer.Name = "uxTreeContainer";
        //
        //uxTreeContainer.Panel1
        //
        this.uxTreeContainer.Panel1.Controls.Add(this.uxSourceContent);
        //
        //uxTreeContainer.Panel2
        //
        this.uxTreeContainer.Panel2.Controls.Add(this.uxTargetContent);
        this.uxTreeContainer.Size = new System.Drawing.Size(578, 423);
        this.uxTreeContainer.SplitterDistance = 287;
        this.uxTreeContainer.TabIndex = 0;
        //
        //uxSourceContent
        //
        this.uxSourceContent.ColumnCount = 1;
        this.uxSourceContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
        this.uxSourceContent.Controls.Add(this.uxSourceTree, 0, 1);
        this.uxSourceContent.Controls.Add(this.uxSourceLocationLayout, 0, 0);
        this.uxSourceContent.Dock = System.Windows.Forms.DockStyle.Fill;
        this.uxSourceContent.Location = new System.Drawing.Point(0, 0);
        this.uxSourceContent.Name = "uxSourceContent";
        this.uxSourceContent.RowCount = 2;
        this.uxSourceContent.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxSourceContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
        this.uxSourceContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20.0f));
        this.uxSourceContent.Size = new System.Drawing.Size(287, 423);
        this.uxSourceContent.TabIndex = 0;
        //
        //uxSourceLabel
        //
        this.uxSourceLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.uxSourceLabel.AutoSize = true;
        this.uxSourceLabel.Location = new System.Drawing.Point(0, 0);
        this.uxSourceLabel.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
        this.uxSourceLabel.Name = "uxSourceLabel";
        this.uxSourceLabel.Size = new System.Drawing.Size(44, 13);
        this.uxSourceLabel.TabIndex = 1;
        this.uxSourceLabel.Text = "Source:";
        //
        //uxTargetContent
        //
        this.uxTargetContent.ColumnCount = 1;
        this.uxTargetContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
        this.uxTargetContent.Controls.Add(this.uxTargetLocationLayout, 0, 0);
        this.uxTargetContent.Controls.Add(this.uxTargetTree, 0, 1);
        this.uxTargetContent.Dock = System.Windows.Forms.DockStyle.Fill;
        this.uxTargetContent.Location = new System.Drawing.Point(0, 0);
        this.uxTargetContent.Name = "uxTargetContent";
        this.uxTargetContent.RowCount = 2;
        this.uxTargetContent.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxTargetContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
        this.uxTargetContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20.0f));
        this.uxTargetContent.Size = new System.Drawing.Size(287, 423);
        this.uxTargetContent.TabIndex = 1;
        //
        //uxMainLayout
        //
        this.uxMainLayout.ColumnCount = 1;
        this.uxMainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
        this.uxMainLayout.Controls.Add(this.uxTreeContainer, 0, 0);
        this.uxMainLayout.Controls.Add(this.uxButtonLayout, 0, 1);
        this.uxMainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
        this.uxMainLayout.Location = new System.Drawing.Point(0, 0);
        this.uxMainLayout.Name = "uxMainLayout";
        this.uxMainLayout.RowCount = 2;
        this.uxMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
        this.uxMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxMainLayout.Size = new System.Drawing.Size(584, 464);
        this.uxMainLayout.TabIndex = 1;
        //
        //uxButtonLayout
        //
        this.uxButtonLayout.Anchor = (System.Windows.Forms.AnchorStyles.Left) | (System.Windows.Forms.AnchorStyles.Right);
        this.uxButtonLayout.AutoSize = true;
        this.uxButtonLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxButtonLayout.ColumnCount = 3;
        this.uxButtonLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
        this.uxButtonLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.uxButtonLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.uxButtonLayout.Controls.Add(this.uxOK, 1, 0);
        this.uxButtonLayout.Controls.Add(this.uxCancel, 2, 0);
        this.uxButtonLayout.Controls.Add(this.uxSkipPreviews, 0, 0);
        this.uxButtonLayout.Location = new System.Drawing.Point(3, 432);
        this.uxButtonLayout.Name = "uxButtonLayout";
        this.uxButtonLayout.RowCount = 1;
        this.uxButtonLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
        this.uxButtonLayout.Size = new System.Drawing.Size(578, 29);
        this.uxButtonLayout.TabIndex = 1;
        //
        //uxOK
        //
        this.uxOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.uxOK.Location = new System.Drawing.Point(411, 3);
        this.uxOK.Margin = new System.Windows.Forms.Padding(11, 3, 3, 3);
        this.uxOK.Name = "uxOK";
        this.uxOK.Size = new System.Drawing.Size(75, 23);
        this.uxOK.TabIndex = 0;
        this.uxOK.Text = "OK";
        this.uxOK.UseVisualStyleBackColor = true;
        this.uxOK.Click += new System.EventHandler(this.uxOK_Click);
        //
        //uxCancel
        //
        this.uxCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.uxCancel.Location = new System.Drawing.Point(500, 3);
        this.uxCancel.Margin = new System.Windows.Forms.Padding(11, 3, 3, 3);
        this.uxCancel.Name = "uxCancel";
        this.uxCancel.Size = new System.Drawing.Size(75, 23);
        this.uxCancel.TabIndex = 1;
        this.uxCancel.Text = "Cancel";
        this.uxCancel.UseVisualStyleBackColor = true;
        this.uxCancel.Click += new System.EventHandler(this.uxCancel_Click);
        //
        //uxSkipPreviews
        //
        this.uxSkipPreviews.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.uxSkipPreviews.AutoSize = true;
        this.uxSkipPreviews.Location = new System.Drawing.Point(3, 6);
        this.uxSkipPreviews.Name = "uxSkipPreviews";
        this.uxSkipPreviews.Size = new System.Drawing.Size(253, 17);
        this.uxSkipPreviews.TabIndex = 2;
        this.uxSkipPreviews.Text = "Do not show previews for the rest of this session";
        this.uxSkipPreviews.UseVisualStyleBackColor = true;
        //
        //uxSourceLocationLayout
        //
        this.uxSourceLocationLayout.Anchor = (System.Windows.Forms.AnchorStyles.Left) | (System.Windows.Forms.AnchorStyles.Right);
        this.uxSourceLocationLayout.AutoSize = true;
        this.uxSourceLocationLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxSourceLocationLayout.ColumnCount = 2;
        this.uxSourceLocationLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.uxSourceLocationLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
        this.uxSourceLocationLayout.Controls.Add(this.uxSourceLabel, 0, 0);
        this.uxSourceLocationLayout.Controls.Add(this.uxSourceLocation, 1, 0);
        this.uxSourceLocationLayout.Location = new System.Drawing.Point(0, 3);
        this.uxSourceLocationLayout.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
        this.uxSourceLocationLayout.Name = "uxSourceLocationLayout";
        this.uxSourceLocationLayout.RowCount = 1;
        this.uxSourceLocationLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
        this.uxSourceLocationLayout.Size = new System.Drawing.Size(287, 13);
        this.uxSourceLocationLayout.TabIndex = 2;
        //
        //uxSourceLocation
        //
        this.uxSourceLocation.Anchor = (System.Windows.Forms.AnchorStyles.Left) | (System.Windows.Forms.AnchorStyles.Right);
        this.uxSourceLocation.AutoEllipsis = true;
        this.uxSourceLocation.Location = new System.Drawing.Point(45, 0);
        this.uxSourceLocation.Margin = new System.Windows.Forms.Padding(0);
        this.uxSourceLocation.Name = "uxSourceLocation";
        this.uxSourceLocation.Size = new System.Drawing.Size(242, 13);
        this.uxSourceLocation.TabIndex = 2;
        //
        //uxTargetLocationLayout
        //
        this.uxTargetLocationLayout.Anchor = (System.Windows.Forms.AnchorStyles.Left) | (System.Windows.Forms.AnchorStyles.Right);
        this.uxTargetLocationLayout.AutoSize = true;
        this.uxTargetLocationLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxTargetLocationLayout.ColumnCount = 2;
        this.uxTargetLocationLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.uxTargetLocationLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
        this.uxTargetLocationLayout.Controls.Add(this.uxTargetLabel, 0, 0);
        this.uxTargetLocationLayout.Controls.Add(this.uxTargetLocation, 1, 0);
        this.uxTargetLocationLayout.Location = new System.Drawing.Point(0, 3);
        this.uxTargetLocationLayout.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
        this.uxTargetLocationLayout.Name = "uxTargetLocationLayout";
        this.uxTargetLocationLayout.RowCount = 1;
        this.uxTargetLocationLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100.0f));
        this.uxTargetLocationLayout.Size = new System.Drawing.Size(287, 13);
        this.uxTargetLocationLayout.TabIndex = 3;
        //
        //uxTargetLabel
        //
        this.uxTargetLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.uxTargetLabel.AutoSize = true;
        this.uxTargetLabel.Location = new System.Drawing.Point(0, 0);
        this.uxTargetLabel.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
        this.uxTargetLabel.Name = "uxTargetLabel";
        this.uxTargetLabel.Size = new System.Drawing.Size(41, 13);
        this.uxTargetLabel.TabIndex = 1;
        this.uxTargetLabel.Text = "Target:";
        //
        //uxTargetLocation
        //
        this.uxTargetLocation.Anchor = (System.Windows.Forms.AnchorStyles.Left) | (System.Windows.Forms.AnchorStyles.Right);
        this.uxTargetLocation.AutoEllipsis = true;
        this.uxTargetLocation.Location = new System.Drawing.Point(42, 0);
        this.uxTargetLocation.Margin = new System.Windows.Forms.Padding(0);
        this.uxTargetLocation.Name = "uxTargetLocation";
        this.uxTargetLocation.Size = new System.Drawing.Size(245, 13);
        this.uxTargetLocation.TabIndex = 2;
        //
        //uxSourceTree
        //
        this.uxSourceTree.SetRootNode(null);
        this.uxSourceTree.Dock = System.Windows.Forms.DockStyle.Fill;
        this.uxSourceTree.ImageIndex = 0;
        this.uxSourceTree.Location = new System.Drawing.Point(3, 22);
        this.uxSourceTree.Name = "uxSourceTree";
        this.uxSourceTree.SelectedImageIndex = 0;
        this.uxSourceTree.Size = new System.Drawing.Size(281, 398);
        this.uxSourceTree.TabIndex = 0;
        //
        //uxTargetTree
        //
        this.uxTargetTree.SetRootNode(null);
        this.uxTargetTree.Dock = System.Windows.Forms.DockStyle.Fill;
        this.uxTargetTree.ImageIndex = 0;
        this.uxTargetTree.Location = new System.Drawing.Point(3, 22);
        this.uxTargetTree.Name = "uxTargetTree";
        this.uxTargetTree.SelectedImageIndex = 0;
        this.uxTargetTree.Size = new System.Drawing.Size(281, 398);
        this.uxTargetTree.TabIndex = 0;
        //
        //PreviewForm
        //
        this.AutoScaleDimensions = new System.Drawing.SizeF(6.0f, 13.0f);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(584, 464);
        this.Controls.Add(this.uxMainLayout);
        this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
        this.Name = "PreviewForm";
        this.Text = "Preview";
        this.uxTreeContainer.Panel1.ResumeLayout(false);
        this.uxTreeContainer.Panel2.ResumeLayout(false);
        this.uxTreeContainer.ResumeLayout(false);
        this.uxSourceContent.ResumeLayout(false);
        this.uxSourceContent.PerformLayout();
        this.uxTargetContent.ResumeLayout(false);
        this.uxTargetContent.PerformLayout();
        this.uxMainLayout.ResumeLayout(false);
        this.uxMainLayout.PerformLayout();
        this.uxButtonLayout.ResumeLayout(false);
        this.uxButtonLayout.PerformLayout();
        this.uxSourceLocationLayout.ResumeLayout(false);
        this.uxSourceLocationLayout.PerformLayout();
        this.uxTargetLocationLayout.ResumeLayout(false);
        this.uxTargetLocationLayout.PerformLayout();
        this.ResumeLayout(false);
    }
    #endregion
}
