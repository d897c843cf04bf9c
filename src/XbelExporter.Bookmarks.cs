using System.Xml;
using PrileDex.Transmute.Bookmarks.Structure;

internal partial class XbelExporter
{
    /// <summary>
    /// Appends a bookmark element: id, href and the dates as attributes, title and desc as
    /// elements, as XbelImportTask reads them.
    /// </summary>
    private XmlNode AppendBookmarkElement(Bookmark bookmark, XmlNode parentNode)
    {
        XmlElement element = parentNode.OwnerDocument.CreateElement("bookmark");
        this.AppendAttribute(element, "id", this.GetNextId());
        this.AppendAttribute(element, "href", Bookmark.ToUrlString(bookmark.GetUri()));
        if (bookmark.GetCreated().HasValue)
        {
            this.AppendAttribute(element, "added", bookmark.GetCreated().Value.ToUniversalTime().ToString("u"));
        }
        if (bookmark.GetVisited().HasValue)
        {
            this.AppendAttribute(element, "visited", bookmark.GetVisited().Value.ToUniversalTime().ToString("u"));
        }
        if (bookmark.GetModified().HasValue)
        {
            this.AppendAttribute(element, "modified", bookmark.GetModified().Value.ToUniversalTime().ToString("u"));
        }
        XmlElement title = parentNode.OwnerDocument.CreateElement("title");
        title.InnerText = bookmark.GetName();
        element.AppendChild(title);
        if (bookmark.GetDescription() != null)
        {
            XmlElement desc = parentNode.OwnerDocument.CreateElement("desc");
            desc.InnerText = bookmark.GetDescription();
            element.AppendChild(desc);
        }
        parentNode.AppendChild(element);
        return element;
    }

    private void AppendAttribute(XmlElement element, string name, string value)
    {
        if (!string.IsNullOrEmpty(value))
        {
            XmlAttribute attribute = element.OwnerDocument.CreateAttribute(name);
            attribute.Value = value;
            element.Attributes.Append(attribute);
        }
    }
}
