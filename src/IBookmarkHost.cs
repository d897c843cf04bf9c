using System;
using System.ComponentModel;

/// <summary>
/// A task that runs on a BackgroundWorker and reports its progress; TaskBase implements it, and
/// the work it hands on reads cancellation through it.
/// </summary>
public interface IBookmarkHost
{
	void AddProgressChanged(ProgressChangedEventHandler value);

	void RemoveProgressChanged(ProgressChangedEventHandler value);

	void AddPauseChanged(EventHandler value);

	void RemovePauseChanged(EventHandler value);

	void AddCompleted(RunWorkerCompletedEventHandler value);

	void RemoveCompleted(RunWorkerCompletedEventHandler value);

	bool GetSupportsCancellation();

	bool CanPause();

	bool IsCancellationPending();

	bool IsPaused();

	void SetPaused(bool value);

	bool IsBusy();

	RunWorkerCompletedEventArgs Execute();

	RunWorkerCompletedEventArgs Execute(object argument);

	void StartAsync();

	void StartAsync(object argument);

	void Cancel();

	void Reset();
}
