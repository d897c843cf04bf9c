using System;
using System.IO;

/// <summary>
/// File and folder names for the Favorites folders: relative paths below a root, and node names
/// made fit to be file names.
/// </summary>
internal static class FileNameHelper
{
	/// <summary>
	/// The path of path below basePath, e.g. "Links\News" for basePath\Links\News, and an empty
	/// string for basePath itself. A path outside basePath gives null, or throws when throwIfOutside
	/// is set. Both '\' and '/' count as separators.
	/// </summary>
	public static string GetRelativePath(string basePath, string path, bool throwIfOutside)
	{
		string root = FileNameHelper.Normalize(basePath);
		string full = FileNameHelper.Normalize(path);
		if (string.Equals(root, full, StringComparison.OrdinalIgnoreCase))
		{
			return string.Empty;
		}
		if (full.StartsWith(root + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
		{
			return full.Substring(root.Length + 1);
		}
		if (throwIfOutside)
		{
			throw new ArgumentException(path);
		}
		return null;
	}

	/// <summary>
	/// The name with each character that a file name may not hold replaced by '_'; an empty name
	/// gives "_".
	/// </summary>
	public static string GetValidFileName(string name)
	{
		char[] chars = (name ?? string.Empty).ToCharArray();
		for (int i = 0; i < chars.Length; i++)
		{
			if (Array.IndexOf(Path.GetInvalidFileNameChars(), chars[i]) >= 0 || chars[i] == '\\' || chars[i] == '/')
			{
				chars[i] = '_';
			}
		}
		string result = new string(chars).Trim();
		return result.Length == 0 ? "_" : result;
	}

	private static string Normalize(string path)
	{
		return Path.GetFullPath(path.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar)).TrimEnd(Path.DirectorySeparatorChar);
	}
}
