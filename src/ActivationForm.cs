/*
 * Runs a product-activation dialog that takes a name and license key and checks them with
 * FileLicenseProvider. On success it writes both to a license.dat file and exits the application.
 * The constructor builds the controls, then swaps their design-time text for localized strings. OK
 * runs Register, Cancel closes the dialog, and the purchase link opens the shop page. The header
 * and footer panels draw two-tone separator lines when they paint.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PrileDex.TransmutePro;

internal sealed class ActivationForm : Form
{
	#region Fields

	private IContainer components;
	private Panel uxHeader;
	private Label uxSubTitle;
	private Label uxTitle;
	private PictureBox uxIcon;
	private Panel uxFooter;
	private Button uxCancel;
	private Button uxOK;
	private TableLayoutPanel uxBody;
	private Label uxNameLabel;
	private Label uxEnterRegistrationLabel;
	private Label uxKeyLabel;
	private TextBox uxName;
	private TextBox uxKey;
	private Label uxPurchaseLabel;
	private LinkLabel uxPurchase;
	private Label uxLicenseRequiredLabel;

	#endregion

	#region Construction

	public ActivationForm()
	{
		// Must run before Initialize, which sets text on the controls created here.
		InitializeComponent();

		Initialize();
	}

	#endregion

	#region Events

	private void uxHeader_Paint(object sender, PaintEventArgs e)
	{
		base.OnPaint(e);

		Color dark = Color.FromKnownColor(KnownColor.ControlDark);
		Color highlight = Color.FromKnownColor(KnownColor.ControlLightLight);

		using (Pen topPen = new Pen(dark))
		{
			using (Pen bottomPen = new Pen(highlight))
			{
				// A dark line sits one pixel above a light line at the header's bottom edge,
				// giving an etched look; the footer draws the same pair along its top edge.
				e.Graphics.DrawLine(topPen, 0, uxHeader.Height - 2, uxHeader.Width - 1, uxHeader.Height - 2);
				e.Graphics.DrawLine(bottomPen, 0, uxHeader.Height - 1, uxHeader.Width - 1, uxHeader.Height - 1);
			}
		}
	}

	private void uxFooter_Paint(object sender, PaintEventArgs e)
	{
		base.OnPaint(e);

		Color dark = Color.FromKnownColor(KnownColor.ControlDark);
		Color highlight = Color.FromKnownColor(KnownColor.ControlLightLight);

		using (Pen topPen = new Pen(dark))
		{
			using (Pen bottomPen = new Pen(highlight))
			{
				e.Graphics.DrawLine(topPen, 0, 0, uxFooter.Width - 1, 0);
				e.Graphics.DrawLine(bottomPen, 0, 1, uxFooter.Width - 1, 1);
			}
		}
	}

	private void uxPurchase_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
	{
		Process.Start("http://www.shop-vendor.example/buy/");
	}

	private void uxOK_Click(object sender, EventArgs e)
	{
		Register();
	}

	private void uxCancel_Click(object sender, EventArgs e)
	{
		Close();
	}

	#endregion

	#region Helper Functions

	private void Initialize()
	{
		// Resource "337" supplies both the window-title suffix and the header title.
		Text = String.Format("{0} - {1}", AppInfo.ProductName(), StringResources.GetString("337"));

		uxTitle.Text = StringResources.GetString("337");
		uxSubTitle.Text = String.Format(StringResources.GetString("338"), AppInfo.ProductName());

		uxLicenseRequiredLabel.Text = StringResources.GetString("339");
		uxEnterRegistrationLabel.Text = StringResources.GetString("340");
		uxNameLabel.Text = StringResources.GetString("341");
		uxKeyLabel.Text = StringResources.GetString("342");

		uxPurchaseLabel.Text = String.Format(StringResources.GetString("343"), "http://www.shop-vendor.example");
		uxPurchase.Text = String.Format(StringResources.GetString("344"), AppInfo.ProductName());

		uxOK.Text = StringResources.GetString("201");
		uxCancel.Text = StringResources.GetString("202");
	}

	private void Register()
	{
		try
		{
			// Get and sanitize inputs.
			string name = uxName.Text.Replace("\r", String.Empty).Replace("\n", String.Empty).Replace("\"", String.Empty).Trim();
			// The key is uppercased and stripped of dashes, spaces, line breaks and quotes, so
			// "abcd-efgh 1234" becomes "ABCDEFGH1234". The name only loses line breaks and quotes
			// and keeps its inner spaces.
			string key = uxKey.Text.ToUpper().Replace("-", String.Empty).Replace(" ", String.Empty).Replace("\r", String.Empty).Replace("\n", String.Empty).Replace("\"", String.Empty).Trim();

			// Validate the key against the name.
			if (FileLicenseProvider.ValidateLicense(name, key, typeof(ApplicationLauncher)) == null)
			{
				// A null result from ValidateLicense means rejection; the exception goes to the
				// outer catch, which shows message "334".
				throw new LicenseException(typeof(ApplicationLauncher));
			}

			// Write the license file.

			string path = null;
			// Non-trial builds write under the common application data folder in a per-product
			// subfolder; trial builds write next to the executable.
			if (!AppInfo.IsTrial())
			{
				path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), String.Format("Quasafen Software\\{0}\\license.dat", AppInfo.ProductName()));
			}

			else
			{
				path = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "license.dat");
			}

			try
			{
				using (FileStream stream = FileOpener.CreateFile(path))
				{
					using (StreamWriter writer = new StreamWriter(stream))
					{
						writer.WriteLine(name);
						// The name goes on line one and the key is re-chunked into dash-joined
						// groups of 8, so a 16-character key is stored as "ABCDEFGH-IJKLMNOP".
						writer.WriteLine(StringHelpers.ChunkAndJoin(key, 8, "-"));
					}
				}
			}

			catch (Exception)
			{
				MessageBox.Show(this, StringResources.GetString("335"), AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				// After a write failure the dialog stays open for a retry, and the application
				// does not exit.
				return;
			}
			
			// Let the user know we've completed successfully and close this dialog.
			MessageBox.Show(this, String.Format(StringResources.GetString("336"), AppInfo.ProductName()), AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Information);

			// Exit the application so the new license will be loaded on the next start.
			Application.Exit();
		}

		catch (Exception)
		{
			MessageBox.Show(this, StringResources.GetString("334"), AppInfo.ProductName(), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}
	}

	#endregion

	#region Dispose

	protected override void Dispose(bool disposing)
	{
		// Designer components are released only on explicit disposal, not during finalization.
		if (disposing && (components != null))
		{
			components.Dispose();
		}

		base.Dispose(disposing);
	}

	#endregion

	#region Component Designer

	/// <summary>
	/// The body is a 3-column table whose first 64-pixel column is an empty indent. Rows 0–5 hold
	/// the labels and inputs, and row 6 absorbs leftover height.
	/// </summary>
	private void InitializeComponent()
	{
		ComponentResourceManager resources = new ComponentResourceManager(typeof(ActivationForm));
		uxHeader = new Panel();
		uxSubTitle = new Label();
		uxTitle = new Label();
		uxIcon = new PictureBox();
		uxFooter = new Panel();
		uxCancel = new Button();
		uxOK = new Button();
		uxBody = new TableLayoutPanel();
		uxNameLabel = new Label();
		uxEnterRegistrationLabel = new Label();
		uxKeyLabel = new Label();
		uxName = new TextBox();
		uxKey = new TextBox();
		uxPurchaseLabel = new Label();
		uxPurchase = new LinkLabel();
		uxLicenseRequiredLabel = new Label();
		uxHeader.SuspendLayout();
		((ISupportInitialize)uxIcon).BeginInit();
		uxFooter.SuspendLayout();
		uxBody.SuspendLayout();
		SuspendLayout();

		// uxHeader
		uxHeader.BackColor = SystemColors.Window;
		uxHeader.Controls.Add(uxSubTitle);
		uxHeader.Controls.Add(uxTitle);
		uxHeader.Controls.Add(uxIcon);
		uxHeader.Dock = DockStyle.Top;
		uxHeader.Location = new Point(0, 0);
		uxHeader.Name = "uxHeader";
		uxHeader.Size = new Size(502, 64);
		uxHeader.TabIndex = 6;
		uxHeader.Paint += new PaintEventHandler(uxHeader_Paint);

		// uxSubTitle
		uxSubTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		uxSubTitle.Location = new Point(80, 32);
		uxSubTitle.Name = "uxSubTitle";
		uxSubTitle.Size = new Size(382, 16);
		uxSubTitle.TabIndex = 2;
		uxSubTitle.Text = "Thank you for your interest in Transmute Pro.";

		// uxTitle
		uxTitle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		uxTitle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
		uxTitle.Location = new Point(64, 16);
		uxTitle.Name = "uxTitle";
		uxTitle.Size = new Size(398, 16);
		uxTitle.TabIndex = 1;
		uxTitle.Text = "Product Activation";

		// uxIcon
		uxIcon.BackColor = Color.Transparent;
		uxIcon.Image = (Image)resources.GetObject("uxIcon.Image");
		uxIcon.Location = new Point(16, 16);
		uxIcon.Name = "uxIcon";
		uxIcon.Size = new Size(32, 32);
		uxIcon.TabIndex = 0;
		uxIcon.TabStop = false;

		// uxFooter
		uxFooter.Controls.Add(uxCancel);
		uxFooter.Controls.Add(uxOK);
		uxFooter.Dock = DockStyle.Bottom;
		uxFooter.Location = new Point(0, 303);
		uxFooter.Name = "uxFooter";
		uxFooter.Size = new Size(502, 44);
		uxFooter.TabIndex = 7;
		uxFooter.Paint += new PaintEventHandler(uxFooter_Paint);

		// uxCancel
		uxCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		uxCancel.FlatStyle = FlatStyle.System;
		uxCancel.Location = new Point(414, 12);
		uxCancel.Name = "uxCancel";
		uxCancel.Size = new Size(80, 23);
		uxCancel.TabIndex = 3;
		uxCancel.Text = "&Cancel";
		uxCancel.Click += new EventHandler(uxCancel_Click);

		// uxOK
		uxOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		uxOK.FlatStyle = FlatStyle.System;
		uxOK.Location = new Point(328, 12);
		uxOK.Name = "uxOK";
		uxOK.Size = new Size(80, 23);
		uxOK.TabIndex = 2;
		uxOK.Text = "&OK";
		uxOK.Click += new EventHandler(uxOK_Click);

		// uxBody
		uxBody.ColumnCount = 3;
		uxBody.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 64F));
		uxBody.ColumnStyles.Add(new ColumnStyle());
		uxBody.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
		uxBody.Controls.Add(uxNameLabel, 1, 2);
		uxBody.Controls.Add(uxEnterRegistrationLabel, 1, 1);
		uxBody.Controls.Add(uxKeyLabel, 1, 3);
		uxBody.Controls.Add(uxName, 2, 2);
		uxBody.Controls.Add(uxKey, 2, 3);
		uxBody.Controls.Add(uxPurchaseLabel, 1, 4);
		uxBody.Controls.Add(uxPurchase, 1, 5);
		uxBody.Controls.Add(uxLicenseRequiredLabel, 1, 0);
		uxBody.Dock = DockStyle.Fill;
		uxBody.Location = new Point(0, 64);
		uxBody.Name = "uxBody";
		uxBody.RowCount = 7;
		uxBody.RowStyles.Add(new RowStyle());
		uxBody.RowStyles.Add(new RowStyle());
		uxBody.RowStyles.Add(new RowStyle());
		uxBody.RowStyles.Add(new RowStyle());
		uxBody.RowStyles.Add(new RowStyle());
		uxBody.RowStyles.Add(new RowStyle());
		uxBody.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
		uxBody.Size = new Size(502, 239);
		uxBody.TabIndex = 8;

		// uxNameLabel
		uxNameLabel.Anchor = AnchorStyles.Left;
		uxNameLabel.AutoSize = true;
		uxNameLabel.Location = new Point(67, 71);
		uxNameLabel.Margin = new Padding(3, 8, 3, 0);
		uxNameLabel.Name = "uxNameLabel";
		uxNameLabel.Size = new Size(38, 13);
		uxNameLabel.TabIndex = 0;
		uxNameLabel.Text = "Name:";

		// uxEnterRegistrationLabel
		uxEnterRegistrationLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		uxEnterRegistrationLabel.AutoSize = true;
		uxBody.SetColumnSpan(uxEnterRegistrationLabel, 2);
		uxEnterRegistrationLabel.Location = new Point(67, 45);
		uxEnterRegistrationLabel.Margin = new Padding(3, 16, 8, 0);
		uxEnterRegistrationLabel.Name = "uxEnterRegistrationLabel";
		uxEnterRegistrationLabel.Size = new Size(427, 13);
		uxEnterRegistrationLabel.TabIndex = 1;
		uxEnterRegistrationLabel.Text = "To register, please enter your registration information below exactly as received:";

		// uxKeyLabel
		uxKeyLabel.Anchor = AnchorStyles.Left;
		uxKeyLabel.AutoSize = true;
		uxKeyLabel.Location = new Point(67, 110);
		uxKeyLabel.Name = "uxKeyLabel";
		uxKeyLabel.Size = new Size(28, 13);
		uxKeyLabel.TabIndex = 2;
		uxKeyLabel.Text = "Key:";

		// uxName
		uxName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		uxName.Location = new Point(111, 66);
		uxName.Margin = new Padding(3, 8, 8, 3);
		uxName.Name = "uxName";
		uxName.Size = new Size(383, 20);
		uxName.TabIndex = 0;

		// uxKey
		uxKey.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		uxKey.Font = new Font("Lucida Console", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
		uxKey.Location = new Point(111, 92);
		uxKey.Margin = new Padding(3, 3, 8, 3);
		uxKey.Multiline = true;
		uxKey.Name = "uxKey";
		uxKey.Size = new Size(383, 50);
		uxKey.TabIndex = 1;

		// uxPurchaseLabel
		uxPurchaseLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		uxPurchaseLabel.AutoSize = true;
		uxBody.SetColumnSpan(uxPurchaseLabel, 2);
		uxPurchaseLabel.Location = new Point(67, 161);
		uxPurchaseLabel.Margin = new Padding(3, 16, 8, 0);
		uxPurchaseLabel.Name = "uxPurchaseLabel";
		uxPurchaseLabel.Size = new Size(427, 26);
		uxPurchaseLabel.TabIndex = 5;
		uxPurchaseLabel.Text = "If you do not already have a license key, you can purchase one online by clicking on the link below or by visiting http://www.shop-vendor.example.";

		// uxPurchase
		uxPurchase.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		uxPurchase.AutoSize = true;
		uxBody.SetColumnSpan(uxPurchase, 2);
		uxPurchase.ImeMode = ImeMode.NoControl;
		uxPurchase.LinkBehavior = LinkBehavior.AlwaysUnderline;
		uxPurchase.Location = new Point(67, 195);
		uxPurchase.Margin = new Padding(3, 8, 3, 0);
		uxPurchase.Name = "uxPurchase";
		uxPurchase.Size = new Size(432, 13);
		uxPurchase.TabIndex = 4;
		uxPurchase.TabStop = true;
		uxPurchase.Text = "Purchase Transmute Pro online";
		uxPurchase.LinkClicked += new LinkLabelLinkClickedEventHandler(uxPurchase_LinkClicked);

		// uxLicenseRequiredLabel
		uxLicenseRequiredLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
		uxLicenseRequiredLabel.AutoSize = true;
		uxBody.SetColumnSpan(uxLicenseRequiredLabel, 2);
		uxLicenseRequiredLabel.Location = new Point(67, 16);
		uxLicenseRequiredLabel.Margin = new Padding(3, 16, 8, 0);
		uxLicenseRequiredLabel.Name = "uxLicenseRequiredLabel";
		uxLicenseRequiredLabel.Size = new Size(427, 13);
		uxLicenseRequiredLabel.TabIndex = 27;
		uxLicenseRequiredLabel.Text = "A valid license key is required to run this software.";

		// ActivationForm
		AutoScaleDimensions = new SizeF(6F, 13F);
		AutoScaleMode = AutoScaleMode.Font;
		ClientSize = new Size(502, 347);
		Controls.Add(uxBody);
		Controls.Add(uxFooter);
		Controls.Add(uxHeader);
		FormBorderStyle = FormBorderStyle.FixedSingle;
		Icon = (Icon)resources.GetObject("$this.Icon");
		MaximizeBox = false;
		Name = "ActivationForm";
		StartPosition = FormStartPosition.CenterScreen;
		Text = "Transmute Pro - Product Activation";
		uxHeader.ResumeLayout(false);
		((ISupportInitialize)uxIcon).EndInit();
		uxFooter.ResumeLayout(false);
		uxBody.ResumeLayout(false);
		uxBody.PerformLayout();
		ResumeLayout(false);
	}

	#endregion
}
