using System;
using System.ComponentModel;

using System.Drawing;
using System.Windows.Forms;

sealed partial class EditActivityDialog
{
    #region Instance Fields

	private IContainer components;

    private TableLayout uxContentLayout;
	private TableLayoutPanel uxButtonLayout;
	private Button uxCancel;
	private Button uxOK;
    private Button uxMode;
    private DoubleBufferedPanel uxActivityEditorContainer;
    #endregion


    #region Methods

    protected override void Dispose(Boolean disposing)
    {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditActivityDialog));
        this.uxContentLayout = new TableLayout();
        this.uxButtonLayout = new System.Windows.Forms.TableLayoutPanel();
        this.uxMode = new System.Windows.Forms.Button();
        this.uxCancel = new System.Windows.Forms.Button();
        this.uxOK = new System.Windows.Forms.Button();
        this.uxActivityEditorContainer = new DoubleBufferedPanel();
        this.uxContentLayout.SuspendLayout();
        this.uxButtonLayout.SuspendLayout();
        this.SuspendLayout();
        // 
        // uxContentLayout
        // 
        this.uxContentLayout.ColumnCount = 1;
        this.uxContentLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.uxContentLayout.Controls.Add(this.uxButtonLayout, 0, 1);
        this.uxContentLayout.Controls.Add(this.uxActivityEditorContainer, 0, 0);
        this.uxContentLayout.Dock = System.Windows.Forms.DockStyle.Fill;
        this.uxContentLayout.Location = new System.Drawing.Point(3, 3);
        this.uxContentLayout.Name = "uxContentLayout";
        this.uxContentLayout.RowCount = 2;
        this.uxContentLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.uxContentLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
        this.uxContentLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
        this.uxContentLayout.Size = new System.Drawing.Size(808, 368);
        this.uxContentLayout.TabIndex = 3;
        // 
        // uxButtonLayout
        // 
        this.uxButtonLayout.AutoSize = true;
        this.uxButtonLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        this.uxButtonLayout.ColumnCount = 3;
        this.uxButtonLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.uxButtonLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.uxButtonLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
        this.uxButtonLayout.Controls.Add(this.uxMode, 0, 0);
        this.uxButtonLayout.Controls.Add(this.uxCancel, 2, 0);
        this.uxButtonLayout.Controls.Add(this.uxOK, 1, 0);
        this.uxButtonLayout.Dock = System.Windows.Forms.DockStyle.Fill;
        this.uxButtonLayout.Location = new System.Drawing.Point(6, 326);
        this.uxButtonLayout.Margin = new System.Windows.Forms.Padding(6, 2, 6, 3);
        this.uxButtonLayout.Name = "uxButtonLayout";
        this.uxButtonLayout.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
        this.uxButtonLayout.RowCount = 1;
        this.uxButtonLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        this.uxButtonLayout.Size = new System.Drawing.Size(796, 39);
        this.uxButtonLayout.TabIndex = 4;
        this.uxButtonLayout.Paint += new System.Windows.Forms.PaintEventHandler(this.uxButtonLayout_Paint);
        // 
        // uxMode
        // 
        this.uxMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
        this.uxMode.AutoSize = true;
        this.uxMode.Location = new System.Drawing.Point(0, 12);
        this.uxMode.Margin = new System.Windows.Forms.Padding(0, 3, 12, 3);
        this.uxMode.Name = "uxMode";
        this.uxMode.Padding = new System.Windows.Forms.Padding(20, 0, 20, 0);
        this.uxMode.Size = new System.Drawing.Size(130, 23);
        this.uxMode.TabIndex = 2;
        this.uxMode.Text = "Express Mode";
        this.uxMode.UseVisualStyleBackColor = true;
        this.uxMode.Click += new System.EventHandler(this.uxMode_Click);
        // 
        // uxCancel
        // 
        this.uxCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.uxCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.uxCancel.Location = new System.Drawing.Point(721, 11);
        this.uxCancel.Margin = new System.Windows.Forms.Padding(12, 3, 0, 3);
        this.uxCancel.Name = "uxCancel";
        this.uxCancel.Size = new System.Drawing.Size(75, 25);
        this.uxCancel.TabIndex = 1;
        this.uxCancel.Text = "Cancel";
        this.uxCancel.UseVisualStyleBackColor = true;
        this.uxCancel.Click += new System.EventHandler(this.uxCancel_Click);
        // 
        // uxOK
        // 
        this.uxOK.Anchor = System.Windows.Forms.AnchorStyles.Right;
        this.uxOK.Location = new System.Drawing.Point(634, 11);
        this.uxOK.Margin = new System.Windows.Forms.Padding(12, 3, 0, 3);
        this.uxOK.Name = "uxOK";
        this.uxOK.Size = new System.Drawing.Size(75, 25);
        this.uxOK.TabIndex = 0;
        this.uxOK.Text = "OK";
        this.uxOK.UseVisualStyleBackColor = true;
        this.uxOK.Click += new System.EventHandler(this.uxOK_Click);
        // 
        // uxActivityEditorContainer
        // 
        this.uxActivityEditorContainer.Dock = System.Windows.Forms.DockStyle.Fill;
        this.uxActivityEditorContainer.Location = new System.Drawing.Point(3, 3);
        this.uxActivityEditorContainer.Name = "uxActivityEditorContainer";
        this.uxActivityEditorContainer.Size = new System.Drawing.Size(802, 318);
        this.uxActivityEditorContainer.TabIndex = 5;
        // 
        // EditActivityDialog
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(814, 374);
        this.Controls.Add(this.uxContentLayout);
        this.DoubleBuffered = true;
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.Name = "EditActivityDialog";
        this.Padding = new System.Windows.Forms.Padding(3);
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Activity Editor";
        this.uxContentLayout.ResumeLayout(false);
        this.uxContentLayout.PerformLayout();
        this.uxButtonLayout.ResumeLayout(false);
        this.uxButtonLayout.PerformLayout();
        this.ResumeLayout(false);
    }
    #endregion
}
