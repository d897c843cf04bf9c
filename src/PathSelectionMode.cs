/// <summary>
/// What a FileSelector's browse button picks: a file or a folder.
/// </summary>
internal enum PathSelectionMode
{
	File,
	Directory
}
