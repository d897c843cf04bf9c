/// <summary>
/// What a BookmarkListView shows: nothing yet, a folder's items, or search results.
/// </summary>
public enum ViewMode
{
	Unknown,
	Folder,
	Search
}
