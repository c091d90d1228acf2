namespace ZalriVia.Geodesy
{
  using Download;
  using System;

  /// <summary>
  /// Represents information about a file download in-progress.
  /// </summary>
  public readonly struct DownloadFileProgress
    : IEquatable<DownloadFileProgress>
  {
    /// <summary>
    /// Wraps the event arguments instead of copying them; a default instance holds null, and its
    /// members throw when read.
    /// </summary>
    private readonly DownloadProgressChangedEventArgs args;

    /// <summary>
    /// Only created inside the library, from a progress event.
    /// </summary>
    internal DownloadFileProgress(DownloadProgressChangedEventArgs args) => this.args = args;

    /// <summary>
    /// Gets the file name.
    /// </summary>
    public string FileName => args.FileName;

    /// <summary>
    /// Gets the number of received bytes.
    /// </summary>
    public long BytesReceived => args.BytesReceived;

    /// <summary>
    /// Gets a percentage of download progress.
    /// </summary>
    public int ProgressPercentage => args.ProgressPercentage;

    /// <summary>
    /// Gets a amount of bytes in whole.
    /// </summary>
    public long TotalBytesToReceive => args.TotalBytesToReceive;

    /// <summary>
    /// Gets a time spent downloading the file.
    /// </summary>
    public TimeSpan DownloadTime => args.DownloadTime;

    /// <summary>
    /// Gets a time remaining to finish.
    /// </summary>
    public TimeSpan RemainingTime => args.RemainingTime;

    /// <summary>
    /// Gets a download speed in bytes.
    /// </summary>
    public long DownloadSpeed => args.DownloadSpeed;

    /// <inheritdoc/>
    public static bool operator ==(DownloadFileProgress left, DownloadFileProgress right) => left.Equals(right);

    /// <inheritdoc/>
    public static bool operator !=(DownloadFileProgress left, DownloadFileProgress right) => !left.Equals(right);

    /// <inheritdoc/>
    public override bool Equals(object obj) => obj is DownloadFileProgress p && Equals(p);

    /// <inheritdoc/>
    public bool Equals(DownloadFileProgress other) => args.Equals(other.args);

    /// <inheritdoc/>
    public override int GetHashCode() => args.GetHashCode();
  }
}
