using System.IO;
using Cyrerex.MyClasses;

namespace Cyrerex
{
    /// <summary>
    /// Folders, file names, version and server address of the client. Init sets them from the
    /// Cyrerex folder the host hands to Run: the shared folder below it, the models folder beside
    /// it. The server address is read from the config file in the shared folder, and written there
    /// when the file has none.
    /// </summary>
    internal static class Settings
    {
        private const string DEFAULT_SERVER_ADDRESS = "http://127.0.0.1:8311/";
        private const string SERVER_ADDRESS_KEY = "server_address";

        internal static string ZALRIVIADOC_DIRECTORY;
        internal static string MODELS_DIRECTORY;
        internal static string OUTPUTLOG_FILENAME;
        internal static string PENDING_REPORTS_FILENAME;
        internal static string PENDING_LOGPOINTS_FILENAME;
        internal static string CONFIG_FILENAME;
        internal static string SERVER_ADDRESS = DEFAULT_SERVER_ADDRESS;
        internal static readonly string CYREREXCLIENT_VERSION = typeof(Settings).Assembly.GetName().Version.ToString();

        internal static void Init(string cyrerexPath)
        {
            string cyrerexFolder = cyrerexPath.TrimEnd('\\', '/');
            ZALRIVIADOC_DIRECTORY = Path.Combine(cyrerexFolder, "shared") + Path.DirectorySeparatorChar;
            MODELS_DIRECTORY = Path.Combine(Path.GetDirectoryName(cyrerexFolder), "models") + Path.DirectorySeparatorChar;
            OUTPUTLOG_FILENAME = ZALRIVIADOC_DIRECTORY + "cyrerexclient_output.txt";
            PENDING_REPORTS_FILENAME = ZALRIVIADOC_DIRECTORY + "pending_reports.txt";
            PENDING_LOGPOINTS_FILENAME = ZALRIVIADOC_DIRECTORY + "pending_logpoints.txt";
            CONFIG_FILENAME = ZALRIVIADOC_DIRECTORY + "cyrerex_config.txt";

            SERVER_ADDRESS = DEFAULT_SERVER_ADDRESS;
            if (File.Exists(CONFIG_FILENAME))
            {
                SimpleConfigReader config = new SimpleConfigReader(CONFIG_FILENAME);
                string address = config.read(SERVER_ADDRESS_KEY);
                if (address.Length == 0)
                    config.write(SERVER_ADDRESS_KEY, SERVER_ADDRESS);
                else
                    SERVER_ADDRESS = address;
                config.close();
            }
        }
    }
}
