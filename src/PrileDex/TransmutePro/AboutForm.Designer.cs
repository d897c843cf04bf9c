namespace PrileDex.TransmutePro {
    internal sealed partial class AboutForm : System.Windows.Forms.Form {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TableLayoutPanel uxMainLayout;
        private System.Windows.Forms.PictureBox uxLogo;
        private System.Windows.Forms.Label uxProduct;
        private System.Windows.Forms.Label uxRightsReserved;
        private System.Windows.Forms.Label uxCopyright;
        private System.Windows.Forms.Button uxOK;
        private System.Windows.Forms.LinkLabel uxWebSite;
        private System.Windows.Forms.Label uxFramework;
        private System.Windows.Forms.TabControl uxTabs;
        private System.Windows.Forms.TabPage uxAcknowledgmentsPage;
        private System.Windows.Forms.TextBox uxAcknowledgmentsInfo;
        private System.Windows.Forms.TabPage uxRegInfoPage;
        private System.Windows.Forms.TableLayoutPanel uxRegInfoLayout;
        private System.Windows.Forms.Label uxLicenseKind;
        private System.Windows.Forms.Label uxLicensee;
        private System.Windows.Forms.Label uxLicenseeLabel;
        private System.Windows.Forms.Label uxLicenseKindLabel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            this.uxMainLayout = new System.Windows.Forms.TableLayoutPanel();
            this.uxFramework = new System.Windows.Forms.Label();
            this.uxLogo = new System.Windows.Forms.PictureBox();
            this.uxProduct = new System.Windows.Forms.Label();
            this.uxOK = new System.Windows.Forms.Button();
            this.uxWebSite = new System.Windows.Forms.LinkLabel();
            this.uxRightsReserved = new System.Windows.Forms.Label();
            this.uxCopyright = new System.Windows.Forms.Label();
            this.uxTabs = new System.Windows.Forms.TabControl();
            this.uxRegInfoPage = new System.Windows.Forms.TabPage();
            this.uxRegInfoLayout = new System.Windows.Forms.TableLayoutPanel();
            this.uxLicenseKind = new System.Windows.Forms.Label();
            this.uxLicensee = new System.Windows.Forms.Label();
            this.uxLicenseeLabel = new System.Windows.Forms.Label();
            this.uxLicenseKindLabel = new System.Windows.Forms.Label();
            this.uxAcknowledgmentsPage = new System.Windows.Forms.TabPage();
            this.uxAcknowledgmentsInfo = new System.Windows.Forms.TextBox();
            this.uxMainLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxLogo)).BeginInit();
            this.uxTabs.SuspendLayout();
            this.uxRegInfoPage.SuspendLayout();
            this.uxRegInfoLayout.SuspendLayout();
            this.uxAcknowledgmentsPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // uxMainLayout
            // 
            this.uxMainLayout.ColumnCount = 3;
            this.uxMainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.uxMainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.uxMainLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.uxMainLayout.Controls.Add(this.uxFramework, 1, 4);
            this.uxMainLayout.Controls.Add(this.uxLogo, 0, 0);
            this.uxMainLayout.Controls.Add(this.uxProduct, 1, 0);
            this.uxMainLayout.Controls.Add(this.uxOK, 2, 0);
            this.uxMainLayout.Controls.Add(this.uxWebSite, 1, 3);
            this.uxMainLayout.Controls.Add(this.uxRightsReserved, 1, 2);
            this.uxMainLayout.Controls.Add(this.uxCopyright, 1, 1);
            this.uxMainLayout.Controls.Add(this.uxTabs, 1, 5);
            this.uxMainLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxMainLayout.Location = new System.Drawing.Point(9, 9);
            this.uxMainLayout.Name = "uxMainLayout";
            this.uxMainLayout.RowCount = 6;
            this.uxMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.uxMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.uxMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.uxMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.uxMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.uxMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.uxMainLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.uxMainLayout.Size = new System.Drawing.Size(426, 241);
            this.uxMainLayout.TabIndex = 0;
            // 
            // uxFramework
            // 
            this.uxFramework.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.uxFramework.AutoSize = true;
            this.uxMainLayout.SetColumnSpan(this.uxFramework, 2);
            this.uxFramework.Location = new System.Drawing.Point(54, 89);
            this.uxFramework.Margin = new System.Windows.Forms.Padding(6, 6, 3, 6);
            this.uxFramework.MaximumSize = new System.Drawing.Size(0, 17);
            this.uxFramework.Name = "uxFramework";
            this.uxFramework.Size = new System.Drawing.Size(369, 13);
            this.uxFramework.TabIndex = 26;
            this.uxFramework.Text = "Running on Microsoft .NET Framework {0}";
            this.uxFramework.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uxLogo
            // 
            this.uxLogo.Image = ((System.Drawing.Image)(ImageResources.GetTransmute32x32Image()));
            this.uxLogo.Location = new System.Drawing.Point(8, 3);
            this.uxLogo.Margin = new System.Windows.Forms.Padding(8, 3, 8, 3);
            this.uxLogo.Name = "uxLogo";
            this.uxMainLayout.SetRowSpan(this.uxLogo, 5);
            this.uxLogo.Size = new System.Drawing.Size(32, 32);
            this.uxLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.uxLogo.TabIndex = 12;
            this.uxLogo.TabStop = false;
            // 
            // uxProduct
            // 
            this.uxProduct.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.uxProduct.AutoSize = true;
            this.uxProduct.Location = new System.Drawing.Point(54, 3);
            this.uxProduct.Margin = new System.Windows.Forms.Padding(6, 3, 3, 2);
            this.uxProduct.MaximumSize = new System.Drawing.Size(0, 17);
            this.uxProduct.Name = "uxProduct";
            this.uxProduct.Size = new System.Drawing.Size(288, 13);
            this.uxProduct.TabIndex = 19;
            this.uxProduct.Text = "Transmute Pro";
            this.uxProduct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uxOK
            // 
            this.uxOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.uxOK.AutoSize = true;
            this.uxOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uxOK.Location = new System.Drawing.Point(348, 3);
            this.uxOK.Name = "uxOK";
            this.uxOK.Padding = new System.Windows.Forms.Padding(14, 1, 14, 1);
            this.uxMainLayout.SetRowSpan(this.uxOK, 4);
            this.uxOK.Size = new System.Drawing.Size(75, 25);
            this.uxOK.TabIndex = 0;
            this.uxOK.Text = "&OK";
            // 
            // uxWebSite
            // 
            this.uxWebSite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.uxWebSite.AutoSize = true;
            this.uxWebSite.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.uxWebSite.Location = new System.Drawing.Point(54, 61);
            this.uxWebSite.Margin = new System.Windows.Forms.Padding(6, 9, 3, 9);
            this.uxWebSite.Name = "uxWebSite";
            this.uxWebSite.Size = new System.Drawing.Size(288, 13);
            this.uxWebSite.TabIndex = 1;
            this.uxWebSite.TabStop = true;
            this.uxWebSite.Text = "http://www.app-homepage.example";
            this.uxWebSite.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.uxWebSite_LinkClicked);
            // 
            // uxRightsReserved
            // 
            this.uxRightsReserved.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.uxRightsReserved.AutoSize = true;
            this.uxRightsReserved.Location = new System.Drawing.Point(54, 37);
            this.uxRightsReserved.Margin = new System.Windows.Forms.Padding(6, 2, 3, 2);
            this.uxRightsReserved.MaximumSize = new System.Drawing.Size(0, 17);
            this.uxRightsReserved.Name = "uxRightsReserved";
            this.uxRightsReserved.Size = new System.Drawing.Size(288, 13);
            this.uxRightsReserved.TabIndex = 0;
            this.uxRightsReserved.Text = "All Rights Reserved";
            this.uxRightsReserved.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uxCopyright
            // 
            this.uxCopyright.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.uxCopyright.AutoSize = true;
            this.uxCopyright.Location = new System.Drawing.Point(54, 20);
            this.uxCopyright.Margin = new System.Windows.Forms.Padding(6, 2, 3, 2);
            this.uxCopyright.MaximumSize = new System.Drawing.Size(0, 17);
            this.uxCopyright.Name = "uxCopyright";
            this.uxCopyright.Size = new System.Drawing.Size(288, 13);
            this.uxCopyright.TabIndex = 21;
            this.uxCopyright.Text = "Copyright © 2015 {0}";
            this.uxCopyright.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uxTabs
            // 
            this.uxMainLayout.SetColumnSpan(this.uxTabs, 2);
            this.uxTabs.Controls.Add(this.uxRegInfoPage);
            this.uxTabs.Controls.Add(this.uxAcknowledgmentsPage);
            this.uxTabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxTabs.Location = new System.Drawing.Point(51, 119);
            this.uxTabs.Margin = new System.Windows.Forms.Padding(3, 11, 3, 3);
            this.uxTabs.Name = "uxTabs";
            this.uxTabs.SelectedIndex = 0;
            this.uxTabs.Size = new System.Drawing.Size(372, 119);
            this.uxTabs.TabIndex = 2;
            // 
            // uxRegInfoPage
            // 
            this.uxRegInfoPage.Controls.Add(this.uxRegInfoLayout);
            this.uxRegInfoPage.Location = new System.Drawing.Point(4, 22);
            this.uxRegInfoPage.Name = "uxRegInfoPage";
            this.uxRegInfoPage.Padding = new System.Windows.Forms.Padding(3);
            this.uxRegInfoPage.Size = new System.Drawing.Size(364, 93);
            this.uxRegInfoPage.TabIndex = 2;
            this.uxRegInfoPage.Text = "Registration Info";
            // 
            // uxRegInfoLayout
            // 
            this.uxRegInfoLayout.ColumnCount = 2;
            this.uxRegInfoLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.uxRegInfoLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.uxRegInfoLayout.Controls.Add(this.uxLicenseKind, 1, 1);
            this.uxRegInfoLayout.Controls.Add(this.uxLicensee, 1, 0);
            this.uxRegInfoLayout.Controls.Add(this.uxLicenseeLabel, 0, 0);
            this.uxRegInfoLayout.Controls.Add(this.uxLicenseKindLabel, 0, 1);
            this.uxRegInfoLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxRegInfoLayout.Location = new System.Drawing.Point(3, 3);
            this.uxRegInfoLayout.Name = "uxRegInfoLayout";
            this.uxRegInfoLayout.RowCount = 3;
            this.uxRegInfoLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.uxRegInfoLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.uxRegInfoLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.uxRegInfoLayout.Size = new System.Drawing.Size(358, 87);
            this.uxRegInfoLayout.TabIndex = 0;
            // 
            // uxLicenseKind
            // 
            this.uxLicenseKind.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.uxLicenseKind.AutoSize = true;
            this.uxLicenseKind.Location = new System.Drawing.Point(56, 29);
            this.uxLicenseKind.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.uxLicenseKind.Name = "uxLicenseKind";
            this.uxLicenseKind.Size = new System.Drawing.Size(0, 13);
            this.uxLicenseKind.TabIndex = 3;
            // 
            // uxLicensee
            // 
            this.uxLicensee.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.uxLicensee.AutoSize = true;
            this.uxLicensee.Location = new System.Drawing.Point(56, 8);
            this.uxLicensee.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.uxLicensee.Name = "uxLicensee";
            this.uxLicensee.Size = new System.Drawing.Size(0, 13);
            this.uxLicensee.TabIndex = 2;
            // 
            // uxLicenseeLabel
            // 
            this.uxLicenseeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.uxLicenseeLabel.AutoSize = true;
            this.uxLicenseeLabel.Location = new System.Drawing.Point(3, 8);
            this.uxLicenseeLabel.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.uxLicenseeLabel.Name = "uxLicenseeLabel";
            this.uxLicenseeLabel.Size = new System.Drawing.Size(38, 13);
            this.uxLicenseeLabel.TabIndex = 0;
            this.uxLicenseeLabel.Text = "Name:";
            // 
            // uxLicenseKindLabel
            // 
            this.uxLicenseKindLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Left));
            this.uxLicenseKindLabel.AutoSize = true;
            this.uxLicenseKindLabel.Location = new System.Drawing.Point(3, 29);
            this.uxLicenseKindLabel.Margin = new System.Windows.Forms.Padding(3, 8, 3, 0);
            this.uxLicenseKindLabel.Name = "uxLicenseKindLabel";
            this.uxLicenseKindLabel.Size = new System.Drawing.Size(47, 13);
            this.uxLicenseKindLabel.TabIndex = 1;
            this.uxLicenseKindLabel.Text = "License:";
            // 
            // uxAcknowledgmentsPage
            // 
            this.uxAcknowledgmentsPage.Controls.Add(this.uxAcknowledgmentsInfo);
            this.uxAcknowledgmentsPage.Location = new System.Drawing.Point(4, 22);
            this.uxAcknowledgmentsPage.Name = "uxAcknowledgmentsPage";
            this.uxAcknowledgmentsPage.Padding = new System.Windows.Forms.Padding(3);
            this.uxAcknowledgmentsPage.Size = new System.Drawing.Size(364, 93);
            this.uxAcknowledgmentsPage.TabIndex = 0;
            this.uxAcknowledgmentsPage.Text = "Acknowledgments";
            // 
            // uxAcknowledgmentsInfo
            // 
            this.uxAcknowledgmentsInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uxAcknowledgmentsInfo.Location = new System.Drawing.Point(3, 3);
            this.uxAcknowledgmentsInfo.Multiline = true;
            this.uxAcknowledgmentsInfo.Name = "uxAcknowledgmentsInfo";
            this.uxAcknowledgmentsInfo.ReadOnly = true;
            this.uxAcknowledgmentsInfo.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.uxAcknowledgmentsInfo.Size = new System.Drawing.Size(358, 87);
            this.uxAcknowledgmentsInfo.TabIndex = 0;
            // 
            // AboutForm
            // 
            this.AcceptButton = this.uxOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 259);
            this.Controls.Add(this.uxMainLayout);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.Padding = new System.Windows.Forms.Padding(9);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About Transmute Pro";
            this.uxMainLayout.ResumeLayout(false);
            this.uxMainLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uxLogo)).EndInit();
            this.uxTabs.ResumeLayout(false);
            this.uxRegInfoPage.ResumeLayout(false);
            this.uxRegInfoLayout.ResumeLayout(false);
            this.uxRegInfoLayout.PerformLayout();
            this.uxAcknowledgmentsPage.ResumeLayout(false);
            this.uxAcknowledgmentsPage.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
