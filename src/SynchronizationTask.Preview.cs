using System;
using System.Windows.Forms;
using PrileDex.Transmute.Bookmarks.Porting;
using PrileDex.Transmute.Bookmarks.Processing;
using PrileDex.Transmute.Bookmarks.Structure;

/// <summary>
/// The preview before export: a run started from a window shows both sides with their changes
/// there, and goes on only when the user confirms.
/// </summary>
internal sealed partial class SynchronizationTask
{
    /// <summary>
    /// Set once "skip previews" is ticked; it holds for the rest of the session.
    /// </summary>
    private static Boolean skipPreviews;

    /// <summary>
    /// The window the previews open over; a run without one (the command line) shows none.
    /// </summary>
    private Control previewHost;

    public void SetPreviewHost(Control value)
    {
        this.previewHost = value;
    }

    /// <summary>
    /// Shows the preview on the host's thread and waits for it; Cancel there cancels the run.
    /// </summary>
    private void PreviewDocuments(Activity activity, Document source, Document target)
    {
        if (this.previewHost == null || skipPreviews || Convert.ToBoolean(this.GetSyncContext().GetScope() & ActivityScope.ExecutedFromCommandLine))
        {
            return;
        }
        Func<Boolean> preview = delegate
        {
            using (PreviewForm form = new PreviewForm(activity.Source, source, activity.Target, target))
            {
                Boolean confirmed = form.ShowDialog(this.previewHost) == DialogResult.OK;
                skipPreviews = form.IsSkipPreviewsChecked();
                return confirmed;
            }
        };
        if (!(Boolean)this.previewHost.Invoke(preview))
        {
            throw new TaskCancelException();
        }
    }
}
