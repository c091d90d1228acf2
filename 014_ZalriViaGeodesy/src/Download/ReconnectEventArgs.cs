namespace ZalriVia.Geodesy.Download
{
  using System;

  /// <summary>
  /// Представляет аргументы события переподключения к серверу.
  /// </summary>
  public sealed class ReconnectEventArgs
    : EventArgs
  {
    /// <summary>
    /// All fields are fixed at construction; handlers get a read-only view of one reconnect
    /// attempt.
    /// </summary>
    private readonly string fileName;
    private readonly int reconnects;
    private readonly int maxReconnects;
    private readonly object? userState;

    /// <summary>
    /// Создаёт экземпляр типа ReconnectEventArgs.
    /// </summary>
    /// <param name="fileName">Имя загружаемого файла.</param>
    /// <param name="reconnects">Номер переподключения.</param>
    /// <param name="maxReconnects">Максимальное количество переподключений.</param>
    /// <param name="userState">Объект состояния для операции асинхронной загрузки файла.</param>
    internal ReconnectEventArgs(string fileName, int reconnects, int maxReconnects, object? userState)
    {
      // fileName is stored here as passed to Run, possibly a full path. Completion events raised
      // after the retry wait carry only the name part.
      this.fileName = fileName;
      // Starts at 1 on the first retry after a success and never exceeds maxReconnects.
      this.reconnects = reconnects;
      this.maxReconnects = maxReconnects;
      this.userState = userState;
    }

    /// <summary>
    /// Gets a name of loaded file.
    /// </summary>
    public string FileName => fileName;

    /// <summary>
    /// Gets a number of reconnection.
    /// </summary>
    public int Reconnects => reconnects;

    /// <summary>
    /// Gets a maximum of reconnection.
    /// </summary>
    public int MaxReconnects => maxReconnects;

    /// <summary>
    /// Gets a user-defined object that was passed to the Run method.
    /// </summary>
    /// <returns>An object containing the state information for this asynchronous operation.</returns>
    public object? UserState => userState;
  }
}
