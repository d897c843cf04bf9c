/*
 * Writes the opening of an XBEL document for the base XbelExporter: an XML declaration, an xbel
 * doctype and the xbel root element with its attributes. The root is left empty and attached to
 * the document, so later content goes beneath it.
 */
using System.Windows.Forms;
using System.Xml;

using PrileDex.Transmute.Bookmarks.Structure;

internal sealed class DefaultBookmarkExporter : XbelExporter
{
    #region Constructors

    public DefaultBookmarkExporter()
    {
    }
    #endregion


    #region Methods

    protected override void WriteXbelHeader(XmlDocument document)
    {
        // The declaration and doctype are appended before the root element because XmlDocument
        // only accepts them ahead of the document element.
        XmlDeclaration declaration = document.CreateXmlDeclaration("1.0", "UTF-8", null);
        document.AppendChild(declaration);

        XmlDocumentType doctype = document.CreateDocumentType("xbel", null, null, null);
        document.AppendChild(doctype);

        XmlElement ux = document.CreateElement("xbel");

        XmlAttribute versionAttribute = document.CreateAttribute("version");
        versionAttribute.Value = "1.0";
        ux.Attributes.Append(versionAttribute);

        // Creating these attributes in the xmlns namespace URI makes them namespace declarations
        // binding the bookmark, mime and kdepriv prefixes, rather than ordinary attributes.
        XmlAttribute xmlnsBookmarkAttribute = document.CreateAttribute("xmlns", "bookmark", "http://www.w3.org/2000/xmlns/");
        xmlnsBookmarkAttribute.Value = "http://www.freedesktop.org/standards/desktop-bookmarks";
        ux.Attributes.Append(xmlnsBookmarkAttribute);

        XmlAttribute xmlnsMimeAttribute = document.CreateAttribute("xmlns", "mime", "http://www.w3.org/2000/xmlns/");
        xmlnsMimeAttribute.Value = "http://www.freedesktop.org/standards/shared-mime-info";
        ux.Attributes.Append(xmlnsMimeAttribute);

        XmlAttribute xmlnsKdeprivAttribute = document.CreateAttribute("xmlns", "kdepriv", "http://www.w3.org/2000/xmlns/");
        xmlnsKdeprivAttribute.Value = "http://www.kde.org/kdepriv";
        ux.Attributes.Append(xmlnsKdeprivAttribute);

        XmlAttribute dbusNameAttribute = document.CreateAttribute("dbusName");
        dbusNameAttribute.Value = "konqueror";
        ux.Attributes.Append(dbusNameAttribute);

        document.AppendChild(ux);
    }
    #endregion
}
