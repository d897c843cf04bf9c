using System.IO;

/// <summary>
/// Opens files for writing, creating their folder first.
/// </summary>
internal static class FileOpener
{
	/// <summary>
	/// Creates or overwrites the file.
	/// </summary>
	public static FileStream CreateFile(string path)
	{
		string folder = Path.GetDirectoryName(Path.GetFullPath(path));
		if (!Directory.Exists(folder))
		{
			Directory.CreateDirectory(folder);
		}
		return new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None);
	}

	/// <summary>
	/// Creates or overwrites the file, for writing text in UTF-8.
	/// </summary>
	public static StreamWriter CreateText(string path)
	{
		return new StreamWriter(CreateFile(path));
	}
}
