/// <summary>
/// A task that runs on a BackgroundWorker and reports its progress; TaskBase implements it, and
/// the work it hands on reads cancellation through it.
/// </summary>
public interface IBookmarkHost
{
	bool IsCancellationPending();
}
