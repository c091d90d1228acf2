using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.IO;
using System.Globalization;

using Cyrerex.MyClasses;

namespace Cyrerex
{
    /// <summary>
    /// Static facade used by the host: the setter methods fill shared fields under their locks, and
    /// the background thread started by Run reads them.
    /// </summary>
    public static class CyrerexClient
    {

        public struct Message
        {
            string _body;
            DateTime _timeSent;
            string _account_name;

            /// <summary>
            /// Return body of the message
            /// </summary>
            public string body { get { return this._body; } set { this._body = value; } }

            /// <summary>
            /// Return time the message was sent on the zalrivia server
            /// </summary>
            public DateTime timeSent { get { return this._timeSent; } set { this._timeSent = value; } }

            /// <summary>
            /// Return account name under which the message was sent (always Cyrerex for now)
            /// </summary>
            public string accountName { get { return this._account_name; } set { this._account_name = value; } }
        }

        /// <summary>
        /// The numeric values travel to the server in Report.error, so existing numbers must not be
        /// renumbered.
        /// </summary>
        public enum errorcodes
        {
            LOOP_OK = 0,
            GET_MODEL_LIST_ERROR = 1, // didn't receive the list of models from the server
            DOWNLOAD_MODELS_ERROR = 2, // ok lists, but no downloaded models
            UPDATE_LOGPOINTS_ERROR = 3, // ok model online, but didn't update logpoint
            GET_MODEL_LIST_ERROR_CONNECTION = 4, // Timed out when getting a model list
            DOWNLOAD_MODELS_ERROR_CONNECTION = 5, //Timed out when downloading a model
            UPDATE_LOGPOINTS_ERROR_CONNECTION = 6, // Tiemd out when updating logpoints
            INVALID_MACHINEID = 12, // Workstation certificate not found
            CLIENT_OFF = 13, // Thread is disposed
            STARTING_UP = 14, // Starting up cyrerex
            CLIENT_CRASHED = 15
        }

        /// <summary>
        /// Get messages from Cyrerex's server
        /// </summary>
        /// <returns>Picks all unread messages sent to Cyrerex system account (by the office) and copies them on by one to messageData[]</returns>
        public static Message[] getMessages()
        {
            Console2.WriteLine("*** Externall app asked for messages ***");

            // This thread is created but never started; it is held in messagesThread.
            messagesThread = new Thread(() => MessageUtils.GetVehicleMessages(machineIdGlobal));

            // Runs synchronously on the caller's thread, so the host blocks until the server
            // answers.
            return MessageUtils.GetVehicleMessages(machineIdGlobal);
        }

        internal static Object consoleLock = new System.Object();
        /// <summary>
        /// Log Export Point
        /// </summary>
        /// <param name="northing"></param>
        /// <param name="easting"></param>
        /// <param name="height"></param>
        /// <param name="deltaNorth"></param>
        /// <param name="deltaEast"></param>
        /// <param name="deltaHeight"></param>
        public static void CoordinateCheckDone(double northing, double easting, double height, double deltaNorth, double deltaEast, double deltaHeight)
        {
            // Ignored until Run has started the client, so a check made before startup is dropped.
            if (!clientRunning)
            {
                return;
            }

            Console2.WriteLine("*** Externall app set accuracy log data***");
            // Ordered easting, northing, height, then the deltas in the same east/north/height
            // order, which differs from the parameter order.
            accuracyLogString = easting.ToString(CultureInfo.InvariantCulture) + "," + northing.ToString(CultureInfo.InvariantCulture) + "," + height.ToString(CultureInfo.InvariantCulture) + "," + deltaEast.ToString(CultureInfo.InvariantCulture) + "," + deltaNorth.ToString(CultureInfo.InvariantCulture) + "," + deltaHeight.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Get folder path for models
        /// </summary>
        public static string ModelsFolder
        {
            get { return Settings.MODELS_DIRECTORY; }
        }

        /// <summary>
        /// Get folder path for shared data
        /// </summary>
        public static string SharedFolder
        {
            get { return Settings.ZALRIVIADOC_DIRECTORY; }
        }

        /// <summary>
        /// Get cyrerex log folder
        /// </summary>
        public static string CyrerexLog
        {
            get { return "hard disk\\temp"; }
        }

        /// <summary>
        /// Closes the client thread if it's running
        /// Sends termination request
        /// </summary>
        public static void Dispose()
        {
            // Does nothing if Run was never called or the loop has already ended.
            if (!clientRunning)
            {
                return;
            }

            Console2.WriteLine("***termination request***");
            // Set before Abort so the catch block in Main sees CLIENT_OFF and keeps it instead of
            // reporting CLIENT_CRASHED.
            errorCode = errorcodes.CLIENT_OFF;
            cyrerexThread.Abort();
            // The "-1"/"none" values match the field defaults that mean no position and no
            // selection.
            lat = "-1";
            lon = "-1";
            alt = "-1";
            localTime = DateTime.Now;
            activeFolder = "none";
            activeFile = "none";
        }

        /// <summary>
        /// Get the errorcode gotten from the server
        /// </summary>
        /// <returns>Returns errorcode of the last report made in the program</returns>
        public static errorcodes GetStatus()
        {
            return errorCode;
        }

        /// <summary>
        /// Removes last logpoint if there is one
        /// Used when user wants to undo latest logpoint
        /// </summary>
        public static void UndoLastLogPoint()
        {
            Console2.WriteLine("***External request to undo logpoint***");
            // The count is read outside logpointLock, so another thread can change the list
            // between this check and RemoveAt.
            if (CyrerexClient.logPoints.Count() > 0)
            {
                lock (logpointLock)
                {
                    CyrerexClient.logPoints.RemoveAt(CyrerexClient.logPoints.Count() - 1);
                }
            }
        }


        internal static Object logpointLock = new System.Object();
        internal static Object setvariablesLock = new System.Object();
        internal static Object reportsLock = new System.Object();
        /// <summary>
        /// Set various variables that are later used in Report.cs
        /// all parameters should be always up to rate when sent from ZalriVia software
        /// </summary>
        /// <param name="lat">GPS altitude (string -> because of legacy code)</param>
        /// <param name="lon">GPS longitude in</param>
        /// <param name="alt">GPS altitude</param>
        /// <param name="localTime">Local time from the computer given by the pilot software</param>
        /// <param name="activeFolder">project folder. "" if nothing is selected</param>
        /// <param name="activeFile">file name of model.  "" if nothing is selected </param>
        public static void SetVariables(double lat, double lon, double alt, DateTime localTime, string activeFolder, string activeFile)
        {
            // Report's constructor takes the same lock, so a report never mixes old and new
            // position values.
            lock (setvariablesLock)
            {
                // The invariant culture keeps a point as the decimal separator whatever the
                // device settings.
                CyrerexClient.lat = Convert.ToString(lat, CultureInfo.InvariantCulture);
                CyrerexClient.lon = Convert.ToString(lon, CultureInfo.InvariantCulture);
                CyrerexClient.alt = Convert.ToString(alt, CultureInfo.InvariantCulture);
                CyrerexClient.localTime = localTime;
                CyrerexClient.activeFolder = activeFolder;
                CyrerexClient.activeFile = activeFile;
            }

            Console2.WriteLine("***External app set variables***\r\n"
                 +" lat: " + lat + " lon: " + lon + " alt: " + alt + " time: " + localTime + " folder " + activeFolder + " file: " + activeFile);

            // If last report is not sent there is no gpss, can replace the latest report
            if (reports.Count > 0 && reports[reports.Count - 1].lat == "-1")
            {
                Console2.WriteLine("*report will be overwritten.");
                Report report = ReportUtils.CreateReport();
                lock (reportsLock)
                {
                    CyrerexClient.reports.RemoveAt(CyrerexClient.reports.Count - 1);
                    CyrerexClient.reports.Add(report);
                }
            }
        }

        /// <summary>
        /// Add log point to the list of log points to be sent
        /// </summary>
        /// <param name="north">points based on coordinatesystem</param>
        /// <param name="east">points based on coordinatesystem</param>
        /// <param name="height">points based on coordinatesystem</param>
        /// <param name="localTime">Local time computer gets from ZalriVia (not used in server side)</param>
        /// <param name="activeFile">Filename of model</param>
        /// <param name="code">unused code, not sure if left in ZalriVia</param>
        /// <param name="linecode">unused linecode, not sure if left in ZalriVia</param>
        public static void NewLogPoint(double north, double east, double height, DateTime localTime, string activeFile, string code, int linecode)
        {

            Console2.WriteLine("***External app set logpoint***\r\n"
                + " north: " + north + " east: " + east + " height: " + height + " file: " + activeFile + " code: " + code + " linecode: " + linecode);

            // Built outside the lock, so the lock is held only for the list append.
            LogPoint point = new LogPoint(north, east, height, localTime, activeFile, code, linecode);
            lock (logpointLock)
            {
                CyrerexClient.logPoints.Add(point);
            }
        }

        internal static Thread cyrerexThread = null;
        internal static Thread messagesThread = null;
        
        internal static bool clientRunning = false;

        internal static string lat = "-1";
        internal static string lon = "-1";
        internal static string alt = "-1";
        internal static DateTime localTime = System.DateTime.Now;
        internal static string activeFolder = "none";
        internal static string activeFile = "none";
        internal static string accuracyLogString = "";
        internal static List<LogPoint> logPoints = new List<LogPoint>();

        private static ThreadStart timecounter;
        internal static string machineIdGlobal = "";


        /// <summary>
        /// Starts the loop mechanic of the IKC
        /// </summary>
        /// <param name="machineID">machineID that matches the machine in the server</param>
        /// <param name="cyrerexPath">if defined, cyrerex folder will be put into this folder</param>
        public static void Run(string machineID, string cyrerexPath)
        {
            // Stored even when the client is already running, so getMessages uses the latest ID
            // while the loop keeps the ID it started with.
            machineIdGlobal = machineID;

            // A second call while running is ignored, so only one loop thread ever exists.
            if (clientRunning)
            {
                return;
            }
            clientRunning = true;
            errorCode = errorcodes.STARTING_UP;

            // args[0] is the machine ID and args[1] the base path; Main depends on this order.
            string[] args = { machineID, cyrerexPath };
            cyrerexThread = new Thread(() => Main(args));
            cyrerexThread.Start();
        }

        internal static errorcodes errorCode = errorcodes.CLIENT_OFF;
        internal static List<Report> reports = new List<Report>();
        internal static void Main(string[] args)
        {
            // Settings must be initialised before any Settings path or file name is used below.
            string ZalriViaDoc = args[1];
            Settings.Init(ZalriViaDoc);

            try
            {
                Console2.RedirectToFile(Settings.OUTPUTLOG_FILENAME);

                // Check if cyrerex folder exists and try and create it if not
                if (!Directory.Exists(Settings.ZALRIVIADOC_DIRECTORY))
                {
                    try
                    {
                        Directory.CreateDirectory(Settings.ZALRIVIADOC_DIRECTORY);
                    }
                    catch
                    {
                        Console2.WriteLine("Couldn't create basic Cyrerex folder. Aborting client.");
                        return;
                    }
                }

                string machineId = args[0];
                Console2.WriteLine("Started CyreRex " + Settings.CYREREXCLIENT_VERSION);
                Console2.WriteLine("MachineID from external app: " + machineId);

                // Cyrerex main loop
                while (true)
                {
                    // Reset each pass so GetStatus reflects only the current pass, then
                    // overwritten by each step below.
                    errorCode = errorcodes.LOOP_OK;
                    // Data saved to disk by an earlier stop is reloaded at the start of each pass.
                    ReportUtils.readPendingReports();
                    LogPointUtils.readPendingLogPoints();

                    // Create report and add it to List of reports.
                    Report report = ReportUtils.CreateReport();
                    lock (reportsLock)
                    {
                        CyrerexClient.reports.Add(report);
                    }

                    string modelsAvailableInServer = "";

                    // Model list is filled by ref; on failure it stays "" and the download step
                    // still runs with it.
                    errorCode = ModelUtils.getModelListJSONString(machineId, ref modelsAvailableInServer);
                    if (errorCode != errorcodes.LOOP_OK)
                    {
                        // Each failure is recorded on the report just added, so a later failure
                        // overwrites an earlier code.
                        reports[reports.Count- 1].error = (int)errorCode;
                    }

                    errorCode = ModelUtils.downloadModelsAndDeleteOld(machineId, modelsAvailableInServer);
                    if (errorCode != errorcodes.LOOP_OK)
                    {
                        reports[reports.Count - 1].error = (int)errorCode;
                    }

                    errorCode = LogPointUtils.sendLogPoints(machineId);
                    if (errorCode != errorcodes.LOOP_OK)
                    {
                        reports[reports.Count - 1].error = (int)errorCode;
                    }

                    // Paces the loop at one pass per wait period.
                    Utils.sleep5Mins(machineId);
                }
            }
            catch (Exception e)
            {
                // Reached on any exception, including the ThreadAbortException from Dispose, so
                // leaving the loop always saves pending data to disk.
                clientRunning = false;
                if (!errorCode.Equals(errorcodes.CLIENT_OFF))
                {
                    errorCode = errorcodes.CLIENT_CRASHED;
                }

                // Written to disk first, then cleared, so the next start reloads them instead of
                // sending them twice.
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
}
