using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using PrileDex.Transmute.Bookmarks.Structure;

internal sealed partial class OperaBookmarkImporter
{
    /// <summary>
    /// Reads the hotlist line by line. "#FOLDER" and "#URL" start an entry whose "KEY=value" lines
    /// follow, and a blank line, a "-" or the next '#' line ends it. A folder holds the entries
    /// after it up to its closing "-". Other entries (separators, notes, deleted items) and the
    /// header lines are skipped.
    /// </summary>
    protected override void OnImporting()
    {
        Stack<IBookmarkContainer> containers = new Stack<IBookmarkContainer>();
        containers.Push(this.GetContext().GetDocument().GetRootFolder());
        Dictionary<string, string> values = new Dictionary<string, string>();
        using (StreamReader reader = new StreamReader(this.GetContext().GetPlace().Path, Encoding.UTF8, true))
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                string text = line.Trim();
                if (text.Length == 0 || text == "-" || text.StartsWith("#"))
                {
                    this.EndEntry(containers, values);
                    if (text == "-")
                    {
                        // A stray "-" never closes the root.
                        if (containers.Count > 1)
                        {
                            containers.Pop();
                        }
                    }
                    else if (string.Equals(text, "#FOLDER", StringComparison.OrdinalIgnoreCase))
                    {
                        this.SetState(ImportState.Folder);
                    }
                    else if (string.Equals(text, "#URL", StringComparison.OrdinalIgnoreCase))
                    {
                        this.SetState(ImportState.Bookmark);
                    }
                    else if (text.Length > 0)
                    {
                        this.SetState(ImportState.Skipped);
                    }
                }
                else if (this.GetState() != ImportState.None)
                {
                    // Keys are matched upper-case; the value is everything after the first '='.
                    int index = text.IndexOf('=');
                    if (index > 0)
                    {
                        values[text.Substring(0, index).Trim().ToUpperInvariant()] = text.Substring(index + 1);
                    }
                }
            }
            this.EndEntry(containers, values);
        }
    }

    /// <summary>
    /// Builds the entry read so far. A folder becomes the container of the entries that follow.
    /// Cancellation is checked before each entry and throws TaskCancelException.
    /// </summary>
    private void EndEntry(Stack<IBookmarkContainer> containers, Dictionary<string, string> values)
    {
        if (this.GetContext().GetProgressReporter() != null && this.GetContext().GetProgressReporter().IsCancellationPending())
        {
            throw new PrileDex.Transmute.Bookmarks.Processing.TaskCancelException();
        }
        if (this.GetState() == ImportState.Folder)
        {
            containers.Push(this.CreateFolder(containers.Peek(), values));
        }
        else if (this.GetState() == ImportState.Bookmark)
        {
            this.CreateBookmark(containers.Peek(), values);
        }
        values.Clear();
        this.SetState(ImportState.None);
    }

    /// <summary>
    /// The kind of hotlist entry being read.
    /// </summary>
    protected enum ImportState
    {
        None,
        Folder,
        Bookmark,
        Skipped
    }
}
