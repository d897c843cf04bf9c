/// <summary>
/// Runs a bookmark import as background work. The DoWork handler resets progress, lets a subclass
/// define its counters, loads the import session from the worker argument and checks it, then
/// either imports from an existing target or creates a new one. A root folder is built into the
/// session's document in both branches before the subclass hook runs. The finished document is
/// handed back as the worker result. Subclasses take part by overriding the virtual steps, and the
/// session read through GetContext is the state they share.
/// </summary>
public class ImportTaskBase : TaskBase
{
    #region Fields

    /// <summary>
    /// Import session holding the document being built and the place to read from; set by the
    /// constructor or replaced on each run by LoadContext.
    /// </summary>
    private BookmarkImportSession context;

    #endregion

    #region Constructors and Destructors

    public ImportTaskBase() : base()
    {
    }

    public ImportTaskBase(BookmarkImportSession context) : this()
    {
        this.context = context;
    }

    #endregion

    #region Public Methods

    #region IProcessTask Methods

    /// <summary>
    /// Progress state is reset after the base reset, so the tracker is cleared for the next
    /// use.
    /// </summary>
    public override void Reset()
    {
        base.Reset();
        this.ResetState();
    }

    #endregion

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

    protected virtual void LoadContext(System.ComponentModel.DoWorkEventArgs doWorkEventArguments)
    {
        // The as cast leaves the session null when the worker argument is missing or of another
        // type, and ValidateContext then rejects it.
        this.SetContext(doWorkEventArguments.Argument as BookmarkImportSession);
    }

    protected virtual void ValidateContext()
    {
        if ((this.GetContext() != null)
            && (this.GetContext().GetDocument() != null)
            && (this.GetContext().GetPlace() != null))
        {
            // A file or folder format needs a path; a null path is only allowed when the place
            // asks for creation and the format supports creating files.
            if (((BookmarkRegistry.GetInstance().GetFormats()[this.GetContext().GetPlace().BookmarkHandler].GetAccessType() == BookmarkFormat.File) || (BookmarkRegistry.GetInstance().GetFormats()[this.GetContext().GetPlace().BookmarkHandler].GetAccessType() == BookmarkFormat.Folder))
                    && (this.GetContext().GetPlace().Path == null)
                    && ((this.GetContext().GetPlace().Create == false) || (BookmarkRegistry.GetInstance().GetFormats()[this.GetContext().GetPlace().BookmarkHandler].GetFileCreationSupport() == false)))
            {
                throw new System.ArgumentNullException();
            }
        }
        else
        {
            throw new System.ArgumentNullException();
        }
    }

    protected virtual void InitializeTasks()
    {
    }

    protected virtual void CreateRootFolder()
    {
        PrileDex.Transmute.Bookmarks.Structure.Folder folder = new PrileDex.Transmute.Bookmarks.Structure.Folder();
        // The root is locked against delete, move and rename, and is both added to the document's
        // children and recorded as its root, which subclasses use as the starting container.
        folder.SetCanDelete(false);
        folder.SetCanMove(false);
        folder.SetCanRename(false);
        folder.SetName("Root");
        folder.SetParent(this.GetContext().GetDocument());

        this.GetContext().GetDocument().GetChildren().Add(folder);

        this.GetContext().GetDocument().SetRootFolder(folder);
    }

    protected virtual void OnImporting()
    {
    }

    protected virtual void OnCreating()
    {
    }

    protected virtual bool TargetExists()
    {
        // Overwrite makes the target count as absent, so the run goes to the create branch if
        // Create is set and otherwise fails.
        if (this.GetContext().GetPlace().Overwrite == true)
        {
            return false;
        }

        IBookmarkFormat instance = BookmarkRegistry.GetInstance().GetFormats()[this.GetContext().GetPlace().BookmarkHandler];

        if (instance.GetAccessType() == BookmarkFormat.File)
        {
            if (System.IO.File.Exists(this.GetContext().GetPlace().Path))
            {
                return true;
            }

            return false;
        }

        if (instance.GetAccessType() == BookmarkFormat.Folder)
        {
            if (System.IO.Directory.Exists(this.GetContext().GetPlace().Path))
            {
                return true;
            }

            return false;
        }

        // Formats that are neither file nor folder based are always treated as existing and go to
        // the import branch.
        return true;
    }

    #endregion

    #endregion

    #region Event Handling

    #region BackgroundWorker Methods

    /// <summary>
    /// Order matters here: counters are defined before progress is set to 0, and the session must
    /// be loaded before anything reads it. Any exception thrown on the way propagates out to the
    /// worker and leaves e.Result unset.
    /// </summary>
    protected override void backgroundWorker_0_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
        // Reset the progress state.
        this.ResetState();

        // Define progress counters.
        this.InitializeTasks();

        // Initialize the progress.
        this.SetProgress(0);

        // Process the arguments.
        this.LoadContext(e);

        // Check preconditions.
        this.ValidateContext();

        // Check if the import target exists.
        if (this.TargetExists())
        {
            // Create the root folder.
            this.CreateRootFolder();

            // Import the bookmarks.
            this.OnImporting();
        }
        else if (this.GetContext().GetPlace().Create)
        {
            // Create the root folder.
            this.CreateRootFolder();

            // Create the target.
            this.OnCreating();
        }
        else
        {
            // Reached when the target is missing and the place does not ask for creation.
            throw new System.Exception(StringResources.GetString("319"));
        }

        // Complete the progress.
        this.SetProgress(100);

        // Make sure we send over the bookmark structure.
        e.Result = this.GetContext().GetDocument();
    }

    #endregion

    #endregion
}
