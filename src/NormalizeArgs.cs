/*
 * Bundles a bookmarks place, a document and a host into one argument object, exposed through
 * getter and setter pairs that do no checks.
 */
using PrileDex.Transmute.Bookmarks.Porting;
using PrileDex.Transmute.Bookmarks.Structure;

internal sealed class NormalizeArgs
{
	public NormalizeArgs()
	{
	}

	public NormalizeArgs(BookmarksPlace place, Document document, IBookmarkHost host)
	{
		this.place = place;
		this.document = document;
		this.host = host;
	}

	public BookmarksPlace GetPlace()
	{
		return this.place;
	}

	public void SetPlace(BookmarksPlace place)
	{
		this.place = place;
	}

	public Document GetDocument()
	{
		return this.document;
	}

	public void SetDocument(Document document)
	{
		this.document = document;
	}

	internal IBookmarkHost GetHost()
	{
		return this.host;
	}

	internal void SetHost(IBookmarkHost host)
	{
		this.host = host;
	}

	private BookmarksPlace place = new BookmarksPlace();

	private Document document = new Document();

	/// <summary>
	/// Unlike place and document, host has no initial value, so it stays null after the
	/// parameterless constructor until SetHost is called.
	/// </summary>
	private IBookmarkHost host;
}
