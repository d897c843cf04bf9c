using System;
using System.ComponentModel;
using System.IO;

/// <summary>
/// Base of the exporters, the export twin of ImportTaskBase: it takes a BookmarkImportSession
/// with the place to write and the document to write there, backs the place up when asked, and
/// writes only a changed document.
/// </summary>
public class BackgroundTask : TaskBase
{
    #region Fields

    private BookmarkImportSession context;

    #endregion

    #region Public Methods

    /// <summary>
    /// Progress state is reset after the base reset, so the tracker is cleared for the next use.
    /// </summary>
    public override void Reset()
    {
        base.Reset();
        this.ResetState();
    }

    #endregion

    #region Protected Methods

    protected BookmarkImportSession GetContext()
    {
        return this.context;
    }

    protected void SetContext(BookmarkImportSession context)
    {
        this.context = context;
    }

    #region Virtual Methods

    protected virtual void ResetState()
    {
        this.GetProgressTracker().Reset();
    }

    protected virtual void LoadContext(DoWorkEventArgs doWorkEventArguments)
    {
        this.SetContext(doWorkEventArguments.Argument as BookmarkImportSession);
    }

    /// <summary>
    /// A missing context, document or place ends the run before any bookmark work.
    /// </summary>
    protected virtual void ValidateContext()
    {
        if ((this.GetContext() == null)
            || (this.GetContext().GetDocument() == null)
            || (this.GetContext().GetPlace() == null))
        {
            throw new ArgumentNullException();
        }
    }

    protected virtual void InitializeProgress()
    {
    }

    /// <summary>
    /// True when the place asks for a backup, names where it goes, and its file exists.
    /// </summary>
    protected virtual bool GetBackupEnabled()
    {
        return this.GetContext().GetPlace().Backup
            && File.Exists(this.GetContext().GetPlace().Path);
    }

    /// <summary>
    /// The backup path, else the place's file with ".bak" added; a folder gets the place's file name
    /// inside it. An address other than a file's is kept as it is.
    /// </summary>
    protected virtual Uri GetBackupUri()
    {
        string path = this.GetContext().GetPlace().BackupPath;
        if (string.IsNullOrEmpty(path))
        {
            // The express editor leaves the backup path empty: the copy goes beside the file.
            path = this.GetContext().GetPlace().Path + ".bak";
        }
        Uri uri;
        if (Uri.TryCreate(path, UriKind.Absolute, out uri) && !uri.IsFile)
        {
            return uri;
        }
        if (Directory.Exists(path))
        {
            path = Path.Combine(path, Path.GetFileName(this.GetContext().GetPlace().Path));
        }
        return new Uri(Path.GetFullPath(path));
    }

    /// <summary>
    /// Copies the place's file, as it is before this run writes it, to the backup path or address.
    /// </summary>
    protected virtual void BackupTarget()
    {
        RemoteFileTransfer.UploadBytes(File.ReadAllBytes(this.GetContext().GetPlace().Path), this.GetBackupUri(), null);
    }

    /// <summary>
    /// Runs when the document has no changes: the place is backed up unless it is backed up only
    /// when it changes.
    /// </summary>
    protected virtual void BackupUnchangedTarget()
    {
        if (!this.GetContext().GetPlace().BackupOnlyWhenChanged)
        {
            this.BackupTarget();
        }
    }

    /// <summary>
    /// Builds the output from the document.
    /// </summary>
    protected virtual void ExportToDocument()
    {
    }

    /// <summary>
    /// Writes the output to the place.
    /// </summary>
    protected virtual void SaveDocument()
    {
    }

    #endregion

    #endregion

    #region BackgroundWorker Methods

    /// <summary>
    /// The context must be loaded before validation and any lookup of the place.
    /// </summary>
    protected override void backgroundWorker_0_DoWork(object sender, DoWorkEventArgs e)
    {
        this.ResetState();
        this.InitializeProgress();
        this.SetProgress(0);
        this.LoadContext(e);
        this.ValidateContext();

        if (this.GetContext().GetDocument().GetIsChanged())
        {
            if (this.GetBackupEnabled())
            {
                this.BackupTarget();
            }
            this.ExportToDocument();
            this.SaveDocument();
        }
        else if (this.GetBackupEnabled())
        {
            this.BackupUnchangedTarget();
        }

        this.SetProgress(100);
    }

    #endregion
}
