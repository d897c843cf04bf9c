/// <summary>
/// Reads an XBEL XML file into the session's bookmark document. OnImporting loads the file and
/// walks the xbel element, starting from the root folder made by the base class. ProcessXmlNode
/// visits each child element, hands bookmark elements to ProcessBookmark and folder elements to
/// ProcessFolder, and recurses into each new folder, so the XML nesting becomes the folder tree.
/// Progress uses a single Import counter.
/// </summary>
internal sealed class XbelImportTask : ImportTaskBase
{
    #region Enums

    protected enum TaskType : int
    {
        Import,
    }

    #endregion

    #region Constructors and Destructors

    public XbelImportTask() : base()
    {
    }

    #endregion

    #region Protected Methods

    protected override void InitializeTasks()
    {
        // Counters are cleared first so a reused task holds only the one Import counter, which
        // carries the full weight of 100.
        this.GetProgressTracker().GetCounters().Clear();
        this.GetProgressTracker().GetCounters().Add(XbelImportTask.TaskType.Import.ToString(), new FloatSetting(100.0F));
    }

    protected override void OnImporting()
    {
        System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
        // Set before Load so that a DOCTYPE reference in the file is resolved through this
        // resolver.
        xmlDocument.XmlResolver = new EmbeddedDtdResolver("http://www.python.org/topics/xml/dtds/xbel-1.0.dtd", "PrileDex.Transmute.Bookmarks.Formats.Xbel.xbel-1.0.dtd");
        xmlDocument.Load(this.GetContext().GetPlace().Path);

        System.Xml.XmlNode xmlNodeRoot = xmlDocument.SelectSingleNode("xbel");

        // Top-level items land in the root folder, which is also marked as the incoming folder.
        this.GetContext().GetDocument().SetIncomingFolder(this.GetContext().GetDocument().GetRootFolder());
        this.ProcessXmlNode(this.GetContext().GetDocument().GetRootFolder(), xmlNodeRoot, true);
    }

    private void ProcessXmlNode(IBookmarkContainer folder, System.Xml.XmlNode xmlNode, bool recursive)
    {
        // Cancellation is checked once on entry to each level, not per child, so a large flat
        // folder runs to its end before a cancel is seen.
        if (this.GetContext().GetProgressReporter() != null && this.GetContext().GetProgressReporter().IsCancellationPending())
        {
            throw new PrileDex.Transmute.Bookmarks.Processing.TaskCancelException();
        }

        foreach (System.Xml.XmlNode childNode in xmlNode.ChildNodes)
        {
            // Any failure on one child, including a bookmark or folder that would not build, is
            // swallowed so the rest of its siblings still import; a cancel exception, including one
            // from a nested level, is passed on.
            try
            {
                // Names are matched case-sensitively, and any other child such as title or desc is
                // skipped here, since the Process methods read those.
                if (string.Compare(childNode.Name, "bookmark", false) == 0)
                {
                    this.ProcessBookmark(folder, childNode);
                }
                else if (string.Compare(childNode.Name, "folder", false) == 0)
                {
                    PrileDex.Transmute.Bookmarks.Structure.Folder newFolder = this.ProcessFolder(folder, childNode);

                    // Recursion starts from the returned folder; if ProcessFolder throws, the
                    // whole subtree of that element is skipped.
                    if (recursive)
                    {
                        this.ProcessXmlNode(newFolder, childNode, true);
                    }
                }
            }
            catch (PrileDex.Transmute.Bookmarks.Processing.TaskCancelException)
            {
                throw;
            }
            catch (System.Exception)
            {
            }
        }
    }

    private PrileDex.Transmute.Bookmarks.Structure.Bookmark ProcessBookmark(IBookmarkContainer folder, System.Xml.XmlNode xmlNode)
    {
        PrileDex.Transmute.Bookmarks.Structure.Bookmark newBookmark = new PrileDex.Transmute.Bookmarks.Structure.Bookmark();

        // Each attribute and child element is optional; a missing or unusable one leaves that
        // property unset, and the bookmark is still added.
        System.Xml.XmlAttribute xmlUid = xmlNode.Attributes["id"];

        if (xmlUid != null)
        {
            newBookmark.SetId(xmlUid.Value);
        }

        // SelectSingleNode with a relative name finds only a direct child, taking the first title
        // if there are several.
        System.Xml.XmlNode xmlTitle = xmlNode.SelectSingleNode("title");

        if (xmlTitle != null)
        {
            newBookmark.SetName(xmlTitle.InnerText);
        }

        System.Xml.XmlNode xmlDesc = xmlNode.SelectSingleNode("desc");

        if (xmlDesc != null)
        {
            newBookmark.SetDescription(xmlDesc.InnerText);
        }

        System.Xml.XmlNode xmlAdded = xmlNode.Attributes["added"];

        if (xmlAdded != null)
        {
            string sAdded = xmlAdded.InnerText;

            if (!string.IsNullOrEmpty(sAdded))
            {
                System.DateTime dtAdded;
                // TryParse uses the current culture, and a value that fails to parse is dropped
                // rather than failing the bookmark.
                if (System.DateTime.TryParse(sAdded, out dtAdded))
                {
                    newBookmark.SetCreated(dtAdded);
                }
            }
        }

        System.Xml.XmlAttribute xmlUrl = xmlNode.Attributes["href"];

        if (xmlUrl != null)
        {
            string URL = xmlUrl.Value;

            if (!string.IsNullOrEmpty(URL))
            {
                System.Uri uriURL;
                // Only absolute URIs are kept; a relative href such as page.html leaves the
                // bookmark without an address.
                if (System.Uri.TryCreate(URL, System.UriKind.Absolute, out uriURL))
                {
                    newBookmark.SetUri(uriURL);
                }
            }
        }

        System.Xml.XmlAttribute xmlVisited = xmlNode.Attributes["visited"];

        if (xmlVisited != null)
        {
            string sVisited = xmlVisited.Value;

            if (!string.IsNullOrEmpty(sVisited))
            {
                System.DateTime dtVisited;

                if (System.DateTime.TryParse(sVisited, out dtVisited))
                {
                    newBookmark.SetVisited(dtVisited);
                }
            }
        }

        System.Xml.XmlAttribute xmlUpdated = xmlNode.Attributes["modified"];

        if (xmlUpdated != null)
        {
            string sModified = xmlUpdated.Value;

            if (!string.IsNullOrEmpty(sModified))
            {
                System.DateTime dtModified;

                if (System.DateTime.TryParse(sModified, out dtModified))
                {
                    newBookmark.SetModified(dtModified);
                }
            }
        }

        newBookmark.SetParent(folder);

        // Only a Folder parent supplies the folder name, so a bookmark at the top level gets the
        // root's name Root.
        if ((folder != null) && (folder is PrileDex.Transmute.Bookmarks.Structure.Folder))
        {
            newBookmark.SetFolderName(((PrileDex.Transmute.Bookmarks.Structure.Folder)folder).GetName());
        }

        folder.GetChildren().Add(newBookmark);

        return newBookmark;
    }

    /// <summary>
    /// Folders take only id, title, desc and added; the new folder is attached to its parent and
    /// returned so ProcessXmlNode can fill it.
    /// </summary>
    private PrileDex.Transmute.Bookmarks.Structure.Folder ProcessFolder(IBookmarkContainer folder, System.Xml.XmlNode xmlNode)
    {
        PrileDex.Transmute.Bookmarks.Structure.Folder newFolder = new PrileDex.Transmute.Bookmarks.Structure.Folder();

        System.Xml.XmlAttribute xmlUid = xmlNode.Attributes["id"];

        if (xmlUid != null)
        {
            newFolder.SetId(xmlUid.Value);
        }

        System.Xml.XmlNode xmlTitle = xmlNode.SelectSingleNode("title");

        if (xmlTitle != null)
        {
            newFolder.SetName(xmlTitle.InnerText);
        }

        System.Xml.XmlNode xmlDesc = xmlNode.SelectSingleNode("desc");

        if (xmlDesc != null)
        {
            newFolder.SetDescription(xmlDesc.InnerText);
        }

        System.Xml.XmlNode xmlAdded = xmlNode.Attributes["added"];

        if (xmlAdded != null)
        {
            string sAdded = xmlAdded.InnerText;

            if (!string.IsNullOrEmpty(sAdded))
            {
                System.DateTime dtAdded;

                if (System.DateTime.TryParse(sAdded, out dtAdded))
                {
                    newFolder.SetCreated(dtAdded);
                }
            }
        }

        newFolder.SetParent(folder);
        folder.GetChildren().Add(newFolder);

        return newFolder;
    }

    #endregion
}
