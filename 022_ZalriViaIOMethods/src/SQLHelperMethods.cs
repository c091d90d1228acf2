using System.Collections.Generic;
using System.Text;
using System.Data.SqlClient;
using ZalriViaIOMethods.ProgressbarHelper;

namespace ZalriViaIOMethods
{
    public static class SQLHelperMethods
    {
        /// <summary>
        /// If used as SqlCommand.CommandTimeout, which is counted in seconds, this means 20
        /// minutes.
        /// </summary>
        public static int CommandTimeOutReadingImage
        {
            get
            {
                return 1200;
            }
        }

        /// <summary>
        /// This def is here because we can't just read out whole files without using multiple reads, so to
        /// read byte[] from SQL we have to read individually
        /// </summary>
        public static byte[] ReadImageSQL(SqlDataReader reader,int column, ProgressWatcher progressWatcher, int fileNumber)
        {
            int bufferSize = 4096;
            byte[] buffer = new byte[bufferSize];
            long bytesActuallyReadSQL;
            long bytesToGiveSQL = 0;

            List<byte> retval = new List<byte>();
            bytesToGiveSQL = 0;

            // A null buffer makes GetBytes return the total length, which is used only for the
            // percentage.
            long fileSize = reader.GetBytes(column, 0L, null, 0, 0);

            bytesActuallyReadSQL = reader.GetBytes(column, bytesToGiveSQL, buffer, 0, bufferSize);

            TimerClass timer = new TimerClass();

            // A full chunk means more may follow. If the length is an exact multiple of 4096, the
            // last read returns 0 and adds nothing.
            while (bytesActuallyReadSQL == bufferSize)
            {
                // Progress is raised at most about once per second. It is based on the offset
                // reached, not the final size.
                if (timer.TimeElapsed() > 1)
                {
                    progressWatcher.OnProgressChanged(new ProgressWathcerEventArgs(ZalriVia.Business.Kinematics.Percentage.GetPercentage(bytesToGiveSQL,fileSize), fileNumber,string.Empty, ProgressWathcerEventArgs.TypeOfSequenceEnum.WithProgress));
                    timer.ResetStartTime();
                }
                retval.AddRange(buffer);

                bytesToGiveSQL += bufferSize;
                bytesActuallyReadSQL = reader.GetBytes(column, bytesToGiveSQL, buffer, 0, bufferSize);
            }
            if (bytesActuallyReadSQL != bufferSize)
            {
                for (int i = 0; i < bytesActuallyReadSQL; i++)
                {
                    retval.Add(buffer[i]);
                }
            }
            return retval.ToArray(); ;
        }

    }

    public class TimerClass
    {
        // The system's performance counter through Stopwatch, which reads the same counter on
        // Windows and also runs under Mono, where Kernel32.dll is not there.
        public static int QueryPerformanceCounter(ref double Counter)
        {
            Counter = System.Diagnostics.Stopwatch.GetTimestamp();
            return 1;
        }
        public static int QueryPerformanceFrequency(ref double Frequency)
        {
            Frequency = System.Diagnostics.Stopwatch.Frequency;
            return 1;
        }

        double firstCount;
        double endCount;
        double globalFrequency;  //these varibales would input the measured valie times given by Windows WIN32            

        public TimerClass()
        {
            QueryPerformanceFrequency(ref globalFrequency);
            QueryPerformanceCounter(ref firstCount);
        }

        public void ResetStartTime()
        {
            QueryPerformanceCounter(ref firstCount);
        }

        public double TimeElapsed()
        {
            QueryPerformanceCounter(ref endCount);
              
            // Seconds = counts / frequency. For example, 3,000,000 counts at 10,000,000 per second
            // give 0.3 s.
            return (endCount - firstCount) / globalFrequency;
        }

    }
    
}
