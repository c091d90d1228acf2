/*
 * Thin wrapper over a log4net logger named after a given type; each method forwards the message,
 * and optionally the exception, to the matching log4net level. Construction also configures the
 * log4net repository of the type's assembly from XML, so every new Logger reapplies that
 * configuration.
 */
namespace ZalriVia.Common.Logging;

using System;
using System.Reflection;

using log4net;
using log4net.Config;

public class Logger
{
    public readonly log4net.ILog log4NetAdapter;

    public Logger(Type type)
    {
        this.log4NetAdapter = LogManager.GetLogger(type);
        Configure(Assembly.GetAssembly(type));
    }

    public void LogDebug(string message)
    {
        this.log4NetAdapter.Debug(message);
    }

    public void LogDebug(string message, Exception exception)
    {
        this.log4NetAdapter.Debug(message, exception);
    }

    public void LogError(string message)
    {
        this.log4NetAdapter.Error(message);
    }

    public void LogError(string message, Exception exception)
    {
        this.log4NetAdapter.Error(message, exception);
    }
    
    public void LogFatal(string message)
    {
        this.log4NetAdapter.Fatal(message);
    }
    
    public void LogFatal(string message, Exception exception)
    {
        this.log4NetAdapter.Fatal(message, exception);
    }

    public void LogInfo(string message)
    {
        this.log4NetAdapter.Info(message);
    }

    public void LogInfo(string message, Exception exception)
    {
        this.log4NetAdapter.Info(message, exception);
    }

    public void LogWarning(string message)
    {
        this.log4NetAdapter.Warn(message);
    }

    public void LogWarning(string message, Exception exception)
    {
        this.log4NetAdapter.Warn(message, exception);
    }

    public static void Configure(Assembly assembly)
    {
        // XmlConfigurator.Configure with only a repository reads the log4net section of the
        // application's configuration file.
        XmlConfigurator.Configure(LogManager.GetRepository(assembly));
    }
}
