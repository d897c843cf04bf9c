using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

/// <summary>
/// A path box with the paths offered for it, and a browse button that picks a file or a folder.
/// </summary>
internal sealed class FileSelector : UserControl
{
	private ComboBox uxPath = new ComboBox();

	private Button uxBrowse = new Button();

	private PathSelectionMode selectionMode = PathSelectionMode.File;

	private string fileFilter;

	private string defaultExtension;

	private bool checkPathExists;

	private string browseTitle;

	public FileSelector()
	{
		uxBrowse.Dock = DockStyle.Right;
		uxBrowse.Width = 28;
		uxBrowse.Click += new EventHandler(uxBrowse_Click);
		uxPath.Dock = DockStyle.Fill;
		Controls.Add(uxPath);
		Controls.Add(uxBrowse);
		Height = uxPath.Height;
	}

	public ComboBox GetPathBox()
	{
		return uxPath;
	}

	public string GetPath()
	{
		return uxPath.Text;
	}

	public void SetPath(string path)
	{
		uxPath.Text = path;
	}

	public void SetSelectionMode(PathSelectionMode selectionMode)
	{
		this.selectionMode = selectionMode;
	}

	public void SetFileFilter(string fileFilter)
	{
		this.fileFilter = fileFilter;
	}

	public void SetDefaultExtension(string defaultExtension)
	{
		this.defaultExtension = defaultExtension;
	}

	public void SetCheckPathExists(bool checkPathExists)
	{
		this.checkPathExists = checkPathExists;
	}

	public void SetBrowseTitle(string browseTitle)
	{
		this.browseTitle = browseTitle;
	}

	public void SetBrowseButtonImage(Image image)
	{
		uxBrowse.Image = image;
	}

	/// <summary>
	/// A read-only selector takes paths from its list and the browse button only.
	/// </summary>
	public void SetReadOnly(bool readOnly)
	{
		uxPath.DropDownStyle = readOnly ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
	}

	public void SetAutoComplete(bool autoComplete)
	{
		uxPath.AutoCompleteMode = autoComplete ? AutoCompleteMode.SuggestAppend : AutoCompleteMode.None;
		uxPath.AutoCompleteSource = autoComplete ? AutoCompleteSource.FileSystem : AutoCompleteSource.None;
	}

	private void uxBrowse_Click(object sender, EventArgs e)
	{
		if (selectionMode == PathSelectionMode.Directory)
		{
			using (FolderBrowserDialog dialog = new FolderBrowserDialog())
			{
				dialog.Description = browseTitle;
				dialog.SelectedPath = uxPath.Text;
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					SetPath(dialog.SelectedPath);
				}
			}
			return;
		}
		using (OpenFileDialog dialog = new OpenFileDialog())
		{
			dialog.Title = browseTitle;
			dialog.Filter = fileFilter;
			dialog.DefaultExt = defaultExtension;
			dialog.CheckFileExists = checkPathExists;
			if (File.Exists(uxPath.Text))
			{
				dialog.FileName = uxPath.Text;
			}
			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				SetPath(dialog.FileName);
			}
		}
	}
}
