namespace ZalriVia.Data.RemoteStorage
{
    #region Using

    using System.Configuration;
    using System.Text;

    #endregion

    /// <summary>
    /// Static class with information (connection strings and similar) for
    /// all remote databases used for ZalriVia remote communication.
    /// </summary>
    public static class RemoteDatabaseStrings
    {
        #region Variables

        /// <summary>
        /// enumerator specifying which DP Office Database server to connect to.
        /// </summary>
        private enum WhichServerToConnectTo
        {
            /// <summary>
            /// The explicit values 1 to 4 keep each member's numeric value fixed if the members are
            /// reordered.
            /// </summary>
            OfficialZalriViaOfficeServer = 1,
            Laptop = 2,
            FalseNonExisting = 3,
            WelrorexServer = 4
        }

        /// <summary>
        /// Which server to connect to 
        /// </summary>
        private static WhichServerToConnectTo whichServerToConnectTo = WhichServerToConnectTo.OfficialZalriViaOfficeServer;

        /// <summary>
        /// The appSettings key of the program's App.config that, where it is set, names the server
        /// (host, or host and port after a comma) in place of the one the chosen case names.
        /// </summary>
        public const string ServerSettingKey = "ZalriViaOfficeDatabaseServer";

        #endregion

        #region Properties

        /// <summary>
        /// Gets the ZalriVia Office database name.
        /// </summary>
        public static string ZalriViaOfficeDataBaseName
        {
            get
            {
                return  "ZalriViaOfficeDatabase";
            }
        }

        /// <summary>
        /// Gets the web address of the server.
        /// </summary>
        public static string ServerWebAddress
        {
            get
            {
                // Only FalseNonExisting changes the host name. Laptop and WelrorexServer still
                // report the office host name here, even though their connection strings point
                // elsewhere.
                if (whichServerToConnectTo == WhichServerToConnectTo.FalseNonExisting)
                {
                    return "sql.nonexisting-office.example";
                }
                else
                {

                    return "sql.office-server.example";
                }
            }
        }

        /// <summary>
        /// Gets the connection string for the ZalriVia office database.
        /// </summary>
        public static string ConnectionStringZalriViaOfficeDatabase
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                // The selector is a private static field that nothing in this class changes, so
                // the first case is the one that runs by default.
                switch (whichServerToConnectTo)
                {
                    case WhichServerToConnectTo.OfficialZalriViaOfficeServer:
                        sb.Append("Server=" + Server("sql.office-server.example,1433") + ";");
                        sb.Append("Database=" + ZalriViaOfficeDataBaseName + ";");                    
                        // Each fragment begins with a space around the keys. The SqlClient
                        // connection-string parser trims this whitespace, so " User Id = sa" is
                        // still read as the User Id key.
                        sb.Append(" User Id = sa;");
                        sb.Append(" Password = <password>;");
                        sb.Append(" Connection Timeout=30;");
                        break;
                    case WhichServerToConnectTo.WelrorexServer:
                        sb.Append("Server=" + Server("203.0.113.10,1433") + ";");
                        sb.Append("Database=" + ZalriViaOfficeDataBaseName + ";");
                        sb.Append(" User Id = sa;");
                        sb.Append(" Password = <password>;");
                        sb.Append(" Connection Timeout=30;");
                        break;
                    case WhichServerToConnectTo.FalseNonExisting:
                        sb.Append("Server=" + Server("sql.nonexisting-office.example,1433") + ";");
                        sb.Append("Database=" + ZalriViaOfficeDataBaseName + ";");
                        sb.Append(" User Id = sa;");
                        sb.Append(" Password = <password>;");
                        sb.Append(" Connection Timeout=30;");
                        break;
                    case WhichServerToConnectTo.Laptop:
                        // The doubled backslash is a C# escape and yields the single backslash of
                        // a named-instance name.
                        sb.Append("Server=" + Server("LAPTOP-HOST\\SQLEXPRESS") + ";");
                        sb.Append("Database=" + ZalriViaOfficeDataBaseName + ";");
                        // This entry uses Windows authentication instead of a SQL login and waits
                        // 10 seconds instead of 30.
                        sb.Append("Trusted_Connection = Yes;");
                        sb.Append(" Connection Timeout=10;");
                        break;
                    // An unlisted enum value leaves the builder empty, so the property returns an
                    // empty string.
                    default:
                        break;
                }


                return sb.ToString();
            }
        }

        #endregion

        private static string Server(string serverOfTheCase)
        {
            return ConfigurationManager.AppSettings[ServerSettingKey] ?? serverOfTheCase;
        }
    }
}
