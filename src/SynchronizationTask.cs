using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using PrileDex.Transmute.Bookmarks.Porting;
using PrileDex.Transmute.Bookmarks.Processing;
using PrileDex.Transmute.Bookmarks.Structure;

/// <summary>
/// Runs the synchronization of bookmarks for porting activities.
/// </summary>
internal sealed partial class SynchronizationTask : TaskBase
{
    /// <summary>
    /// The results of the latest sub-task run.
    /// </summary>
    private RunWorkerCompletedEventArgs completedArgs;

    /// <summary>
    /// The object instructing the running of the porting task.
    /// </summary>
    private ActivityContainer syncContext = new ActivityContainer();

    /// <summary>
    /// A snapshot of the activities that the porting task outputs.
    /// </summary>
    private List<Activity> activities = new List<Activity>();

    /// <summary>
    /// Synchronizes asynchronous routines.
    /// </summary>
    private ManualResetEvent workerDone = new ManualResetEvent(true);

    /// <summary>
    /// The task's status text.
    /// </summary>
    private String statusText = String.Empty;

    /// <summary>
    /// Constructs an initialized object.
    /// </summary>
    public SynchronizationTask()
    {
    }

    /// <summary>
    /// The steps used in the task.
    /// </summary>
    private enum TaskStep
    {
        /// <summary>
        /// The task step to import the source activity source.
        /// </summary>
        ImportSource,
        /// <summary>
        /// The task step to import the source activity's target.
        /// </summary>
        ImportTarget,
        /// <summary>
        /// The task step to resolve source activity changes.
        /// </summary>
        ResolveChanges,
        /// <summary>
        /// The task step to optimize the source activity's data.
        /// </summary>
        OptimizeSource,
        /// <summary>
        /// The task step to optimize the source activity's target data.
        /// </summary>
        OptimizeTarget,
        /// <summary>
        /// The task step to validate the source activity's data.
        /// </summary>
        ValidateSource,
        /// <summary>
        /// The task step to validate the source activity's target data.
        /// </summary>
        ValidateTarget,
        /// <summary>
        /// The task step to sort the source activity's data.
        /// </summary>
        SortSource,
        /// <summary>
        /// The task step to sort the source activity's target data.
        /// </summary>
        SortTarget,
        /// <summary>
        /// The task step to export the source activity's data.
        /// </summary>
        ExportSource,
        /// <summary>
        /// The task step to export the source activity's target data.
        /// </summary>
        ExportTarget
    }

    /// <summary>
    /// Gets the object instructing the running of the porting task.
    /// </summary>
    protected ActivityContainer GetSyncContext()
    {
        return syncContext;
    }

    /// <summary>
    /// Sets the object instructing the running of the porting task.
    /// </summary>
    protected void SetSyncContext(ActivityContainer value)
    {
        syncContext = value;
    }

    /// <summary>
    /// Gets a snapshot of the activities that the porting task outputs.
    /// </summary>
    protected List<Activity> GetActivities()
    {
        return this.activities;
    }

    /// <summary>
    /// Sets a snapshot of the activities that the porting task outputs.
    /// </summary>
    protected void SetActivities(List<Activity> value)
    {
        this.activities = value;
    }

    /// <summary>
    /// Imports a document from a bookmarks location.
    /// </summary>
    private Document ImportDocument(BookmarksPlace place)
    {
        Document doc0 = new Document();
        ImportTaskBase instance0 = BookmarkRegistry.GetInstance().GetFormats()[place.BookmarkHandler].GetImporter();
        if (instance0 == null)
        {
            throw new ArgumentNullException();
        }

        //Import asynchronously using an event.
        instance0.Reset();
        // The event is reset before the handlers are attached and the task is started, so the wait
        // below blocks until OnWorkerCompleted signals this run.
        this.workerDone.Reset();
        instance0.AddProgressChanged(new ProgressChangedEventHandler(this.OnProgressChanged));
        instance0.AddCompleted(new RunWorkerCompletedEventHandler(OnWorkerCompleted));
        BookmarkImportSession details = new BookmarkImportSession(place, doc0, this);
        // The scope flag is true only when the activity scope includes ExecutedFromCommandLine.
        details.SetExecutedFromCommandLine(Convert.ToBoolean(this.GetSyncContext().GetScope() & ActivityScope.ExecutedFromCommandLine));
        instance0.StartAsync(details);
        // This blocks the calling thread until the import's completion handler calls Set.
        workerDone.WaitOne();
        // Handlers are detached after completion so a reused task instance does not raise
        // completion or progress on this object twice.
        instance0.RemoveCompleted(new RunWorkerCompletedEventHandler(OnWorkerCompleted));
        instance0.RemoveProgressChanged(new ProgressChangedEventHandler(this.OnProgressChanged));

        //Control errored and cancelled states.
        if (!this.completedArgs.Cancelled)
        {
            if (this.completedArgs.Error == null || !(this.completedArgs.Error is TaskCancelException))
            {
                if (this.completedArgs.Error != null)
                {
                    throw new TaskErrorException("TaskErrorException", this.completedArgs.Error);
                }
            }
            else
            {
                throw new TaskCancelException();
            }
        }
        else
        {
            throw new TaskCancelException();
        }
        // doc0 was filled in place by the import task through the session object.
        return doc0;
    }

    /// <summary>
    /// Merges an activity's source and target documents.
    /// </summary>
    private void MergeDocuments(Activity activity, Document sourceDocument, Document targetDocument)
    {
        MergeTask proxyTask = new MergeTask();
        if (proxyTask == null)
        {
            throw new ArgumentNullException();
        }

        //Run asynchronously using an event.
        this.workerDone.Reset();
        proxyTask.AddProgressChanged(new ProgressChangedEventHandler(this.OnProgressChanged));
        proxyTask.AddCompleted(new RunWorkerCompletedEventHandler(OnWorkerCompleted));
        proxyTask.StartAsync(new PortingSession(activity, sourceDocument, targetDocument, this));
        workerDone.WaitOne();
        proxyTask.RemoveCompleted(new RunWorkerCompletedEventHandler(OnWorkerCompleted));
        proxyTask.RemoveProgressChanged(new ProgressChangedEventHandler(this.OnProgressChanged));

        //Control errored and cancelled states.
        if (!this.completedArgs.Cancelled)
        {
            if (this.completedArgs.Error == null || !(this.completedArgs.Error is TaskCancelException))
            {
                if (this.completedArgs.Error != null)
                {
                    throw new TaskErrorException("TaskErrorException", this.completedArgs.Error);
                }
            }
            else
            {
                throw new TaskCancelException();
            }
        }
        else
        {
            throw new TaskCancelException();
        }
    }

    /// <summary>
    /// Exports a resource document as a bookmark file.
    /// </summary>
    private void ExportDocument(BookmarksPlace place, Document document)
    {
        BackgroundTask instance0 = BookmarkRegistry.GetInstance().GetFormats()[place.BookmarkHandler].GetExporter();
        if (instance0 == null)
        {
            throw new ArgumentNullException();
        }

        //Export asynchronously using an event.
        instance0.Reset();
        // The reset must happen before StartAsync starts the export, or a fast completion could be
        // lost and the wait would never end.
        this.workerDone.Reset();
        instance0.AddProgressChanged(new ProgressChangedEventHandler(this.OnProgressChanged));
        instance0.AddCompleted(new RunWorkerCompletedEventHandler(OnWorkerCompleted));
        BookmarkImportSession details = new BookmarkImportSession(place, document, this);
        // The command-line scope flag is passed through to the export arguments, as in
        // ImportDocument.
        details.SetExecutedFromCommandLine(Convert.ToBoolean(this.GetSyncContext().GetScope() & ActivityScope.ExecutedFromCommandLine));
        instance0.StartAsync(details);
        workerDone.WaitOne();
        instance0.RemoveCompleted(new RunWorkerCompletedEventHandler(OnWorkerCompleted));
        instance0.RemoveProgressChanged(new ProgressChangedEventHandler(this.OnProgressChanged));

        //Control errored and cancelled states.
        if (!this.completedArgs.Cancelled)
        {
            if (this.completedArgs.Error == null || !(this.completedArgs.Error is TaskCancelException))
            {
                if (this.completedArgs.Error != null)
                {
                    throw new TaskErrorException("TaskErrorException", this.completedArgs.Error);
                }
            }
            else
            {
                throw new TaskCancelException();
            }
        }
        else
        {
            throw new TaskCancelException();
        }
    }

    /// <summary>
    /// Resolves a resource document at a bookmarks location.
    /// </summary>
    private void ResolveDocument(BookmarksPlace place, Document document)
    {
        ResolveTask bvBase = new ResolveTask();
        if (bvBase == null)
        {
            throw new ArgumentNullException();
        }

        //Run asynchronously using an event.
        this.workerDone.Reset();
        bvBase.AddProgressChanged(new ProgressChangedEventHandler(this.OnProgressChanged));
        bvBase.AddCompleted(new RunWorkerCompletedEventHandler(OnWorkerCompleted));
        bvBase.StartAsync(new PlaceDocumentArgs(place, document, this));
        workerDone.WaitOne();
        bvBase.RemoveCompleted(new RunWorkerCompletedEventHandler(OnWorkerCompleted));
        bvBase.RemoveProgressChanged(new ProgressChangedEventHandler(this.OnProgressChanged));

        //Control errored and cancelled states.
        if (!this.completedArgs.Cancelled)
        {
            if (this.completedArgs.Error == null || !(this.completedArgs.Error is TaskCancelException))
            {
                if (this.completedArgs.Error != null)
                {
                    throw new TaskErrorException("TaskErrorException", this.completedArgs.Error);
                }
            }
            else
            {
                throw new TaskCancelException();
            }
        }
        else
        {
            throw new TaskCancelException();
        }
    }

    /// <summary>
    /// Normalizes a resource document at a bookmarks location.
    /// </summary>
    private void NormalizeDocument(BookmarksPlace place, Document document)
    {
        NormalizeTask nuiBase = new NormalizeTask();
        if (nuiBase == null)
        {
            throw new ArgumentNullException();
        }

        //Run asynchronously using an event.
        this.workerDone.Reset();
        nuiBase.AddProgressChanged(new ProgressChangedEventHandler(this.OnProgressChanged));
        nuiBase.AddCompleted(new RunWorkerCompletedEventHandler(OnWorkerCompleted));
        nuiBase.StartAsync(new NormalizeArgs(place, document, this));
        workerDone.WaitOne();
        nuiBase.RemoveCompleted(new RunWorkerCompletedEventHandler(OnWorkerCompleted));
        nuiBase.RemoveProgressChanged(new ProgressChangedEventHandler(this.OnProgressChanged));

        //Control errored and cancelled states.
        if (!this.completedArgs.Cancelled)
        {
            if (this.completedArgs.Error == null || !(this.completedArgs.Error is TaskCancelException))
            {
                if (this.completedArgs.Error != null)
                {
                    throw new TaskErrorException("TaskErrorException", this.completedArgs.Error);
                }
            }
            else
            {
                throw new TaskCancelException();
            }
        }
        else
        {
            throw new TaskCancelException();
        }
    }

    /// <summary>
    /// Validates a resource document at a bookmarks location.
    /// </summary>
    private void ValidateDocument(BookmarksPlace place, Document document)
    {
        BookmarkValidationWorker nuiBase = new BookmarkValidationWorker();
        if (nuiBase == null)
        {
            throw new ArgumentNullException();
        }

        //Run asynchronously using an event.
        this.workerDone.Reset();
        nuiBase.AddProgressChanged(new ProgressChangedEventHandler(this.OnProgressChanged));
        nuiBase.AddCompleted(new RunWorkerCompletedEventHandler(OnWorkerCompleted));
        nuiBase.StartAsync(new BookmarkContext(place, document, this));
        workerDone.WaitOne();
        nuiBase.RemoveCompleted(new RunWorkerCompletedEventHandler(OnWorkerCompleted));
        nuiBase.RemoveProgressChanged(new ProgressChangedEventHandler(this.OnProgressChanged));

        //Control errored and cancelled states.
        if (!this.completedArgs.Cancelled)
        {
            if (this.completedArgs.Error == null || !(this.completedArgs.Error is TaskCancelException))
            {
                if (this.completedArgs.Error != null)
                {
                    throw new TaskErrorException("TaskErrorException", this.completedArgs.Error);
                }
            }
            else
            {
                throw new TaskCancelException();
            }
        }
        else
        {
            throw new TaskCancelException();
        }
    }

    /// <summary>
    /// Takes a snapshot of the activities as clones.
    /// </summary>
    private void SnapshotActivities()
    {
        // A fresh list of clones is built, so path discovery and other edits to the snapshot do
        // not reach the activities held by the sync context.
        this.SetActivities(new List<Activity>());
        foreach(Activity act0 in this.GetSyncContext().GetActivities())
        {
            this.GetActivities().Add((Activity)act0.Clone());
        }
    }

    /// <summary>
    /// Registers the task's steps.
    /// </summary>
    private void RegisterSteps()
    {
        this.GetProgressTracker().Reset();
        // Every activity adds eleven steps keyed by index and step name, such as "0_ImportSource"
        // and "0_ExportTarget". Their weights are 100+100+20+10+10+50+50+10+10+80+80 = 520 per
        // activity, so two activities register 22 keys weighing 1040.
        for (Int32 int0 = 0; int0 < this.GetSyncContext().GetActivities().Count; int0++)
        {
            this.GetProgressTracker().GetCounters().Add(String.Format("{0}_{1}", int0, TaskStep.ImportSource), new FloatSetting(100));
            this.GetProgressTracker().GetCounters().Add(String.Format("{0}_{1}", int0, TaskStep.ImportTarget), new FloatSetting(100));
            this.GetProgressTracker().GetCounters().Add(String.Format("{0}_{1}", int0, TaskStep.ResolveChanges), new FloatSetting(20));
            this.GetProgressTracker().GetCounters().Add(String.Format("{0}_{1}", int0, TaskStep.OptimizeSource), new FloatSetting(10));
            this.GetProgressTracker().GetCounters().Add(String.Format("{0}_{1}", int0, TaskStep.OptimizeTarget), new FloatSetting(10));
            this.GetProgressTracker().GetCounters().Add(String.Format("{0}_{1}", int0, TaskStep.ValidateSource), new FloatSetting(50));
            this.GetProgressTracker().GetCounters().Add(String.Format("{0}_{1}", int0, TaskStep.ValidateTarget), new FloatSetting(50));
            this.GetProgressTracker().GetCounters().Add(String.Format("{0}_{1}", int0, TaskStep.SortSource), new FloatSetting(10));
            this.GetProgressTracker().GetCounters().Add(String.Format("{0}_{1}", int0, TaskStep.SortTarget), new FloatSetting(10));
            this.GetProgressTracker().GetCounters().Add(String.Format("{0}_{1}", int0, TaskStep.ExportSource), new FloatSetting(80));
            this.GetProgressTracker().GetCounters().Add(String.Format("{0}_{1}", int0, TaskStep.ExportTarget), new FloatSetting(80));
        }
    }

    /// <summary>
    /// Gets the task's status text.
    /// </summary>
    public String GetStatusText()
    {
        return statusText;
    }

    /// <summary>
    /// Sets the task's status text.
    /// </summary>
    public void SetStatusText(String value)
    {
        this.statusText = value;
    }

    /// <summary>
    /// Registers cleanup.
    /// </summary>
    public override void Reset()
    {
        base.Reset();
        SetSyncContext(null);
        // The event is recreated signalled, so a WaitOne before any sub-task has called Reset
        // returns at once.
        this.workerDone = new ManualResetEvent(true);
    }

    /// <summary>
    /// Indicates whether all source activities' required source targets are defined.
    /// </summary>
    private Boolean HasActivityPaths()
    {
        foreach (Activity act0 in this.GetActivities())
        {
            //Discover source target if not defined.
            if (String.IsNullOrEmpty(act0.Source.Path))
            {
                IBookmarkFormat manager = BookmarkRegistry.GetInstance().GetFormats()[act0.Source.BookmarkHandler];
                if (manager.GetAccessType() != BookmarkFormat.Provided)
                {
                    List<String> paths = manager.GetBookmarkFiles();
                    if (paths.Count == 0)
                    {
                        return false;
                    }
                    // Only the first discovered path is used, even when several are returned.
                    act0.Source.Path = paths[0];
                }
            }
            if (String.IsNullOrEmpty(act0.Target.Path))
            {
                IBookmarkFormat manager = BookmarkRegistry.GetInstance().GetFormats()[act0.Target.BookmarkHandler];
                if (manager.GetAccessType() != BookmarkFormat.Provided)
                {
                    List<String> paths = manager.GetBookmarkFiles();
                    if (paths.Count == 0)
                    {
                        return false;
                    }
                    act0.Target.Path = paths[0];
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Responds to a process's completion event.
    /// </summary>
    private void OnWorkerCompleted(Object sender, RunWorkerCompletedEventArgs e)
    {
        // completedArgs is stored before Set, because the waiting thread reads it as soon as
        // WaitOne returns. Only one sub-task can run at a time, since all of them share this field
        // and the event.
        completedArgs = e;
        workerDone.Set();
    }
}
