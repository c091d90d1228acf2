using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using ZalriVia.Common.Logging;

namespace ZalriVia.Data.RemoteStorage
{
    /// <summary>
    /// Reads stored files (image columns) from the office database in chunks and reports how far
    /// it has come.
    /// </summary>
    public static class SQLHelperMethods
    {
        /// <summary>
        /// Used as SqlCommand.CommandTimeout, which counts seconds: 20 minutes.
        /// </summary>
        public static int CommandTimeOutReadingImage
        {
            get
            {
                return 1200;
            }
        }

        /// <summary>
        /// Reads the whole value of one column of the current row, 4096 bytes at a time, which also
        /// works for a reader opened with CommandBehavior.SequentialAccess. Progress goes to the
        /// watcher at most about once a second, as the percentage of the file read so far.
        /// </summary>
        public static byte[] ReadImageSQL(SqlDataReader reader, int column, ProgressWatcher progressWatcher, int fileNumber)
        {
            const int bufferSize = 4096;
            byte[] buffer = new byte[bufferSize];
            List<byte> file = new List<byte>();
            long offset = 0;

            // A null buffer makes GetBytes return the length of the value.
            long fileSize = reader.GetBytes(column, 0L, null, 0, 0);
            Stopwatch sinceLastReport = Stopwatch.StartNew();

            long read = reader.GetBytes(column, offset, buffer, 0, bufferSize);
            while (read > 0)
            {
                for (int i = 0; i < read; i++)
                {
                    file.Add(buffer[i]);
                }
                offset += read;
                if (sinceLastReport.Elapsed.TotalSeconds > 1 && fileSize > 0)
                {
                    progressWatcher.OnProgressChanged(new ProgressWatcherEventArgs((int)(100 * offset / fileSize), fileNumber, 0, string.Empty, ProgressWatcherEventArgs.TypeOfSequenceEnum.WithProgress));
                    sinceLastReport.Restart();
                }
                read = reader.GetBytes(column, offset, buffer, 0, bufferSize);
            }
            return file.ToArray();
        }
    }
}
