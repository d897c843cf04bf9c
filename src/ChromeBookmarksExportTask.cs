using System;
using System.Collections.Generic;
using System.Text;
using System.Security.Cryptography;
using PrileDex.Transmute.Bookmarks.Porting;
using PrileDex.Transmute.Bookmarks.Processing;
using PrileDex.Transmute.Bookmarks.Structure;
using System.IO;

/// <summary>
/// Provides export facilities for bookmarks and metadata in the Chrome file format.
/// </summary>
internal sealed partial class ChromeBookmarksExportTask : BackgroundTask
{
    /// <summary>
    /// The task's steps.
    /// </summary>
    protected enum ExportProgressKey
    {
        /// <summary>
        /// The export step, where document data is exported to file.
        /// </summary>
        Export
    }

    /// <summary>
    /// The MD5 hash generator for the bookmark file checksum.
    /// </summary>
    private MD5 md5;

    /// <summary>
    /// The task's target node count.
    /// </summary>
    private Int32 bookmarkTypeId;

    /// <summary>
    /// The task's current node count.
    /// </summary>
    private Int32 itemCount;

    /// <summary>
    /// The bookmarks file dictionary representation.
    /// </summary>
    private JsonObject bookmarkRoots;

    /// <summary>
    /// The task's process interval.
    /// </summary>
    private Int32 stepSize = 1;

    /// <summary>
    /// The StringBuilder used to calculate the bookmarks file checksum.
    /// </summary>
    private StringBuilder textBuffer = new StringBuilder();

    /// <summary>
    /// Constructs a default object.
    /// </summary>
    public ChromeBookmarksExportTask()
    {
    }

    /// <summary>
    /// Registers action cleanup.
    /// </summary>
    protected override void ResetState()
    {
        // Counters and the text buffer are cleared between runs; md5 and bookmarkRoots are
        // replaced in ExportToDocument.
        base.ResetState();
        this.bookmarkTypeId = 0;
        this.itemCount = 0;
        this.textBuffer = new StringBuilder();
    }

    /// <summary>
    /// Registers the task's steps.
    /// </summary>
    protected override void InitializeProgress()
    {
        this.GetProgressTracker().GetCounters().Clear();
        // Export is the only step and carries the full weight of 100.
        this.GetProgressTracker().GetCounters().Add(ExportProgressKey.Export.ToString(), new FloatSetting(100));
    }

    /// <summary>
    /// Gets the task's process interval.
    /// </summary>
    protected Int32 GetStepSize()
    {
        return this.stepSize;
    }

    /// <summary>
    /// Sets the task's process interval.
    /// </summary>
    protected void SetStepSize(Int32 value)
    {
        this.stepSize = value;
    }

    /// <summary>
    /// Gets the MD5 hash generator for the bookmark file checksum.
    /// </summary>
    public MD5 GetMd5()
    {
        return this.md5;
    }

    /// <summary>
    /// Set the MD5 hash generator for the bookmark file checksum.
    /// </summary>
    public void SetMd5(MD5 value)
    {
        this.md5 = value;
    }

    /// <summary>
    /// Gets the task's target node count.
    /// </summary>
    protected Int32 GetBookmarkTypeId()
    {
        return this.bookmarkTypeId;
    }

    /// <summary>
    /// Sets the task's target node count.
    /// </summary>
    protected void SetBookmarkTypeId(Int32 value)
    {
        this.bookmarkTypeId = value;
    }

    /// <summary>
    /// Gets the task's current node count.
    /// </summary>
    protected Int32 GetItemCount()
    {
        return this.itemCount;
    }

    /// <summary>
    /// Sets the task's current node count.
    /// </summary>
    protected void SetItemCount(Int32 value)
    {
        this.itemCount = value;
    }

    /// <summary>
    /// Gets the StringBuilder used to calculate the bookmarks file checksum.
    /// </summary>
    protected StringBuilder GetTextBuffer()
    {
        return this.textBuffer;
    }

    /// <summary>
    /// Sets the StringBuilder used to calculate the bookmarks file checksum.
    /// </summary>
    protected void SetTextBuffer(StringBuilder value)
    {
        this.textBuffer = value;
    }

    /// <summary>
    /// Gets the bookmarks file dictionary representation.
    /// </summary>
    protected JsonObject GetBookmarkRoots()
    {
        return this.bookmarkRoots;
    }

    /// <summary>
    /// Sets the bookmarks file dictionary representation.
    /// </summary>
    protected void SetBookmarkRoots(JsonObject value)
    {
        this.bookmarkRoots = value;
    }

    /// <summary>
    /// Processes the task's export step.
    /// </summary>
    protected override void ExportToDocument()
    {
        //Initialize export/fingerprint checksum.
        this.SetMd5(MD5.Create());
        // MD5 is recreated on every run because a finalized hash object cannot take further
        // blocks.
        this.SetBookmarkTypeId(this.GetContext().GetDocument().GetChildren().CountOfType(typeof(Bookmark)));

        //Export metadata.
        this.SetBookmarkRoots(CreateEmptyDocument());
        if (this.GetBookmarkRoots() == null)
        {
            throw new Exception(StringResources.GetString("305"));
        }
        // The document must hold at least the checksum, roots and version entries built by
        // CreateEmptyDocument.
        if (this.GetBookmarkRoots().Count < 3)
        {
            throw new Exception(StringResources.GetString("305"));
        }
        //Continue format 1 (all revisions).
        if (this.GetBookmarkRoots().ContainsKey("version") && String.Compare(this.GetBookmarkRoots()["version"].ToString(), "1", true) == 0)
        {
            if (!this.GetBookmarkRoots().ContainsKey("checksum"))
            {
                throw new Exception(StringResources.GetString("305"));
            }
            if (!this.GetBookmarkRoots().ContainsKey("roots"))
            {
                throw new Exception(StringResources.GetString("305"));
            }
            JsonObject d = this.GetBookmarkRoots()["roots"] as JsonObject;
            if (d == null)
            {
                throw new Exception(StringResources.GetString("305"));
            }

            //Export bookmarks document.
            if (this.GetContext().GetDocument().GetToolbarFolder() != null)
            {
                // Toolbar, menu and other are exported in that fixed order, which is also the
                // hashing order the checksum depends on.
                ExportFolder(this.GetContext().GetDocument().GetToolbarFolder(), d, true);
            }
            if (this.GetContext().GetDocument().GetMenuFolder() != null)
            {
                ExportFolder(this.GetContext().GetDocument().GetMenuFolder(), d, true);
            }
            if (this.GetContext().GetDocument().GetOtherFolder() != null)
            {
                ExportFolder(this.GetContext().GetDocument().GetOtherFolder(), d, true);
            }
        }
        else
        {
            throw new Exception(StringResources.GetString("306"));
        }

        //Complete export/fingerprint generation.
        this.GetBookmarkRoots()["checksum"] = this.ComputeChecksum(String.Empty, Encoding.UTF8);
    }

    /// <summary>
    /// Processes the task's save step.
    /// </summary>
    protected override void SaveDocument()
    {
        // The writer is disposed before the stream's using block ends.
        using (StreamWriter swWriter = FileOpener.CreateText(this.GetContext().GetPlace().Path))
        {
            JsonWriter jsonwriter = new JsonWriter(swWriter);
            try
            {
                jsonwriter.SetWriteMode(WriteMode.Indented);
                JsonSerializer jsonserializer = new JsonSerializer();
                jsonserializer.Serialize(jsonwriter, this.GetBookmarkRoots());
            }
            finally
            {
                ((IDisposable)jsonwriter).Dispose();
            }
        }
    }

    /// <summary>
    /// Exports a Chrome folder structure recursively.
    /// </summary>
    /// <param name="folder">The source Folder from the application's routine.</param>
    /// <param name="parentEntry">The target Folder as a dictionary.</param>
    /// <param name="createRoot">Indicates whether to create a root folder upon export.</param>
    private void ExportFolder(Folder folder, JsonObject parentEntry, Boolean createRoot)
    {
        //Control critical operations.
        if (this.GetContext().GetProgressReporter() != null && this.GetContext().GetProgressReporter().IsCancellationPending())
        {
            throw new TaskCancelException();
        }

        //Create a new target node relative to the parent target node.
        JsonObject entry = AddFolderEntry(folder, parentEntry, createRoot);
        // Each folder is hashed as id, name, then "folder" before its children, matching the order
        // in which entries are written.
        this.UpdateHash(folder.GetId(), Encoding.UTF8);
        this.UpdateHash(folder.GetName(), Encoding.Unicode);
        this.UpdateHash("folder", Encoding.UTF8);

        //Apply a reaction to the target node contents.
        foreach (IBookmarkNode inode in folder.GetChildren())
        {
            //Control critical operations.
            if (this.GetContext().GetProgressReporter() != null && this.GetContext().GetProgressReporter().IsCancellationPending())
            {
                throw new TaskCancelException();
            }

            //Re-create perspective node.
            if (inode is Folder)
            {
                try
                {
                    // Children marked Delete or Detach are neither written nor hashed.
                    if (!(inode.GetChange() == ModificationAction.Delete || inode.GetChange() == ModificationAction.Detach))
                    {
                        ExportFolder((Folder)inode, entry, false);
                    }
                }
                catch (TaskCancelException)
                {
                    throw;
                }
                catch (Exception)
                {
                }
            }
            if (inode is Bookmark)
            {
                try
                {
                    if (!(inode.GetChange() == ModificationAction.Delete || inode.GetChange() == ModificationAction.Detach))
                    {
                        Bookmark bb = (Bookmark)inode;
                        AddBookmarkEntry(bb, entry);
                        this.UpdateHash(bb.GetId(), Encoding.UTF8);
                        this.UpdateHash(bb.GetName(), Encoding.Unicode);
                        this.UpdateHash("url", Encoding.UTF8);
                        // The URL is hashed in its AbsoluteUri form.
                        this.UpdateHash(bb.GetUri().AbsoluteUri, Encoding.UTF8);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }

    /// <summary>
    /// Creates an empty Dictionary format for Chrome.
    /// </summary>
    private JsonObject CreateEmptyDocument()
    {
        JsonObject dictionary0 = new JsonObject();
        JsonObject dictionary1 = new JsonObject();
        // Keys are added as checksum, roots, version; roots starts empty and version is the
        // integer 1.
        dictionary0.Add("checksum", String.Empty);
        dictionary0.Add("roots", dictionary1);
        dictionary0.Add("version", 1);
        return dictionary0;
    }

    /// <summary>
    /// Inputs bytes into the checksum generator.
    /// </summary>
    /// <param name="text">A string.</param>
    /// <param name="encoding">The string's encoding.</param>
    public void UpdateHash(String text, Encoding encoding)
    {
        // Text is fed in chunks of 65535 bytes; a 70000-byte string goes in as reads of 65535 and
        // 4465. Empty or null text adds nothing to the hash.
        Byte[] bArr = new Byte[65535];
        // Names use UTF-16 (Encoding.Unicode) while ids, type words and URLs use UTF-8. Changing
        // any encoding or the call order changes the checksum.
        MemoryStream ms = new MemoryStream(encoding.GetBytes(text ?? String.Empty), false);
        if (ms.Length > 0)
        {
            Int32 int0;
            do
            {
                int0 = ms.Read(bArr, 0, bArr.Length);
                this.GetMd5().TransformBlock(bArr, 0, int0, bArr, 0);
            }
            while (ms.Position < ms.Length);
        }
    }

    /// <summary>
    /// Calculates the checksum.
    /// </summary>
    /// <param name="text">A string.</param>
    /// <param name="encoding">The string's encoding.</param>
    public String ComputeChecksum(String text, Encoding encoding)
    {
        Byte[] bArr = new Byte[65535];

        //Calculate checksum components.
        MemoryStream ms = new MemoryStream(encoding.GetBytes(text ?? String.Empty), false);
        Int32 int0; 
        // The loop is skipped for empty text. The final read then returns 0, and
        // TransformFinalBlock with zero bytes only finalizes the hash.
        while (ms.Position < ms.Length)
        {
            int0 = ms.Read(bArr, 0, bArr.Length);
            this.GetMd5().TransformBlock(bArr, 0, int0, bArr, 0);
        }
        int0 = ms.Read(bArr, 0, bArr.Length);
        this.GetMd5().TransformFinalBlock(bArr, 0, int0);

        //Output final checksum.
        return (BitConverter.ToString(this.GetMd5().Hash).Replace("-", String.Empty).ToLowerInvariant());
    }

    /// <summary>
    /// Converts a nullable DateTime to a Google Chrome DateTime instance as a string.
    /// </summary>
    private String FormatChromeTime(DateTime? dateTime)
    {
        if (!dateTime.HasValue)
        {
            // A missing date yields null rather than a number string.
            return null;
        }
        return this.ToChromeTime(dateTime.Value).ToString();
    }

    /// <summary>
    /// Converts a DateTime to a Google Chrome DateTime instance.
    /// </summary>
    private long ToChromeTime(DateTime dateTime)
    {
        DateTime dt0 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        // The value is truncated to whole seconds before scaling to microseconds, so 1.9 s past
        // the base date adds 1000000, not 1900000. The base date itself gives 11644473600000000.
        // The DateTimeKind of the argument is not converted before subtraction.
        return (Int64)(dateTime - dt0).TotalSeconds * 1000000 + 11644473600000000;
    }
}
