using PrileDex.Transmute.Bookmarks.Porting;
using PrileDex.Transmute.Bookmarks.Structure;

/// <summary>
/// Holds what one porting job needs: the activity, the source and target documents, and the host.
/// The default constructor fills in empty objects but leaves the host null. The setters accept any
/// value, including null.
/// </summary>
internal sealed class PortingSession
{
    private IBookmarkHost host;
    private Activity activity = new Activity();
    private Document sourceDocument = new Document();
    private Document targetDocument = new Document();

    public PortingSession()
    {
    }

    public PortingSession(Activity activity, Document sourceDocument, Document targetDocument, IBookmarkHost host)
    {
        this.activity = activity;
        this.sourceDocument = sourceDocument;
        this.targetDocument = targetDocument;
        this.host = host;
    }

    public Activity GetActivity()
    {
        return this.activity;
    }

    public void SetActivity(Activity value)
    {
        this.activity = value;
    }

    public Document GetSourceDocument()
    {
        return this.sourceDocument;
    }

    public void SetSourceDocument(Document value)
    {
        this.sourceDocument = value;
    }

    public Document GetTargetDocument()
    {
        return this.targetDocument;
    }

    public void SetTargetDocument(Document value)
    {
        this.targetDocument = value;
    }

    internal IBookmarkHost GetHost()
    {
        return this.host;
    }

    internal void SetHost(IBookmarkHost value)
    {
        this.host = value;
    }
}
