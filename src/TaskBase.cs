/*
 * Runs a task's work, the overridable backgroundWorker_0_DoWork, either on a fresh
 * BackgroundWorker through StartAsync or on the calling thread through Execute. Progress and
 * completion from the worker are relayed to this task's own subscribers, with each handler
 * isolated so one that throws does not stop the rest. Percentages come from progressTracker, and
 * the Report methods attach a ProgressReport with title, status, kind and payload. Pausing is
 * cooperative: SetPaused closes or opens a ManualResetEvent that subclasses reach through
 * GetPauseEvent. A completed run drops its worker, so IsBusy then reads false and the next start
 * builds a new one.
 */
using System;
using System.ComponentModel;
using System.Threading;

public class TaskBase : IBookmarkHost
{
	/// <summary>
	/// Replaced on every Execute and StartAsync and set to null when an async run completes; the
	/// instance created here never has handlers attached.
	/// </summary>
	private BackgroundWorker worker = new BackgroundWorker();

	/// <summary>
	/// Only read and written through GetFinished and SetFinished.
	/// </summary>
	private bool finished;

	/// <summary>
	/// These three delegate fields back the Add and Remove pairs below and are updated without
	/// locks.
	/// </summary>
	private ProgressChangedEventHandler progressChanged;

	private EventHandler pauseChanged;

	private RunWorkerCompletedEventHandler completed;

	/// <summary>
	/// Starts false, so SetPaused(true) throws until a subclass calls SetCanPause(true).
	/// </summary>
	private bool canPause;

	private bool paused;

	/// <summary>
	/// Starts signaled, meaning not paused; SetPaused resets it while paused and sets it again on
	/// resume.
	/// </summary>
	private ManualResetEvent pauseEvent = new ManualResetEvent(true);

	protected ProgressTracker progressTracker = new ProgressTracker();

	/// <summary>
	/// Starts at -1 so the first UpdateProgress or SetProgress reports any other percent: a first
	/// call with 0 reports 0, and a second call with 0 reports nothing.
	/// </summary>
	private int lastProgress = -1;

	public TaskBase()
	{
	}

	protected BackgroundWorker GetWorker()
	{
		return this.worker;
	}

	protected void SetWorker(BackgroundWorker value)
	{
		this.worker = value;
	}

	protected ManualResetEvent GetPauseEvent()
	{
		return this.pauseEvent;
	}

	protected void SetPauseEvent(ManualResetEvent value)
	{
		this.pauseEvent = value;
	}

	protected bool GetFinished()
	{
		return this.finished;
	}

	protected void SetFinished(bool value)
	{
		this.finished = value;
	}

	private void Worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
	{
		if (this.progressChanged == null)
		{
			return;
		}
		// The invocation list is a snapshot, so handlers added or removed during this pass do not
		// change it; the sender passed on is this task, not the worker.
		Delegate[] invocationList = this.progressChanged.GetInvocationList();
		int index = 0;
		while (index < invocationList.Length)
		{
			ProgressChangedEventHandler handler = (ProgressChangedEventHandler)invocationList[index];
			try
			{
				handler(this, e);
			}
			catch
			{
			}
			index++;
		}
	}

	/// <summary>
	/// Handlers are isolated the same way. The worker is dropped first, so IsBusy returns false
	/// in them, and a run that a handler lets start again keeps its own worker.
	/// </summary>
	private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
	{
		// Detaching has to come before the worker is cleared, because DetachWorkerHandlers works
		// on the current field and does nothing once it is null, which would leave the old
		// worker's handlers in place.
		this.DetachWorkerHandlers();
		this.SetWorker(null);
		if (this.completed != null)
		{
			Delegate[] invocationList = this.completed.GetInvocationList();
			int index = 0;
			while (index < invocationList.Length)
			{
				RunWorkerCompletedEventHandler handler = (RunWorkerCompletedEventHandler)invocationList[index];
				try
				{
					handler(this, e);
				}
				catch
				{
				}
				index++;
			}
		}
	}

	/// <summary>
	/// Empty by default and meant to be overridden; under Execute the sender is this task, under
	/// StartAsync it is the worker.
	/// </summary>
	protected virtual void backgroundWorker_0_DoWork(object sender, DoWorkEventArgs e)
	{
	}

	/// <summary>
	/// The cast truncates the tracker's percent, so 42.9 is sent as 42. Unlike UpdateProgress, the
	/// report methods send even when the percent is unchanged and leave lastProgress as it is.
	/// </summary>
	protected void PostReport(ProgressReport report)
	{
		this.worker.ReportProgress((int)this.progressTracker.GetPercent(), report);
	}

	protected void ReportStatus(string status)
	{
		this.ReportStatus(status, ReportKind.Info);
	}

	protected void ReportStatus(string status, ReportKind kind)
	{
		ProgressReport report = new ProgressReport();
		report.SetTitle(null);
		report.SetStatus(status);
		report.SetKind(kind);
		report.SetData(null);
		this.worker.ReportProgress((int)this.progressTracker.GetPercent(), report);
	}

	protected void ReportStatusDetails(string title, string status, ReportKind kind, object data)
	{
		ProgressReport report = new ProgressReport();
		report.SetTitle(title);
		report.SetStatus(status);
		report.SetKind(kind);
		report.SetData(data);
		this.worker.ReportProgress((int)this.progressTracker.GetPercent(), report);
	}

	/// <summary>
	/// The text travels as a StringPayload in the report's data, with status left null and the kind
	/// fixed to Info.
	/// </summary>
	protected void ReportText(string text)
	{
		StringPayload payload = new StringPayload(text);
		ProgressReport report = new ProgressReport();
		report.SetTitle(null);
		report.SetStatus(null);
		report.SetKind(ReportKind.Info);
		report.SetData(payload);
		this.worker.ReportProgress((int)this.progressTracker.GetPercent(), report);
	}

	protected void ReportFlag(bool flag)
	{
		FlagPayload payload = new FlagPayload(flag);
		ProgressReport report = new ProgressReport();
		report.SetTitle(null);
		report.SetStatus(null);
		report.SetKind(ReportKind.Info);
		report.SetData(payload);
		this.worker.ReportProgress((int)this.progressTracker.GetPercent(), report);
	}

	public ProgressTracker GetProgressTracker()
	{
		return this.progressTracker;
	}

	protected int GetLastProgress()
	{
		return this.lastProgress;
	}

	protected void SetLastProgress(int value)
	{
		this.lastProgress = value;
	}

	/// <summary>
	/// Sends a bare percent without a report, and only when it differs from the last one sent: 42.3
	/// and then 42.8 both become 42, so the second is skipped, while a later 43 is sent.
	/// </summary>
	protected void UpdateProgress()
	{
		int progress = (int)this.progressTracker.GetPercent();
		if (progress != this.lastProgress)
		{
			this.lastProgress = progress;
			this.worker.ReportProgress(progress);
		}
	}

	/// <summary>
	/// Same de-duplication as UpdateProgress but with a caller-given value; both share
	/// lastProgress, so mixing them never sends one value twice in a row.
	/// </summary>
	protected void SetProgress(int progress)
	{
		if (progress != this.lastProgress)
		{
			this.lastProgress = progress;
			this.worker.ReportProgress(progress);
		}
	}

	/// <summary>
	/// Throws while a run is active. Otherwise it clears the tracker's GetCounters collection.
	/// </summary>
	public virtual void Reset()
	{
		if (this.IsBusy())
		{
			throw new Exception("Can not reset while task is busy.");
		}
		// lastProgress is left unchanged, so after a Reset the same percent is still not sent
		// again by UpdateProgress.
		this.GetProgressTracker().GetCounters().Clear();
	}

	/// <summary>
	/// Does nothing unless a subclass overrides it.
	/// </summary>
	public virtual void HandleMessage(string message, object data)
	{
	}

	/// <summary>
	/// Compare-and-swap loop: combine with a snapshot and publish only if the field still holds
	/// that snapshot, otherwise retry with the newer value, so concurrent adds and removes never
	/// lose one another's handlers.
	/// </summary>
	public void AddProgressChanged(ProgressChangedEventHandler value)
	{
		ProgressChangedEventHandler current = this.progressChanged;
		ProgressChangedEventHandler expected;
		do
		{
			expected = current;
			ProgressChangedEventHandler combined = (ProgressChangedEventHandler)Delegate.Combine(expected, value);
			current = Interlocked.CompareExchange<ProgressChangedEventHandler>(ref this.progressChanged, combined, expected);
		}
		while ((object)current != (object)expected);
	}

	/// <summary>
	/// Delegate.Remove drops the last matching entry, leaves the list unchanged when there is no
	/// match, and yields null when the only handler is removed.
	/// </summary>
	public void RemoveProgressChanged(ProgressChangedEventHandler value)
	{
		ProgressChangedEventHandler current = this.progressChanged;
		ProgressChangedEventHandler expected;
		do
		{
			expected = current;
			ProgressChangedEventHandler removed = (ProgressChangedEventHandler)Delegate.Remove(expected, value);
			current = Interlocked.CompareExchange<ProgressChangedEventHandler>(ref this.progressChanged, removed, expected);
		}
		while ((object)current != (object)expected);
	}

	public void AddPauseChanged(EventHandler value)
	{
		EventHandler current = this.pauseChanged;
		EventHandler expected;
		do
		{
			expected = current;
			EventHandler combined = (EventHandler)Delegate.Combine(expected, value);
			current = Interlocked.CompareExchange<EventHandler>(ref this.pauseChanged, combined, expected);
		}
		while ((object)current != (object)expected);
	}

	public void RemovePauseChanged(EventHandler value)
	{
		EventHandler current = this.pauseChanged;
		EventHandler expected;
		do
		{
			expected = current;
			EventHandler removed = (EventHandler)Delegate.Remove(expected, value);
			current = Interlocked.CompareExchange<EventHandler>(ref this.pauseChanged, removed, expected);
		}
		while ((object)current != (object)expected);
	}

	public void AddCompleted(RunWorkerCompletedEventHandler value)
	{
		RunWorkerCompletedEventHandler current = this.completed;
		RunWorkerCompletedEventHandler expected;
		do
		{
			expected = current;
			RunWorkerCompletedEventHandler combined = (RunWorkerCompletedEventHandler)Delegate.Combine(expected, value);
			current = Interlocked.CompareExchange<RunWorkerCompletedEventHandler>(ref this.completed, combined, expected);
		}
		while ((object)current != (object)expected);
	}

	public void RemoveCompleted(RunWorkerCompletedEventHandler value)
	{
		RunWorkerCompletedEventHandler current = this.completed;
		RunWorkerCompletedEventHandler expected;
		do
		{
			expected = current;
			RunWorkerCompletedEventHandler removed = (RunWorkerCompletedEventHandler)Delegate.Remove(expected, value);
			current = Interlocked.CompareExchange<RunWorkerCompletedEventHandler>(ref this.completed, removed, expected);
		}
		while ((object)current != (object)expected);
	}

	public bool GetSupportsCancellation()
	{
		// No worker once a run has completed, as in IsBusy.
		return this.worker != null && this.worker.WorkerSupportsCancellation;
	}

	/// <summary>
	/// Affects only the current worker, and AttachWorkerHandlers sets this back to true for every
	/// new run, so a value set before StartAsync or Execute does not carry over.
	/// </summary>
	protected void SetSupportsCancellation(bool value)
	{
		this.worker.WorkerSupportsCancellation = value;
	}

	public bool CanPause()
	{
		return this.canPause;
	}

	protected void SetCanPause(bool value)
	{
		this.canPause = value;
	}

	public bool IsCancellationPending()
	{
		return this.worker != null && this.worker.CancellationPending;
	}

	public bool IsPaused()
	{
		return this.paused;
	}

	/// <summary>
	/// Does nothing when the value is unchanged. Only pausing requires canPause, so resuming always
	/// works. pauseChanged is raised directly on the calling thread, without the isolation used for
	/// the other events, and the state has already changed if a handler throws.
	/// </summary>
	public void SetPaused(bool value)
	{
		if (value != this.paused)
		{
			if (!this.canPause & value)
			{
				throw new InvalidOperationException("Pause not supported.");
			}
			if (value)
			{
				this.paused = true;
				this.pauseEvent.Reset();
			}
			else
			{
				this.paused = false;
				this.pauseEvent.Set();
			}
			if (this.pauseChanged != null)
			{
				this.pauseChanged(this, EventArgs.Empty);
			}
		}
	}

	protected void AttachWorkerHandlers()
	{
		if (this.worker != null)
		{
			// ReportProgress and CancelAsync throw on a BackgroundWorker unless these flags are
			// set, so every new worker gets both.
			this.worker.WorkerReportsProgress = true;
			this.worker.WorkerSupportsCancellation = true;
			this.worker.DoWork += new DoWorkEventHandler(this.backgroundWorker_0_DoWork);
			this.worker.ProgressChanged += new ProgressChangedEventHandler(this.Worker_ProgressChanged);
			this.worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.Worker_RunWorkerCompleted);
		}
	}

	protected void DetachWorkerHandlers()
	{
		if (this.worker != null)
		{
			// Removing a newly created delegate works because delegates compare equal by target
			// and method.
			this.worker.DoWork -= new DoWorkEventHandler(this.backgroundWorker_0_DoWork);
			this.worker.ProgressChanged -= new ProgressChangedEventHandler(this.Worker_ProgressChanged);
			this.worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this.Worker_RunWorkerCompleted);
		}
	}

	public bool IsBusy()
	{
		if (this.worker == null)
		{
			return false;
		}
		return this.worker.IsBusy;
	}

	public RunWorkerCompletedEventArgs Execute()
	{
		return this.Execute(null);
	}

	/// <summary>
	/// Runs the work on the calling thread and never starts the worker, so
	/// Worker_RunWorkerCompleted does not run, Completed is not raised, and the worker stays set.
	/// The worker is still created and wired so that the Report methods have one to call.
	/// Exceptions are returned as Error instead of thrown, and reading Result on the returned
	/// object throws when Error is set.
	/// </summary>
	public RunWorkerCompletedEventArgs Execute(object argument)
	{
		DoWorkEventArgs doWorkArgs = new DoWorkEventArgs(argument);
		RunWorkerCompletedEventArgs completedArgs = null;
		this.DetachWorkerHandlers();
		this.SetWorker(new BackgroundWorker());
		this.AttachWorkerHandlers();
		try
		{
			this.backgroundWorker_0_DoWork(this, doWorkArgs);
			completedArgs = new RunWorkerCompletedEventArgs(doWorkArgs.Result, null, doWorkArgs.Cancel);
		}
		catch (Exception exception)
		{
			completedArgs = new RunWorkerCompletedEventArgs(doWorkArgs.Result, exception, doWorkArgs.Cancel);
		}
		return completedArgs;
	}

	public void StartAsync()
	{
		this.StartAsync(null);
	}

	public void StartAsync(object argument)
	{
		// Throws while a run is active, as Reset does; the busy worker keeps its handlers.
		if (this.IsBusy())
		{
			throw new Exception("Can not start while task is busy.");
		}
		this.DetachWorkerHandlers();
		this.SetWorker(new BackgroundWorker());
		this.AttachWorkerHandlers();
		// The argument reaches DoWork as DoWorkEventArgs.Argument on a thread-pool thread, while
		// progress and completion are posted to the synchronization context of the thread that
		// started the run.
		this.GetWorker().RunWorkerAsync(argument);
	}

	/// <summary>
	/// The worker and its handlers stay, so the cancelled run still ends with Completed (its
	/// Cancelled set when the work stopped for it) and can read IsCancellationPending meanwhile.
	/// </summary>
	public void Cancel()
	{
		if (this.worker != null)
		{
			this.worker.CancelAsync();
		}
		// Resuming opens the pause event, which releases anything waiting on it; because
		// cancellation was requested first, it already sees IsCancellationPending as true.
		if (this.CanPause() && this.IsPaused())
		{
			this.SetPaused(false);
		}
	}
}
