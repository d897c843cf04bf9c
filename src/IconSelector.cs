using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Shows an item's icon. A click picks another picture from an image file and tells the Changed
/// handlers; without an icon the default image is shown.
/// </summary>
internal sealed class IconSelector : PictureBox
{
	private Image image;

	private Image defaultImage;

	private EventHandler changed;

	public IconSelector()
	{
		SizeMode = PictureBoxSizeMode.Zoom;
		Cursor = Cursors.Hand;
	}

	public Image GetImage()
	{
		return this.image;
	}

	/// <summary>
	/// Sets the icon; with event arguments the Changed handlers are told, without them not.
	/// </summary>
	public void SetImage(Image image, EventArgs e)
	{
		this.image = image;
		Image = image ?? this.defaultImage;
		if (e != null && this.changed != null)
		{
			this.changed(this, e);
		}
	}

	public void SetDefaultImage(Image defaultImage)
	{
		this.defaultImage = defaultImage;
		Image = this.image ?? defaultImage;
	}

	public void ClearImage()
	{
		SetImage(null, null);
	}

	public void AddChangedHandler(EventHandler handler)
	{
		this.changed += handler;
	}

	protected override void OnClick(EventArgs e)
	{
		base.OnClick(e);
		using (OpenFileDialog dialog = new OpenFileDialog())
		{
			dialog.Filter = "Images|*.png;*.ico;*.bmp;*.gif;*.jpg";
			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				SetImage(new Bitmap(dialog.FileName), EventArgs.Empty);
			}
		}
	}
}
