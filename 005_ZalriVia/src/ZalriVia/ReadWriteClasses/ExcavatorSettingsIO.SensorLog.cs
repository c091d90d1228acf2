using System;
using System.IO;
using ZalriVia.Common.Utilities.FileUtilities;

namespace ZalriVia.ReadWriteClasses
{
    /// <summary>
    /// The sensor log: the serial-port worker writes what it finds on the sensor chain (while its
    /// bCONFIG_TurnONsensorLog is set) to SensorLog.txt beside the error logs.
    /// </summary>
    public partial class ExcavatorSettingsIO
    {
        private static readonly object sensorLogLock = new object();

        /// <summary>
        /// Appends the message with the time and the program version. bTurnONsensorLog marks the
        /// start of a run (the program has just started): the log of the previous run is dropped
        /// and the file begins anew.
        /// </summary>
        public void WriteSensorLogToDisk(string sMessage, string sVersionNumber, bool bTurnONsensorLog = false)
        {
            string sFolder = Path.Combine(StartupPaths.ZalriViaFolder, "ZalriVia");
            lock (sensorLogLock)
            {
                Directory.CreateDirectory(sFolder);
                string sPath = Path.Combine(sFolder, "SensorLog.txt");
                using (StreamWriter writer = new StreamWriter(sPath, !bTurnONsensorLog))
                {
                    writer.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " " + sVersionNumber + " " + sMessage);
                }
            }
        }
    }
}
