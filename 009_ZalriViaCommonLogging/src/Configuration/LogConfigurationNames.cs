namespace ZalriVia.Common.Logging.Configuration
{
    /// <summary>
    /// The names LogConfiguration looks up when it searches for the logging configuration file.
    /// </summary>
    public static class LogConfigurationNames
    {
        /// <summary>
        /// The appSettings key that names a configuration file explicitly.
        /// </summary>
        public const string ConfigLogFilenameKey = "LogConfigFile";

        /// <summary>
        /// The standard configuration file name, looked for in the process and application folders.
        /// </summary>
        public const string LogUitLoggingXmlConfig = "ZalriVia.Logging.config";

        /// <summary>
        /// The environment variable naming an environment subfolder that holds its own configuration file.
        /// </summary>
        public const string RenverenEnvironmentVariableName = "RENVEREN_ENVIRONMENT";
    }
}
