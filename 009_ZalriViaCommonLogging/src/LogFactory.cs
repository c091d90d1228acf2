/*
 * Creates ILog instances that wrap NLog loggers. Every CreateLogger overload first runs Init. On
 * the first call after start-up or after Reset, Init stores the log file name, process id and
 * working directory in NLog's global diagnostics context. The overload then applies the
 * configuration file, or null when none is given, and wraps the NLog logger via NLogAdapter. The
 * generic and Type overloads name the logger after the assembly that called them.
 */
namespace ZalriVia.Common.Logging;

using System;
using System.Reflection;

using ZalriVia.Common.Logging.Configuration;

using NLog;

public class LogFactory
{
    private LogFactory()
    {
        // private as non instantiable, only this Singleton instance is used, see static Instance.
    }

    // Lock only during creation, not for later writes.
    private static bool firstLog = false;
    private static readonly object lockingObject = new object();

    /// <summary>
    /// The Singleton Instance for this Logfactory.
    /// </summary>
    private static readonly LogFactory instance = new LogFactory();
    public static LogFactory Instance
    {
        get { return instance; }
    }

    public static void EnableInternalLogging()
    {
        LogConfiguration.SetDiagnostics(true);
    }

    /// <summary>
    /// GetCallingAssembly is evaluated here, so the logger name is the caller's assembly name
    /// rather than this library's, and all types from one assembly share that name.
    /// </summary>
    public static ILog CreateLogger<T>()
    {
        return CreateLogger(Assembly.GetCallingAssembly().GetName().Name, typeof(T), null);
    }

    public static ILog CreateLogger<T>(string configFile)
    {
        return CreateLogger(Assembly.GetCallingAssembly().GetName().Name, typeof(T), configFile);
    }

    public static ILog CreateLogger(Type type)
    {
        return CreateLogger(Assembly.GetCallingAssembly().GetName().Name, type, null);
    }

    public static ILog CreateLogger(string name, Type type, string configFile = null)
    {
        Init();
        // Configuration is applied on every call, not only the first; blank or whitespace file
        // names become null.
        LogConfiguration.ConfigureFromFile(string.IsNullOrWhiteSpace(configFile) ? null : configFile);

        return NLogAdapter.Create(LogManager.GetLogger(name, type));
    }

    public static ILog CreateLogger(string name, string configFile = null)
    {
        Init();
        LogConfiguration.ConfigureFromFile(string.IsNullOrWhiteSpace(configFile) ? null : configFile);

        return NLogAdapter.Create(LogManager.GetLogger(name));
    }

    /// <summary>
    /// Clearing the flag makes the next CreateLogger run Init again and refresh the global
    /// diagnostics values.
    /// </summary>
    public static void Reset()
    {
        firstLog = false;
        LogConfiguration.ResetConfiguration();
    }

    private static void Init()
    {
        // Only the check-and-set of the flag is locked; the context setup below runs outside the
        // lock, on the one thread that flipped the flag.
        lock (lockingObject)
        {
            if (firstLog)
            {
                return;
            }

            firstLog = true; // thus lock is not needed from here on
        }

        try
        {
            // out test helper
            if (LogConfiguration.IsDiagnosticsOn())
            {
                Console.WriteLine("Log Adapter Configure() logFactor first Log");
            }

            // Stored under these keys so NLog layouts can read them through the gdc layout
            // renderer.
            GlobalDiagnosticsContext.Set("logfile", LogName.GetFileLogName());
            GlobalDiagnosticsContext.Set("processId", LogRuntimeEnvironment.GetProcessId());
            GlobalDiagnosticsContext.Set("currentDirectory", LogRuntimeEnvironment.GetCurrentDirectory());

            // out test helper
            if (LogConfiguration.IsDiagnosticsOn())
            {
                Console.WriteLine("Log Adapter Configure() runtimeEnv:");
                Console.WriteLine("{0}={1}", "logfile", GlobalDiagnosticsContext.GetObject("logfile"));
                Console.WriteLine("{0}={1}", "processId", GlobalDiagnosticsContext.GetObject("processId"));
                Console.WriteLine("{0}={1}", "currentDirectory", GlobalDiagnosticsContext.GetObject("currentDirectory"));
                Console.WriteLine("testAssembly={0}", LogRuntimeEnvironment.IsTestAssembly());
                Console.WriteLine("IsDotNet={0}", LogRuntimeEnvironment.IsDotNet());
                Console.WriteLine("............");
            }
        }
        catch (Exception ex)
        {
            // On any failure the three keys still get placeholder values, so layouts that use them
            // resolve to something.
            System.Console.Error.WriteLine("Logger logFactory problem, Exp: {0} \n {1} ", ex.Message, ex.StackTrace);
            GlobalDiagnosticsContext.Set("logfile", "LogFile_UnknownName_GetLogName-problem.txt");
            GlobalDiagnosticsContext.Set("processId", "-1");
            GlobalDiagnosticsContext.Set("currentDirectory", "currentDirectory");
        }
    }
}
