/*
 * Extends the Microsoft ILogger contract with level checks and message methods for five levels,
 * Debug through Fatal, each with an overload that also takes an exception.
 */
namespace ZalriVia.Common.Logging;

using System;

using Microsoft.Extensions.Logging;

public interface ILog : ILogger
{
    // synchronous
    bool IsFatalEnabled { get; }
    bool IsErrorEnabled { get; }
    bool IsDebugEnabled { get; }
    bool IsWarnEnabled { get; }
    bool IsInfoEnabled { get; }

    void Debug(string message);

    void Debug(string message, Exception exception);

    void Info(string message);

    void Info(string message, Exception exception);

    void Warn(string message);

    void Warn(string message, Exception exception);

    void Error(string message);

    void Error(string message, Exception exception);

    void Fatal(string message);

    void Fatal(string message, Exception exception);
}
