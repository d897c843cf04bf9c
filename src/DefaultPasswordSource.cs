/*
 * Builds a line-based hotlist text file from the context's bookmark document and saves it to the
 * context's place. ExportToDocument writes a header, walks the root folder recursively into the
 * StringBuilder output through GenerateLine and GenerateText, then appends a trash folder.
 * SaveDocument writes that buffer to disk, so it must run after the export. IDs come from a
 * dictionary used as a set, and ResetState replaces every field so an instance can run again.
 */
using System;
using System.Collections.Generic;

using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;

using PrileDex.Transmute.Bookmarks.Porting;
using PrileDex.Transmute.Bookmarks.Structure;
using PrileDex.Transmute.Bookmarks.Processing;

internal sealed partial class DefaultPasswordSource : BackgroundTask
{
    #region Instance Fields

    /// <summary>
    /// Set in ExportToDocument to the count of Bookmark children of the document and read back
    /// through GetBookmarkCount.
    /// </summary>
    private Int32 fullPathThreshold;
    private Int32 fullPathCount;

    private StringBuilder s = new StringBuilder();
    /// <summary>
    /// Used as a set of taken IDs; every value added here is null.
    /// </summary>
    private Dictionary<Int32, Object> ids = new Dictionary<Int32, Object>();

    private ExportStage level;
    private Boolean trashCreated;

    #endregion


    #region Constructors

    public DefaultPasswordSource()
    {
    }
    #endregion


    #region Methods

    /// <summary>
    /// Calls the base reset first, then swaps in a fresh buffer and ID set rather than clearing
    /// them, so a reference obtained earlier through GetOutput or GetUsedIds keeps its old content.
    /// </summary>
    protected override void ResetState()
    {
        base.ResetState();

        this.fullPathThreshold = 0;
        this.fullPathCount = 0;

        this.s = new StringBuilder();
        this.ids = new Dictionary<Int32, Object>();

        this.level = default(ExportStage);
        this.trashCreated = false;
    }

    protected override void InitializeProgress()
    {
        this.GetProgressTracker().GetCounters().Clear();
        this.GetProgressTracker().GetCounters().Add(ExportKind.Export.ToString(), new FloatSetting(100.0f));
    }

    protected Int32 GetBookmarkCount()
    {
        return this.fullPathThreshold;
    }
    protected void SetBookmarkCount(Int32 threshold)
    {
        this.fullPathThreshold = threshold;
    }
    protected Int32 GetItemCount()
    {
        return this.fullPathCount;
    }
    protected void SetItemCount(Int32 count)
    {
        this.fullPathCount = count;
    }
    protected StringBuilder GetOutput()
    {
        return this.s;
    }
    protected void SetOutput(StringBuilder s)
    {
        this.s = s;
    }
    protected Dictionary<Int32, Object> GetUsedIds()
    {
        return this.ids;
    }
    protected void SetUsedIds(Dictionary<Int32, Object> ids)
    {
        this.ids = ids;
    }
    protected ExportStage GetStage()
    {
        return level;
    }
    protected void SetStage(ExportStage level)
    {
        this.level = level;
    }
    protected Boolean IsTrashWritten()
    {
        return this.trashCreated;
    }
    protected void SetTrashWritten(Boolean trashCreated)
    {
        this.trashCreated = trashCreated;
    }

    protected override void ExportToDocument()
    {
        this.SetBookmarkCount(this.GetContext().GetDocument().GetChildren().CountOfType(typeof(Bookmark)));
        this.GenerateHeader();

        // The root is written with decorations omitted, so its subfolders and bookmarks appear at
        // the top level without a #FOLDER line or closing dash of their own. A null root yields
        // only the header and the trash folder.
        if (this.GetContext().GetDocument().GetRootFolder() != null) {
            this.GenerateLevel0TransmuteFolder(this.GetContext().GetDocument().GetRootFolder(), true);
        }

        // The trash folder goes last and is written at most once per run, guarded by the flag
        // GenerateTrashFolder sets.
        if (!this.trashCreated) {
            this.GenerateTrashFolder();
        }
    }
    protected override void SaveDocument()
    {
        using (StreamWriter writer = FileOpener.CreateText(this.GetContext().GetPlace().Path)) {
            writer.Write(this.GetOutput().ToString());
        }
    }

    private void GenerateLevel0TransmuteFolder(Folder folder, Boolean omitDecorations)
    {
        if (this.GetContext().GetProgressReporter() != null && this.GetContext().GetProgressReporter().IsCancellationPending() == true) {
            throw new TaskCancelException();
        }

        if (!omitDecorations) {
            this.GenerateLine("#FOLDER");
        }

        if (!omitDecorations) {
            this.GenerateSubFolderExtended(folder);
        }

        // Subfolders are written in this pass and bookmarks in the next, so within any folder all
        // folders come before all bookmarks whatever their original order.
        foreach(IBookmarkNode child in folder.GetChildren()) {
            if (this.GetContext().GetProgressReporter() != null && this.GetContext().GetProgressReporter().IsCancellationPending() == true) {
                throw new TaskCancelException();
            }

            // An exception while writing this child, including one from deeper folders, is
            // swallowed so its later siblings are still written.
            try {
                if (child is Folder) {
                    ModificationAction? modification = child.GetChange();

                    // A child whose change is Delete or Detach is skipped along with everything
                    // under it; a null change passes both tests because a null nullable never
                    // equals an enum value.
                    if ((modification == ModificationAction.Delete) == false) {
                        modification = child.GetChange();

                        if ((modification == ModificationAction.Detach) == false) {
                            this.GenerateLevel0TransmuteFolder((Folder)child, false);
                        }
                    }
                }
            }
            catch (Exception) {
                // nop
            }
        }

        foreach(IBookmarkNode child in folder.GetChildren()) {
            if (this.GetContext().GetProgressReporter() != null && this.GetContext().GetProgressReporter().IsCancellationPending() == true) {
                throw new TaskCancelException();
            }

            try {
                if (child is Bookmark) {
                    ModificationAction? modification = child.GetChange();

                    if ((modification == ModificationAction.Delete) == false) {
                        modification = child.GetChange();

                        if ((modification == ModificationAction.Detach) == false) {
                            this.GenerateLevel0TransmuteBookmark((Bookmark)child);
                        }
                    }
                }
            }
            catch (Exception) {
                // nop
            }
        }

        if (!omitDecorations) {
            this.GenerateLine("-");
            this.GenerateLine(string.Empty);
        }
    }
    /// <summary>
    /// Records the ID parsed from text as taken; text that is not an integer and IDs already
    /// present are ignored.
    /// </summary>
    private void RegisterTransmuteIdInMemory(String text)
    {
        Int32 value = 0;

        if (Int32.TryParse(text, out value)) {
            if (!this.GetUsedIds().ContainsKey(value)) {
                this.GetUsedIds().Add(value, null);
            }
        }
    }
    /// <summary>
    /// Returns the smallest non-negative integer not yet taken and marks it taken; with 0, 1 and 3
    /// taken it returns 2, and a second call then returns 4.
    /// </summary>
    private Int32 GenerateValidId()
    {
        Int32 value = 0;

        while(this.GetUsedIds().ContainsKey(value)) {
            value++;
        }

        this.GetUsedIds().Add(value, null);
        return value;
    }

    private void GenerateHeader()
    {
        this.GenerateLine("Opera Hotlist version 2.0");
        this.GenerateLine("Options: encoding = utf8, version=3");
        this.GenerateLine(string.Empty);
    }

    private void GenerateTrashFolder()
    {
        this.GenerateLine("#FOLDER");
        this.GenerateLine(string.Format("\tID={0}", this.GenerateValidId()));
        this.GenerateLine("\tNAME=Trash");
        this.GenerateLine("\tTRASH FOLDER=YES");
        this.GenerateLine(string.Empty);

        this.GenerateLine("-");
        this.GenerateLine(string.Empty);

        this.SetTrashWritten(true);
    }

    private void GeneratePropertyFromString(String propertyName, String propertyValue)
    {
        if (propertyValue != null) {
            this.GenerateLine(string.Format("\t{0}={1}", propertyName, propertyValue));
        }
    }
    private void GenerateLine(String text)
    {
        this.GenerateLine(text, WriteOptions.None);
    }
    /// <summary>
    /// The newline is appended separately from the text, so an empty string still produces a blank
    /// line.
    /// </summary>
    private void GenerateLine(String text, WriteOptions content)
    {
        this.GenerateText(text, content);
        this.GenerateText(Environment.NewLine, WriteOptions.None);
    }
    private void GenerateText(String text)
    {
        this.GenerateText(text, WriteOptions.None);
    }
    /// <summary>
    /// Empty or null text appends nothing, and throws only when the Required flag is set. With
    /// Escape, XmlTextWriter escapes markup characters and the two Replace calls turn quotes into
    /// numeric references, so it's becomes it&amp;#39;s.
    /// </summary>
    private void GenerateText(String text, WriteOptions content)
    {
        if (!string.IsNullOrEmpty(text)) {
            if (Convert.ToBoolean(content & WriteOptions.Escape)) {
                using(StringWriter writer = new StringWriter(new StringBuilder())) {
                    using (XmlTextWriter xmlWriter = new XmlTextWriter(writer)) {
                        xmlWriter.WriteString(text);

                        String output = writer.ToString();

                        output = output.Replace("'", "&#39;");
                        output = output.Replace("\"", "&#34;");

                        this.GetOutput().Append(output);
                    }
                }
            }
            else {
                this.GetOutput().Append(text);
            }
        }
        else {
            if (Convert.ToBoolean(content & WriteOptions.Required)) {
                throw new Exception();
            }
        }
    }
    /// <summary>
    /// Returns null for a null date; otherwise the decimal string of
    /// GenerateUniversalDateHexadecimal's result for the value as given.
    /// </summary>
    private String GenerateLocalDateHexadecimal(DateTime? localDate)
    {
        if (localDate == null) {
            return null;
        }

        return this.GenerateUniversalDateHexadecimal(localDate.Value).ToString();
    }
    /// <summary>
    /// Counts whole seconds since the Unix epoch, dropping any fraction, so a value one and a half
    /// days and half a second past it gives 129600. DateTime subtraction ignores Kind, so the
    /// input's clock value is used as it stands.
    /// </summary>
    private Int32 GenerateUniversalDateHexadecimal(DateTime universalDate)
    {
        DateTime baseDate = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        return (Int32)(universalDate - baseDate).TotalSeconds;
    }
    #endregion


    #region Enumerations

    protected enum ExportKind
    {
        Export
    }

    [FlagsAttribute]
    private enum WriteOptions
    {
        None        = 0x00,
        Escape      = 0x01,
        Required    = 0x02    
    }
    #endregion
}
