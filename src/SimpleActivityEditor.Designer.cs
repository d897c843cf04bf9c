internal sealed partial class SimpleActivityEditor
{
	/// <summary> 
	/// Clean up any resources being used.
	/// </summary>
	/// <param name="disposing">
	/// This parameter is <see langword="true" /> if managed resources
	/// should be disposed; otherwise, <see langword="false" />.
	/// </param>
	protected override void Dispose(bool disposing)
	{
		if (disposing && (components != null))
		{
			components.Dispose();
		}
			
		base.Dispose(disposing);
	}

	#region Component Designer generated code

	/// <summary> 
	/// Required method for Designer support - do not modify 
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		var resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleActivityEditor));
		this.uxFormatMenu = new System.Windows.Forms.ContextMenuStrip(components);
		this.uxFormatMenu_1 = new System.Windows.Forms.ContextMenuStrip(components);
		this.uxContentLayout = new TableLayout();
		this.uxOptionsGroup = new CollapsibleDetailsGroup();
		this.uxOptionsGroupLayout = new TableLayout();
		this.uxBackup = new System.Windows.Forms.CheckBox();
		this.uxActionGroup = new CollapsibleDetailsGroup();
		this.uxActionGroupLayout = new TableLayout();
		this.uxAction = new ActionDropDownButton();
		this.uxActionDescription = new System.Windows.Forms.Label();
		this.uxTargetGroup = new CollapsibleDetailsGroup();
		this.uxTargetGroupLayout = new TableLayout();
		this.uxTargetFormat = new ActionDropDownButton();
		this.uxTargetLocationPanel = new System.Windows.Forms.Panel();
		this.uxTargetPathLayout = new System.Windows.Forms.TableLayoutPanel();
		this.uxTargetPath = new FileSelector();
		this.uxTargetAuthenticationLayout = new System.Windows.Forms.TableLayoutPanel();
		this.uxTargetUsernameValue = new System.Windows.Forms.TextBox();
		this.uxTargetPasswordLabel = new System.Windows.Forms.Label();
		this.uxTargetPasswordValue = new System.Windows.Forms.TextBox();
		this.uxTargetUsernameLabel = new System.Windows.Forms.Label();
		this.uxSourceGroup = new CollapsibleDetailsGroup();
		this.uxSourceGroupLayout = new TableLayout();
		this.uxSourceFormat = new ActionDropDownButton();
		this.uxSourceLocationPanel = new System.Windows.Forms.Panel();
		this.uxSourcePathLayout = new System.Windows.Forms.TableLayoutPanel();
		this.uxSourcePath = new FileSelector();
		this.uxSourceAuthenticationLayout = new System.Windows.Forms.TableLayoutPanel();
		this.uxSourceUsernameValue = new System.Windows.Forms.TextBox();
		this.uxSourcePasswordLabel = new System.Windows.Forms.Label();
		this.uxSourcePasswordValue = new System.Windows.Forms.TextBox();
		this.uxSourceUsernameLabel = new System.Windows.Forms.Label();
		this.uxContentLayout.SuspendLayout();
		this.uxOptionsGroup.SuspendLayout();
		this.uxOptionsGroupLayout.SuspendLayout();
		this.uxActionGroup.SuspendLayout();
		this.uxActionGroupLayout.SuspendLayout();
		this.uxTargetGroup.SuspendLayout();
		this.uxTargetGroupLayout.SuspendLayout();
		this.uxTargetLocationPanel.SuspendLayout();
		this.uxTargetPathLayout.SuspendLayout();
		this.uxTargetAuthenticationLayout.SuspendLayout();
		this.uxSourceGroup.SuspendLayout();
		this.uxSourceGroupLayout.SuspendLayout();
		this.uxSourceLocationPanel.SuspendLayout();
		this.uxSourcePathLayout.SuspendLayout();
		this.uxSourceAuthenticationLayout.SuspendLayout();
		this.SuspendLayout();
		// 
		// uxFormatMenu
		// 
		this.uxFormatMenu.Name = "uxFormatMenu";
		this.uxFormatMenu.Size = new System.Drawing.Size(61, 4);
		this.uxFormatMenu_1.Name = "uxFormatMenu";
		this.uxFormatMenu_1.Size = new System.Drawing.Size(61, 4);
		// 
		// uxContentLayout
		// 
		this.uxContentLayout.AutoSize = true;
		this.uxContentLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.uxContentLayout.ColumnCount = 1;
		this.uxContentLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100));
		this.uxContentLayout.Controls.Add(this.uxOptionsGroup, 0, 3);
		this.uxContentLayout.Controls.Add(this.uxActionGroup, 0, 1);
		this.uxContentLayout.Controls.Add(this.uxTargetGroup, 0, 2);
		this.uxContentLayout.Controls.Add(this.uxSourceGroup, 0, 0);
		this.uxContentLayout.Dock = System.Windows.Forms.DockStyle.Fill;
		this.uxContentLayout.Location = new System.Drawing.Point(0, 0);
		this.uxContentLayout.Name = "uxContentLayout";
		this.uxContentLayout.RowCount = 5;
		this.uxContentLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.uxContentLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.uxContentLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.uxContentLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
		this.uxContentLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100));
		this.uxContentLayout.Size = new System.Drawing.Size(550, 300);
		this.uxContentLayout.TabIndex = 0;
		// 
		// uxOptionsGroup
		// 
		this.uxOptionsGroup.AutoSize = true;
		this.uxOptionsGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.uxOptionsGroup.SetExpandedHeight(null);
		this.uxOptionsGroup.Controls.Add(this.uxOptionsGroupLayout);
		this.uxOptionsGroup.Dock = System.Windows.Forms.DockStyle.Top;
		this.uxOptionsGroup.Location = new System.Drawing.Point(3, 275);
		this.uxOptionsGroup.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
		this.uxOptionsGroup.Name = "uxOptionsGroup";
		this.uxOptionsGroup.Padding = new System.Windows.Forms.Padding(8);
		this.uxOptionsGroup.SetCollapsible(false);
		this.uxOptionsGroup.Size = new System.Drawing.Size(544, 52);
		this.uxOptionsGroup.TabIndex = 4;
		this.uxOptionsGroup.TabStop = false;
		this.uxOptionsGroup.Text = "Options";
		// 
		// uxOptionsGroupLayout
		// 
		this.uxOptionsGroupLayout.AutoSize = true;
		this.uxOptionsGroupLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.uxOptionsGroupLayout.ColumnCount = 1;
		this.uxOptionsGroupLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.uxOptionsGroupLayout.Controls.Add(this.uxBackup, 0, 0);
		this.uxOptionsGroupLayout.Dock = System.Windows.Forms.DockStyle.Top;
		this.uxOptionsGroupLayout.Location = new System.Drawing.Point(8, 21);
		this.uxOptionsGroupLayout.Name = "uxOptionsGroupLayout";
		this.uxOptionsGroupLayout.RowCount = 1;
		this.uxOptionsGroupLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100));
		this.uxOptionsGroupLayout.Size = new System.Drawing.Size(528, 23);
		this.uxOptionsGroupLayout.TabIndex = 0;
		// 
		// uxBackup
		// 
		this.uxBackup.AutoSize = true;
		this.uxBackup.Location = new System.Drawing.Point(22, 3);
		this.uxBackup.Margin = new System.Windows.Forms.Padding(22, 3, 3, 3);
		this.uxBackup.Name = "uxBackup";
		this.uxBackup.Size = new System.Drawing.Size(225, 17);
		this.uxBackup.TabIndex = 0;
		this.uxBackup.Text = "Backup collection before making changes";
		this.uxBackup.UseVisualStyleBackColor = true;
		// 
		// uxActionGroup
		// 
		this.uxActionGroup.AutoSize = true;
		this.uxActionGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.uxActionGroup.SetExpandedHeight(null);
		this.uxActionGroup.Controls.Add(this.uxActionGroupLayout);
		this.uxActionGroup.Dock = System.Windows.Forms.DockStyle.Top;
		this.uxActionGroup.Location = new System.Drawing.Point(3, 101);
		this.uxActionGroup.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
		this.uxActionGroup.Name = "uxActionGroup";
		this.uxActionGroup.Padding = new System.Windows.Forms.Padding(8);
		this.uxActionGroup.SetCollapsible(false);
		this.uxActionGroup.Size = new System.Drawing.Size(544, 65);
		this.uxActionGroup.TabIndex = 3;
		this.uxActionGroup.TabStop = false;
		this.uxActionGroup.Text = "Action";
		// 
		// uxActionGroupLayout
		// 
		this.uxActionGroupLayout.AutoSize = true;
		this.uxActionGroupLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.uxActionGroupLayout.ColumnCount = 2;
		this.uxActionGroupLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.uxActionGroupLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100));
		this.uxActionGroupLayout.Controls.Add(this.uxAction, 0, 0);
		this.uxActionGroupLayout.Controls.Add(this.uxActionDescription, 1, 0);
		this.uxActionGroupLayout.Dock = System.Windows.Forms.DockStyle.Top;
		this.uxActionGroupLayout.Location = new System.Drawing.Point(8, 21);
		this.uxActionGroupLayout.Name = "uxActionGroupLayout";
		this.uxActionGroupLayout.RowCount = 1;
		this.uxActionGroupLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100));
		this.uxActionGroupLayout.Size = new System.Drawing.Size(528, 36);
		this.uxActionGroupLayout.TabIndex = 0;
		// 
		// uxAction
		// 
		this.uxAction.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
		this.uxAction.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.uxAction.Location = new System.Drawing.Point(22, 3);
		this.uxAction.Margin = new System.Windows.Forms.Padding(22, 3, 3, 3);
		this.uxAction.SetMenu(null);
		this.uxAction.Name = "uxAction";
		this.uxAction.Padding = new System.Windows.Forms.Padding(3);
		this.uxAction.SetSelectedItem(null);
		this.uxAction.Size = new System.Drawing.Size(140, 30);
		this.uxAction.TabIndex = 0;
		this.uxAction.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.uxAction.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.uxAction.UseVisualStyleBackColor = true;
		this.uxAction.AddSelectedItemChanged(new System.EventHandler(this.ActionChanged));
		// 
		// uxActionDescription
		// 
		this.uxActionDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
		this.uxActionDescription.AutoSize = true;
		this.uxActionDescription.Location = new System.Drawing.Point(168, 11);
		this.uxActionDescription.Name = "uxActionDescription";
		this.uxActionDescription.Size = new System.Drawing.Size(357, 13);
		this.uxActionDescription.TabIndex = 1;
		// 
		// uxTargetGroup
		// 
		this.uxTargetGroup.AutoSize = true;
		this.uxTargetGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.uxTargetGroup.SetExpandedHeight(null);
		this.uxTargetGroup.Controls.Add(this.uxTargetGroupLayout);
		this.uxTargetGroup.Dock = System.Windows.Forms.DockStyle.Top;
		this.uxTargetGroup.Location = new System.Drawing.Point(3, 177);
		this.uxTargetGroup.Margin = new System.Windows.Forms.Padding(3, 8, 3, 3);
		this.uxTargetGroup.Name = "uxTargetGroup";
		this.uxTargetGroup.Padding = new System.Windows.Forms.Padding(8);
		this.uxTargetGroup.SetCollapsible(false);
		this.uxTargetGroup.Size = new System.Drawing.Size(544, 87);
		this.uxTargetGroup.TabIndex = 2;
		this.uxTargetGroup.TabStop = false;
		this.uxTargetGroup.Text = "Target";
		// 
		// uxTargetGroupLayout
		// 
		this.uxTargetGroupLayout.AutoSize = true;
		this.uxTargetGroupLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.uxTargetGroupLayout.ColumnCount = 2;
		this.uxTargetGroupLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.uxTargetGroupLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100));
		this.uxTargetGroupLayout.Controls.Add(this.uxTargetFormat, 0, 0);
		this.uxTargetGroupLayout.Controls.Add(this.uxTargetLocationPanel, 1, 0);
		this.uxTargetGroupLayout.Dock = System.Windows.Forms.DockStyle.Top;
		this.uxTargetGroupLayout.Location = new System.Drawing.Point(8, 21);
		this.uxTargetGroupLayout.Name = "uxTargetGroupLayout";
		this.uxTargetGroupLayout.RowCount = 1;
		this.uxTargetGroupLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100));
		this.uxTargetGroupLayout.Size = new System.Drawing.Size(528, 58);
		this.uxTargetGroupLayout.TabIndex = 0;
		// 
		// uxTargetFormat
		// 
		this.uxTargetFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
		this.uxTargetFormat.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.uxTargetFormat.Location = new System.Drawing.Point(22, 14);
		this.uxTargetFormat.Margin = new System.Windows.Forms.Padding(22, 3, 3, 3);
		this.uxTargetFormat.SetMenu(null);
		this.uxTargetFormat.Name = "uxTargetFormat";
		this.uxTargetFormat.Padding = new System.Windows.Forms.Padding(3);
		this.uxTargetFormat.SetSelectedItem(null);
		this.uxTargetFormat.Size = new System.Drawing.Size(140, 30);
		this.uxTargetFormat.TabIndex = 0;
		this.uxTargetFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.uxTargetFormat.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.uxTargetFormat.UseVisualStyleBackColor = true;
		this.uxTargetFormat.AddSelectedItemChanged(new System.EventHandler(this.TargetFormatChanged));
		// 
		// uxTargetLocationPanel
		// 
		this.uxTargetLocationPanel.AutoSize = true;
		this.uxTargetLocationPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.uxTargetLocationPanel.Controls.Add(this.uxTargetPathLayout);
		this.uxTargetLocationPanel.Controls.Add(this.uxTargetAuthenticationLayout);
		this.uxTargetLocationPanel.Dock = System.Windows.Forms.DockStyle.Top;
		this.uxTargetLocationPanel.Location = new System.Drawing.Point(168, 3);
		this.uxTargetLocationPanel.Name = "uxTargetLocationPanel";
		this.uxTargetLocationPanel.Size = new System.Drawing.Size(357, 52);
		this.uxTargetLocationPanel.TabIndex = 4;
		// 
		// uxTargetPathLayout
		// 
		this.uxTargetPathLayout.AutoSize = true;
		this.uxTargetPathLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.uxTargetPathLayout.ColumnCount = 1;
		this.uxTargetPathLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.uxTargetPathLayout.Controls.Add(this.uxTargetPath, 0, 0);
		this.uxTargetPathLayout.Dock = System.Windows.Forms.DockStyle.Top;
		this.uxTargetPathLayout.Location = new System.Drawing.Point(0, 26);
		this.uxTargetPathLayout.Name = "uxTargetPathLayout";
		this.uxTargetPathLayout.RowCount = 1;
		this.uxTargetPathLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.uxTargetPathLayout.Size = new System.Drawing.Size(357, 26);
		this.uxTargetPathLayout.TabIndex = 5;
		// 
		// uxTargetPath
		// 
		this.uxTargetPath.AllowDrop = true;
		this.uxTargetPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
		this.uxTargetPath.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.uxTargetPath.SetBrowseButtonImage(((System.Drawing.Image)(resources.GetObject("uxTargetPath.BrowseButtonImage"))));
		this.uxTargetPath.Location = new System.Drawing.Point(3, 3);
		this.uxTargetPath.Name = "uxTargetPath";
		this.uxTargetPath.Size = new System.Drawing.Size(351, 20);
		this.uxTargetPath.TabIndex = 0;
		// 
		// uxTargetAuthenticationLayout
		// 
		this.uxTargetAuthenticationLayout.AutoSize = true;
		this.uxTargetAuthenticationLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.uxTargetAuthenticationLayout.ColumnCount = 4;
		this.uxTargetAuthenticationLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.uxTargetAuthenticationLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.uxTargetAuthenticationLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.uxTargetAuthenticationLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.uxTargetAuthenticationLayout.Controls.Add(this.uxTargetUsernameValue, 1, 0);
		this.uxTargetAuthenticationLayout.Controls.Add(this.uxTargetPasswordLabel, 2, 0);
		this.uxTargetAuthenticationLayout.Controls.Add(this.uxTargetPasswordValue, 3, 0);
		this.uxTargetAuthenticationLayout.Controls.Add(this.uxTargetUsernameLabel, 0, 0);
		this.uxTargetAuthenticationLayout.Dock = System.Windows.Forms.DockStyle.Top;
		this.uxTargetAuthenticationLayout.Location = new System.Drawing.Point(0, 0);
		this.uxTargetAuthenticationLayout.Margin = new System.Windows.Forms.Padding(0);
		this.uxTargetAuthenticationLayout.Name = "uxTargetAuthenticationLayout";
		this.uxTargetAuthenticationLayout.RowCount = 1;
		this.uxTargetAuthenticationLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
		this.uxTargetAuthenticationLayout.Size = new System.Drawing.Size(357, 26);
		this.uxTargetAuthenticationLayout.TabIndex = 2;
		// 
		// uxTargetUsernameValue
		// 
		this.uxTargetUsernameValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
		this.uxTargetUsernameValue.Location = new System.Drawing.Point(67, 3);
		this.uxTargetUsernameValue.Name = "uxTargetUsernameValue";
		this.uxTargetUsernameValue.Size = new System.Drawing.Size(109, 20);
		this.uxTargetUsernameValue.TabIndex = 1;
		// 
		// uxTargetPasswordLabel
		// 
		this.uxTargetPasswordLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.uxTargetPasswordLabel.AutoSize = true;
		this.uxTargetPasswordLabel.Location = new System.Drawing.Point(182, 6);
		this.uxTargetPasswordLabel.Name = "uxTargetPasswordLabel";
		this.uxTargetPasswordLabel.Size = new System.Drawing.Size(56, 13);
		this.uxTargetPasswordLabel.TabIndex = 2;
		this.uxTargetPasswordLabel.Text = "Password:";
		// 
		// uxTargetPasswordValue
		// 
		this.uxTargetPasswordValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
		this.uxTargetPasswordValue.Location = new System.Drawing.Point(244, 3);
		this.uxTargetPasswordValue.Name = "uxTargetPasswordValue";
		this.uxTargetPasswordValue.Size = new System.Drawing.Size(110, 20);
		this.uxTargetPasswordValue.TabIndex = 3;
		this.uxTargetPasswordValue.UseSystemPasswordChar = true;
		// 
		// uxTargetUsernameLabel
		// 
		this.uxTargetUsernameLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.uxTargetUsernameLabel.AutoSize = true;
		this.uxTargetUsernameLabel.Location = new System.Drawing.Point(3, 6);
		this.uxTargetUsernameLabel.Name = "uxTargetUsernameLabel";
		this.uxTargetUsernameLabel.Size = new System.Drawing.Size(58, 13);
		this.uxTargetUsernameLabel.TabIndex = 0;
		this.uxTargetUsernameLabel.Text = "Username:";
		// 
		// uxSourceGroup
		// 
		this.uxSourceGroup.AutoSize = true;
		this.uxSourceGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.uxSourceGroup.SetExpandedHeight(null);
		this.uxSourceGroup.Controls.Add(this.uxSourceGroupLayout);
		this.uxSourceGroup.Dock = System.Windows.Forms.DockStyle.Top;
		this.uxSourceGroup.Location = new System.Drawing.Point(3, 3);
		this.uxSourceGroup.Name = "uxSourceGroup";
		this.uxSourceGroup.Padding = new System.Windows.Forms.Padding(8);
		this.uxSourceGroup.SetCollapsible(false);
		this.uxSourceGroup.Size = new System.Drawing.Size(544, 87);
		this.uxSourceGroup.TabIndex = 1;
		this.uxSourceGroup.TabStop = false;
		this.uxSourceGroup.Text = "Source";
		// 
		// uxSourceGroupLayout
		// 
		this.uxSourceGroupLayout.AutoSize = true;
		this.uxSourceGroupLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.uxSourceGroupLayout.ColumnCount = 2;
		this.uxSourceGroupLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.uxSourceGroupLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100));
		this.uxSourceGroupLayout.Controls.Add(this.uxSourceFormat, 0, 0);
		this.uxSourceGroupLayout.Controls.Add(this.uxSourceLocationPanel, 1, 0);
		this.uxSourceGroupLayout.Dock = System.Windows.Forms.DockStyle.Top;
		this.uxSourceGroupLayout.Location = new System.Drawing.Point(8, 21);
		this.uxSourceGroupLayout.Name = "uxSourceGroupLayout";
		this.uxSourceGroupLayout.RowCount = 1;
		this.uxSourceGroupLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100));
		this.uxSourceGroupLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36));
		this.uxSourceGroupLayout.Size = new System.Drawing.Size(528, 58);
		this.uxSourceGroupLayout.TabIndex = 0;
		// 
		// uxSourceFormat
		// 
		this.uxSourceFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
		this.uxSourceFormat.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.uxSourceFormat.Location = new System.Drawing.Point(22, 14);
		this.uxSourceFormat.Margin = new System.Windows.Forms.Padding(22, 3, 3, 3);
		this.uxSourceFormat.SetMenu(null);
		this.uxSourceFormat.Name = "uxSourceFormat";
		this.uxSourceFormat.Padding = new System.Windows.Forms.Padding(3);
		this.uxSourceFormat.SetSelectedItem(null);
		this.uxSourceFormat.Size = new System.Drawing.Size(140, 30);
		this.uxSourceFormat.TabIndex = 0;
		this.uxSourceFormat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		this.uxSourceFormat.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
		this.uxSourceFormat.UseVisualStyleBackColor = true;
		this.uxSourceFormat.AddSelectedItemChanged(new System.EventHandler(this.SourceFormatChanged));
		// 
		// uxSourceLocationPanel
		// 
		this.uxSourceLocationPanel.AutoSize = true;
		this.uxSourceLocationPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.uxSourceLocationPanel.Controls.Add(this.uxSourcePathLayout);
		this.uxSourceLocationPanel.Controls.Add(this.uxSourceAuthenticationLayout);
		this.uxSourceLocationPanel.Dock = System.Windows.Forms.DockStyle.Top;
		this.uxSourceLocationPanel.Location = new System.Drawing.Point(168, 3);
		this.uxSourceLocationPanel.Name = "uxSourceLocationPanel";
		this.uxSourceLocationPanel.Size = new System.Drawing.Size(357, 52);
		this.uxSourceLocationPanel.TabIndex = 3;
		// 
		// uxSourcePathLayout
		// 
		this.uxSourcePathLayout.AutoSize = true;
		this.uxSourcePathLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.uxSourcePathLayout.ColumnCount = 1;
		this.uxSourcePathLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.uxSourcePathLayout.Controls.Add(this.uxSourcePath, 0, 0);
		this.uxSourcePathLayout.Dock = System.Windows.Forms.DockStyle.Top;
		this.uxSourcePathLayout.Location = new System.Drawing.Point(0, 26);
		this.uxSourcePathLayout.Name = "uxSourcePathLayout";
		this.uxSourcePathLayout.RowCount = 1;
		this.uxSourcePathLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.uxSourcePathLayout.Size = new System.Drawing.Size(357, 26);
		this.uxSourcePathLayout.TabIndex = 4;
		// 
		// uxSourcePath
		// 
		this.uxSourcePath.AllowDrop = true;
		this.uxSourcePath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
		this.uxSourcePath.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.uxSourcePath.SetBrowseButtonImage(((System.Drawing.Image)(resources.GetObject("uxSourcePath.BrowseButtonImage"))));
		this.uxSourcePath.Location = new System.Drawing.Point(3, 3);
		this.uxSourcePath.Name = "uxSourcePath";
		this.uxSourcePath.Size = new System.Drawing.Size(351, 20);
		this.uxSourcePath.TabIndex = 0;
		// 
		// uxSourceAuthenticationLayout
		// 
		this.uxSourceAuthenticationLayout.AutoSize = true;
		this.uxSourceAuthenticationLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
		this.uxSourceAuthenticationLayout.ColumnCount = 4;
		this.uxSourceAuthenticationLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.uxSourceAuthenticationLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.uxSourceAuthenticationLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		this.uxSourceAuthenticationLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
		this.uxSourceAuthenticationLayout.Controls.Add(this.uxSourceUsernameValue, 1, 0);
		this.uxSourceAuthenticationLayout.Controls.Add(this.uxSourcePasswordLabel, 2, 0);
		this.uxSourceAuthenticationLayout.Controls.Add(this.uxSourcePasswordValue, 3, 0);
		this.uxSourceAuthenticationLayout.Controls.Add(this.uxSourceUsernameLabel, 0, 0);
		this.uxSourceAuthenticationLayout.Dock = System.Windows.Forms.DockStyle.Top;
		this.uxSourceAuthenticationLayout.Location = new System.Drawing.Point(0, 0);
		this.uxSourceAuthenticationLayout.Margin = new System.Windows.Forms.Padding(0);
		this.uxSourceAuthenticationLayout.Name = "uxSourceAuthenticationLayout";
		this.uxSourceAuthenticationLayout.RowCount = 1;
		this.uxSourceAuthenticationLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
		this.uxSourceAuthenticationLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
		this.uxSourceAuthenticationLayout.Size = new System.Drawing.Size(357, 26);
		this.uxSourceAuthenticationLayout.TabIndex = 2;
		// 
		// uxSourceUsernameValue
		// 
		this.uxSourceUsernameValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
		this.uxSourceUsernameValue.Location = new System.Drawing.Point(67, 3);
		this.uxSourceUsernameValue.Name = "uxSourceUsernameValue";
		this.uxSourceUsernameValue.Size = new System.Drawing.Size(109, 20);
		this.uxSourceUsernameValue.TabIndex = 1;
		// 
		// uxSourcePasswordLabel
		// 
		this.uxSourcePasswordLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.uxSourcePasswordLabel.AutoSize = true;
		this.uxSourcePasswordLabel.Location = new System.Drawing.Point(182, 6);
		this.uxSourcePasswordLabel.Name = "uxSourcePasswordLabel";
		this.uxSourcePasswordLabel.Size = new System.Drawing.Size(56, 13);
		this.uxSourcePasswordLabel.TabIndex = 2;
		this.uxSourcePasswordLabel.Text = "Password:";
		// 
		// uxSourcePasswordValue
		// 
		this.uxSourcePasswordValue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
		this.uxSourcePasswordValue.Location = new System.Drawing.Point(244, 3);
		this.uxSourcePasswordValue.Name = "uxSourcePasswordValue";
		this.uxSourcePasswordValue.Size = new System.Drawing.Size(110, 20);
		this.uxSourcePasswordValue.TabIndex = 3;
		this.uxSourcePasswordValue.UseSystemPasswordChar = true;
		// 
		// uxSourceUsernameLabel
		// 
		this.uxSourceUsernameLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
		this.uxSourceUsernameLabel.AutoSize = true;
		this.uxSourceUsernameLabel.Location = new System.Drawing.Point(3, 6);
		this.uxSourceUsernameLabel.Name = "uxSourceUsernameLabel";
		this.uxSourceUsernameLabel.Size = new System.Drawing.Size(58, 13);
		this.uxSourceUsernameLabel.TabIndex = 0;
		this.uxSourceUsernameLabel.Text = "Username:";
		// 
		// SimpleActivityEditor
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.uxContentLayout);
		this.Name = "SimpleActivityEditor";
		this.Size = new System.Drawing.Size(550, 300);
		this.uxContentLayout.ResumeLayout(false);
		this.uxContentLayout.PerformLayout();
		this.uxOptionsGroup.ResumeLayout(false);
		this.uxOptionsGroup.PerformLayout();
		this.uxOptionsGroupLayout.ResumeLayout(false);
		this.uxOptionsGroupLayout.PerformLayout();
		this.uxActionGroup.ResumeLayout(false);
		this.uxActionGroup.PerformLayout();
		this.uxActionGroupLayout.ResumeLayout(false);
		this.uxActionGroupLayout.PerformLayout();
		this.uxTargetGroup.ResumeLayout(false);
		this.uxTargetGroup.PerformLayout();
		this.uxTargetGroupLayout.ResumeLayout(false);
		this.uxTargetGroupLayout.PerformLayout();
		this.uxTargetLocationPanel.ResumeLayout(false);
		this.uxTargetLocationPanel.PerformLayout();
		this.uxTargetPathLayout.ResumeLayout(false);
		this.uxTargetAuthenticationLayout.ResumeLayout(false);
		this.uxTargetAuthenticationLayout.PerformLayout();
		this.uxSourceGroup.ResumeLayout(false);
		this.uxSourceGroup.PerformLayout();
		this.uxSourceGroupLayout.ResumeLayout(false);
		this.uxSourceGroupLayout.PerformLayout();
		this.uxSourceLocationPanel.ResumeLayout(false);
		this.uxSourceLocationPanel.PerformLayout();
		this.uxSourcePathLayout.ResumeLayout(false);
		this.uxSourceAuthenticationLayout.ResumeLayout(false);
		this.uxSourceAuthenticationLayout.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();

	}

	#endregion

	private System.ComponentModel.IContainer components;
	private TableLayout uxContentLayout;
	private CollapsibleDetailsGroup uxTargetGroup;
	private TableLayout uxTargetGroupLayout;
	private ActionDropDownButton uxTargetFormat;
	private CollapsibleDetailsGroup uxSourceGroup;
	private TableLayout uxSourceGroupLayout;
	private ActionDropDownButton uxSourceFormat;
	private FileSelector uxSourcePath;
	private FileSelector uxTargetPath;
	private CollapsibleDetailsGroup uxActionGroup;
	private TableLayout uxActionGroupLayout;
	private ActionDropDownButton uxAction;
	private System.Windows.Forms.Label uxActionDescription;
	private System.Windows.Forms.ContextMenuStrip uxFormatMenu;
	private System.Windows.Forms.ContextMenuStrip uxFormatMenu_1;
	private CollapsibleDetailsGroup uxOptionsGroup;
	private TableLayout uxOptionsGroupLayout;
	private System.Windows.Forms.CheckBox uxBackup;
	private System.Windows.Forms.TableLayoutPanel uxSourceAuthenticationLayout;
	private System.Windows.Forms.Label uxSourceUsernameLabel;
	private System.Windows.Forms.TextBox uxSourcePasswordValue;
	private System.Windows.Forms.Label uxSourcePasswordLabel;
	private System.Windows.Forms.TextBox uxSourceUsernameValue;
	private System.Windows.Forms.TableLayoutPanel uxTargetAuthenticationLayout;
	private System.Windows.Forms.TextBox uxTargetUsernameValue;
	private System.Windows.Forms.Label uxTargetPasswordLabel;
	private System.Windows.Forms.TextBox uxTargetPasswordValue;
	private System.Windows.Forms.Label uxTargetUsernameLabel;
	private System.Windows.Forms.Panel uxSourceLocationPanel;
	private System.Windows.Forms.Panel uxTargetLocationPanel;
	private System.Windows.Forms.TableLayoutPanel uxSourcePathLayout;
	private System.Windows.Forms.TableLayoutPanel uxTargetPathLayout;
}
