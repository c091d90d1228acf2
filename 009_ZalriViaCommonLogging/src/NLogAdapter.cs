/*
 * Wraps an NLog logger so it serves both the library's ILog interface and
 * Microsoft.Extensions.Logging's ILogger. Instances come only from Create, which also records an
 * operation label for the current thread if none is set. ILog methods forward straight to the same
 * NLog level, passing the exception first, while the ILogger path maps Microsoft levels onto NLog
 * levels, checks the level, formats the message and forwards it.
 */
namespace ZalriVia.Common.Logging
{
    using NLog;
    using System;
    using System.Diagnostics;
    using System.Text;
    using System.Threading;
    using Microsoft.Extensions.Logging;

    internal sealed class NLogAdapter : ILog, Microsoft.Extensions.Logging.ILogger
    {
        /// <summary>
        /// The thread label is set only when absent, so a name set earlier on this thread by
        /// SetThreadName is kept; a thread without a name gets its managed id instead.
        /// </summary>
        internal static ILog Create(NLog.ILogger logger)
        {
            var nlogLogger = new NLogAdapter {
                logger = logger
            };

            if (nlogLogger.GetThreadName() == null)
            {
                nlogLogger.SetThreadName(Thread.CurrentThread.Name);
            }
            return nlogLogger;
        }

        private NLogAdapter()
        {
        }

        /// <summary>
        /// Assigned only through the object initializer in Create, because the constructor is
        /// private.
        /// </summary>
        private NLog.ILogger logger;

        public bool IsFatalEnabled => logger.IsFatalEnabled;

        public bool IsErrorEnabled => logger.IsErrorEnabled;

        public bool IsDebugEnabled => logger.IsDebugEnabled;

        public bool IsWarnEnabled => logger.IsWarnEnabled;
        public bool IsInfoEnabled => logger.IsInfoEnabled;

        public void Debug(string message)
        {
            logger.Debug(message);
        }

        public void Debug(string message, System.Exception exception)
        {
            logger.Debug(exception, message);
        }

        public void Info(string message)
        {
            logger.Info(message);
        }

        public void Info(string message, System.Exception exception)
        {
            logger.Info(exception, message);
        }

        public void Warn(string message)
        {
            logger.Warn(message);
        }

        public void Warn(string message, System.Exception exception)
        {
            logger.Warn(exception, message);
        }

        public void Error(string message)
        {
            logger.Error(message);
        }

        public void Error(string message, System.Exception exception)
        {
            logger.Error(exception, message);
        }

        public void Fatal(string message)
        {
            logger.Fatal(message);
        }

        public void Fatal(string message, System.Exception exception)
        {
            logger.Fatal(exception, message);
        }

        public IDisposable BeginScope<TState>(TState state)
        {
            if (state == null)
            {
                throw new ArgumentNullException(nameof(state));
            }

            // The scope is pushed under this logger's name; the returned IDisposable comes
            // straight from LogScope.Push.
            return LogScope.Push(logger.Name, state);
        }

        /// <summary>
        /// Trace shares Debug's setting and Critical maps to Fatal; LogLevel.None, or any value
        /// outside the enum, throws ArgumentOutOfRangeException.
        /// </summary>
        public bool IsEnabled(Microsoft.Extensions.Logging.LogLevel logLevel)
        {
            switch (logLevel)
            {
                case Microsoft.Extensions.Logging.LogLevel.Critical:
                    return logger.IsFatalEnabled;
                case Microsoft.Extensions.Logging.LogLevel.Debug:
                case Microsoft.Extensions.Logging.LogLevel.Trace:
                    return logger.IsDebugEnabled;
                case Microsoft.Extensions.Logging.LogLevel.Error:
                    return logger.IsErrorEnabled;
                case Microsoft.Extensions.Logging.LogLevel.Information:
                    return logger.IsInfoEnabled;
                case Microsoft.Extensions.Logging.LogLevel.Warning:
                    return logger.IsWarnEnabled;
                default:
                    throw new ArgumentOutOfRangeException(nameof(logLevel));
            }
        }

        public void Log<TState>(Microsoft.Extensions.Logging.LogLevel logLevel, Microsoft.Extensions.Logging.EventId eventId, TState state, System.Exception exception, Func<TState, System.Exception, string> formatter)
        {
            // Because IsEnabled throws for LogLevel.None, calling Log with None throws rather than
            // returning quietly.
            if (!IsEnabled(logLevel))
            {
                return;
            }

            if (formatter == null)
            {
                throw new ArgumentNullException(nameof(formatter));
            }

            string message = null;
            if (null != formatter)
            {
                message = formatter(state, exception);
            }

            // Nothing is written when the formatter yields null or an empty string and there is no
            // exception; an exception alone is still logged, with a null message.
            if (!string.IsNullOrEmpty(message) || exception != null)
            {
                switch (logLevel)
                {
                    case Microsoft.Extensions.Logging.LogLevel.Critical:
                        this.logger.Fatal(exception, message);
                        break;
                    // As in IsEnabled, Trace entries are written at NLog's Debug level.
                    case Microsoft.Extensions.Logging.LogLevel.Trace:
                    case Microsoft.Extensions.Logging.LogLevel.Debug:
                        this.logger.Debug(exception, message);
                        break;
                    case Microsoft.Extensions.Logging.LogLevel.Error:
                        this.logger.Error(exception, message);
                        break;
                    case Microsoft.Extensions.Logging.LogLevel.Information:
                        this.logger.Info(exception, message);
                        break;
                    case Microsoft.Extensions.Logging.LogLevel.Warning:
                        this.logger.Warn(exception, message);
                        break;
                    default:
                        this.logger.Warn(string.Format("Encountered unknown log level {0}, writing as Fatal.", logLevel));
                        this.logger.Info(exception, message);
                        break;
                }
            }
        }

        public void SetThreadName(string operation)
        {
            // The text comes from formatting LogContextMessage.EnteringLogContext with the managed
            // thread id and the operation; a null operation is replaced by the thread id, so the
            // id fills both slots. NLog keeps this context per thread.
            MappedDiagnosticsContext.Set(MappedContextKeys.Operation, string.Format(LogContextMessage.EnteringLogContext, Thread.CurrentThread.ManagedThreadId, operation ?? Thread.CurrentThread.ManagedThreadId.ToString()));
        }

        public string GetThreadName()
        {
            // Returns null when no label has been set for this thread.
            return (string)MappedDiagnosticsContext.GetObject(MappedContextKeys.Operation);
        }

        private void AppendScope(StringBuilder logLine)
        {
            var currentScope = LogScope.Current;
            if (null != currentScope)
            {
                // For a current scope whose text is Req, this appends " <- Req"; nothing is
                // appended when there is no scope.
                logLine.Append(string.Format(" <- {0}", currentScope));
            }
        }

    }
}
