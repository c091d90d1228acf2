namespace ZalriVia.Common.Logging;

/// <summary>
/// Formats of the context values the adapter records.
/// </summary>
public static class LogContextMessage
{
    /// <summary>
    /// {0} is the managed thread id, {1} the operation (thread) name.
    /// </summary>
    public const string EnteringLogContext = "[TID#{0}] {1}";
}
