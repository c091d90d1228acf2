using System;

namespace Cyrerex.MyClasses
{
    /// <summary>
    /// Plain data carrier for one status report; the constructor copies every value under
    /// CyrerexClient.setvariablesLock so a report is built from one consistent set of values.
    /// </summary>
    class Report
    {
        string Plat;
        string Plon;
        string Palt;
        string Pactive_file;
        string Pactive_folder;
        bool Pactivity;
        bool PgpsActivity;
        bool PbucketActivity;
        double Ptimestamp;
        bool Pstartup;
        int Perror;
        string Pversion;
        string Psystem_type;

        /// <summary>
        /// Lowercase property names are kept as they stand because they match the field names of
        /// the report data.
        /// </summary>
        public string lat { get { return Plat; } set { Plat = value; } }
        public string lon { get { return Plon; } set { Plon = value; } }
        public string alt { get { return Palt; } set { Palt = value; } }
        public string active_file { get { return Pactive_file; } set { Pactive_file = value; } }
        public string active_folder { get { return Pactive_folder; } set { Pactive_folder = value; } }
        public bool activity { get { return Pactivity; } set { Pactivity = value; } }
        public bool gpsActivity { get { return PgpsActivity; } set { PgpsActivity = value; } }
        public bool bucketActivity { get { return PbucketActivity; } set { PbucketActivity = value; } }
        public double timestamp { get { return Ptimestamp; } set { Ptimestamp = value; } }
        public bool startup { get { return Pstartup; } set { Pstartup = value; } }
        public int error { get { return Perror; } set { Perror = value; } }
        public string version { get { return Pversion; } set { Pversion = value; } }
        public string system_type { get { return Psystem_type; } set { Psystem_type = value; } }

        /// <summary>
        /// Report class constructor
        /// </summary>
        /// <param name="lat">GPS latitude as a string</param>
        /// <param name="lon">GPS longitude as a string</param>
        /// <param name="alt">GPS altitude as a string</param>
        /// <param name="active_file">Cyrerex model filename</param>
        /// <param name="active_folder">Cyrerex project name</param>
        /// <param name="activity">Always true (for legacy reasons for now)</param>
        /// <param name="gpsActivity">gps activity "true" if GPS info was sent</param>
        /// <param name="bucketActivity">Always true (for legacy reasons for now)</param>
        /// <param name="timestamp">timestamp, unex epoch</param>
        /// <param name="error">error code</param>
        /// <param name="startup">"true" if first ever report (extra info at the server-side)</param>
        /// <param name="version">Cyrerex Client version number</param>
        /// <param name="system_type">Type of the system sending the report</param>
        public Report(string lat, string lon, string alt, string active_file, string active_folder, bool activity, bool gpsActivity,
            bool bucketActivity, double timestamp, int error, bool startup, string version, string system_type)
        {
            // Lock important set variables - different thread could mess these
            lock (CyrerexClient.setvariablesLock)
            {
                // Position stays a string; "-1" in lat is the marker CyrerexClient.SetVariables
                // looks for when it replaces the newest report.
                this.lat = lat;
                this.lon = lon;
                this.alt = alt;
                this.active_file = active_file;
                this.active_folder = active_folder;
                this.activity = activity;
                this.gpsActivity = gpsActivity;
                this.bucketActivity = bucketActivity;
                // Seconds since the Unix epoch, stored as a double.
                this.timestamp = timestamp;
                this.error = error;
                this.startup = startup;
                this.version = version;
                this.system_type = system_type;
            }
            // Logged outside the lock so console output never holds up threads waiting on
            // setvariablesLock.
            Console2.WriteLine("Active folder for report: " + active_folder);           
        }
    }
}
