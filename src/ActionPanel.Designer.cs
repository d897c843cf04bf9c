internal sealed partial class ActionPanel
{
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TableLayoutPanel uxContantLayout;
    private ActionDropDownButton uxActionValue;
    private System.Windows.Forms.ContextMenuStrip uxFormatMenu;
    private CollapsibleDetailsGroup uxDetailsGroup;
    private System.Windows.Forms.TabControl uxDetailsTabPages;
    private System.Windows.Forms.TabPage uxBookmarksPage;
    private System.Windows.Forms.TabPage uxFoldersPage;
    private TableLayout uxDetailsGroupLayout;
    private System.Windows.Forms.TabPage uxOptionsPage;
    private System.Windows.Forms.TableLayoutPanel uxBookmarksDetailsLayout;
    private System.Windows.Forms.Label uxActionDetailsTargetOnlyLabel;
    private System.Windows.Forms.Label uxActionDetailsTargetMissingLabel;
    private System.Windows.Forms.Label uxActionDetailsTargetOlderLabel;
    private System.Windows.Forms.Label uxActionDetailsTargetNewerLabel;
    private System.Windows.Forms.Label uxActionDetailsSourceOnlyLabel;
    private System.Windows.Forms.Label uxActionDetailsSourceMissingLabel;
    private System.Windows.Forms.Label uxActionDetailsSourceOlderLabel;
    private System.Windows.Forms.Label uxActionDetailsSourceNewerLabel;
    private System.Windows.Forms.ComboBox uxActionDetailsSourceNewerValue;
    private System.Windows.Forms.ComboBox uxActionDetailsTargetSameValue;
    private System.Windows.Forms.Label uxActionDetailsSourceSameLabel;
    private System.Windows.Forms.Label uxActionDetailsTargetSameLabel;
    private System.Windows.Forms.ComboBox uxActionDetailsSourceSameValue;
    private System.Windows.Forms.ComboBox uxActionDetailsSourceMissingValue;
    private System.Windows.Forms.ComboBox uxActionDetailsSourceOnlyValue;
    private System.Windows.Forms.ComboBox uxActionDetailsTargetOnlyValue;
    private System.Windows.Forms.ComboBox uxActionDetailsTargetMissingValue;
    private System.Windows.Forms.ComboBox uxActionDetailsTargetNewerValue;
    private System.Windows.Forms.ComboBox uxActionDetailsSourceOlderValue;
    private System.Windows.Forms.ComboBox uxActionDetailsTargetOlderValue;
    private System.Windows.Forms.TableLayoutPanel uxFoldersDetailsLayout;
    private System.Windows.Forms.Label uxTargetFolderOnlyLabel;
    private System.Windows.Forms.Label uxTargetFolderMissingLabel;
    private System.Windows.Forms.Label uxSourceFolderOnlyLabel;
    private System.Windows.Forms.Label uxSourceFolderMissingLabel;
    private System.Windows.Forms.ComboBox uxTargetFolderMatchedValue;
    private System.Windows.Forms.Label uxSourceFolderMatchedLabel;
    private System.Windows.Forms.Label uxTargetFolderMatchedLabel;
    private System.Windows.Forms.ComboBox uxSourceFolderMatchedValue;
    private System.Windows.Forms.ComboBox uxSourceFolderMissingValue;
    private System.Windows.Forms.ComboBox uxSourceFolderOnlyValue;
    private System.Windows.Forms.ComboBox uxTargetFolderOnlyValue;
    private System.Windows.Forms.ComboBox uxTargetFolderMissingValue;
    private System.Windows.Forms.TableLayoutPanel uxOptionsDetailsLayout;
    private System.Windows.Forms.CheckBox uxOptionMatchToolbarsValue;
    private System.Windows.Forms.Label uxActionDescription;
    private System.Windows.Forms.CheckBox uxOptionMatchMenuFoldersValue;
    private System.Windows.Forms.CheckBox uxOptionMatchOtherFoldersValue;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.uxContantLayout = new System.Windows.Forms.TableLayoutPanel();
        this.uxActionValue = new ActionDropDownButton();
        this.uxDetailsGroup = new CollapsibleDetailsGroup();
        this.uxDetailsGroupLayout = new TableLayout();
        this.uxDetailsTabPages = new System.Windows.Forms.TabControl();
        this.uxBookmarksPage = new System.Windows.Forms.TabPage();
        this.uxBookmarksDetailsLayout = new System.Windows.Forms.TableLayoutPanel();
        this.uxActionDetailsTargetOnlyLabel = new System.Windows.Forms.Label();
        this.uxActionDetailsTargetMissingLabel = new System.Windows.Forms.Label();
        this.uxActionDetailsTargetOlderLabel = new System.Windows.Forms.Label();
        this.uxActionDetailsTargetNewerLabel = new System.Windows.Forms.Label();
        this.uxActionDetailsSourceOnlyLabel = new System.Windows.Forms.Label();
        this.uxActionDetailsSourceMissingLabel = new System.Windows.Forms.Label();
        this.uxActionDetailsSourceOlderLabel = new System.Windows.Forms.Label();
        this.uxActionDetailsSourceNewerLabel = new System.Windows.Forms.Label();
        this.uxActionDetailsSourceNewerValue = new System.Windows.Forms.ComboBox();
        this.uxActionDetailsTargetSameValue = new System.Windows.Forms.ComboBox();
        this.uxActionDetailsSourceSameLabel = new System.Windows.Forms.Label();
        this.uxActionDetailsTargetSameLabel = new System.Windows.Forms.Label();
        this.uxActionDetailsSourceSameValue = new System.Windows.Forms.ComboBox();
        this.uxActionDetailsSourceMissingValue = new System.Windows.Forms.ComboBox();
        this.uxActionDetailsSourceOnlyValue = new System.Windows.Forms.ComboBox();
        this.uxActionDetailsTargetOnlyValue = new System.Windows.Forms.ComboBox();
        this.uxActionDetailsTargetMissingValue = new System.Windows.Forms.ComboBox();
        this.uxActionDetailsTargetNewerValue = new System.Windows.Forms.ComboBox();
        this.uxActionDetailsSourceOlderValue = new System.Windows.Forms.ComboBox();
        this.uxActionDetailsTargetOlderValue = new System.Windows.Forms.ComboBox();
        this.uxFoldersPage = new System.Windows.Forms.TabPage();
        this.uxFoldersDetailsLayout = new System.Windows.Forms.TableLayoutPanel();
        this.uxTargetFolderOnlyLabel = new System.Windows.Forms.Label();
        this.uxTargetFolderMissingLabel = new System.Windows.Forms.Label();
        this.uxSourceFolderOnlyLabel = new System.Windows.Forms.Label();
        this.uxSourceFolderMissingLabel = new System.Windows.Forms.Label();
        this.uxTargetFolderMatchedValue = new System.Windows.Forms.ComboBox();
        this.uxSourceFolderMatchedLabel = new System.Windows.Forms.Label();
        this.uxTargetFolderMatchedLabel = new System.Windows.Forms.Label();
        this.uxSourceFolderMatchedValue = new System.Windows.Forms.ComboBox();
        this.uxSourceFolderMissingValue = new System.Windows.Forms.ComboBox();
        this.uxSourceFolderOnlyValue = new System.Windows.Forms.ComboBox();
        this.uxTargetFolderOnlyValue = new System.Windows.Forms.ComboBox();
        this.uxTargetFolderMissingValue = new System.Windows.Forms.ComboBox();
        this.uxOptionsPage = new System.Windows.Forms.TabPage();
        this.uxOptionsDetailsLayout = new System.Windows.Forms.TableLayoutPanel();
        this.uxOptionMatchToolbarsValue = new System.Windows.Forms.CheckBox();
        this.uxActionDescription = new System.Windows.Forms.Label();
        this.uxFormatMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.uxOptionMatchMenuFoldersValue = new System.Windows.Forms.CheckBox();
        this.uxOptionMatchOtherFoldersValue = new System.Windows.Forms.CheckBox();
        this.uxContantLayout.SuspendLayout();
        this.uxDetailsGroup.SuspendLayout();
        this.uxDetailsGroupLayout.SuspendLayout();
        this.uxDetailsTabPages.SuspendLayout();
        this.uxBookmarksPage.SuspendLayout();
        this.uxBookmarksDetailsLayout.SuspendLayout();
        this.uxFoldersPage.SuspendLayout();
        this.uxFoldersDetailsLayout.SuspendLayout();
        this.uxOptionsPage.SuspendLayout();
        this.uxOptionsDetailsLayout.SuspendLayout();
        this.SuspendLayout();
        // 
        // uxContantLayout
        // 
        this.uxContantLayout.AutoSize = true;
        this.uxContantLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxContantLayout.ColumnCount = 2;
        this.uxContantLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.uxContantLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.uxContantLayout.Controls.Add(this.uxActionValue, 0, 0);
        this.uxContantLayout.Controls.Add(this.uxDetailsGroup, 0, 1);
        this.uxContantLayout.Controls.Add(this.uxActionDescription, 1, 0);
        this.uxContantLayout.Dock = System.Windows.Forms.DockStyle.Fill;
        this.uxContantLayout.Location = new System.Drawing.Point(0, 0);
        this.uxContantLayout.Name = "uxContantLayout";
        this.uxContantLayout.RowCount = 2;
        this.uxContantLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxContantLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.uxContantLayout.Size = new System.Drawing.Size(689, 375);
        this.uxContantLayout.TabIndex = 0;
        // 
        // uxActionValue
        // 
        this.uxActionValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.uxActionValue.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.uxActionValue.Location = new System.Drawing.Point(3, 3);
        this.uxActionValue.SetMenu(null);
        this.uxActionValue.Name = "uxActionValue";
        this.uxActionValue.Padding = new System.Windows.Forms.Padding(3);
        this.uxActionValue.SetSelectedItem(null);
        this.uxActionValue.Size = new System.Drawing.Size(140, 30);
        this.uxActionValue.TabIndex = 0;
        this.uxActionValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        this.uxActionValue.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
        this.uxActionValue.UseVisualStyleBackColor = true;
        this.uxActionValue.AddSelectedItemChanged(new System.EventHandler(this.OnActionValueClick));
        // 
        // uxDetailsGroup
        // 
        this.uxDetailsGroup.SetExpandedHeight(null);
        this.uxContantLayout.SetColumnSpan(this.uxDetailsGroup, 2);
        this.uxDetailsGroup.Controls.Add(this.uxDetailsGroupLayout);
        this.uxDetailsGroup.Dock = System.Windows.Forms.DockStyle.Top;
        this.uxDetailsGroup.SetHeaderTextColor(System.Drawing.Color.Black);
        this.uxDetailsGroup.SetHeaderLineColor(System.Drawing.Color.Black);
        this.uxDetailsGroup.Location = new System.Drawing.Point(3, 44);
        this.uxDetailsGroup.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
        this.uxDetailsGroup.Name = "uxDetailsGroup";
        this.uxDetailsGroup.Padding = new System.Windows.Forms.Padding(8);
        this.uxDetailsGroup.Size = new System.Drawing.Size(683, 328);
        this.uxDetailsGroup.TabIndex = 1;
        this.uxDetailsGroup.TabStop = false;
        this.uxDetailsGroup.Text = "Details";
        // 
        // uxDetailsGroupLayout
        // 
        this.uxDetailsGroupLayout.AutoSize = true;
        this.uxDetailsGroupLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxDetailsGroupLayout.ColumnCount = 1;
        this.uxDetailsGroupLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.uxDetailsGroupLayout.Controls.Add(this.uxDetailsTabPages, 0, 0);
        this.uxDetailsGroupLayout.Dock = System.Windows.Forms.DockStyle.Fill;
        this.uxDetailsGroupLayout.Location = new System.Drawing.Point(8, 21);
        this.uxDetailsGroupLayout.Name = "uxDetailsGroupLayout";
        this.uxDetailsGroupLayout.RowCount = 1;
        this.uxDetailsGroupLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
        this.uxDetailsGroupLayout.Size = new System.Drawing.Size(667, 299);
        this.uxDetailsGroupLayout.TabIndex = 1;
        // 
        // uxDetailsTabPages
        // 
        this.uxDetailsTabPages.Controls.Add(this.uxBookmarksPage);
        this.uxDetailsTabPages.Controls.Add(this.uxFoldersPage);
        this.uxDetailsTabPages.Controls.Add(this.uxOptionsPage);
        this.uxDetailsTabPages.Dock = System.Windows.Forms.DockStyle.Fill;
        this.uxDetailsTabPages.Location = new System.Drawing.Point(22, 3);
        this.uxDetailsTabPages.Margin = new System.Windows.Forms.Padding(22, 3, 3, 3);
        this.uxDetailsTabPages.Name = "uxDetailsTabPages";
        this.uxDetailsTabPages.SelectedIndex = 0;
        this.uxDetailsTabPages.Size = new System.Drawing.Size(642, 293);
        this.uxDetailsTabPages.TabIndex = 0;
        // 
        // uxBookmarksPage
        // 
        this.uxBookmarksPage.Controls.Add(this.uxBookmarksDetailsLayout);
        this.uxBookmarksPage.Location = new System.Drawing.Point(4, 22);
        this.uxBookmarksPage.Name = "uxBookmarksPage";
        this.uxBookmarksPage.Padding = new System.Windows.Forms.Padding(3);
        this.uxBookmarksPage.Size = new System.Drawing.Size(634, 267);
        this.uxBookmarksPage.TabIndex = 0;
        this.uxBookmarksPage.Text = "Bookmarks";
        // 
        // uxBookmarksDetailsLayout
        // 
        this.uxBookmarksDetailsLayout.AutoSize = true;
        this.uxBookmarksDetailsLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxBookmarksDetailsLayout.ColumnCount = 5;
        this.uxBookmarksDetailsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.uxBookmarksDetailsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.uxBookmarksDetailsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.uxBookmarksDetailsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.uxBookmarksDetailsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.uxBookmarksDetailsLayout.Controls.Add(this.uxActionDetailsTargetOnlyLabel, 2, 4);
        this.uxBookmarksDetailsLayout.Controls.Add(this.uxActionDetailsTargetMissingLabel, 2, 3);
        this.uxBookmarksDetailsLayout.Controls.Add(this.uxActionDetailsTargetOlderLabel, 2, 2);
        this.uxBookmarksDetailsLayout.Controls.Add(this.uxActionDetailsTargetNewerLabel, 2, 1);
        this.uxBookmarksDetailsLayout.Controls.Add(this.uxActionDetailsSourceOnlyLabel, 0, 4);
        this.uxBookmarksDetailsLayout.Controls.Add(this.uxActionDetailsSourceMissingLabel, 0, 3);
        this.uxBookmarksDetailsLayout.Controls.Add(this.uxActionDetailsSourceOlderLabel, 0, 2);
        this.uxBookmarksDetailsLayout.Controls.Add(this.uxActionDetailsSourceNewerLabel, 0, 1);
        this.uxBookmarksDetailsLayout.Controls.Add(this.uxActionDetailsSourceNewerValue, 1, 1);
        this.uxBookmarksDetailsLayout.Controls.Add(this.uxActionDetailsTargetSameValue, 3, 0);
        this.uxBookmarksDetailsLayout.Controls.Add(this.uxActionDetailsSourceSameLabel, 0, 0);
        this.uxBookmarksDetailsLayout.Controls.Add(this.uxActionDetailsTargetSameLabel, 2, 0);
        this.uxBookmarksDetailsLayout.Controls.Add(this.uxActionDetailsSourceSameValue, 1, 0);
        this.uxBookmarksDetailsLayout.Controls.Add(this.uxActionDetailsSourceMissingValue, 1, 3);
        this.uxBookmarksDetailsLayout.Controls.Add(this.uxActionDetailsSourceOnlyValue, 1, 4);
        this.uxBookmarksDetailsLayout.Controls.Add(this.uxActionDetailsTargetOnlyValue, 3, 4);
        this.uxBookmarksDetailsLayout.Controls.Add(this.uxActionDetailsTargetMissingValue, 3, 3);
        this.uxBookmarksDetailsLayout.Controls.Add(this.uxActionDetailsTargetNewerValue, 3, 1);
        this.uxBookmarksDetailsLayout.Controls.Add(this.uxActionDetailsSourceOlderValue, 1, 2);
        this.uxBookmarksDetailsLayout.Controls.Add(this.uxActionDetailsTargetOlderValue, 3, 2);
        this.uxBookmarksDetailsLayout.Dock = System.Windows.Forms.DockStyle.Fill;
        this.uxBookmarksDetailsLayout.Location = new System.Drawing.Point(3, 3);
        this.uxBookmarksDetailsLayout.Name = "uxBookmarksDetailsLayout";
        this.uxBookmarksDetailsLayout.RowCount = 6;
        this.uxBookmarksDetailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxBookmarksDetailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxBookmarksDetailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxBookmarksDetailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxBookmarksDetailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxBookmarksDetailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxBookmarksDetailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.uxBookmarksDetailsLayout.Size = new System.Drawing.Size(628, 261);
        this.uxBookmarksDetailsLayout.TabIndex = 2;
        // 
        // uxActionDetailsTargetOnlyLabel
        // 
        this.uxActionDetailsTargetOnlyLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.uxActionDetailsTargetOnlyLabel.AutoSize = true;
        this.uxActionDetailsTargetOnlyLabel.Location = new System.Drawing.Point(257, 115);
        this.uxActionDetailsTargetOnlyLabel.Name = "uxActionDetailsTargetOnlyLabel";
        this.uxActionDetailsTargetOnlyLabel.Size = new System.Drawing.Size(65, 13);
        this.uxActionDetailsTargetOnlyLabel.TabIndex = 9;
        this.uxActionDetailsTargetOnlyLabel.Text = "Target Only:";
        // 
        // uxActionDetailsTargetMissingLabel
        // 
        this.uxActionDetailsTargetMissingLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.uxActionDetailsTargetMissingLabel.AutoSize = true;
        this.uxActionDetailsTargetMissingLabel.Location = new System.Drawing.Point(257, 88);
        this.uxActionDetailsTargetMissingLabel.Name = "uxActionDetailsTargetMissingLabel";
        this.uxActionDetailsTargetMissingLabel.Size = new System.Drawing.Size(79, 13);
        this.uxActionDetailsTargetMissingLabel.TabIndex = 7;
        this.uxActionDetailsTargetMissingLabel.Text = "Target Missing:";
        // 
        // uxActionDetailsTargetOlderLabel
        // 
        this.uxActionDetailsTargetOlderLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.uxActionDetailsTargetOlderLabel.AutoSize = true;
        this.uxActionDetailsTargetOlderLabel.Location = new System.Drawing.Point(257, 61);
        this.uxActionDetailsTargetOlderLabel.Name = "uxActionDetailsTargetOlderLabel";
        this.uxActionDetailsTargetOlderLabel.Size = new System.Drawing.Size(69, 13);
        this.uxActionDetailsTargetOlderLabel.TabIndex = 5;
        this.uxActionDetailsTargetOlderLabel.Text = "Target Older:";
        // 
        // uxActionDetailsTargetNewerLabel
        // 
        this.uxActionDetailsTargetNewerLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.uxActionDetailsTargetNewerLabel.AutoSize = true;
        this.uxActionDetailsTargetNewerLabel.Location = new System.Drawing.Point(257, 34);
        this.uxActionDetailsTargetNewerLabel.Name = "uxActionDetailsTargetNewerLabel";
        this.uxActionDetailsTargetNewerLabel.Size = new System.Drawing.Size(75, 13);
        this.uxActionDetailsTargetNewerLabel.TabIndex = 3;
        this.uxActionDetailsTargetNewerLabel.Text = "Target Newer:";
        // 
        // uxActionDetailsSourceOnlyLabel
        // 
        this.uxActionDetailsSourceOnlyLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.uxActionDetailsSourceOnlyLabel.AutoSize = true;
        this.uxActionDetailsSourceOnlyLabel.Location = new System.Drawing.Point(3, 115);
        this.uxActionDetailsSourceOnlyLabel.Name = "uxActionDetailsSourceOnlyLabel";
        this.uxActionDetailsSourceOnlyLabel.Size = new System.Drawing.Size(68, 13);
        this.uxActionDetailsSourceOnlyLabel.TabIndex = 8;
        this.uxActionDetailsSourceOnlyLabel.Text = "Source Only:";
        // 
        // uxActionDetailsSourceMissingLabel
        // 
        this.uxActionDetailsSourceMissingLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.uxActionDetailsSourceMissingLabel.AutoSize = true;
        this.uxActionDetailsSourceMissingLabel.Location = new System.Drawing.Point(3, 88);
        this.uxActionDetailsSourceMissingLabel.Name = "uxActionDetailsSourceMissingLabel";
        this.uxActionDetailsSourceMissingLabel.Size = new System.Drawing.Size(82, 13);
        this.uxActionDetailsSourceMissingLabel.TabIndex = 6;
        this.uxActionDetailsSourceMissingLabel.Text = "Source Missing:";
        // 
        // uxActionDetailsSourceOlderLabel
        // 
        this.uxActionDetailsSourceOlderLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.uxActionDetailsSourceOlderLabel.AutoSize = true;
        this.uxActionDetailsSourceOlderLabel.Location = new System.Drawing.Point(3, 61);
        this.uxActionDetailsSourceOlderLabel.Name = "uxActionDetailsSourceOlderLabel";
        this.uxActionDetailsSourceOlderLabel.Size = new System.Drawing.Size(72, 13);
        this.uxActionDetailsSourceOlderLabel.TabIndex = 4;
        this.uxActionDetailsSourceOlderLabel.Text = "Source Older:";
        // 
        // uxActionDetailsSourceNewerLabel
        // 
        this.uxActionDetailsSourceNewerLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.uxActionDetailsSourceNewerLabel.AutoSize = true;
        this.uxActionDetailsSourceNewerLabel.Location = new System.Drawing.Point(3, 34);
        this.uxActionDetailsSourceNewerLabel.Name = "uxActionDetailsSourceNewerLabel";
        this.uxActionDetailsSourceNewerLabel.Size = new System.Drawing.Size(78, 13);
        this.uxActionDetailsSourceNewerLabel.TabIndex = 2;
        this.uxActionDetailsSourceNewerLabel.Text = "Source Newer:";
        // 
        // uxActionDetailsSourceNewerValue
        // 
        this.uxActionDetailsSourceNewerValue.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.uxActionDetailsSourceNewerValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.uxActionDetailsSourceNewerValue.FormattingEnabled = true;
        this.uxActionDetailsSourceNewerValue.Location = new System.Drawing.Point(91, 30);
        this.uxActionDetailsSourceNewerValue.Name = "uxActionDetailsSourceNewerValue";
        this.uxActionDetailsSourceNewerValue.Size = new System.Drawing.Size(160, 21);
        this.uxActionDetailsSourceNewerValue.TabIndex = 2;
        // 
        // uxActionDetailsTargetSameValue
        // 
        this.uxActionDetailsTargetSameValue.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.uxActionDetailsTargetSameValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.uxActionDetailsTargetSameValue.FormattingEnabled = true;
        this.uxActionDetailsTargetSameValue.Location = new System.Drawing.Point(342, 3);
        this.uxActionDetailsTargetSameValue.Name = "uxActionDetailsTargetSameValue";
        this.uxActionDetailsTargetSameValue.Size = new System.Drawing.Size(160, 21);
        this.uxActionDetailsTargetSameValue.TabIndex = 1;
        // 
        // uxActionDetailsSourceSameLabel
        // 
        this.uxActionDetailsSourceSameLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.uxActionDetailsSourceSameLabel.AutoSize = true;
        this.uxActionDetailsSourceSameLabel.Location = new System.Drawing.Point(3, 7);
        this.uxActionDetailsSourceSameLabel.Name = "uxActionDetailsSourceSameLabel";
        this.uxActionDetailsSourceSameLabel.Size = new System.Drawing.Size(74, 13);
        this.uxActionDetailsSourceSameLabel.TabIndex = 0;
        this.uxActionDetailsSourceSameLabel.Text = "Source Same:";
        // 
        // uxActionDetailsTargetSameLabel
        // 
        this.uxActionDetailsTargetSameLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.uxActionDetailsTargetSameLabel.AutoSize = true;
        this.uxActionDetailsTargetSameLabel.Location = new System.Drawing.Point(257, 7);
        this.uxActionDetailsTargetSameLabel.Name = "uxActionDetailsTargetSameLabel";
        this.uxActionDetailsTargetSameLabel.Size = new System.Drawing.Size(71, 13);
        this.uxActionDetailsTargetSameLabel.TabIndex = 1;
        this.uxActionDetailsTargetSameLabel.Text = "Target Same:";
        // 
        // uxActionDetailsSourceSameValue
        // 
        this.uxActionDetailsSourceSameValue.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.uxActionDetailsSourceSameValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.uxActionDetailsSourceSameValue.FormattingEnabled = true;
        this.uxActionDetailsSourceSameValue.Location = new System.Drawing.Point(91, 3);
        this.uxActionDetailsSourceSameValue.Name = "uxActionDetailsSourceSameValue";
        this.uxActionDetailsSourceSameValue.Size = new System.Drawing.Size(160, 21);
        this.uxActionDetailsSourceSameValue.TabIndex = 0;
        // 
        // uxActionDetailsSourceMissingValue
        // 
        this.uxActionDetailsSourceMissingValue.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.uxActionDetailsSourceMissingValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.uxActionDetailsSourceMissingValue.FormattingEnabled = true;
        this.uxActionDetailsSourceMissingValue.Location = new System.Drawing.Point(91, 84);
        this.uxActionDetailsSourceMissingValue.Name = "uxActionDetailsSourceMissingValue";
        this.uxActionDetailsSourceMissingValue.Size = new System.Drawing.Size(160, 21);
        this.uxActionDetailsSourceMissingValue.TabIndex = 6;
        // 
        // uxActionDetailsSourceOnlyValue
        // 
        this.uxActionDetailsSourceOnlyValue.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.uxActionDetailsSourceOnlyValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.uxActionDetailsSourceOnlyValue.FormattingEnabled = true;
        this.uxActionDetailsSourceOnlyValue.Location = new System.Drawing.Point(91, 111);
        this.uxActionDetailsSourceOnlyValue.Name = "uxActionDetailsSourceOnlyValue";
        this.uxActionDetailsSourceOnlyValue.Size = new System.Drawing.Size(160, 21);
        this.uxActionDetailsSourceOnlyValue.TabIndex = 8;
        // 
        // uxActionDetailsTargetOnlyValue
        // 
        this.uxActionDetailsTargetOnlyValue.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.uxActionDetailsTargetOnlyValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.uxActionDetailsTargetOnlyValue.FormattingEnabled = true;
        this.uxActionDetailsTargetOnlyValue.Location = new System.Drawing.Point(342, 111);
        this.uxActionDetailsTargetOnlyValue.Name = "uxActionDetailsTargetOnlyValue";
        this.uxActionDetailsTargetOnlyValue.Size = new System.Drawing.Size(160, 21);
        this.uxActionDetailsTargetOnlyValue.TabIndex = 9;
        // 
        // uxActionDetailsTargetMissingValue
        // 
        this.uxActionDetailsTargetMissingValue.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.uxActionDetailsTargetMissingValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.uxActionDetailsTargetMissingValue.FormattingEnabled = true;
        this.uxActionDetailsTargetMissingValue.Location = new System.Drawing.Point(342, 84);
        this.uxActionDetailsTargetMissingValue.Name = "uxActionDetailsTargetMissingValue";
        this.uxActionDetailsTargetMissingValue.Size = new System.Drawing.Size(160, 21);
        this.uxActionDetailsTargetMissingValue.TabIndex = 7;
        // 
        // uxActionDetailsTargetNewerValue
        // 
        this.uxActionDetailsTargetNewerValue.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.uxActionDetailsTargetNewerValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.uxActionDetailsTargetNewerValue.FormattingEnabled = true;
        this.uxActionDetailsTargetNewerValue.Location = new System.Drawing.Point(342, 30);
        this.uxActionDetailsTargetNewerValue.Name = "uxActionDetailsTargetNewerValue";
        this.uxActionDetailsTargetNewerValue.Size = new System.Drawing.Size(160, 21);
        this.uxActionDetailsTargetNewerValue.TabIndex = 3;
        // 
        // uxActionDetailsSourceOlderValue
        // 
        this.uxActionDetailsSourceOlderValue.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.uxActionDetailsSourceOlderValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.uxActionDetailsSourceOlderValue.FormattingEnabled = true;
        this.uxActionDetailsSourceOlderValue.Location = new System.Drawing.Point(91, 57);
        this.uxActionDetailsSourceOlderValue.Name = "uxActionDetailsSourceOlderValue";
        this.uxActionDetailsSourceOlderValue.Size = new System.Drawing.Size(160, 21);
        this.uxActionDetailsSourceOlderValue.TabIndex = 4;
        // 
        // uxActionDetailsTargetOlderValue
        // 
        this.uxActionDetailsTargetOlderValue.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.uxActionDetailsTargetOlderValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.uxActionDetailsTargetOlderValue.FormattingEnabled = true;
        this.uxActionDetailsTargetOlderValue.Location = new System.Drawing.Point(342, 57);
        this.uxActionDetailsTargetOlderValue.Name = "uxActionDetailsTargetOlderValue";
        this.uxActionDetailsTargetOlderValue.Size = new System.Drawing.Size(160, 21);
        this.uxActionDetailsTargetOlderValue.TabIndex = 5;
        // 
        // uxFoldersPage
        // 
        this.uxFoldersPage.Controls.Add(this.uxFoldersDetailsLayout);
        this.uxFoldersPage.Location = new System.Drawing.Point(4, 22);
        this.uxFoldersPage.Name = "uxFoldersPage";
        this.uxFoldersPage.Padding = new System.Windows.Forms.Padding(3);
        this.uxFoldersPage.Size = new System.Drawing.Size(634, 267);
        this.uxFoldersPage.TabIndex = 1;
        this.uxFoldersPage.Text = "Folders";
        // 
        // uxFoldersDetailsLayout
        // 
        this.uxFoldersDetailsLayout.AutoSize = true;
        this.uxFoldersDetailsLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxFoldersDetailsLayout.ColumnCount = 5;
        this.uxFoldersDetailsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.uxFoldersDetailsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.uxFoldersDetailsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.uxFoldersDetailsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.uxFoldersDetailsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.uxFoldersDetailsLayout.Controls.Add(this.uxTargetFolderOnlyLabel, 2, 2);
        this.uxFoldersDetailsLayout.Controls.Add(this.uxTargetFolderMissingLabel, 2, 1);
        this.uxFoldersDetailsLayout.Controls.Add(this.uxSourceFolderOnlyLabel, 0, 2);
        this.uxFoldersDetailsLayout.Controls.Add(this.uxSourceFolderMissingLabel, 0, 1);
        this.uxFoldersDetailsLayout.Controls.Add(this.uxTargetFolderMatchedValue, 3, 0);
        this.uxFoldersDetailsLayout.Controls.Add(this.uxSourceFolderMatchedLabel, 0, 0);
        this.uxFoldersDetailsLayout.Controls.Add(this.uxTargetFolderMatchedLabel, 2, 0);
        this.uxFoldersDetailsLayout.Controls.Add(this.uxSourceFolderMatchedValue, 1, 0);
        this.uxFoldersDetailsLayout.Controls.Add(this.uxSourceFolderMissingValue, 1, 1);
        this.uxFoldersDetailsLayout.Controls.Add(this.uxSourceFolderOnlyValue, 1, 2);
        this.uxFoldersDetailsLayout.Controls.Add(this.uxTargetFolderOnlyValue, 3, 2);
        this.uxFoldersDetailsLayout.Controls.Add(this.uxTargetFolderMissingValue, 3, 1);
        this.uxFoldersDetailsLayout.Dock = System.Windows.Forms.DockStyle.Fill;
        this.uxFoldersDetailsLayout.Location = new System.Drawing.Point(3, 3);
        this.uxFoldersDetailsLayout.Name = "uxFoldersDetailsLayout";
        this.uxFoldersDetailsLayout.RowCount = 4;
        this.uxFoldersDetailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxFoldersDetailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxFoldersDetailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxFoldersDetailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxFoldersDetailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.uxFoldersDetailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.uxFoldersDetailsLayout.Size = new System.Drawing.Size(628, 261);
        this.uxFoldersDetailsLayout.TabIndex = 2;
        // 
        // uxTargetFolderOnlyLabel
        // 
        this.uxTargetFolderOnlyLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.uxTargetFolderOnlyLabel.AutoSize = true;
        this.uxTargetFolderOnlyLabel.Location = new System.Drawing.Point(264, 61);
        this.uxTargetFolderOnlyLabel.Name = "uxTargetFolderOnlyLabel";
        this.uxTargetFolderOnlyLabel.Size = new System.Drawing.Size(65, 13);
        this.uxTargetFolderOnlyLabel.TabIndex = 9;
        this.uxTargetFolderOnlyLabel.Text = "Target Only:";
        // 
        // uxTargetFolderMissingLabel
        // 
        this.uxTargetFolderMissingLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.uxTargetFolderMissingLabel.AutoSize = true;
        this.uxTargetFolderMissingLabel.Location = new System.Drawing.Point(264, 34);
        this.uxTargetFolderMissingLabel.Name = "uxTargetFolderMissingLabel";
        this.uxTargetFolderMissingLabel.Size = new System.Drawing.Size(79, 13);
        this.uxTargetFolderMissingLabel.TabIndex = 7;
        this.uxTargetFolderMissingLabel.Text = "Target Missing:";
        // 
        // uxSourceFolderOnlyLabel
        // 
        this.uxSourceFolderOnlyLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.uxSourceFolderOnlyLabel.AutoSize = true;
        this.uxSourceFolderOnlyLabel.Location = new System.Drawing.Point(3, 61);
        this.uxSourceFolderOnlyLabel.Name = "uxSourceFolderOnlyLabel";
        this.uxSourceFolderOnlyLabel.Size = new System.Drawing.Size(68, 13);
        this.uxSourceFolderOnlyLabel.TabIndex = 8;
        this.uxSourceFolderOnlyLabel.Text = "Source Only:";
        // 
        // uxSourceFolderMissingLabel
        // 
        this.uxSourceFolderMissingLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.uxSourceFolderMissingLabel.AutoSize = true;
        this.uxSourceFolderMissingLabel.Location = new System.Drawing.Point(3, 34);
        this.uxSourceFolderMissingLabel.Name = "uxSourceFolderMissingLabel";
        this.uxSourceFolderMissingLabel.Size = new System.Drawing.Size(82, 13);
        this.uxSourceFolderMissingLabel.TabIndex = 6;
        this.uxSourceFolderMissingLabel.Text = "Source Missing:";
        // 
        // uxTargetFolderMatchedValue
        // 
        this.uxTargetFolderMatchedValue.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.uxTargetFolderMatchedValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.uxTargetFolderMatchedValue.FormattingEnabled = true;
        this.uxTargetFolderMatchedValue.Location = new System.Drawing.Point(356, 3);
        this.uxTargetFolderMatchedValue.Name = "uxTargetFolderMatchedValue";
        this.uxTargetFolderMatchedValue.Size = new System.Drawing.Size(160, 21);
        this.uxTargetFolderMatchedValue.TabIndex = 1;
        // 
        // uxSourceFolderMatchedLabel
        // 
        this.uxSourceFolderMatchedLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.uxSourceFolderMatchedLabel.AutoSize = true;
        this.uxSourceFolderMatchedLabel.Location = new System.Drawing.Point(3, 7);
        this.uxSourceFolderMatchedLabel.Name = "uxSourceFolderMatchedLabel";
        this.uxSourceFolderMatchedLabel.Size = new System.Drawing.Size(89, 13);
        this.uxSourceFolderMatchedLabel.TabIndex = 0;
        this.uxSourceFolderMatchedLabel.Text = "Source Matched:";
        // 
        // uxTargetFolderMatchedLabel
        // 
        this.uxTargetFolderMatchedLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.uxTargetFolderMatchedLabel.AutoSize = true;
        this.uxTargetFolderMatchedLabel.Location = new System.Drawing.Point(264, 7);
        this.uxTargetFolderMatchedLabel.Name = "uxTargetFolderMatchedLabel";
        this.uxTargetFolderMatchedLabel.Size = new System.Drawing.Size(86, 13);
        this.uxTargetFolderMatchedLabel.TabIndex = 1;
        this.uxTargetFolderMatchedLabel.Text = "Target Matched:";
        // 
        // uxSourceFolderMatchedValue
        // 
        this.uxSourceFolderMatchedValue.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.uxSourceFolderMatchedValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.uxSourceFolderMatchedValue.FormattingEnabled = true;
        this.uxSourceFolderMatchedValue.Location = new System.Drawing.Point(98, 3);
        this.uxSourceFolderMatchedValue.Name = "uxSourceFolderMatchedValue";
        this.uxSourceFolderMatchedValue.Size = new System.Drawing.Size(160, 21);
        this.uxSourceFolderMatchedValue.TabIndex = 0;
        // 
        // uxSourceFolderMissingValue
        // 
        this.uxSourceFolderMissingValue.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.uxSourceFolderMissingValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.uxSourceFolderMissingValue.FormattingEnabled = true;
        this.uxSourceFolderMissingValue.Location = new System.Drawing.Point(98, 30);
        this.uxSourceFolderMissingValue.Name = "uxSourceFolderMissingValue";
        this.uxSourceFolderMissingValue.Size = new System.Drawing.Size(160, 21);
        this.uxSourceFolderMissingValue.TabIndex = 2;
        // 
        // uxSourceFolderOnlyValue
        // 
        this.uxSourceFolderOnlyValue.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.uxSourceFolderOnlyValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.uxSourceFolderOnlyValue.FormattingEnabled = true;
        this.uxSourceFolderOnlyValue.Location = new System.Drawing.Point(98, 57);
        this.uxSourceFolderOnlyValue.Name = "uxSourceFolderOnlyValue";
        this.uxSourceFolderOnlyValue.Size = new System.Drawing.Size(160, 21);
        this.uxSourceFolderOnlyValue.TabIndex = 4;
        // 
        // uxTargetFolderOnlyValue
        // 
        this.uxTargetFolderOnlyValue.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.uxTargetFolderOnlyValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.uxTargetFolderOnlyValue.FormattingEnabled = true;
        this.uxTargetFolderOnlyValue.Location = new System.Drawing.Point(356, 57);
        this.uxTargetFolderOnlyValue.Name = "uxTargetFolderOnlyValue";
        this.uxTargetFolderOnlyValue.Size = new System.Drawing.Size(160, 21);
        this.uxTargetFolderOnlyValue.TabIndex = 5;
        // 
        // uxTargetFolderMissingValue
        // 
        this.uxTargetFolderMissingValue.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.uxTargetFolderMissingValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.uxTargetFolderMissingValue.FormattingEnabled = true;
        this.uxTargetFolderMissingValue.Location = new System.Drawing.Point(356, 30);
        this.uxTargetFolderMissingValue.Name = "uxTargetFolderMissingValue";
        this.uxTargetFolderMissingValue.Size = new System.Drawing.Size(160, 21);
        this.uxTargetFolderMissingValue.TabIndex = 3;
        // 
        // uxOptionsPage
        // 
        this.uxOptionsPage.Controls.Add(this.uxOptionsDetailsLayout);
        this.uxOptionsPage.Location = new System.Drawing.Point(4, 22);
        this.uxOptionsPage.Name = "uxOptionsPage";
        this.uxOptionsPage.Padding = new System.Windows.Forms.Padding(3);
        this.uxOptionsPage.Size = new System.Drawing.Size(634, 267);
        this.uxOptionsPage.TabIndex = 2;
        this.uxOptionsPage.Text = "Options";
        // 
        // uxOptionsDetailsLayout
        // 
        this.uxOptionsDetailsLayout.AutoSize = true;
        this.uxOptionsDetailsLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxOptionsDetailsLayout.ColumnCount = 2;
        this.uxOptionsDetailsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.uxOptionsDetailsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.uxOptionsDetailsLayout.Controls.Add(this.uxOptionMatchToolbarsValue, 0, 0);
        this.uxOptionsDetailsLayout.Controls.Add(this.uxOptionMatchMenuFoldersValue, 0, 1);
        this.uxOptionsDetailsLayout.Controls.Add(this.uxOptionMatchOtherFoldersValue, 0, 2);
        this.uxOptionsDetailsLayout.Dock = System.Windows.Forms.DockStyle.Fill;
        this.uxOptionsDetailsLayout.Location = new System.Drawing.Point(3, 3);
        this.uxOptionsDetailsLayout.Name = "uxOptionsDetailsLayout";
        this.uxOptionsDetailsLayout.RowCount = 4;
        this.uxOptionsDetailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxOptionsDetailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxOptionsDetailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxOptionsDetailsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.uxOptionsDetailsLayout.Size = new System.Drawing.Size(628, 261);
        this.uxOptionsDetailsLayout.TabIndex = 3;
        // 
        // uxOptionMatchToolbarsValue
        // 
        this.uxOptionMatchToolbarsValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.uxOptionMatchToolbarsValue.AutoSize = true;
        this.uxOptionMatchToolbarsValue.Location = new System.Drawing.Point(3, 3);
        this.uxOptionMatchToolbarsValue.Name = "uxOptionMatchToolbarsValue";
        this.uxOptionMatchToolbarsValue.Size = new System.Drawing.Size(133, 17);
        this.uxOptionMatchToolbarsValue.TabIndex = 0;
        this.uxOptionMatchToolbarsValue.Text = "Match 'Toolbar' folders";
        this.uxOptionMatchToolbarsValue.UseVisualStyleBackColor = true;
        // 
        // uxActionDescription
        // 
        this.uxActionDescription.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        this.uxActionDescription.AutoSize = true;
        this.uxActionDescription.Location = new System.Drawing.Point(149, 11);
        this.uxActionDescription.Name = "uxActionDescription";
        this.uxActionDescription.Size = new System.Drawing.Size(537, 13);
        this.uxActionDescription.TabIndex = 3;
        // 
        // uxFormatMenu
        // 
        this.uxFormatMenu.Name = "uxFormatMenu";
        this.uxFormatMenu.Size = new System.Drawing.Size(61, 4);
        // 
        // uxOptionMatchMenuFoldersValue
        // 
        this.uxOptionMatchMenuFoldersValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.uxOptionMatchMenuFoldersValue.AutoSize = true;
        this.uxOptionMatchMenuFoldersValue.Location = new System.Drawing.Point(3, 26);
        this.uxOptionMatchMenuFoldersValue.Name = "uxOptionMatchMenuFoldersValue";
        this.uxOptionMatchMenuFoldersValue.Size = new System.Drawing.Size(124, 17);
        this.uxOptionMatchMenuFoldersValue.TabIndex = 1;
        this.uxOptionMatchMenuFoldersValue.Text = "Match 'Menu' folders";
        this.uxOptionMatchMenuFoldersValue.UseVisualStyleBackColor = true;
        // 
        // uxOptionMatchOtherFoldersValue
        // 
        this.uxOptionMatchOtherFoldersValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.uxOptionMatchOtherFoldersValue.AutoSize = true;
        this.uxOptionMatchOtherFoldersValue.Location = new System.Drawing.Point(3, 49);
        this.uxOptionMatchOtherFoldersValue.Name = "uxOptionMatchOtherFoldersValue";
        this.uxOptionMatchOtherFoldersValue.Size = new System.Drawing.Size(123, 17);
        this.uxOptionMatchOtherFoldersValue.TabIndex = 2;
        this.uxOptionMatchOtherFoldersValue.Text = "Match 'Other' folders";
        this.uxOptionMatchOtherFoldersValue.UseVisualStyleBackColor = true;
        // 
        // ActionPanel
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.uxContantLayout);
        this.Name = "ActionPanel";
        this.Size = new System.Drawing.Size(689, 375);
        this.uxContantLayout.ResumeLayout(false);
        this.uxContantLayout.PerformLayout();
        this.uxDetailsGroup.ResumeLayout(false);
        this.uxDetailsGroup.PerformLayout();
        this.uxDetailsGroupLayout.ResumeLayout(false);
        this.uxDetailsTabPages.ResumeLayout(false);
        this.uxBookmarksPage.ResumeLayout(false);
        this.uxBookmarksPage.PerformLayout();
        this.uxBookmarksDetailsLayout.ResumeLayout(false);
        this.uxBookmarksDetailsLayout.PerformLayout();
        this.uxFoldersPage.ResumeLayout(false);
        this.uxFoldersPage.PerformLayout();
        this.uxFoldersDetailsLayout.ResumeLayout(false);
        this.uxFoldersDetailsLayout.PerformLayout();
        this.uxOptionsPage.ResumeLayout(false);
        this.uxOptionsPage.PerformLayout();
        this.uxOptionsDetailsLayout.ResumeLayout(false);
        this.uxOptionsDetailsLayout.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
