/*
 * Groups a bookmark place, a document and an owning host into one mutable context, each with a
 * getter and setter. The parameterless constructor starts with a new place and a new document but
 * no owner. GetOwner returns null until SetOwner or the three-argument constructor supplies one.
 */
using PrileDex.Transmute.Bookmarks.Porting;
using PrileDex.Transmute.Bookmarks.Structure;

internal sealed class BookmarkContext
{
    private IBookmarkHost owner;
    private BookmarksPlace place = new BookmarksPlace();
    private Document document = new Document();

    public BookmarkContext() { }

    public BookmarkContext(BookmarksPlace place, Document document, IBookmarkHost owner)
    {
        this.place = place;
        this.document = document;
        this.owner = owner;
    }

    public BookmarksPlace GetPlace()
    {
        return place;
    }

    public void SetPlace(BookmarksPlace place)
    {
        this.place = place;
    }

    public Document GetDocument()
    {
        return document;
    }

    public void SetDocument(Document document)
    {
        this.document = document;
    }

    internal IBookmarkHost GetOwner()
    {
        return owner;
    }

    internal void SetOwner(IBookmarkHost owner)
    {
        this.owner = owner;
    }
}
