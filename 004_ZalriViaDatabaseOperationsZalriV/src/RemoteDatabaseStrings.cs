/*
 * Supplies the database name, a host name and the connection string for the office database,
 * choosing among fixed server cases by the private whichServerToConnectTo field. The server part
 * of the connection string can be replaced from App.config through ServerSettingKey, but
 * ServerWebAddress does not read that setting.
 */
using System.Configuration;
using System.Linq;
using System.Text;

namespace ZalriVia.DatabaseOperationsZalriViaCloud
{
   public static class RemoteDatabaseStrings
    {
        /// <summary>
        /// Numbering starts at 1, so Laptop, FalseNonExisting and InitilitServer are 2, 3 and 4. A
        /// value matching no member hits no case in the connection-string switch and yields an
        /// empty string.
        /// </summary>
        private enum WhichServerToConnectTo
        {
            OfficialZalriViaOfficeServer = 1,
            Laptop,
            FalseNonExisting,
            InitilitServer
        }


        /// <summary>
        /// Both the host property and the connection-string property switch on this field. As
        /// initialized, the connection string takes the office-server case and the host property
        /// takes its default branch.
        /// </summary>
        private static WhichServerToConnectTo whichServerToConnectTo = WhichServerToConnectTo.OfficialZalriViaOfficeServer;

        /// <summary>
        /// The appSettings key of the program's App.config that, where it is set, names the server
        /// (host, or host and port after a comma) in place of the one the chosen case names.
        /// </summary>
        public const string ServerSettingKey = "ZalriViaOfficeDatabaseServer";




        public static string ZalriViaOfficeDataBaseName
        {
            get {return "ZalriViaOfficeDatabase"; }
        }

        /// <summary>
        /// Only FalseNonExisting returns a different host. Every other case, Laptop and
        /// InitilitServer included, falls to the default host.
        /// </summary>
        public static string ServerWebAddress
        {
            get
            {
                    switch (whichServerToConnectTo)
                    {
                        case WhichServerToConnectTo.FalseNonExisting:
                            return "sql.nonexisting.example";
                        default:
                            return  "sql.officedb.example";
                            
                    }
            }
        }

        /// <summary>
        /// Built anew on every read. Each case appends the server, database, credential and timeout
        /// parts, separated by semicolons. Laptop uses Trusted_Connection (Windows authentication)
        /// with a 10-second timeout, while the other cases use a SQL login with 30 seconds.
        /// </summary>
        public static string ConnectionStringZalriViaOfficeDatabase
        {

            get
            {
                StringBuilder stringBuilder = new StringBuilder();
                switch (whichServerToConnectTo)
                {
                    
                    case WhichServerToConnectTo.OfficialZalriViaOfficeServer:
                        stringBuilder.Append("Server=" + Server("sql.officedb.example,1433") + ";");
                        stringBuilder.Append("Database=" + ZalriViaOfficeDataBaseName + ";");
                        stringBuilder.Append(" User Id = sa;");
                        stringBuilder.Append(" Password = <password>;");
                        stringBuilder.Append(" Connection Timeout=30;");
                        break;
                    case WhichServerToConnectTo.InitilitServer:
                        stringBuilder.Append("Server=" + Server("203.0.113.10,1433") + ";");
                        stringBuilder.Append("Database=" + ZalriViaOfficeDataBaseName + ";");
                        stringBuilder.Append(" User Id = sa;");
                        stringBuilder.Append(" Password = <password>;");
                        stringBuilder.Append(" Connection Timeout=30;");
                        break;

                  
                    case WhichServerToConnectTo.FalseNonExisting:
                        stringBuilder.Append("Server=" + Server("sql.nonexisting.example,1433") + ";");
                        stringBuilder.Append("Database=" + ZalriViaOfficeDataBaseName + ";");
                        stringBuilder.Append(" User Id = sa;");
                        stringBuilder.Append(" Password = <password>;");
                        stringBuilder.Append(" Connection Timeout=30;");
                        break;
                    case WhichServerToConnectTo.Laptop:
                        stringBuilder.Append("Server=" + Server("devlaptop.example\\SQLEXPRESS") + ";");
                        stringBuilder.Append("Database=" + ZalriViaOfficeDataBaseName + ";");
                        stringBuilder.Append("Trusted_Connection = Yes;");
                        stringBuilder.Append(" Connection Timeout=10;");

                        break;
                }
                return stringBuilder.ToString();
            }
        }

       
        /// <summary>
        /// Returns the App.config value for ServerSettingKey when the key is present, and otherwise
        /// the server text the case passes in. The override therefore applies to every case alike,
        /// including Laptop.
        /// </summary>
        private static string Server(string serverOfTheCase)
        {
            return ConfigurationManager.AppSettings[ServerSettingKey] ?? serverOfTheCase;
        }
    }
}
