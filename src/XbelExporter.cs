using System;
using System.Collections.Generic;
using System.Xml;
using PrileDex.Transmute.Bookmarks.Porting;
using PrileDex.Transmute.Bookmarks.Processing;
using PrileDex.Transmute.Bookmarks.Structure;

internal partial class XbelExporter : BackgroundTask
{
    private XmlDocument document;
    private Dictionary<string, object> usedIds = new Dictionary<string, object>();
    private int nodeKind;
    private int itemCount;

    protected int GetNodeKind()
    {
        return this.nodeKind;
    }

    protected void SetNodeKind(int value)
    {
        this.nodeKind = value;
    }

    protected int GetItemCount()
    {
        return this.itemCount;
    }

    protected void SetItemCount(int value)
    {
        this.itemCount = value;
    }

    protected XmlDocument GetDocument()
    {
        return this.document;
    }

    protected void SetDocument(XmlDocument value)
    {
        this.document = value;
    }

    protected Dictionary<string, object> GetUsedIds()
    {
        return this.usedIds;
    }

    protected void SetUsedIds(Dictionary<string, object> value)
    {
        this.usedIds = value;
    }

    protected override void ResetState()
    {
        base.ResetState();
        this.nodeKind = 0;
        this.itemCount = 0;
        this.usedIds = new Dictionary<string, object>();
    }

    protected override void InitializeProgress()
    {
        this.GetProgressTracker().GetCounters().Clear();
        this.GetProgressTracker().GetCounters().Add(ProgressKey.Export.ToString(), new FloatSetting(100f));
    }

    protected override void ExportToDocument()
    {
        this.SetNodeKind(this.GetContext().GetDocument().GetChildren().CountOfType(typeof(Bookmark)));
        this.SetDocument(new XmlDocument());
        this.GetDocument().XmlResolver = new EmbeddedDtdResolver("http://www.python.org/topics/xml/dtds/xbel-1.0.dtd", "PrileDex.Transmute.Bookmarks.Formats.Xbel.xbel-1.0.dtd");
        this.WriteXbelHeader(this.GetDocument());
        XmlNode xmlNode = this.GetDocument().SelectSingleNode("xbel");
        if (this.GetContext().GetDocument().GetRootFolder() != null)
        {
            this.ExportFolder(this.GetContext().GetDocument().GetRootFolder(), xmlNode, true);
        }
    }

    protected override void SaveDocument()
    {
        this.GetDocument().Save(this.GetContext().GetPlace().Path);
    }

    private void ExportFolder(Folder folder, XmlNode parentNode, bool isRoot)
    {
        if ((this.GetContext().GetProgressReporter() != null) && this.GetContext().GetProgressReporter().IsCancellationPending())
        {
            throw new TaskCancelException();
        }
        XmlNode node = parentNode;
        if (!isRoot)
        {
            node = this.AppendFolderElement(folder, parentNode);
        }
        using (IEnumerator<IBookmarkNode> enumerator = folder.GetChildren().GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                ModificationAction? change;
                IBookmarkNode current = enumerator.Current;
                if ((this.GetContext().GetProgressReporter() != null) && this.GetContext().GetProgressReporter().IsCancellationPending())
                {
                    throw new TaskCancelException();
                }
                try
                {
                    if (current is Folder)
                    {
                        change = current.GetChange();
                        if (change != ModificationAction.Delete)
                        {
                            change = current.GetChange();
                            if (change != ModificationAction.Detach)
                            {
                                this.ExportFolder((Folder) current, node, false);
                            }
                        }
                    }
                }
                catch (TaskCancelException)
                {
                    throw;
                }
                catch (Exception)
                {
                }
                try
                {
                    if (current is Bookmark)
                    {
                        change = current.GetChange();
                        if (change != ModificationAction.Delete)
                        {
                            change = current.GetChange();
                            if (change != ModificationAction.Detach)
                            {
                                this.AppendBookmarkElement((Bookmark) current, node);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }

    private XmlNode AppendFolderElement(Folder folder, XmlNode parentNode)
    {
        string str;
        string s = folder.GetName();
        str = this.GetNextId();
        XmlElement element = parentNode.OwnerDocument.CreateElement("folder");
        if (!string.IsNullOrEmpty(str))
        {
            XmlAttribute attribute = parentNode.OwnerDocument.CreateAttribute("id");
            attribute.Value = str;
            element.Attributes.Append(attribute);
        }
        if (folder.GetCreated().HasValue)
        {
            XmlAttribute attribute2 = parentNode.OwnerDocument.CreateAttribute("added");
            attribute2.Value = folder.GetCreated().Value.ToUniversalTime().ToString("u");
            element.Attributes.Append(attribute2);
        }
        XmlElement newChild = parentNode.OwnerDocument.CreateElement("title");
        newChild.InnerText = s;
        element.AppendChild(newChild);
        if (folder.GetDescription() != null)
        {
            XmlElement element3 = parentNode.OwnerDocument.CreateElement("desc");
            element3.InnerText = folder.GetDescription();
            element.AppendChild(element3);
        }
        parentNode.AppendChild(element);
        return element;
    }

    private void CollectIds(XmlDocument xmlDocument)
    {
        foreach (XmlNode node in xmlDocument.SelectNodes("descendant::folder[@id] | descendant::bookmark[@id]"))
        {
            this.RegisterId(node.InnerText);
        }
    }

    private void RegisterId(string id)
    {
        if (!this.GetUsedIds().ContainsKey(id))
        {
            this.GetUsedIds().Add(id, null);
        }
    }

    private string GetNextId()
    {
        int num;
        for (num = 0; this.GetUsedIds().ContainsKey(num.ToString("X")); num++)
        {
        }
        this.GetUsedIds().Add(num.ToString("X"), null);
        return num.ToString("X");
    }

    protected virtual void WriteXbelHeader(XmlDocument xmlDocument)
    {
        XmlDeclaration newChild = xmlDocument.CreateXmlDeclaration("1.0", "UTF-8", null);
        xmlDocument.AppendChild(newChild);
        XmlDocumentType type = xmlDocument.CreateDocumentType("xbel", "+//IDN python.org//DTD XML Bookmark Exchange Language 1.0//EN//XML", "http://www.python.org/topics/xml/dtds/xbel-1.0.dtd", null);
        xmlDocument.AppendChild(type);
        XmlElement element = xmlDocument.CreateElement("xbel");
        XmlAttribute attribute = xmlDocument.CreateAttribute("version");
        attribute.Value = "1.0";
        element.Attributes.Append(attribute);
        xmlDocument.AppendChild(element);
    }

    protected enum ProgressKey
    {
        Export
    }
}
