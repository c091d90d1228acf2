namespace ZalriVia.Geodesy.Download
{
  using System;

  /// <summary>
  /// Представляет аргументы события прогресса загрузки файла.
  /// </summary>
  public sealed class DownloadProgressChangedEventArgs
    : EventArgs
  {
    private readonly string fileName;
    private readonly long bytesReceived;
    private readonly long totalBytesToReceive;
    private readonly TimeSpan downloadTime;
    private readonly long downloadSpeed;
    private readonly object? userState;

    /// <summary>
    /// Создаёт экземпляр типа DownloadProgressChangedEventArgs.
    /// </summary>
    /// <param name="fileName">Имя загружаемого файла.</param>
    /// <param name="bytesReceived">Количество получено байт.</param>
    /// <param name="totalBytesToReceive">Количество байт для загрузки в сумме.</param>
    /// <param name="downloadTime">Время загрузки.</param>
    /// <param name="downloadSpeed">Скорость загрузки.</param>
    /// <param name="userState">Объект состояния для операции асинхронной загрузки файла.</param>
    internal DownloadProgressChangedEventArgs(string fileName, long bytesReceived, long totalBytesToReceive,
      TimeSpan downloadTime, long downloadSpeed, object? userState)
    {
      // Values are captured at construction and never change, so one instance is a snapshot of a
      // single progress report.
      this.fileName = fileName;
      this.bytesReceived = bytesReceived;
      this.totalBytesToReceive = totalBytesToReceive;
      this.downloadTime = downloadTime;
      this.downloadSpeed = downloadSpeed;
      this.userState = userState;
    }

    /// <summary>
    /// Gets the file name.
    /// </summary>
    public string FileName => fileName;

    /// <summary>
    /// Gets the number of received bytes.
    /// </summary>
    public long BytesReceived => bytesReceived;

    /// <summary>
    /// Gets a amount of bytes in whole.
    /// </summary>
    public long TotalBytesToReceive => totalBytesToReceive;

    /// <summary>
    /// Gets a percentage of download progress.
    /// </summary>
    public int ProgressPercentage => TotalBytesToReceive <= 0L
      ? -1
      : (int)Math.Ceiling(BytesReceived / (double)TotalBytesToReceive * 100.0);

    /// <summary>
    /// Gets a time spent downloading the file.
    /// </summary>
    public TimeSpan DownloadTime => downloadTime;

    /// <summary>
    /// Gets a time remaining to finish.
    /// </summary>
    public TimeSpan RemainingTime => DownloadSpeed <= 0L
      ? TimeSpan.Zero
      : TimeSpan.FromSeconds((int)Math.Ceiling((TotalBytesToReceive - BytesReceived) / (double)DownloadSpeed));

    /// <summary>
    /// Gets a download speed in bytes.
    /// </summary>
    public long DownloadSpeed => downloadSpeed;

    /// <summary>
    /// Gets a user-defined object that is passed to the method invoked when the asynchronous operation completes.
    /// </summary>
    public object? UserState => userState;
  }
}
