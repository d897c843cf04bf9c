using PrileDex.Transmute.Bookmarks.Porting;
using PrileDex.Transmute.Bookmarks.Structure;

/// <summary>
/// Represents the target arguments for the task.
/// </summary>
internal sealed class PlaceDocumentArgs
{
    /// <summary>
    /// The bookmarks document target.
    /// </summary>
    private Document document = new Document();

    /// <summary>
    /// The task's boomakrs location.
    /// </summary>
    private BookmarksPlace place = new BookmarksPlace();

    /// <summary>
    /// The object that manages the task's execution lifetime and owns the task's details.
    /// </summary>
    private IBookmarkHost owner;

    /// <summary>
    /// Constructs an initialized object.
    /// </summary>
    public PlaceDocumentArgs()
    {
    }

    /// <summary>
    /// Constructs an initialized object.
    /// </summary>
    /// <param name="place">The bookmarks location.</param>
    /// <param name="document">The bookmarks document.</param>
    /// <param name="owner">The object that manages the task's execution lifetime and owns the task's details.</param>
    public PlaceDocumentArgs(BookmarksPlace place, Document document, IBookmarkHost owner)
    {
        // The references are stored as given, so null is kept. The parameterless constructor
        // instead starts with a new Document and BookmarksPlace and a null owner.
        this.place = place;
        this.document = document;
        this.owner = owner;
    }

    /// <summary>
    /// Gets the task's boomakrs location.
    /// </summary>
    public BookmarksPlace GetPlace()
    {
        return this.place;
    }

    /// <summary>
    /// Sets the task's boomakrs location.
    /// </summary>
    public void SetPlace(BookmarksPlace value)
    {
        this.place = value;
    }

    /// <summary>
    /// Gets the bookmarks document target.
    /// </summary>
    public Document GetDocument()
    {
        return this.document;
    }

    /// <summary>
    /// Sets the bookmarks document target.
    /// </summary>
    public void SetDocument(Document value)
    {
        this.document = value;
    }

    /// <summary>
    /// Gets the object that manages the task's execution lifetime and owns the task's details.
    /// </summary>
    internal IBookmarkHost GetOwner()
    {
        return this.owner;
    }

    /// <summary>
    /// Sets the object that manages the task's execution lifetime and owns the task's details.
    /// </summary>
    internal void SetOwner(IBookmarkHost value)
    {
        this.owner = value;
    }
}
