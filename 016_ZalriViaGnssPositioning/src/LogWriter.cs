using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace ZalriVia.GnssPositioning
{
    /// <summary>
    /// Writes a log file: the raw data the parsers receive, or the commands and replies of a
    /// device driver. A relative file name is placed in the folder set by <see cref="SetPath"/>
    /// (the current directory until then). If the file cannot be opened, writes are dropped.
    /// </summary>
    internal sealed class LogWriter : IDisposable
    {
        private static string logPath = string.Empty;
        private readonly object syncRoot = new object();
        private FileStream stream;

        /// <param name="fileName">Name or full path of the log file.</param>
        /// <param name="append"><c>true</c> to add to an existing file; <c>false</c> to start it anew.</param>
        internal LogWriter(string fileName, bool append)
        {
            FileName = Path.Combine(logPath.Length > 0 ? logPath : Directory.GetCurrentDirectory(), fileName);
            try
            {
                stream = new FileStream(FileName, append ? FileMode.Append : FileMode.Create, FileAccess.Write, FileShare.Read);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        /// <summary>Gets the full path of the log file.</summary>
        internal string FileName { get; }

        /// <summary>Sets the folder of the log files; it is created if missing.</summary>
        /// <returns><c>true</c> if the folder exists or could be created; otherwise <c>false</c>.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="path"/> is <c>null</c>.</exception>
        internal static bool SetPath(string path)
        {
            if (path == null)
            {
                throw new ArgumentNullException(nameof(path));
            }

            try
            {
                Directory.CreateDirectory(path);
            }
            catch (IOException)
            {
                return false;
            }
            catch (UnauthorizedAccessException)
            {
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }

            logPath = path;
            return true;
        }

        internal void Write(byte[] data)
        {
            lock (syncRoot)
            {
                if (stream == null)
                {
                    return;
                }

                stream.Write(data, 0, data.Length);
                stream.Flush();
            }
        }

        internal void Write(IEnumerable<string> lines)
        {
            foreach (var line in lines)
            {
                WriteLine(line);
            }
        }

        internal void WriteLine(string line)
        {
            Write(Encoding.ASCII.GetBytes(line + Environment.NewLine));
        }

        public void Dispose()
        {
            lock (syncRoot)
            {
                stream?.Dispose();
                stream = null;
            }
        }
    }
}
