/*
 * Holds the state shared by one bookmark import run: the place being read, the document that
 * receives the bookmarks, a cancellation flag, a command-line flag and an optional host for
 * progress. The constructors fill these fields and the paired get and set methods read or replace
 * them later. No method here acts on the flags; they are only stored for whatever code drives the
 * import.
 */
using PrileDex.Transmute.Bookmarks.Structure;

public sealed class BookmarkImportSession
{
    private PrileDex.Transmute.Bookmarks.Porting.BookmarksPlace place;
    /// <summary>
    /// Each constructor except the three-argument one keeps this fresh empty document; that one
    /// replaces it with the document it is given, even a null one.
    /// </summary>
    private PrileDex.Transmute.Bookmarks.Structure.Document document = new PrileDex.Transmute.Bookmarks.Structure.Document();
    /// <summary>
    /// Starts false and changes only through SetCancelled; nothing in this class reacts to it.
    /// </summary>
    private bool cancelled;
    /// <summary>
    /// Set when the run was started from the command line, with nobody to answer a question.
    /// </summary>
    private bool executedFromCommandLine;
    /// <summary>
    /// Null after the parameterless and one-argument constructors, so readers of
    /// GetProgressReporter must allow for no host.
    /// </summary>
    private IBookmarkHost progressReporter;

    public BookmarkImportSession()
    {
    }

    public BookmarkImportSession(PrileDex.Transmute.Bookmarks.Porting.BookmarksPlace bookmarksPlace)
    {
        place = bookmarksPlace;
        progressReporter = null;
    }

    public BookmarkImportSession(PrileDex.Transmute.Bookmarks.Porting.BookmarksPlace bookmarksPlace, IBookmarkHost host)
    {
        place = bookmarksPlace;
        progressReporter = host;
    }

    public BookmarkImportSession(PrileDex.Transmute.Bookmarks.Porting.BookmarksPlace bookmarksPlace, PrileDex.Transmute.Bookmarks.Structure.Document bookmarkDocument, IBookmarkHost host)
    {
        place = bookmarksPlace;
        document = bookmarkDocument;
        progressReporter = host;
    }

    internal PrileDex.Transmute.Bookmarks.Porting.BookmarksPlace GetPlace()
    {
        return place;
    }

    internal void SetPlace(PrileDex.Transmute.Bookmarks.Porting.BookmarksPlace bookmarksPlace)
    {
        // Replaces the reference only; the document and host fields are left as they were.
        place = bookmarksPlace;
    }

    public PrileDex.Transmute.Bookmarks.Structure.Document GetDocument()
    {
        return document;
    }

    public void SetDocument(PrileDex.Transmute.Bookmarks.Structure.Document bookmarkDocument)
    {
        // Stores the reference as given, so later changes made through it show up in this session.
        document = bookmarkDocument;
    }

    internal bool IsCancelled()
    {
        return cancelled;
    }

    internal void SetCancelled(bool value)
    {
        cancelled = value;
    }

    internal void SetExecutedFromCommandLine(bool value)
    {
        executedFromCommandLine = value;
    }

    internal IBookmarkHost GetProgressReporter()
    {
        return progressReporter;
    }

    internal void SetProgressReporter(IBookmarkHost host)
    {
        progressReporter = host;
    }
}
