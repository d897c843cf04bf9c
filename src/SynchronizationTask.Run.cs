using System;
using System.ComponentModel;
using System.IO;
using PrileDex.Transmute.Bookmarks.Porting;
using PrileDex.Transmute.Bookmarks.Processing;
using PrileDex.Transmute.Bookmarks.Structure;

/// <summary>
/// The run itself: every activity's steps in TaskStep order, with progress and status per step.
/// </summary>
internal sealed partial class SynchronizationTask
{
    /// <summary>
    /// The progress key of the step running now, such as "0_ImportSource".
    /// </summary>
    private String currentStep;

    /// <summary>
    /// Runs every activity of the ActivityContainer argument. A cancel seen between steps, or a
    /// cancelled sub-task, ends the run as cancelled; a failed step ends it with its error.
    /// </summary>
    protected override void backgroundWorker_0_DoWork(Object sender, DoWorkEventArgs e)
    {
        // Reset clears the context, so each run takes it from its argument.
        this.SetSyncContext((ActivityContainer)e.Argument);
        this.currentStep = null;
        this.SnapshotActivities();
        if (!this.HasActivityPaths())
        {
            throw new FileNotFoundException();
        }
        this.RegisterSteps();
        try
        {
            for (Int32 int0 = 0; int0 < this.GetActivities().Count; int0++)
            {
                this.RunActivity(int0, this.GetActivities()[int0]);
            }
            this.BeginStep(null);
        }
        catch (TaskCancelException)
        {
            e.Cancel = true;
        }
    }

    /// <summary>
    /// Imports both sides, merges them by the activity's action set, then optimizes, validates,
    /// sorts and exports each side by its place's settings.
    /// </summary>
    private void RunActivity(Int32 index, Activity activity)
    {
        this.BeginStep(String.Format("{0}_{1}", index, TaskStep.ImportSource));
        Document source = this.ImportDocument(activity.Source);
        this.BeginStep(String.Format("{0}_{1}", index, TaskStep.ImportTarget));
        Document target = this.ImportDocument(activity.Target);
        // What was read counts as unchanged, so an exporter writes only what the steps below change.
        source.ClearChangedFlags();
        target.ClearChangedFlags();
        this.BeginStep(String.Format("{0}_{1}", index, TaskStep.ResolveChanges));
        this.MergeDocuments(activity, source, target);
        this.BeginStep(String.Format("{0}_{1}", index, TaskStep.OptimizeSource));
        this.NormalizeDocument(activity.Source, source);
        this.BeginStep(String.Format("{0}_{1}", index, TaskStep.OptimizeTarget));
        this.NormalizeDocument(activity.Target, target);
        this.BeginStep(String.Format("{0}_{1}", index, TaskStep.ValidateSource));
        this.ValidateDocument(activity.Source, source);
        this.BeginStep(String.Format("{0}_{1}", index, TaskStep.ValidateTarget));
        this.ValidateDocument(activity.Target, target);
        this.BeginStep(String.Format("{0}_{1}", index, TaskStep.SortSource));
        this.ResolveDocument(activity.Source, source);
        this.BeginStep(String.Format("{0}_{1}", index, TaskStep.SortTarget));
        this.ResolveDocument(activity.Target, target);
        this.PreviewDocuments(activity, source, target);
        this.BeginStep(String.Format("{0}_{1}", index, TaskStep.ExportSource));
        this.ExportDocument(activity.Source, source);
        this.BeginStep(String.Format("{0}_{1}", index, TaskStep.ExportTarget));
        this.ExportDocument(activity.Target, target);
    }

    /// <summary>
    /// Counts the step before as done and reports it, stops here when the run is cancelled, and
    /// makes the given step (null after the last) the current one.
    /// </summary>
    private void BeginStep(String step)
    {
        if (this.currentStep != null)
        {
            this.GetProgressTracker().GetCounters()[this.currentStep].SetProgress(100);
        }
        if (this.IsCancellationPending())
        {
            throw new TaskCancelException();
        }
        this.currentStep = step;
        if (step != null)
        {
            this.SetStatusText(step.Substring(step.IndexOf('_') + 1));
        }
        this.ReportStatus(this.GetStatusText());
    }

    /// <summary>
    /// Counts a sub-task's progress toward the current step.
    /// </summary>
    private void OnProgressChanged(Object sender, ProgressChangedEventArgs e)
    {
        String step = this.currentStep;
        if (step != null)
        {
            this.GetProgressTracker().GetCounters()[step].SetProgress(e.ProgressPercentage);
            this.UpdateProgress();
        }
    }
}
