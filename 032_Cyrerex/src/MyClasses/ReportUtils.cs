/*
 * Builds status reports from the client's current position and active file and sends them to the
 * server, one GET request per report. Reports that could not be sent are kept in a comma-separated
 * buffer file between runs. CreateReport stamps each report with the current Unix time and marks
 * only the first one as a startup report. SendReports walks CyrerexClient.reports and removes each
 * report whose request completed. writePendingReports saves what is left and empties the list, and
 * readPendingReports loads the file back into the list and deletes it. A report travels as
 * thirteen fields in the order lat, lon, alt, active_file, active_folder, activity, gpsActivity,
 * bucketActivity, timestamp, error, startup, version, system_type.
 */
using System;
using System.Linq;
using System.Net;
using System.IO;
using System.Text;
using static Cyrerex.CyrerexClient;

namespace Cyrerex.MyClasses
{
    static class ReportUtils
    {
        /// <summary>
        /// Counts CreateReport calls. Only the value 0 makes a report a startup report.
        /// </summary>
        private static int firsttime = 0;
        /// <summary>
        /// Private and never assigned in this class, so every created report carries false for
        /// activity.
        /// </summary>
        private static bool active = false;
        /// <summary>
        /// Seconds since the Unix epoch, set by the most recent CreateReport.
        /// </summary>
        private static long timestamp = 0;
        private static String system_type = "ZalriVia";
        private static bool startup;
        public static Report CreateReport()
        {
            Console2.WriteLine(string.Empty);
            Console2.WriteLine("- Creating Report -");

            TimeSpan timeSinceEpoch = DateTime.UtcNow - new DateTime(1970, 1, 1);
            timestamp = (long)timeSinceEpoch.TotalSeconds;
            String version = Settings.CYREREXCLIENT_VERSION;
            // Once the counter passes 100 it is reset to 2, so it never overflows and never
            // returns to 0. Calls therefore run 0 (startup), 1, ..., 101, then 2, 3, and so on,
            // and every call after the first has startup false.
            if (firsttime > 100)
            {
                firsttime = 2;
            }
            if (firsttime == 0)
            {
                startup = true;
            }
            else
            {
                startup = false;
            }
            // Every report created here has gpsActivity and bucketActivity false and error 0. Only
            // position, file, folder, time, startup and version vary.
            Report report = new Report(CyrerexClient.lat, CyrerexClient.lon, CyrerexClient.alt, CyrerexClient.activeFile, CyrerexClient.activeFolder, active, false, false, timestamp, 0, startup, version, system_type);            
            firsttime++;
            return report;
        }

        public static void SendReports(string machineID)
        {     
            Console2.WriteLine("");
            Console2.WriteLine("- Sending reports -");
            Console2.WriteLine("buffer size:" + CyrerexClient.reports.Count);

            // i advances only when a send fails, so a failed report stays in place and the next
            // one is tried. For example, with [A,B,C]: A fails and i becomes 1; B succeeds and is
            // removed, which moves C to index 1; C succeeds and is removed. The list ends as [A].
            for (int i = 0; i <= CyrerexClient.reports.Count - 1; )
            {
                if (SendReport(CyrerexClient.reports[i], machineID))
                {
                    lock (CyrerexClient.reportsLock)
                    {
                        CyrerexClient.reports.RemoveAt(i);
                    }

                    // We don't want to increment the loop counter if we removed the current item
                }
                else
                {
                    Console2.WriteLine("Error in sending report. We will keep it in buffer and write to the file.");
                    i++;
                    continue;
                }
            }
        }


        /// <summary>
        /// Returns true when the request completes, false when it cannot be sent; the body is logged
        /// but not checked.
        /// </summary>
        private static bool SendReport(Report r, string machineID)
        {
            Console2.WriteLine("Sending report");

            //***** Build URL ******
            string url = Settings.SERVER_ADDRESS + "report?id=" + machineID;

            // Folder and file names are URL escaped, so '&' or '#' in them cannot change the
            // query.
            url = url + "&lat=" + r.lat;
            url = url + "&lon=" + r.lon;
            url = url + "&alt=" + r.alt;
            // The ?? "" turns a null name into an empty parameter, because Uri.EscapeDataString
            // throws on null.
            url = url + "&active_folder=" + Uri.EscapeDataString(r.active_folder ?? "");
            url = url + "&active_file="+Uri.EscapeDataString(r.active_file ?? "");
            // The booleans concatenate as "True" or "False", and lat, lon and alt go in unescaped
            // as stored.
            url = url + "&active=" + r.activity;
            url = url + "&gps_activity=" + r.gpsActivity;
            url = url + "&bucket_activity=" + r.bucketActivity;
            url = url + "&timestamp=" + r.timestamp;
            url = url + "&DBSN=";
            url = url + "&error=" + r.error;
            url = url + "&startup=" + r.startup;
            url = url + "&version=" + r.version;
            url = url + "&system_type=" + r.system_type;

            //***** Open URL ******
            Console2.WriteLine("Opening connection to: " + url);

            HttpWebRequest request = null;
            HttpWebResponse response = null;
            try
            {
                request = (HttpWebRequest)WebRequest.Create(url);
                request.AllowWriteStreamBuffering = true;
                request.Method = "GET";
                request.Timeout = 300000; //300 sekuntia
                request.ReadWriteTimeout = 300000; //300 sekuntia

                // For error status codes GetResponse throws a WebException, which ends up as false
                // below.
                response = (HttpWebResponse)request.GetResponse(); 
            }
            catch (WebException e)
            {
                Console2.WriteLine("Connection error: " + e);
                Console2.WriteLine("webexception - " + e.Status);
                if (e.Response != null)
                {
                    Console2.Write("The server returned protocol error ");
                    var httpResponse = (HttpWebResponse) e.Response;
                    Console2.WriteLine((int)httpResponse.StatusCode + " - " + httpResponse.StatusCode); 
                }
                //Lähetyksen virheenkäsittely
                return false;
            }
            catch (Exception e)
            {
                // This path logs the error and reports the send as failed.
                Console2.WriteLine("general exception " + e);
                Console2.WriteLine("status?" + e.StackTrace);
                return false;
            }


            //***** Handle server response ******
            Stream dataStream = response.GetResponseStream(); // get respond using dataStream object          

            // The body is read only so it can be logged; closing the reader releases the response
            // stream.
            StreamReader reader = new StreamReader(dataStream, Encoding.UTF7); // now read the dataStream

            var responseFromServer = reader.ReadToEnd(); //place dataStream into a string
            Console2.WriteLine("Response from the server: " + responseFromServer); // print to log

            reader.Close();

            return true;

        }

        public static void writePendingReports()
        {
            FileStream fs = null;
            if (!File.Exists(Settings.PENDING_REPORTS_FILENAME) )
            {
                try
                {
                    // An empty file is created so that FileInfo.Length and FileMode.Truncate below
                    // always have a file to open.
                    File.Create(Settings.PENDING_REPORTS_FILENAME).Close();
                }
                catch (Exception e)
                {
                    Console2.WriteLine("Reports buffer file doesn't exist. Couldn't create new file." + e);
                    return;
                }

                Console2.WriteLine("Reports buffer file doesn't exist. Empty file created");                
            }

            FileInfo file =  new FileInfo(Settings.PENDING_REPORTS_FILENAME);
            if (CyrerexClient.reports.Count == 0)
            {
                if (file.Length != 0)
                {
                    // When the client is crashed or off, an empty list leaves the saved reports in
                    // the file. In any other state the file is truncated to match the empty list.
                    if (CyrerexClient.errorCode == errorcodes.CLIENT_CRASHED || CyrerexClient.errorCode == errorcodes.CLIENT_OFF)
                    {
                        Console2.WriteLine("No reports to buffer, leaving buffer file intact.");
                        return;
                    }
                    try
                    {
                        fs = File.Open(Settings.PENDING_REPORTS_FILENAME, FileMode.Truncate);
                        Console2.WriteLine("No reports to buffer, erasing the contents of the buffer file.");
                    }
                    catch (Exception e)
                    {
                        Console2.WriteLine("No reports to buffer. Error erasing the buffer file." + e);
                    }
                    if (fs != null)
                    {
                        fs.Close();
                    }
                    return;
                }

                Console2.WriteLine("No reports to buffer, leaving the buffer file empty.");
                return;
            }

            try
            {
                // Truncate clears the old content, so the file afterwards holds exactly the
                // reports that are in the list now.
                fs = File.Open(Settings.PENDING_REPORTS_FILENAME, FileMode.Truncate);
            }
            catch (Exception e)
            {
                Console2.WriteLine("Couldn't rewrite reports buffer file :" + e);
                return;
            }

            StreamWriter writer = new StreamWriter(fs);
            // With AutoFlush, each line reaches the file as soon as it is written, so lines
            // written before an exception are already on disk.
            writer.AutoFlush = true;

            uint reportsOnFile = 0;

            //Lisätään raportit tiedoston perään
            for (int i = 0; i <= CyrerexClient.reports.Count - 1; )
            {
                // Append a report to the end of file
                string reportStr = "";
                // Values are joined as they are, so a comma inside a name adds a field. The line
                // then fails the twelve-comma check in readPendingReports and is skipped.
                reportStr = reportStr + CyrerexClient.reports[i].lat + ',';
                reportStr = reportStr + CyrerexClient.reports[i].lon + ',';
                reportStr = reportStr + CyrerexClient.reports[i].alt + ',';
                reportStr = reportStr + CyrerexClient.reports[i].active_file + ',';
                reportStr = reportStr + CyrerexClient.reports[i].active_folder + ',';
                reportStr = reportStr + CyrerexClient.reports[i].activity + ',';
                reportStr = reportStr + CyrerexClient.reports[i].gpsActivity + ',';
                reportStr = reportStr + CyrerexClient.reports[i].bucketActivity + ',';
                // The double timestamp is written with the current culture and read back with
                // Double.Parse in the same culture. Whole-second values such as 1700 contain no
                // separator.
                reportStr = reportStr + CyrerexClient.reports[i].timestamp + ',';
                reportStr = reportStr + CyrerexClient.reports[i].error + ',';
                reportStr = reportStr + CyrerexClient.reports[i].startup + ',';
                reportStr = reportStr + CyrerexClient.reports[i].version + ',';            
                reportStr = reportStr + CyrerexClient.reports[i].system_type; // append the last parameter

                writer.WriteLine(reportStr);
                
                CyrerexClient.reports.RemoveAt(i);
                reportsOnFile++;
            }

            writer.Close();

            Console2.WriteLine(reportsOnFile + " report(s) buffered to file.");
        }
        /// <summary>
        /// Loads buffered reports from the file into the shared list and removes the file, so the
        /// next pass of the loop does not load them again.
        /// </summary>
        public static void readPendingReports()
        {
            StreamReader ts = null;
            string line = "";

            if (!File.Exists(Settings.PENDING_REPORTS_FILENAME))
            {
                Console2.WriteLine("Couldn't find file for buffered reports: " + Settings.PENDING_REPORTS_FILENAME);
                return;
            }
            try
            {
                ts = new StreamReader(Settings.PENDING_REPORTS_FILENAME);
            }
            catch
            {
                Console2.WriteLine("Error opening file pending_reports.txt");
                return;
            }

            uint reportsOnFile = 0;
            while ((line = ts.ReadLine())!= null)
            {               

                // Skip rows that don't have the expected number of arguments (columns).
                if (line.Count(f => f == ',') != 12)
                {
                    Console2.WriteLine("Unexpected number of fields in the report. Skipping line.");
                    continue;
                }

                // Twelve commas give thirteen fields, at indexes 0 to 12, in the order
                // writePendingReports writes them.
                string[] parameters = new string[14];
                parameters = line.Split(',');


                reportsOnFile++;

                // bool.Parse accepts the "True" and "False" that string concatenation wrote. A
                // malformed value throws, and nothing in this method catches it.
                Report report = new Report(parameters[0], parameters[1], parameters[2], parameters[3], parameters[4], bool.Parse(parameters[5]), bool.Parse(parameters[6]), bool.Parse(parameters[7]), Double.Parse(parameters[8]), Int32.Parse(parameters[9]), bool.Parse(parameters[10]), parameters[11], parameters[12]);


                CyrerexClient.reports.Add(report);
            };
            
            Console2.WriteLine("Read " + reportsOnFile + " buffered report(s).");
            ts.Close();
            // The file is deleted after all lines are read, so reports are not loaded twice. They
            // now exist only in the list.
            File.Delete(Settings.PENDING_REPORTS_FILENAME);
        }
    }


    /// <summary>
    /// One status report. Position is kept as strings, exactly as received and as sent in the URL.
    /// </summary>
    class Report
    {
        public string lat { get; set; }
        public string lon { get; set; }
        public string alt { get; set; }
        public string active_file { get; set; }
        public string active_folder { get; set; }
        public Boolean activity { get; set; }        
        public Boolean gpsActivity { get; set; }
        public Boolean bucketActivity { get; set; }
        public double timestamp { get; set; }
        public Boolean startup { get; set; }
        public int error { get; set; }
        public String version { get; set; }
        public String system_type { get; set; }

        // Konstruktori
        public Report(string lat, string lon, string alt, string active_file, string active_folder, Boolean activity, Boolean gpsActivity, Boolean bucketActivity, double timestamp, int error, Boolean startup, String version, String system_type)
        {
            // All properties are assigned while setvariablesLock is held.
            lock (CyrerexClient.setvariablesLock)
            {
                this.lat = lat;
                this.lon = lon;
                this.alt = alt;
                this.active_file = active_file;
                this.active_folder = active_folder;
                this.activity = activity;                
                this.gpsActivity = gpsActivity;
                this.bucketActivity = bucketActivity;
                this.timestamp = timestamp;
                this.error = error;
                this.startup = startup;
                this.version = version;
                this.system_type = system_type;
            }
            // Logs the folder on every construction, including reports rebuilt from the buffer
            // file.
            Console2.WriteLine("Active folder for report: " + active_folder);
            
        }
    }
}
