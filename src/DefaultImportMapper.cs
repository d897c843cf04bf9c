using System;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using PrileDex.Transmute.Bookmarks.Porting;
using PrileDex.Transmute.Bookmarks.Processing;
using PrileDex.Transmute.Bookmarks.Structure;

/// <summary>
/// Writes a document as a Netscape bookmarks file (Firefox 1-2, SeaMonkey, K-Meleon) in the form
/// BookmarkHtmlImporter reads: one entry a line, the root's children in the top list, dates in
/// Unix seconds, descriptions on DD lines.
/// </summary>
internal sealed class DefaultImportMapper : BackgroundTask
{
    private StringBuilder output = new StringBuilder();

    protected override void ResetState()
    {
        base.ResetState();
        this.output = new StringBuilder();
    }

    protected override void InitializeProgress()
    {
        this.GetProgressTracker().GetCounters().Clear();
        this.GetProgressTracker().GetCounters().Add(ProgressKey.Export.ToString(), new FloatSetting(100f));
    }

    protected override void ExportToDocument()
    {
        this.output = new StringBuilder();
        this.output.AppendLine("<!DOCTYPE NETSCAPE-Bookmark-file-1>");
        this.output.AppendLine("<META HTTP-EQUIV=\"Content-Type\" CONTENT=\"text/html; charset=UTF-8\">");
        this.output.AppendLine("<TITLE>Bookmarks</TITLE>");
        this.output.AppendLine("<H1>Bookmarks</H1>");
        this.output.AppendLine();
        this.output.AppendLine("<DL><p>");
        if (this.GetContext().GetDocument().GetRootFolder() != null)
        {
            this.WriteChildren(this.GetContext().GetDocument().GetRootFolder(), "    ");
        }
        this.output.AppendLine("</DL><p>");
    }

    protected override void SaveDocument()
    {
        using (StreamWriter writer = new StreamWriter(FileOpener.CreateFile(this.GetContext().GetPlace().Path), new UTF8Encoding(false)))
        {
            writer.Write(this.output.ToString());
        }
    }

    /// <summary>
    /// Writes the children of a folder, skipping nodes marked Delete or Detach.
    /// </summary>
    private void WriteChildren(Folder folder, string indent)
    {
        foreach (IBookmarkNode child in folder.GetChildren())
        {
            if ((this.GetContext().GetProgressReporter() != null) && this.GetContext().GetProgressReporter().IsCancellationPending())
            {
                throw new TaskCancelException();
            }
            if ((child.GetChange() == ModificationAction.Delete) || (child.GetChange() == ModificationAction.Detach))
            {
                continue;
            }
            if (child is Folder)
            {
                Folder subfolder = (Folder)child;
                this.output.Append(indent).Append("<DT><H3");
                this.AppendAttribute("ID", subfolder.GetId());
                this.AppendAttribute("ADD_DATE", ToTimestamp(subfolder.GetCreated()));
                this.AppendAttribute("LAST_MODIFIED", ToTimestamp(subfolder.GetModified()));
                if (subfolder == this.GetContext().GetDocument().GetToolbarFolder())
                {
                    this.AppendAttribute("PERSONAL_TOOLBAR_FOLDER", "true");
                }
                this.output.Append(">").Append(Escape(subfolder.GetName())).AppendLine("</H3>");
                this.AppendDescription(indent, subfolder.GetDescription());
                this.output.Append(indent).AppendLine("<DL><p>");
                this.WriteChildren(subfolder, indent + "    ");
                this.output.Append(indent).AppendLine("</DL><p>");
            }
            else if (child is Bookmark)
            {
                Bookmark bookmark = (Bookmark)child;
                // The importer takes HREF as it stands, up to the next quote.
                string url = Bookmark.ToUrlString(bookmark.GetUri());
                this.output.Append(indent).Append("<DT><A HREF=\"").Append(url == null ? string.Empty : url.Replace("\"", "%22")).Append("\"");
                this.AppendAttribute("ID", bookmark.GetId());
                this.AppendAttribute("ADD_DATE", ToTimestamp(bookmark.GetCreated()));
                this.AppendAttribute("LAST_VISIT", ToTimestamp(bookmark.GetVisited()));
                this.AppendAttribute("LAST_MODIFIED", ToTimestamp(bookmark.GetModified()));
                if (bookmark.GetKeywords().Count > 0)
                {
                    this.AppendAttribute("SHORTCUTURL", bookmark.GetKeywords()[0]);
                }
                this.AppendAttribute("ICON", ToDataUri(bookmark));
                this.output.Append(">").Append(Escape(bookmark.GetName())).AppendLine("</A>");
                this.AppendDescription(indent, bookmark.GetDescription());
            }
            else if (child is Separator)
            {
                this.output.Append(indent).AppendLine("<HR>");
            }
        }
    }

    private void AppendAttribute(string name, string value)
    {
        if (!string.IsNullOrEmpty(value))
        {
            this.output.Append(" ").Append(name).Append("=\"").Append(Escape(value)).Append("\"");
        }
    }

    private void AppendDescription(string indent, string description)
    {
        if (!string.IsNullOrEmpty(description))
        {
            this.output.Append(indent).Append("<DD>").AppendLine(Escape(description));
        }
    }

    private static string Escape(string text)
    {
        if (text == null)
        {
            return string.Empty;
        }
        return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
    }

    private static string ToTimestamp(DateTime? date)
    {
        if (!date.HasValue)
        {
            return null;
        }
        return ((long)(date.Value.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds).ToString();
    }

    private static string ToDataUri(Bookmark bookmark)
    {
        if (bookmark.GetIcon() == null)
        {
            return null;
        }
        using (MemoryStream stream = new MemoryStream())
        {
            bookmark.GetIcon().Save(stream, ImageFormat.Png);
            return "data:image/png;base64," + Convert.ToBase64String(stream.ToArray());
        }
    }

    private enum ProgressKey
    {
        Export
    }
}
