/// <summary>
/// How an edit of IBookmarkSource is made; None is the plain edit.
/// </summary>
public enum SaveOptions
{
	None
}
