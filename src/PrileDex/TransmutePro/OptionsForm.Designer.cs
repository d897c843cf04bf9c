using System;

namespace PrileDex.TransmutePro
{
    partial class OptionsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
            this.uxCategories = new System.Windows.Forms.ListBox();
            this.uxGeneralLayout = new System.Windows.Forms.TableLayoutPanel();
            this.uxUpdateCheckerGroup = new System.Windows.Forms.GroupBox();
            this.uxUpdateCheckerLayout = new System.Windows.Forms.TableLayoutPanel();
            this.uxCheckForUpdates = new System.Windows.Forms.CheckBox();
            this.uxUpdateCheckFrequency = new System.Windows.Forms.ComboBox();
            this.uxPrivacyGroup = new System.Windows.Forms.GroupBox();
            this.uxHistoryLayout = new System.Windows.Forms.TableLayoutPanel();
            this.uxClearHistory = new System.Windows.Forms.Button();
            this.uxSettings = new System.Windows.Forms.Panel();
            this.uxMainLayout = new System.Windows.Forms.TableLayoutPanel();
            this.uxButtonLayout = new System.Windows.Forms.TableLayoutPanel();
            this.uxOK = new System.Windows.Forms.Button();
            this.uxCancel = new System.Windows.Forms.Button();
            this.uxGeneralLayout.SuspendLayout();
            this.uxUpdateCheckerGroup.SuspendLayout();
            this.uxUpdateCheckerLayout.SuspendLayout();
            this.uxPrivacyGroup.SuspendLayout();
            this.uxHistoryLayout.SuspendLayout();
            this.uxSettings.SuspendLayout();
            this.uxMainLayout.SuspendLayout();
            this.uxButtonLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxCategories
            // 
            this.uxCategories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxCategories.FormattingEnabled = true;
            this.uxCategories.IntegralHeight = false;
            this.uxCategories.Location = new System.Drawing.Point(8, 8);
            this.uxCategories.Name = "uxCategories";
            this.uxCategories.Size = new System.Drawing.Size(118, 273);
            this.uxCategories.TabIndex = 0;
            this.uxCategories.Visible = false;
            // 
            // uxGeneralLayout
            // 
            this.uxGeneralLayout.ColumnCount = 1;
            this.uxGeneralLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.uxGeneralLayout.Controls.Add(this.uxUpdateCheckerGroup, 0, 1);
            this.uxGeneralLayout.Controls.Add(this.uxPrivacyGroup, 0, 0);
            this.uxGeneralLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxGeneralLayout.Location = new System.Drawing.Point(0, 0);
            this.uxGeneralLayout.Name = "uxGeneralLayout";
            this.uxGeneralLayout.RowCount = 3;
            this.uxGeneralLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.uxGeneralLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.uxGeneralLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.uxGeneralLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.uxGeneralLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.uxGeneralLayout.Size = new System.Drawing.Size(254, 273);
            this.uxGeneralLayout.TabIndex = 0;
            this.uxGeneralLayout.Paint += new System.Windows.Forms.PaintEventHandler(this.uxGeneralLayout_Paint);
            // 
            // uxUpdateCheckerGroup
            // 
            this.uxUpdateCheckerGroup.AutoSize = true;
            this.uxUpdateCheckerGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uxUpdateCheckerGroup.Controls.Add(this.uxUpdateCheckerLayout);
            this.uxUpdateCheckerGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxUpdateCheckerGroup.Location = new System.Drawing.Point(3, 75);
            this.uxUpdateCheckerGroup.Margin = new System.Windows.Forms.Padding(3, 11, 3, 3);
            this.uxUpdateCheckerGroup.Name = "uxUpdateCheckerGroup";
            this.uxUpdateCheckerGroup.Padding = new System.Windows.Forms.Padding(8, 8, 8, 8);
            this.uxUpdateCheckerGroup.Size = new System.Drawing.Size(248, 83);
            this.uxUpdateCheckerGroup.TabIndex = 1;
            this.uxUpdateCheckerGroup.TabStop = false;
            this.uxUpdateCheckerGroup.Text = "Update Checker";
            // 
            // uxUpdateCheckerLayout
            // 
            this.uxUpdateCheckerLayout.AutoSize = true;
            this.uxUpdateCheckerLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uxUpdateCheckerLayout.ColumnCount = 1;
            this.uxUpdateCheckerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.uxUpdateCheckerLayout.Controls.Add(this.uxCheckForUpdates, 0, 0);
            this.uxUpdateCheckerLayout.Controls.Add(this.uxUpdateCheckFrequency, 0, 1);
            this.uxUpdateCheckerLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxUpdateCheckerLayout.Location = new System.Drawing.Point(8, 21);
            this.uxUpdateCheckerLayout.Name = "uxUpdateCheckerLayout";
            this.uxUpdateCheckerLayout.RowCount = 2;
            this.uxUpdateCheckerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.uxUpdateCheckerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.uxUpdateCheckerLayout.Size = new System.Drawing.Size(232, 54);
            this.uxUpdateCheckerLayout.TabIndex = 0;
            // 
            // uxCheckForUpdates
            // 
            this.uxCheckForUpdates.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.uxCheckForUpdates.AutoSize = true;
            this.uxCheckForUpdates.Location = new System.Drawing.Point(22, 5);
            this.uxCheckForUpdates.Margin = new System.Windows.Forms.Padding(22, 3, 3, 3);
            this.uxCheckForUpdates.Name = "uxCheckForUpdates";
            this.uxCheckForUpdates.Size = new System.Drawing.Size(207, 17);
            this.uxCheckForUpdates.TabIndex = 0;
            this.uxCheckForUpdates.Text = "Check for updates automatically:";
            this.uxCheckForUpdates.UseVisualStyleBackColor = true;
            this.uxCheckForUpdates.CheckedChanged += new System.EventHandler(this.uxCheckForUpdates_CheckedChanged);
            // 
            // uxUpdateCheckFrequency
            // 
            this.uxUpdateCheckFrequency.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.uxUpdateCheckFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.uxUpdateCheckFrequency.FormattingEnabled = true;
            this.uxUpdateCheckFrequency.Items.AddRange(new object[] {
            "Every Day",
            "Every Week",
            "Every Month"});
            this.uxUpdateCheckFrequency.Location = new System.Drawing.Point(22, 30);
            this.uxUpdateCheckFrequency.Margin = new System.Windows.Forms.Padding(22, 3, 3, 3);
            this.uxUpdateCheckFrequency.Name = "uxUpdateCheckFrequency";
            this.uxUpdateCheckFrequency.Size = new System.Drawing.Size(207, 21);
            this.uxUpdateCheckFrequency.TabIndex = 1;
            // 
            // uxPrivacyGroup
            // 
            this.uxPrivacyGroup.AutoSize = true;
            this.uxPrivacyGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uxPrivacyGroup.Controls.Add(this.uxHistoryLayout);
            this.uxPrivacyGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxPrivacyGroup.Location = new System.Drawing.Point(3, 3);
            this.uxPrivacyGroup.Name = "uxPrivacyGroup";
            this.uxPrivacyGroup.Padding = new System.Windows.Forms.Padding(8, 8, 8, 8);
            this.uxPrivacyGroup.Size = new System.Drawing.Size(248, 58);
            this.uxPrivacyGroup.TabIndex = 0;
            this.uxPrivacyGroup.TabStop = false;
            this.uxPrivacyGroup.Text = "Privacy";
            // 
            // uxHistoryLayout
            // 
            this.uxHistoryLayout.AutoSize = true;
            this.uxHistoryLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uxHistoryLayout.ColumnCount = 1;
            this.uxHistoryLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.uxHistoryLayout.Controls.Add(this.uxClearHistory, 0, 0);
            this.uxHistoryLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxHistoryLayout.Location = new System.Drawing.Point(8, 21);
            this.uxHistoryLayout.Name = "uxHistoryLayout";
            this.uxHistoryLayout.RowCount = 1;
            this.uxHistoryLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.uxHistoryLayout.Size = new System.Drawing.Size(232, 29);
            this.uxHistoryLayout.TabIndex = 0;
            // 
            // uxClearHistory
            // 
            this.uxClearHistory.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.uxClearHistory.Location = new System.Drawing.Point(22, 3);
            this.uxClearHistory.Margin = new System.Windows.Forms.Padding(22, 3, 3, 3);
            this.uxClearHistory.Name = "uxClearHistory";
            this.uxClearHistory.Size = new System.Drawing.Size(207, 23);
            this.uxClearHistory.TabIndex = 0;
            this.uxClearHistory.Text = "Clear Filter History";
            this.uxClearHistory.UseVisualStyleBackColor = true;
            this.uxClearHistory.Click += new System.EventHandler(this.uxClearHistory_Click);
            // 
            // uxSettings
            // 
            this.uxSettings.Controls.Add(this.uxGeneralLayout);
            this.uxSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxSettings.Location = new System.Drawing.Point(132, 8);
            this.uxSettings.Name = "uxSettings";
            this.uxSettings.Size = new System.Drawing.Size(254, 273);
            this.uxSettings.TabIndex = 2;
            // 
            // uxMainLayout
            // 
            this.uxMainLayout.ColumnCount = 2;
            this.uxMainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.uxMainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.uxMainLayout.Controls.Add(this.uxButtonLayout, 0, 1);
            this.uxMainLayout.Controls.Add(this.uxCategories, 0, 0);
            this.uxMainLayout.Controls.Add(this.uxSettings, 1, 0);
            this.uxMainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxMainLayout.Location = new System.Drawing.Point(0, 0);
            this.uxMainLayout.Name = "uxMainLayout";
            this.uxMainLayout.Padding = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.uxMainLayout.RowCount = 2;
            this.uxMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.uxMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.uxMainLayout.Size = new System.Drawing.Size(394, 318);
            this.uxMainLayout.TabIndex = 1;
            // 
            // uxButtonLayout
            // 
            this.uxButtonLayout.AutoSize = true;
            this.uxButtonLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.uxButtonLayout.ColumnCount = 3;
            this.uxMainLayout.SetColumnSpan(this.uxButtonLayout, 2);
            this.uxButtonLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.uxButtonLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.uxButtonLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.uxButtonLayout.Controls.Add(this.uxCancel, 2, 0);
            this.uxButtonLayout.Controls.Add(this.uxOK, 1, 0);
            this.uxButtonLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxButtonLayout.Location = new System.Drawing.Point(5, 290);
            this.uxButtonLayout.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.uxButtonLayout.Name = "uxButtonLayout";
            this.uxButtonLayout.RowCount = 1;
            this.uxButtonLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.uxButtonLayout.Size = new System.Drawing.Size(384, 23);
            this.uxButtonLayout.TabIndex = 0;
            // 
            // uxOK
            // 
            this.uxOK.AutoSize = true;
            this.uxOK.Location = new System.Drawing.Point(223, 0);
            this.uxOK.Margin = new System.Windows.Forms.Padding(5, 0, 3, 0);
            this.uxOK.Name = "uxOK";
            this.uxOK.Size = new System.Drawing.Size(75, 23);
            this.uxOK.TabIndex = 0;
            this.uxOK.Text = "OK";
            this.uxOK.UseVisualStyleBackColor = true;
            this.uxOK.Click += new System.EventHandler(this.uxOK_Click);
            // 
            // uxCancel
            // 
            this.uxCancel.AutoSize = true;
            this.uxCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxCancel.Location = new System.Drawing.Point(306, 0);
            this.uxCancel.Margin = new System.Windows.Forms.Padding(5, 0, 3, 0);
            this.uxCancel.Name = "uxCancel";
            this.uxCancel.Size = new System.Drawing.Size(75, 23);
            this.uxCancel.TabIndex = 1;
            this.uxCancel.Text = "Cancel";
            this.uxCancel.UseVisualStyleBackColor = true;
            this.uxCancel.Click += new System.EventHandler(this.uxCancel_Click);
            // 
            // OptionsForm
            // 
            this.AcceptButton = this.uxOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.uxCancel;
            this.ClientSize = new System.Drawing.Size(394, 318);
            this.Controls.Add(this.uxMainLayout);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.uxGeneralLayout.ResumeLayout(false);
            this.uxGeneralLayout.PerformLayout();
            this.uxUpdateCheckerGroup.ResumeLayout(false);
            this.uxUpdateCheckerGroup.PerformLayout();
            this.uxUpdateCheckerLayout.ResumeLayout(false);
            this.uxUpdateCheckerLayout.PerformLayout();
            this.uxPrivacyGroup.ResumeLayout(false);
            this.uxPrivacyGroup.PerformLayout();
            this.uxHistoryLayout.ResumeLayout(false);
            this.uxSettings.ResumeLayout(false);
            this.uxMainLayout.ResumeLayout(false);
            this.uxMainLayout.PerformLayout();
            this.uxButtonLayout.ResumeLayout(false);
            this.uxButtonLayout.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel uxMainLayout;
        private System.Windows.Forms.TableLayoutPanel uxButtonLayout;
        private System.Windows.Forms.Button uxCancel;
        private System.Windows.Forms.Button uxOK;
        private System.Windows.Forms.ListBox uxCategories;
        private System.Windows.Forms.Panel uxSettings;
        private System.Windows.Forms.TableLayoutPanel uxGeneralLayout;
        private System.Windows.Forms.GroupBox uxUpdateCheckerGroup;
        private System.Windows.Forms.TableLayoutPanel uxUpdateCheckerLayout;
        private System.Windows.Forms.CheckBox uxCheckForUpdates;
        private System.Windows.Forms.ComboBox uxUpdateCheckFrequency;
        private System.Windows.Forms.GroupBox uxPrivacyGroup;
        private System.Windows.Forms.TableLayoutPanel uxHistoryLayout;
        private System.Windows.Forms.Button uxClearHistory;
    }
}
