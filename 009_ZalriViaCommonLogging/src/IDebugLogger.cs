/*
 * Contract for a debug sink that writes objects as lines to a settable path.
 */
namespace ZalriVia.Common.Logging;

public interface IDebugLogger
{
    void WriteLine(object message);
    void SetLogPath(string path);
}
