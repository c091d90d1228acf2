namespace ZalriVia.Geodesy.Download
{
  using System;
  using System.Diagnostics;

  /// <summary>
  /// Предоставляет значения аргументов для события завершения загрузки.
  /// </summary>
  public sealed class DownloadCompletedEventArgs : EventArgs
  {
    /// <summary>
    /// Сохраняет данные о значение <see cref="Cancelled"/>.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly bool cancelled;

    /// <summary>
    /// Сохраняет данные о значение <see cref="Error"/>.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly Exception error;

    /// <summary>
    /// Сохраняет данные о значение <see cref="FileName"/>.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly string fileName;

    /// <summary>
    /// Сохраняет данные о значение <see cref="UserState"/>.
    /// </summary>
    [DebuggerBrowsable(DebuggerBrowsableState.Never)]
    private readonly object userState;

    /// <summary>
    /// Инициализирует новый экземпляр класса <see cref="DownloadCompletedEventArgs"/>.
    /// </summary>
    /// <param name="fileName">
    /// Имя локального файла, в который должен был быть сохранен загруженный ресурс.
    /// </param>
    /// <param name="error">Ошибки, возникшие при загрузке данных.</param>
    /// <param name="cancelled">Пошел ли процесс загрузки данных по плану.</param>
    /// <param name="userState">Объект пользователя, котороый был передан в метод загрузки.</param>
    internal DownloadCompletedEventArgs(string fileName, Exception error, bool cancelled, object userState)
    {
      // All values are stored as given with no validation, so FileName and UserState may be null.
      this.fileName = fileName;
      // Error is null when the download finished without failure; handlers should check it and
      // Cancelled before using the file.
      this.error = error;
      this.cancelled = cancelled;
      this.userState = userState;
    }

    /// <summary>
    /// Возвращает имя локального файла, в который должен был быть сохранен загруженный ресурс.
    /// </summary>
    public string FileName => this.fileName;

    /// <summary>
    /// Возвращает ошибки, возникшие при загрузке данных.
    /// </summary>
    public Exception Error => this.error;

    /// <summary>
    /// Возвращает пошел ли процесс загрузки данных по плану.
    /// </summary>
    public bool Cancelled => this.cancelled;

    /// <summary>
    /// Возвращает объект пользователя, этот объект был переда в метод загрузки.
    /// </summary>
    public object UserState => this.userState;
  }
}
