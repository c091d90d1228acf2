namespace ZalriVia.Common.Logging.Configuration
{
    using ZalriVia.Common.Utilities;
    using Microsoft.Extensions.Logging;
    using Microsoft.Extensions.Logging.Abstractions;
    using NLog.Config;
    using NLog.Targets;
    using System;
    using System.Linq;

    /// <summary>
    /// Chooses the logging engine's configuration file once per process, in a fixed order of
    /// precedence.
    /// </summary>
    public static class LogConfiguration
    {
        private static readonly object SyncRoot = new object();

        private static bool _isLogConfigured;

        private static bool _isConfigLogged;

        static LogConfiguration()
        {
            _isLogConfigured = false;

            // Diagnostic console output starts off and must be enabled through SetDiagnostics.
            SetDiagnostics(false);
        }

        /// <summary>
        /// Configures the static log <see cref="NLog.LogManager.Configuration">configuration property.</see>
        /// </summary>
        internal static void Configure()
        {
            ConfigureFromFile(null);
        }

        /// <summary>
        /// Configures the static log <see cref="NLog.LogManager.Configuration">configuration property.</see>
        /// </summary>
        /// <param name="fileName">A file name.</param>
        internal static void ConfigureFromFile(string fileName)
        {
            // The flag is set before any file is loaded, so only the first caller proceeds, even
            // if loading later fails.
            lock (SyncRoot)
            {
                if (_isLogConfigured)
                {
                    return;
                }
                _isLogConfigured = true;
            }

            // A file name passed in takes precedence over every lookup below and is not checked
            // for existence.
            if (fileName != null)
            {
                if (IsDiagnosticsOn())
                {
                    Console.WriteLine("Using log configuration file: {0}", fileName);
                }
                InitializeLoggingConfiguration(fileName);
                return;
            }

            // Precedence: explicit app setting, then process folder, then application base folder.
            // The first non-null result wins.
            fileName = GetExplicitLogConfigFile();
            if (fileName != null)
            {
                if (IsDiagnosticsOn())
                {
                    Console.WriteLine("Using log configuration file from explicit configuration: \"{0}\"", fileName);
                }

                InitializeLoggingConfiguration(fileName);
                return;
            }

            fileName = GetProcessDirectoryLogConfigFile();
            if (fileName != null)
            {
                if (IsDiagnosticsOn())
                {
                    Console.WriteLine("Using log configuration file from process folder: \"{0}\"", fileName);
                }

                InitializeLoggingConfiguration(fileName);
                return;
            }

            fileName = GetAppDomainDirectoryLogConfigFile();
            if (fileName != null)
            {
                if (IsDiagnosticsOn())
                {
                    Console.WriteLine("Using log configuration file from app-domain folder: \"{0}\"", fileName);
                }

                InitializeLoggingConfiguration(fileName);
                return;
            }

            // If nothing is found, the engine's current configuration is left untouched.
            if (IsDiagnosticsOn())
            {
                Console.WriteLine("Using default log configuration");
            }
        }

        /// <summary>
        /// Gets an explicitly configured log configuration file from the application configuration, if exists.
        /// </summary>
        /// <returns>The file name, if <see cref="LogConfigurationNames.ConfigLogFilenameKey"/> was configured; otherwise <c>null</c>.</returns>
        public static string GetExplicitLogConfigFile()
        {
            try
            {
                // The key is checked first so that a missing setting returns null rather than
                // searching further. A present but empty value is still returned and used.
                if (System.Configuration.ConfigurationManager.AppSettings.AllKeys.Contains(LogConfigurationNames.ConfigLogFilenameKey))
                {
                    var expected = System.Configuration.ConfigurationManager.AppSettings[LogConfigurationNames.ConfigLogFilenameKey];
                    return expected;
                }
            }
            catch (Exception exception)
            {
                if (IsDiagnosticsOn())
                {
                    Console.Error.WriteLine("Could not read configuration file as specified in Configurations.ConfigLogFilenameKey: " + exception.Message);
                }
            }

            // Null lets the caller fall through to the folder lookups.
            return default;
        }

        /// <summary>
        /// Gets the process-specific log configuration file name, if exists.
        /// </summary>
        /// <returns>The full log configuration file path, if existing; otherwise <c>null</c>.</returns>
        public static string GetProcessDirectoryLogConfigFile()
        {
            try
            {
                // Only the standard file name directly in the process folder is checked; no
                // environment subfolder is tried here.
                var processConfig = System.IO.Path.Combine(LogRuntimeEnvironment.GetProcessDirectory(), LogConfigurationNames.LogUitLoggingXmlConfig);
                if (System.IO.File.Exists(processConfig))
                {
                    return processConfig;
                }
            }
            catch (Exception)
            {
                // Ignore potential all exceptions at get process DLL location.
                // May be security exceptions or file read exceptions.
            }


            return null;
        }

        /// <summary>
        /// Gets the AppDomain-specific log configuration file name, if exists.
        /// </summary>
        /// <returns>The full log configuration file path, if existing; otherwise <c>null</c>.</returns>
        public static string GetAppDomainDirectoryLogConfigFile()
        {
            try
            {
                // Unlike the process folder lookup, this one allows an environment-specific
                // subfolder.
                var appDomainConfig = GetEnvironmentConfigFile(AppDomain.CurrentDomain.BaseDirectory, LogConfigurationNames.LogUitLoggingXmlConfig);
                if (System.IO.File.Exists(appDomainConfig))
                {
                    return appDomainConfig;
                }
            }
            catch (Exception)
            {
                // Ignore potential all exceptions at get process DLL location.
                // May be security exceptions or file read exceptions.
            }


            return null;
        }

        /// <summary>
        /// Gets the environment-specific log configuration file path, if existing; otherwise the standard path.
        /// </summary>
        /// <param name="workingDirectory">The directory in which to look for the log configuration file.</param>
        /// <param name="logConfigFileName">The standard log configuration file name.</param>
        /// <returns>The full log configuration file path; <c>null</c> if an argument is empty.</returns>
        public static string GetEnvironmentConfigFile(string workingDirectory, string logConfigFileName)
        {
            string environmentConfigFilePath = null;
            string environment = Environment.GetEnvironmentVariable(LogConfigurationNames.RenverenEnvironmentVariableName);
            // Either argument empty gives null, and File.Exists on null is false.
            if (!string.IsNullOrWhiteSpace(workingDirectory) && !string.IsNullOrWhiteSpace(logConfigFileName))
            {
                // The environment value must name an existing subfolder under workingDirectory
                // before the file in that subfolder is tried.
                if (!string.IsNullOrWhiteSpace(environment) && System.IO.Directory.Exists(System.IO.Path.Combine(workingDirectory, environment)))
                {
                    var envConfigFile = System.IO.Path.Combine(workingDirectory, environment, logConfigFileName);
                    if (System.IO.File.Exists(envConfigFile))
                    {
                        environmentConfigFilePath = envConfigFile;
                    }
                }

                // Falls back to the standard path without checking that it exists; callers do
                // their own existence check.
                if (string.IsNullOrEmpty(environmentConfigFilePath))
                {
                    environmentConfigFilePath = System.IO.Path.Combine(workingDirectory, logConfigFileName);
                }
            }

            return environmentConfigFilePath;
        }

        /// <summary>
        /// Resets the configured status, so that the configuration is applied again.
        /// </summary>
        internal static void ResetConfiguration()
        {
            // The next Configure or ConfigureFromFile call searches for and loads the
            // configuration again.
            _isLogConfigured = false;
        }

        internal static bool IsDiagnosticsOn()
        {
            return _isConfigLogged;
        }

        internal static void SetDiagnostics(bool isLogged)
        {
            _isConfigLogged = isLogged;
        }

        private static void InitializeLoggingConfiguration(string fileName)
        {
            // Replacing the global configuration applies it to all loggers from the engine.
            NLog.LogManager.Configuration = new XmlLoggingConfiguration(fileName) as LoggingConfiguration;
        }

    }
}
