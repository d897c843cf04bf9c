/// <summary>
/// The node properties that IBookmarkSource.UpdateNodes writes.
/// </summary>
public enum PropertyKey
{
	Name,
	URL,
	Icon,
	Rating,
	Tags,
	Keywords,
	Description,
	Notes,
	Created,
	Modified,
	Visited,
	Visits,
	Validated
}
