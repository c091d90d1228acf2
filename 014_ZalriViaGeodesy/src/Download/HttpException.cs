namespace ZalriVia.Geodesy.Download
{
  using System;
  using System.Net;
  using System.Runtime.Serialization;
  using System.Security;

  /// <summary>
  /// Represents HTTP exception.
  /// </summary>
  [Serializable]
  [System.Diagnostics.DebuggerDisplay("Status={Status} {InnerException.Message}")]
  public sealed class HttpException
    : Exception
  {
    /// <summary>
    /// Kept separately from the message so callers can branch on the HTTP status of an unhandled
    /// error.
    /// </summary>
    private readonly HttpStatusCode status;

    /// <summary>
    /// Initializes a new instance of the <see cref="HttpException"/> class.
    /// </summary>
    /// <param name="status"><see cref="HttpStatusCode"/> value.</param>
    public HttpException(HttpStatusCode status)
      : base(bb.aas())
    {
      // The message comes from a shared source and does not include the status; read Status for
      // it.
      this.status = status;
    }

    /// <summary>
    /// Gets a <see cref="HttpStatusCode"/> value.
    /// </summary>
    public HttpStatusCode Status => status;

    /// <inheritdoc/>
    public override string ToString() => InnerException?.Message ?? typeof(HttpException).ToString();

    #region ISerializable

    [SecurityCritical]
    private void AddObjectData(SerializationInfo info, StreamingContext context)
    {
      base.GetObjectData(info, context);

      // Status and the inner exception are written alongside the base exception data so both
      // travel with a serialized copy.
      info.AddValue(d.gk(-88289670), Status);
      info.AddValue(d.gk(-88289779), InnerException);
    }

    #endregion
  }
}
