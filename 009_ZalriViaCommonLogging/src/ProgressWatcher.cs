/*
 * Relays progress and completion events. The On methods raise the matching event synchronously on
 * the caller's thread with this watcher as sender, and do nothing when no handler is attached.
 */
namespace ZalriVia.Common.Logging;

public sealed class ProgressWatcher
{
    public delegate void ProgressChangedDelegate(object sender, ProgressWatcherEventArgs e);

    public delegate void OperationFinishedDelegate(object sender, OperationFinishedEventArgs e);

    public ProgressWatcher()
    {
    }

    public event ProgressChangedDelegate ProgressChanged;

    public event OperationFinishedDelegate OperationFinished;

    public void OnProgressChanged(ProgressWatcherEventArgs e)
    {
        ProgressChanged?.Invoke(this, e);
    }

    public void OnOperationFinished(OperationFinishedEventArgs e)
    {
        this.OperationFinished?.Invoke(this, e);
    }
}
