namespace ZalriVia.Geodesy
{
  using System;
  using System.Runtime.Serialization;
  using System.Security;

  /// <summary>
  /// Represents file download exception.
  /// </summary>
  [Serializable]
  [System.Diagnostics.DebuggerDisplay("FileName={FileName,nq} {InnerException.Message}")]
  public sealed class DownloadFileException
    : Exception
  {
    /// <summary>
    /// Identifies which file failed; the message itself comes from a shared source.
    /// </summary>
    private readonly string fileName;

    /// <summary>
    /// Initializes a new instance of the <see cref="DownloadFileException"/> class.
    /// </summary>
    /// <param name="fileName">Name of file that cause exception.</param>
    /// <param name="innerException">The exception that is the cause of the current exception.</param>
    public DownloadFileException(string fileName, Exception innerException)
      : base(bb.vj(), innerException)
    {
      this.fileName = fileName;
    }

    /// <summary>
    /// Gets a name of file causing exception.
    /// </summary>
    public string FileName => fileName;

    /// <inheritdoc/>
    public override string ToString() => InnerException?.Message ?? typeof(DownloadFileException).ToString();

    #region ISerializable

    [SecurityCritical]
    private void AddObjectData(SerializationInfo info, StreamingContext context)
    {
      base.GetObjectData(info, context);

      // FileName and the inner exception are added to the base exception data so both are kept
      // when serialized.
      info.AddValue(d.gk(-88289768), FileName);
      info.AddValue(d.gk(-88289779), InnerException);
    }

    #endregion
  }
}
