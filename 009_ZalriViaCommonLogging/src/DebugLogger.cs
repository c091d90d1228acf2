/*
 * Writes plain-text debug lines to hourly files under a base path taken from configuration or a
 * default in the application data folder. The constructor and SetLogPath normalize that path to
 * end in .txt and split it into the directory and base name from which WriteLine builds each file
 * name. Writes are serialized per instance, run under the en-US culture and then restore the
 * thread's earlier culture.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

namespace ZalriVia.Common.Logging
{
    using Microsoft.Extensions.Configuration;
    using NLog;
    using NLog.Config;

    public class DebugLogger : IDebugLogger
    {
        /// <summary>
        /// Assigned at the end of each constructor, so the last logger built replaces any earlier
        /// one.
        /// </summary>
        public static IDebugLogger Instance { get; private set; }

        public static string LogFilePath { get; private set; }

        /// <summary>
        /// Admits one writer at a time; it also guards the saved culture fields, which WriteLine
        /// overwrites on each call.
        /// </summary>
        private readonly SemaphoreSlim sm_SemaphoreSlim = new SemaphoreSlim(1, 1);

        public IConfiguration Configuration { get; }

        public string LogDirectory { get; private set; }

        public string FilenameWithoutExtension { get; private set; }

        private CultureInfo CurrentCultureInfo { get; set; }

        private CultureInfo CurrentUICultureInfo { get; set; }

        public DebugLogger(IConfiguration configuration)
        {
            this.Configuration = configuration;

            var logDirectory = this.Configuration.GetValue<string>(
                "LogDirectory"
            );
            if (logDirectory is null)
            {
                // Default example: a base ending in ZalriVia\Logs becomes ZalriVia\Logs.txt below,
                // so hourly files are named Logs_<yyyy-MM-dd_HH>.txt inside the ZalriVia folder.
                logDirectory = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    "ZalriVia",
                    "Logs"
                );
            }

            try
            {
                // The check is case-insensitive, so a path ending in .TXT is kept as given; any
                // other path, including one with a different extension, gets .txt appended.
                if (!logDirectory.ToLower().EndsWith(".txt"))
                {
                    logDirectory = $"{logDirectory}.txt";
                }

                DebugLogger.LogFilePath = logDirectory;

                this.FilenameWithoutExtension = Path.GetFileNameWithoutExtension(LogFilePath);
                this.LogDirectory = Path.GetDirectoryName(LogFilePath);
                if (!Directory.Exists(this.LogDirectory))
                {
                    Directory.CreateDirectory(this.LogDirectory);
                }
            }
            catch (Exception) { }

            this.WriteLine("ConfigureLogger");

            DebugLogger.Instance = this;
        }

        internal CultureInfo GetPreviousCulture()
        {
            return this.CurrentCultureInfo;
        }

        internal CultureInfo GetPreviousUiCulture()
        {
            return this.CurrentUICultureInfo;
        }

        /// <summary>
        /// Changes the static LogFilePath seen by every instance but only this instance's directory
        /// and base name, which WriteLine uses; path or folder errors are swallowed.
        /// </summary>
        public void SetLogPath(string logFilePath)
        {
            try
            {
                if (!logFilePath.ToLower().EndsWith(".txt"))
                {
                    logFilePath = $"{logFilePath}.txt";
                }

                DebugLogger.LogFilePath = logFilePath;

                this.FilenameWithoutExtension = Path.GetFileNameWithoutExtension(DebugLogger.LogFilePath);
                this.LogDirectory = Path.GetDirectoryName(DebugLogger.LogFilePath);
                if (!Directory.Exists(this.LogDirectory))
                {
                    Directory.CreateDirectory(this.LogDirectory);
                }
            }
            catch (Exception) { }
        }

        public void WriteLine(object message)
        {
            if (message is null)
            {
                return;
            }

            try
            {
                this.sm_SemaphoreSlim.Wait();

                // Force standard culture as it is a debug logger.
                this.CurrentCultureInfo = Thread.CurrentThread.CurrentCulture.Clone() as CultureInfo;
                this.CurrentUICultureInfo = Thread.CurrentThread.CurrentUICulture.Clone() as CultureInfo;

                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-US");

                // Times are taken in UTC: the day string decides whether an existing file is
                // stale, the day-and-hour string names the file, and the sortable "u" form opens
                // each entry.
                var localTime = DateTime.UtcNow;
                var minimumTime = localTime.ToString("yyyy-MM-dd");
                var maximumTime = localTime.ToString("yyyy-MM-dd_HH");
                var timestamp = localTime.ToString("u");

                var logFilePath = Path.Combine(this.LogDirectory, $"{this.FilenameWithoutExtension}_{maximumTime}.txt");
                // Frame 1 is the method that called WriteLine, so each entry names its caller.
                var method = new System.Diagnostics.StackFrame(1, true).GetMethod();
                var contents = string.Format("[{0}] {1} [TID#{2}] - {3}{4}{5}", timestamp, method.Name, Thread.CurrentThread.ManagedThreadId, message, Environment.NewLine, Environment.NewLine);
                try
                {
                    // check if existing but outdated
                    if (File.Exists(logFilePath))
                    {
                        var content = File.ReadLines(logFilePath).FirstOrDefault();
                        // The first line starts with the bracketed "u" timestamp, so a file whose
                        // first line does not start with today's date is from an earlier day with
                        // the same hour. It is replaced rather than appended to.
                        if (!content?.StartsWith("[" + minimumTime) == true)
                        {
                            // An empty existing file gives a null first line; comparing that null
                            // result to true gives false, so such a file is appended to, not
                            // deleted.
                            File.Delete(logFilePath);
                        }
                    }

                    File.AppendAllText(logFilePath, contents);
                }
                catch (Exception) { }
            }
            finally
            {
                this.sm_SemaphoreSlim.Release();

                // Restores the culture saved at the start of the call, or keeps the current one if
                // none was saved.
                Thread.CurrentThread.CurrentCulture = this.GetPreviousCulture()?.Clone() as CultureInfo ?? Thread.CurrentThread.CurrentCulture;
                Thread.CurrentThread.CurrentUICulture = this.GetPreviousUiCulture()?.Clone() as CultureInfo ?? Thread.CurrentThread.CurrentUICulture;
            }
        }
    }
}
