using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Globalization;
using Cyrerex.MyClasses;

namespace Cyrerex
{
    /// <summary>
    /// Static facade that the host application calls. Run starts a single background worker thread,
    /// and the other public methods only exchange state with that thread through the static fields
    /// below.
    /// </summary>
    public static class CyrerexClient
    {
        internal static object consoleLock = new object();
        internal static Object logpointLock = new Object();
        internal static Object setvariablesLock = new object();
        internal static Object reportsLock = new Object();

        /// <summary>
        /// Run assigns this and Dispose aborts it. Calling Dispose before Run has returns early,
        /// because clientRunning is still false.
        /// </summary>
        internal static Thread cyrerexThread = null;
        internal static Thread messagesThread = null;

        internal static bool clientRunning = false;
        /// <summary>
        /// A value of "-1" marks position data that has not been set yet. SetVariables treats a
        /// report whose lat is "-1" as invalid and replaces it.
        /// </summary>
        internal static string lat = "-1";
        internal static string lon = "-1";
        internal static string alt = "-1";
        internal static DateTime localTime = DateTime.Now;
        internal static string activeFolder = "none";
        internal static string activeFile = "none";
        /// <summary>
        /// This holds a comma-separated line in the order easting, northing, height, dE, dN, dH.
        /// Each call to CoordinateCheckDone overwrites it.
        /// </summary>
        internal static string accuracyLogString = "";
        /// <summary>
        /// Run overwrites this on every call, even when the client is already running. getMessages
        /// reads it.
        /// </summary>
        internal static string machineIdGlobal = "";

        /// <summary>
        /// Reads and writes are not locked, so GetStatus returns whatever the worker thread last
        /// stored.
        /// </summary>
        internal static errorcodes errorCode = errorcodes.CLIENT_OFF;

        internal static List<Report> reports = new List<Report>();
        internal static List<LogPoint> logPoints = new List<LogPoint>();

        public enum errorcodes
        {
            LOOP_OK = 0,
            GET_MODEL_LIST_ERROR = 1,
            DOWNLOAD_MODELS_ERROR = 2,
            UPDATE_LOGPOINTS_ERROR = 3,
            GET_MODEL_LIST_ERROR_CONNECTION = 4,
            DOWNLOAD_MODELS_ERROR_CONNECTION = 5,
            UPDATE_LOGPOINTS_ERROR_CONNECTION = 6,
            /// <summary>
            /// The values are not contiguous, and the main loop casts them to int to store them in
            /// Report.error. Keep the existing numbers when you add new codes.
            /// </summary>
            INVALID_MACHINEID = 12,
            CLIENT_OFF = 13,
            STARTING_UP = 14,
            CLIENT_CRASHED = 15
        };

        /// <summary>
        /// You can get messages for the active machine by calling this method
        /// </summary>
        /// <returns>Vehicle messages</returns>
        public static Message[] getMessages()
        {
            Console2.WriteLine("*** Externall app asked for messages ***");

            // This thread is only constructed and is never started. The messages are fetched
            // synchronously on the caller's thread by the return statement below.
            messagesThread = new Thread(delegate ()
            {
                MessageUtils.GetVehicleMessages(machineIdGlobal);
            });

            return MessageUtils.GetVehicleMessages(machineIdGlobal);
        }

        public struct Message
        {
            public string body { get; set; }

            public DateTime timeSent { get; set; }

            public string accountName { get; set; }

        }

        /// <summary>
        /// Used to send setout's difference from design to CyreRex.
        /// CyreRex will then log this data when some conditions are met.
        /// Please see CyreRex documentation for a complete workflow.
        /// This method should only be called once.
        /// </summary>
        /// <param name="northing"></param>
        /// <param name="easting"></param>
        /// <param name="height"></param>
        /// <param name="deltaNorth">Difference in northing from design</param>
        /// <param name="deltaEast">Difference in easting from design</param>
        /// <param name="deltaHeight">Diffeence in height from design</param>
        public static void CoordinateCheckDone(double northing, double easting, double height, double deltaNorth, double deltaEast, double deltaHeight)
        {
            // Accuracy data sent before Run, or after the worker has crashed, is dropped without
            // notice.
            if (clientRunning == false)
            {
                return;
            }

            Console2.WriteLine("*** Externall app set accuracy log data***");
            // Easting comes before northing in this string, which is the reverse of the parameter
            // order. For example, N=100, E=200, H=5, dN=0.1, dE=0.2, dH=0.3 gives
            // "200,100,5,0.2,0.1,0.3".
            CyrerexClient.accuracyLogString = easting.ToString(CultureInfo.InvariantCulture) 
                + "," + northing.ToString(CultureInfo.InvariantCulture) 
                + "," + height.ToString(CultureInfo.InvariantCulture) 
                + "," + deltaEast.ToString(CultureInfo.InvariantCulture) 
                + "," + deltaNorth.ToString(CultureInfo.InvariantCulture) 
                + "," + deltaHeight.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        ///  You can get the Models folder path here. This method is thread-safe.
        /// </summary>
        public static string ModelsFolder
        {
            get
            {
                return Settings.MODELS_DIRECTORY;
            }
        }

        /// <summary>
        /// You can get the Shared folder path here. This method is thread-safe.
        /// </summary>
        public static string SharedFolder
        {
            get
            {
                return Settings.ZALRIVIADOC_DIRECTORY;
            }
        }

        public static string CyrerexLog
        {
            get
            {
                // This is a fixed device path. It is not derived from the cyrerexPath passed to
                // Run.
                return "hard disk\\temp";
            }
        }

        /// <summary>
        /// Terminates the client. Any data left unwritten will be saved and
        /// uploaded to our servers when Run is called.
        /// This method should only be called once.
        /// </summary>
        public static void Dispose()
        {
            if (clientRunning == false)
            {
                return;
            }
            Console2.WriteLine("***termination request***");
            errorCode = errorcodes.CLIENT_OFF;

            // The abort raises ThreadAbortException in the worker. Main's catch block then saves
            // the pending log points and reports to disk, and it keeps the CLIENT_OFF status set
            // on the line above instead of reporting CLIENT_CRASHED.
            cyrerexThread.Abort();

            // These reset values match the initial field values, so a later report again shows
            // that no position has been set.
            CyrerexClient.lat = "-1";
            CyrerexClient.lon = "-1";
            CyrerexClient.alt = "-1";
            CyrerexClient.localTime = DateTime.Now;
            CyrerexClient.activeFolder = "none";
            CyrerexClient.activeFile = "none";
        }

        /// <summary>
        /// Returns the latest errorstatus
        /// </summary>
        /// <returns></returns>
        public static errorcodes GetStatus()
        {
            return errorCode;
        }

        /// <summary>
        /// Undoes the last log point. You might use this to
        /// undo the automatically created logpoint at the GoToPoint startup/end.
        /// </summary>
        public static void UndoLastLogPoint()
        {
            Console2.WriteLine("***External request to undo logpoint***");
            // The count is checked outside the lock. The worker can clear the list between the
            // check and RemoveAt, and then RemoveAt throws on the empty list.
            if (logPoints.Count() > 0)
            {
                lock (logpointLock)
                {
                    logPoints.RemoveAt(logPoints.Count() - 1);
                }
            }
        }

        /// <summary>
        /// Sets a few variables. This method is thread-safe and fast,
        /// and its recommended that you call it once a second if your
        /// work requires the utility of CyreRex.
        /// </summary>
        /// <param name="lat">Should be in WGS84</param>
        /// <param name="lon"></param>
        /// <param name="alt"></param>
        /// <param name="localTime"></param>
        /// <param name="activeFolder"></param>
        /// <param name="activeFile"></param>
        public static void SetVariables(double lat, double lon, double alt, DateTime localTime, string activeFolder, string activeFile)
        {
            // This lock makes the six fields change as a unit, but only for readers that take
            // setvariablesLock too.
            lock (setvariablesLock)
            {
                CyrerexClient.lat = Convert.ToString(lat, CultureInfo.InvariantCulture);
                CyrerexClient.lon = Convert.ToString(lon, CultureInfo.InvariantCulture);
                CyrerexClient.alt = Convert.ToString(alt, CultureInfo.InvariantCulture);
                CyrerexClient.localTime = localTime;
                CyrerexClient.activeFolder = activeFolder;
                CyrerexClient.activeFile = activeFile;
            }

            Console2.WriteLine("***External app set variables***\r\n" +
                               " lat: " + lat +
                               " lon: " + lon +
                               " alt: " + alt +
                               " time: " + localTime +
                               " folder " + activeFolder +
                               " file: " + activeFile);

            // Only the newest report is ever replaced. Once a report holds real coordinates, it is
            // kept even if later calls move the position.
            if (reports.Count > 0)
            {
                // If last report was invalid it should
                // be overwritten with the current GPS data.
                if (reports[reports.Count - 1].lat == "-1")
                {
                    Console2.WriteLine("*report will be overwritten.");
                    // The report is built from the fields that were just set, and it is created
                    // before taking reportsLock so that the time spent holding the lock stays
                    // short.
                    Report r = ReportUtils.CreateReport();
                    lock (reportsLock)
                    {
                        reports.RemoveAt(reports.Count - 1);
                        reports.Add(r);
                    }
                }
            }
        }
        /// <summary>
        /// Set a new logpoint.
        /// </summary>
        /// <param name="north"></param>
        /// <param name="east"></param>
        /// <param name="height"></param>
        /// <param name="localTime">Time and date of logpoint</param>
        /// <param name="activeFile">The design file the logpoint belongs to</param>
        /// <param name="code"></param>
        /// <param name="linecode"></param>
        public static void NewLogPoint(double north, double east, double height, DateTime localTime, string activeFile, string code, int linecode)
        {
            Console2.WriteLine("***External app set logpoint***\r\n" +
                   " north: " + north +
                   " east: " + east +
                   " height: " + height +
                   " file: " + activeFile +
                   " code: " + code +
                   " linecode: " + linecode);
            LogPoint p = new LogPoint(north, east, height, localTime, activeFile, code, linecode);
            lock (logpointLock)
            {
                logPoints.Add(p);
            }
        }

        /// <summary>
        /// Starts the CyreRex client.
        /// Checks for updated models and uploads logpoints.
        /// </summary>
        /// <param name="machineID"></param>
        /// <param name="cyrerexPath"></param>
        public static void Run(string machineID, string cyrerexPath)
        {
            machineIdGlobal = machineID;

            // A second Run call while the client is active does nothing except replace
            // machineIdGlobal. The worker thread keeps the machine ID it was given at start.
            if (clientRunning == true)
                return;

            clientRunning = true;
            errorCode = errorcodes.STARTING_UP;
            string[] args = { machineID, cyrerexPath };

            cyrerexThread = new Thread(delegate ()
            {
                Main(args);
            });
            cyrerexThread.Start();
        }

        /// <summary>
        /// This is the worker body, and args must be { machineID, cyrerexPath }. Settings.Init runs
        /// before the try block, so if it throws, the pending data is not saved and clientRunning
        /// stays true.
        /// </summary>
        internal static void Main(string[] args)
        {

            string cyrerexPath = args[1];
            Settings.Init(cyrerexPath);

            try
            {
                Console2.RedirectToFile(Settings.OUTPUTLOG_FILENAME);

                if (!System.IO.Directory.Exists(Settings.ZALRIVIADOC_DIRECTORY))
                {
                    try
                    {
                        System.IO.Directory.CreateDirectory(Settings.ZALRIVIADOC_DIRECTORY);
                    }
                    catch
                    {
                        Console2.WriteLine("Couldn't create basic Cyrerex folder. Aborting client.");
                        // When this path returns, clientRunning stays true and the thread ends, so
                        // a later Run call does nothing.
                        return;
                    }
                }
                String machineString = args[0];

                Console2.WriteLine("Started CyreRex " + Settings.CYREREXCLIENT_VERSION);
                Console2.WriteLine("MachineID from external app: " + machineString);
                // Each cycle first reloads data saved on disk by an earlier shutdown, then opens a
                // new report, syncs the models, uploads the log points and sleeps. The loop only
                // ends through an exception or Dispose's abort.
                while (true)
                {
                    errorCode = errorcodes.LOOP_OK;
                    ReportUtils.readPendingReports();
                    LogPointUtils.readPendingLogPoints();
                    Report report = ReportUtils.CreateReport();

                    lock (reportsLock)
                    {
                        reports.Add(report);
                    }

                    String modelListJSONString = "";
                    errorCode = ModelUtils.getModelListJSONString(machineString, ref modelListJSONString);

                    // Only the last failing step's code stays in the report, because each later
                    // error overwrites the previous one.
                    if (errorCode != errorcodes.LOOP_OK)
                        reports[reports.Count - 1].error = (int)errorCode;

                    // This step runs even when fetching the model list failed, and in that case it
                    // receives whatever the list call left in modelListJSONString.
                    if ((errorCode = ModelUtils.downloadModelsAndDeleteOld(machineString, modelListJSONString)) != errorcodes.LOOP_OK)
                        reports[reports.Count - 1].error = (int)errorCode;

                    if ((errorCode = LogPointUtils.sendLogPoints(machineString)) != errorcodes.LOOP_OK)
                        reports[reports.Count - 1].error = (int)errorCode;

                    Utils.sleep5Mins(machineString);
                }
            }
            catch (Exception e)
            {
                // Mono raises a pending abort again at the end of the first lock below, which
                // would end the thread before the lists are cleared; Main returns after this block.
                if (e is ThreadAbortException)
                {
                    Thread.ResetAbort();
                }

                // The data is written to disk before the in-memory lists are cleared, so nothing
                // is lost and Run can reload it on the next start.
                clientRunning = false;
                if (!errorCode.Equals(errorcodes.CLIENT_OFF))
                {
                    errorCode = errorcodes.CLIENT_CRASHED;
                }
                LogPointUtils.writePendingLogPoints();
                ReportUtils.writePendingReports();
                lock (logpointLock)
                {
                    logPoints.Clear();
                }
                lock (reportsLock)
                {
                    reports.Clear();
                }
                Console2.WriteLine(e.Message);
                Console2.WriteLine(e.StackTrace);
                Console2.WriteLine("Client thread closed.\r\n\r\n\r\n");
                Console2.Close();
            }
        }
    }
    // === External Client ends here
}
