/*
 * Wraps one Serilog logger that writes to a rolling file, with two methods per level: a message
 * alone, or a message with an exception that Serilog records with the event.
 */
using Serilog;

namespace ZalriVia.SensorModule.Logging
{
    public class Logger
    {
        /// <summary>
        /// Public, so callers can also log through Serilog directly.
        /// </summary>
        public readonly ILogger SerilogAdapter;

        public Logger()
        {
            // Each instance builds its own pipeline on log.txt, resolved against the working
            // directory. A new file starts each day and at most 31 are kept. Once a file reaches
            // 25,000,000 bytes, later events are dropped until the next day's file.
            SerilogAdapter = new LoggerConfiguration()
                .MinimumLevel.Information()
                .WriteTo.File(
                    "log.txt",
                    fileSizeLimitBytes: 25000000,
                    rollingInterval: Serilog.RollingInterval.Day,
                    retainedFileCountLimit: 31)
                .CreateLogger();
        }

        /// <summary>
        /// The minimum level is Information, so both Debug overloads produce no output.
        /// </summary>
        public void Debug(string message)
        {
            // The message is used as a Serilog template, so braces in it are read as placeholders.
            SerilogAdapter.Debug(message);
        }

        public void Debug(string message, System.Exception exception)
        {
            SerilogAdapter.Debug(exception, message);
        }

        public void Error(string message)
        {
            SerilogAdapter.Error(message);
        }

        public void Error(string message, System.Exception exception)
        {
            SerilogAdapter.Error(exception, message);
        }

        public void Fatal(string message)
        {
            SerilogAdapter.Fatal(message);
        }

        public void Fatal(string message, System.Exception exception)
        {
            SerilogAdapter.Fatal(exception, message);
        }

        public void Information(string message)
        {
            SerilogAdapter.Information(message);
        }

        public void Information(string message, System.Exception exception)
        {
            SerilogAdapter.Information(exception, message);
        }

        public void Warning(string message)
        {
            SerilogAdapter.Warning(message);
        }

        public void Warning(string message, System.Exception exception)
        {
            SerilogAdapter.Warning(exception, message);
        }
    }
}
