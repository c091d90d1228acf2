namespace ZalriVia.Common.Logging;


/// <summary>
/// Works out the per-process log file name: a name from GetName followed by "LogFile.txt".
/// </summary>
public static class LogName
{
    private static readonly string logFilename = "LogFile.txt";

    // return entryAssemblyName, if it is test use the call/test
    public static string GetFileLogName()
    {
        // For example, a process module "App.exe" gives "App.exeLogFile.txt".
        return GetName() + logFilename;
    }

    // for the log file name, use the matching test assembly name, the entry assembly name or the process name
    private static string GetName()
    {
        // NUnit Test, MSTest, xunit ? same hack, exclude these assemblies
        if (LogRuntimeEnvironment.IsTestAssembly())
        {
            var firstAssemblyName = GetFirstAssemblyNameCustomerFront();
            if (firstAssemblyName != null)
            {
                return firstAssemblyName;
            }
        }

        // for running DotNet test from the command line('dotnet test')
        // this will give you a process name of "dotnet"
        if (LogRuntimeEnvironment.IsDotNet())
        {
            return LogRuntimeEnvironment.GetEntryAssemblyName();
        }

        return LogRuntimeEnvironment.GetProcessName();
    }

    private static string GetFirstAssemblyNameCustomerFront()
    {
        // prefix of the calling assembly name up to and including the first '.'
        var startsWithPrefix = LogRuntimeEnvironment.GetCallingAssemblyName();
        // Keeps the text up to and including the first dot, e.g. "Foo.Bar" gives "Foo."; with no
        // dot the prefix is empty and every assembly matches.
        startsWithPrefix = startsWithPrefix.Substring(0, startsWithPrefix.IndexOf('.') + 1);

        // find the next assembly Name within the call stack, starting from bottom
        return LogRuntimeEnvironment.GetFirstAssemblyName(startsWithPrefix);
    }
}
