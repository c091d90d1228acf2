/*
 * Moves logpoints, each a position with a time, a file name, a code and a line code, between the
 * shared CyrerexClient.logPoints list, a comma-separated buffer file and the server.
 * readPendingLogPoints loads the file into the list and deletes it. sendLogPoints sends the list
 * as one GET request per point and removes each point once its request succeeds.
 * writePendingLogPoints saves whatever is left back to the file and empties the list. The read,
 * send and write loops hold CyrerexClient.logpointLock while they change the list, and the line
 * format written is the seven-field x,y,z,timestamp,activeFile,code,lineCode that the reader
 * parses.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.IO;
using System.Text;
using static Cyrerex.CyrerexClient;

namespace Cyrerex.MyClasses
{
    static class LogPointUtils
    {
        public static void readPendingLogPoints()
        {
            StreamReader ts = null;
            string rivi = "";

            // A missing file means nothing was buffered, so the list is left unchanged.
            if (!File.Exists(Settings.PENDING_LOGPOINTS_FILENAME))
            {
                Console2.WriteLine("Couldn't find file for buffered logpoints: " + Settings.PENDING_LOGPOINTS_FILENAME);
                return;
            }
            try
            {
                ts = new StreamReader(Settings.PENDING_LOGPOINTS_FILENAME);
            }
            catch
            {
                Console2.WriteLine("Error opening file pending_logpoints.txt");
                return;
            }

            uint logpointsOnFile = 0;
            while ((rivi = ts.ReadLine()) != null)
            {              

                // Skip rows that don't have the expected number of arguments (columns).
                if (rivi.Count(f => f == ',') != 6)
                {
                    Console2.WriteLine("Unexpected number of fields in the logpoints. Skipping line.");
                    continue;
                }

                string[] parameters = new string[7];
                parameters = rivi.Split(',');

                // Only lines that pass the comma check are counted, so the logged total excludes
                // skipped lines.
                logpointsOnFile++;

                // x, y and z are parsed with the invariant culture to match how
                // writePendingLogPoints writes them, so "1.5" reads as 1.5 under any culture. The
                // timestamp goes through Convert.ToDateTime in the current culture, the same
                // culture its DateTime.ToString used when it was written. lineCode passes through
                // Int16, so a value such as 40000 throws OverflowException.
                LogPoint l = new LogPoint(Convert.ToDouble(parameters[0], CultureInfo.InvariantCulture), Convert.ToDouble(parameters[1], CultureInfo.InvariantCulture), Convert.ToDouble(parameters[2], CultureInfo.InvariantCulture), Convert.ToDateTime(parameters[3]), parameters[4], parameters[5], Convert.ToInt16(parameters[6])); ;
                lock(CyrerexClient.logpointLock){
                    CyrerexClient.logPoints.Add(l);
                }
            };

            Console2.WriteLine("Read " + logpointsOnFile + " buffered logpoint(s).");
            ts.Close();
            // The file is deleted only after every line has been read, so the points exist only in
            // the list until they are sent or written out again, and a later read cannot load them
            // twice.
            File.Delete(Settings.PENDING_LOGPOINTS_FILENAME);
        }
        public static void writePendingLogPoints()
        {
            FileStream fs = null;
            // An empty file is created so that FileInfo.Length and FileMode.Truncate below always
            // have a file to work on.
            if (!File.Exists(Settings.PENDING_LOGPOINTS_FILENAME) )
            {
                try
                {
                    File.Create(Settings.PENDING_LOGPOINTS_FILENAME).Close();
                }
                catch (Exception e)
                {
                    Console2.WriteLine("Logpoints buffer file doesn't exist. Couldn't create new file." + e);
                    return;
                }

                Console2.WriteLine("Logpoints buffer file doesn't exist. Empty file created");                
            }

            FileInfo file = new FileInfo(Settings.PENDING_LOGPOINTS_FILENAME);
            if (CyrerexClient.logPoints.Count == 0)
            {
                if (file.Length != 0)
                {
                    // When the client is off or crashed, an empty list leaves the existing file
                    // content in place, so points saved earlier survive. In any other state the
                    // file is truncated to match the empty list.
                    if (CyrerexClient.errorCode == errorcodes.CLIENT_OFF || CyrerexClient.errorCode == errorcodes.CLIENT_CRASHED)
                    {
                        Console2.WriteLine("No logpoints to buffer, leaving buffer file intact.");
                        return;
                    }

                    try
                    {
                        fs = File.Open(Settings.PENDING_LOGPOINTS_FILENAME, FileMode.Truncate);
                        Console2.WriteLine("No logpoints to buffer, erasing the contents of the buffer file.");
                    }
                    catch (Exception e)
                    {
                        Console2.WriteLine("No logpoints to buffer. Error erasing the buffer file." + e);
                    }

                    if (fs != null)
                    {
                        fs.Close();
                    }
                    return;
                }

                
                Console2.WriteLine("No logpoints to buffer, leaving the buffer file empty.");               
                return;
            }

            try
            {
                // Truncate clears the old content, so the file afterwards holds exactly the points
                // that are in the list now.
                fs = File.Open(Settings.PENDING_LOGPOINTS_FILENAME, FileMode.Truncate);
            }
            catch (Exception e)
            {
                Console2.WriteLine("Couldn't rewrite logpoints buffer file :" + e);
                return;
            }

            StreamWriter writer = new StreamWriter(fs);

            uint logpointsOnFile = 0;

            //Lisätään raportit tiedoston perään
            lock (CyrerexClient.logpointLock)
            {
                // i is never incremented. Each pass removes the item at i, so i stays 0 and the
                // loop writes the head until the list is empty. For example, with [A,B], pass one
                // writes A and leaves [B]; pass two writes B; Count-1 is then -1 and the loop
                // stops.
                for (int i = 0; i <= CyrerexClient.logPoints.Count - 1; )
                {

                    string logpointStr = "";
                    // The invariant culture gives '.' as the decimal separator, so a culture that
                    // uses ',' cannot add fields and break the six-comma check in
                    // readPendingLogPoints.
                    logpointStr = logpointStr + CyrerexClient.logPoints[i].x.ToString(CultureInfo.InvariantCulture) + ',';
                    logpointStr = logpointStr + CyrerexClient.logPoints[i].y.ToString(CultureInfo.InvariantCulture) + ',';
                    logpointStr = logpointStr + CyrerexClient.logPoints[i].z.ToString(CultureInfo.InvariantCulture) + ',';
                    // The timestamp uses the default current-culture DateTime format, which
                    // readPendingLogPoints parses with Convert.ToDateTime.
                    logpointStr = logpointStr + CyrerexClient.logPoints[i].timestamp + ',';
                    logpointStr = logpointStr + CyrerexClient.logPoints[i].activeFile + ',';
                    logpointStr = logpointStr + CyrerexClient.logPoints[i].code + ',';
                    logpointStr = logpointStr + CyrerexClient.logPoints[i].lineCode; // append the last parameter

                    writer.WriteLine(logpointStr);

                    CyrerexClient.logPoints.Remove(CyrerexClient.logPoints[i]);


                    logpointsOnFile++;

                }
            }
            // Closing the writer flushes the buffered lines and also closes fs.
            writer.Close();

            Console2.WriteLine(logpointsOnFile + " logpoint(s) buffered to file.");
        }


        //Lähetetään kertyneet logpointit serverille yksitellen.
        public static errorcodes sendLogPoints(string machineId)
        {
            Console2.WriteLine("");
            Console2.WriteLine("- Sending Logpoints -");

            //Tehdyistä mittauksista tuodaan tarvittavat parametrit ensin muuttujiin, jotta niitä voidaan käsitellä helpommin 
            lock (CyrerexClient.logpointLock)
            {
                // The lock is held for the whole loop, including each network call, so other code
                // waiting on logpointLock can block for up to the request timeouts for every
                // point.
                for (int i = 0; i < CyrerexClient.logPoints.Count(); )
                {

                    LogPoint logpoint = CyrerexClient.logPoints[i];

                    // Convert.ToString formats with the current culture, unlike the invariant
                    // format used in the buffer file.
                    string x = Convert.ToString(logpoint.x);
                    string y = Convert.ToString(logpoint.y);
                    string z = Convert.ToString(logpoint.z);

                    string datetime = logpoint.timestamp.ToString();

                    string activeFile = logpoint.activeFile;

                    string code = logpoint.code;

                    string linecode = Convert.ToString(logpoint.lineCode);

                    //LÄHETETÄÄN LOGPOINTIT SERVERILLE

                    DateTime dt = logpoint.timestamp.ToUniversalTime();
                    // Seconds since the Unix epoch, truncated by the cast to long: 90.7 seconds
                    // becomes 90.
                    TimeSpan t = dt - new DateTime(1970, 1, 1);
                    long kayttoJarjestelmanMuotoinenAikaleima = (long)t.TotalSeconds;
                    
                    // The query is built by concatenation, and only project_folder is URL-escaped.
                    string url = Settings.SERVER_ADDRESS;
                    url = url + "logpoint?machineId=" + machineId;
                    url = url + "&client_type=ZalriVia";
                    url = url + "&exports=";
                    url = url + "&pointnr=";
                    url = url + "&code=" + code;
                    url = url + "&x=" + x;
                    url = url + "&y=" + y;
                    url = url + "&z=" + z;
                    url = url + "&pdop= ";
                    url = url + "&system_accuracy= ";
                    url = url + "&datetime=" + datetime;
                    url = url + "&project_folder=" + System.Uri.EscapeDataString(activeFile);
                    url = url + "&linecode=" + linecode;
                    url = url + "&zalriviadocFileName=";
                    url = url + "&machine_time=" + kayttoJarjestelmanMuotoinenAikaleima;

                    Console2.WriteLine("Sending logpoint for the model " + activeFile + " to the server");

                    HttpWebRequest request = null;
                    HttpWebResponse response = null;

                    try
                        {
                            request = (HttpWebRequest)WebRequest.Create(url);
                            request.AllowWriteStreamBuffering = true;
                            request.Method = "GET";
                            request.Timeout = 300000; //300 sekuntia
                            request.ReadWriteTimeout = 300000; //300 sekuntia

                            // For error status codes GetResponse throws a WebException, which is
                            // handled in the catch below.
                            response = (HttpWebResponse)request.GetResponse();

                            if (response.StatusCode != HttpStatusCode.OK)
                            {
                                Console2.WriteLine("HTTP error code: " + response.StatusCode);
                                // Returning here leaves this point and all later ones in the list
                                // for a later send or for writePendingLogPoints.
                                return errorcodes.UPDATE_LOGPOINTS_ERROR;
                            }
                        }
                        catch (WebException e)
                        {
                            Console2.WriteLine("Connection error: " + e);
                            Console2.WriteLine("webexception - " + e.Status);
                            // e.Response is set when the server answered with an error status, as
                            // opposed to no connection at all.
                            if (e.Response != null)
                            {
                                Console2.Write("The server returned protocol error ");
                                var httpResponse = (HttpWebResponse)e.Response;
                                Console2.WriteLine((int)httpResponse.StatusCode + " - " + httpResponse.StatusCode);
                            }
                            //Lähetyksen virheenkäsittely
                            return errorcodes.UPDATE_LOGPOINTS_ERROR_CONNECTION;
                        }
                        catch (Exception e)
                        {
                            Console2.WriteLine("general exception " + e);
                            Console2.WriteLine("status?" + e.StackTrace);
                        }

                        Stream dataStream = response.GetResponseStream(); // get respond using dataStream object          
                        StreamReader reader = new StreamReader(dataStream, Encoding.UTF7); // now read the dataStream

                        var responseFromServer = reader.ReadToEnd(); //place dataStream into a string          

                       
                            Console2.WriteLine("Response from server: " + responseFromServer); // print to log                   
                             
                    // Removing at i shifts the next point into index i, so i stays 0, as in the
                    // write loop. LOOP_OK is reached only after the list has been emptied.
                    CyrerexClient.logPoints.RemoveAt(i); //Poistetaan listasta lähetetty logpointti
                    reader.Close();
                }                
            }

            return errorcodes.LOOP_OK;    
        }
    }

    /// <summary>
    /// A plain holder for one logpoint; the constructor only copies its arguments into the
    /// properties.
    /// </summary>
    class LogPoint
    {
        public double x { get; set; }
        public double y { get; set; }
        public double z { get; set; }
        public DateTime timestamp { get; set; }
        public String activeFile { get; set; }
        public String code { get; set; }
        public int lineCode { get; set; }

        public LogPoint(double x, double y, double z, DateTime timestamp, String activeFile, String code, int lineCode)
        {
            this.code = code;
            this.x = x;
            this.y = y;
            this.z = z;
            this.timestamp = timestamp;
            this.activeFile = activeFile;
            this.lineCode = lineCode;
        }
    }
}
