namespace ZalriVia.Geodesy.Download
{
  using System;
  using System.ComponentModel;
  using System.IO;
  using System.Net;
  using System.Threading;

  /// <summary>
  /// Manages download operation with reconnect function.
  /// Expected to be used many times.
  /// </summary>
  /// <remarks>
  /// This class isn't thread-safe.
  /// Use new download manager instance per thread.
  /// </remarks>
  public sealed partial class DownloadManager
    : IDisposable
  {
    /// <summary>
    /// Set by Stop and never reset in the code shown, so once stopped, every later retry wait
    /// returns at once and ends that download as cancelled.
    /// </summary>
    private readonly ManualResetEvent stopEvent = new ManualResetEvent(false);
    private UpdateInterval progressUpdateInterval;
    private TimeSpan disconnectedTimeout = TimeSpan.FromSeconds(10d);
    /// <summary>
    /// Count of consecutive failed attempts; zeroed by Run and again whenever the downloader
    /// reports a successful connection.
    /// </summary>
    private int reconnects;
    private string fileName = string.Empty;
    private FileDownloader? downloader;
    private TimeSpan connectTimeout = TimeSpan.FromSeconds(30d);
    private int maxReconnects = 100;
    private TimeSpan reconnectDelay = TimeSpan.FromSeconds(1d);
    private ISynchronizeInvoke? synchronizingObject;

    /// <summary>
    /// Initializes a new instance of the <see cref="DownloadManager"/> class.
    /// </summary>
    public DownloadManager()
    {
    }

    /// <summary>
    /// Occurs after a download operation has completed.
    /// </summary>
    public event EventHandler<DownloadCompletedEventArgs>? DownloadCompleted;

    /// <summary>
    /// Occurs when a download operation reports progress.
    /// </summary>
    public event EventHandler<DownloadProgressChangedEventArgs>? DownloadProgressChanged;

    /// <summary>
    /// Occurs when reconnecting to server.
    /// </summary>
    public event EventHandler<ReconnectEventArgs>? Reconnect;

    /// <summary>
    /// Gets or sets the connection timeout.
    /// </summary>
    public TimeSpan ConnectTimeout
    {
      get => connectTimeout;
      set => connectTimeout = value;
    }

    /// <summary>
    /// Gets or sets the connection timeout when disconnected.
    /// </summary>
    public TimeSpan DisconnectedTimeout
    {
      get => disconnectedTimeout;
      set
      {
        disconnectedTimeout = value;
        if (downloader is not null)
          downloader.SetReadWriteTimeout(value);
      }
    }

    /// <summary>
    /// Gets a value indicating whether the download manager is busy.
    /// </summary>
    public bool IsBusy => downloader?.IsActive() ?? false;

    /// <summary>
    /// Gets or sets the number of retries when reconnecting to server.
    /// </summary>
    public int MaxReconnects
    {
      get => maxReconnects;
      set => maxReconnects = value;
    }

    /// <summary>
    /// Get or sets the delay before reconnecting to server.
    /// </summary>
    public TimeSpan ReconnectDelay
    {
      get => reconnectDelay;
      set => reconnectDelay = value;
    }

    /// <summary>
    /// Gets or sets the progress reporting update interval.
    /// </summary>
    public UpdateInterval ProgressUpdateInterval
    {
      get => progressUpdateInterval;
      set
      {
        progressUpdateInterval = value;
        if (downloader is not null)
          downloader.SetUpdateInterval(value);
      }
    }

    /// <summary>
    /// Gets or sets the object used to marshal the event handler calls issued as a result of a <see cref="DownloadProgressChanged"/> operation.
    /// </summary>
    public ISynchronizeInvoke? SynchronizingObject
    {
      get => synchronizingObject;
      set => synchronizingObject = value;
    }

    /// <inheritdoc/>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Downloads the resource with the specified URI to a local file.
    /// </summary>
    /// <param name="uri">The URI from which to download data.</param>
    /// <param name="fileName">The name of the file to be placed on the local computer.</param>
    /// <param name="credentials">The credentials for resource. Specify null if the credentials aren't known (most cases).</param>
    /// <param name="userState">A user-defined object that is passed to the method invoked when the asynchronous operation completes.</param>
    /// <exception cref="ArgumentNullException"><paramref name="uri"/> is null. -or- <paramref name="fileName"/> is null or empty.</exception>
    /// <exception cref="HttpException">An error occurred while downloading data. Most probably by HTTP.</exception>
    /// <remarks>
    /// Method returned immediatly. Use <see cref="DownloadCompleted"/> event to download finish. Only one download at once.
    /// For handle unhandled HTTP error use property <see cref="HttpException.Status"/>.
    /// </remarks>
    public void Run(Uri uri, string fileName, ICredentials? credentials, object? userState = null)
    {
      this.fileName = fileName;
      reconnects = 0;

      // A fresh downloader is built per run and receives the current settings, so property changes
      // made between runs take effect here.
      var created = new FileDownloader();
      created.SetCredentials(credentials);
      created.SetUpdateInterval(progressUpdateInterval);
      created.SetTimeout(ConnectTimeout);
      created.SetReadWriteTimeout(disconnectedTimeout);
      downloader = created;

      downloader.AddDownloadCompleted(new EventHandler<DownloadCompletedEventArgs>(OnDownloaderCompleted));
      downloader.AddDownloadProgressChanged(new EventHandler<DownloadProgressChangedEventArgs>(OnDownloaderProgressChanged));
      downloader.AddResponseReceived(new EventHandler<EventArgs>(OnDownloaderConnected));

      // Returns without waiting; the outcome arrives only through DownloadCompleted.
      downloader.BeginDownload(uri, fileName, userState);
    }

    /// <summary>
    /// Cancels a pending or running asynchronous operation.
    /// </summary>
    public void Stop()
    {
      stopEvent.Set();
      downloader?.Cancel();
    }

    /// <summary>
    /// Runs on whatever thread the downloader raises completion on; the retry delay below blocks
    /// that thread.
    /// </summary>
    private void OnDownloaderCompleted(object? sender, DownloadCompletedEventArgs e)
    {
      // Without an error the run ends, whether it finished or was cancelled; no retry happens.
      if (e.Error is null)
      {
        if (e.Cancelled)
          DeleteIncompleteFile();
        OnDownloadCompleted(e);
        return;
      }

      // With MaxReconnects at 100, up to 100 retries follow the first failure; zero or less means
      // the first error completes the download.
      if (reconnects < MaxReconnects)
      {
        // Waits out ReconnectDelay but wakes early if Stop is called, and then reports completion
        // as cancelled with the last error attached.
        if (stopEvent.WaitOne(ReconnectDelay))
        {
          DeleteIncompleteFile();
          var args = new DownloadCompletedEventArgs(Path.GetFileName(fileName), e.Error, true, e.UserState);
          OnDownloadCompleted(args);
          return;
        }

        // Counted before the event so handlers see 1 for the first retry, up to MaxReconnects.
        reconnects++;
        OnReconnect(new ReconnectEventArgs(fileName, reconnects, MaxReconnects, e.UserState));

        // The downloader's own state picks which of its two restart paths is used.
        if (downloader.HasError())
          downloader.Resume();
        else
          downloader.Start();
      }
      else
      {
        DeleteIncompleteFile();
        OnDownloadCompleted(e);
      }
    }

    /// <summary>
    /// A download that did not finish leaves no partial file behind.
    /// </summary>
    private void DeleteIncompleteFile()
    {
      if (File.Exists(fileName))
        File.Delete(fileName);
    }

    private void Dispose(bool disposing)
    {
      stopEvent.Dispose();
    }

    /// <summary>
    /// When a synchronizing object needs marshaling, the method re-invokes itself on that object's
    /// thread, and the second pass raises the event.
    /// </summary>
    private void OnDownloadCompleted(DownloadCompletedEventArgs e)
    {
      if (SynchronizingObject?.InvokeRequired == true)
      {
        SynchronizingObject.Invoke(new Action<DownloadCompletedEventArgs>(OnDownloadCompleted), new object[] { e });
        return;
      }

      DownloadCompleted?.Invoke(this, e);
    }

    private void OnDownloaderProgressChanged(object? sender, DownloadProgressChangedEventArgs e)
    {
      OnDownloadProgressChanged(e);
    }

    private void OnDownloadProgressChanged(DownloadProgressChangedEventArgs e)
    {
      if (SynchronizingObject?.InvokeRequired == true)
      {
        SynchronizingObject.Invoke(new Action<DownloadProgressChangedEventArgs>(OnDownloadProgressChanged), new object[] { e });
        return;
      }

      DownloadProgressChanged?.Invoke(this, e);
    }

    /// <summary>
    /// A successful connection restores the full retry budget, so MaxReconnects limits consecutive
    /// failures, not the total.
    /// </summary>
    private void OnDownloaderConnected(object? sender, EventArgs e)
    {
      reconnects = 0;
    }

    private void OnReconnect(ReconnectEventArgs e)
    {
      if (SynchronizingObject?.InvokeRequired == true)
      {
        SynchronizingObject.Invoke(new Action<ReconnectEventArgs>(OnReconnect), new object[] { e });
        return;
      }

      Reconnect?.Invoke(this, e);
    }
  }
}
