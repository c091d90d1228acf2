/*
 * Answers questions about the running process for the logging setup: its executable path,
 * directory, name and id, the entry and calling assembly names, and whether it runs under a test
 * host or the dotnet host. Each process query opens and disposes its own Process object and
 * returns null when no main module is available. IsTestAssembly and IsDotNet build on
 * GetProcessName and GetEntryAssemblyName. GetCurrentDirectory uses both to choose between the
 * executable's directory and the working directory.
 */
namespace ZalriVia.Common.Logging;

using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;

using ZalriVia.Common.Logging.Configuration;

public static class LogRuntimeEnvironment
{
    public static string GetProcessDirectory()
    {
        string processDirectory = null;

        using (var proc = Process.GetCurrentProcess())
        {
            if (proc.MainModule != null)
            {
                processDirectory = Path.GetDirectoryName(proc.MainModule.FileName);
            }
        }

        return processDirectory;
    }

    public static string GetProcessPath()
    {
        string filepath = null;

        using (var proc = Process.GetCurrentProcess())
        {
            if (proc.MainModule != null)
            {
                filepath = proc.MainModule.FileName;
            }
        }

        return filepath;
    }

    public static string GetProcessName()
    {
        string processName = null;

        using (var proc = Process.GetCurrentProcess())
        {
            if (proc.MainModule != null)
            {
                // ModuleName is the executable's file name, which IsDotNet matches by prefix.
                processName = proc.MainModule.ModuleName;

                // out test helper
                if (LogConfiguration.IsDiagnosticsOn())
                {
                    Console.WriteLine("Remote.Log runtimeEnv: processName={0}", processName);
                }
            }
        }

        return processName;
    }

    public static string GetProcessId()
    {
        string processId = null;

        using (var proc = Process.GetCurrentProcess())
        {
            processId = Convert.ToString(proc.Id);
        }

        return processId;
    }

    public static string GetEntryAssemblyName()
    {
        // When this is null, the assembly of the bottom-most stack frame, the outermost call, is
        // used in its place.
        var ass = Assembly.GetEntryAssembly();

        // nUnit3 -> null for entry Assembly
        if (ass == null)
        {
            // nUnit3 : Project Startup can be different to Entry Assembly, get it from callStack
            var trace = new StackTrace();

            // retrieve the bottom most StackFrame which contains
            // the entry point method information.
            ass = trace.GetFrames().Last().GetMethod().Module.Assembly;
        }

        var entryAssemblyName = ass.GetName().Name;

        // out test helper
        if (LogConfiguration.IsDiagnosticsOn())
        {
            Console.WriteLine(@"LogRuntimeEnvironment entryAssemblyName={0}", ass == null ? @"*** ass==null" : entryAssemblyName);
        }

        return entryAssemblyName;
    }

    public static string GetCallingAssemblyName()
    {
        // This names the assembly of the method that called GetCallingAssemblyName, not any caller
        // further up.
        var callingAssembly = Assembly.GetCallingAssembly().GetName().Name;

        // out test helper
        if (LogConfiguration.IsDiagnosticsOn())
        {
            Console.WriteLine(@"LogRuntimeEnvironment callingAssembly={0}", callingAssembly ?? @"*** ass==null");
        }

        return callingAssembly;
    }

    public static string GetFirstAssemblyName(string startsWithPrefix)
    {
        // Frames run from the current method outward. Distinct keeps each assembly at its first,
        // innermost position, and Reverse then orders them outermost first, so the outermost
        // matching assembly wins. The prefix test ignores case: prefix foo. matches Foo.Tests. An
        // empty prefix matches every name and so returns the outermost assembly, and no match
        // returns null.
        foreach (var ass in new StackTrace()
                                .GetFrames()
                                .Select(x => x.GetMethod()?.Module?.Assembly)
                                .Distinct()
                                .Where(x => x != null)
                                .Reverse()
                                .ToList())
        {
            var assemblyName = ass.GetName().Name;

            // out test helper
            if (LogConfiguration.IsDiagnosticsOn())
            {
                Console.WriteLine(assemblyName);
            }

#pragma warning disable CA1310 // Specify StringComparison for correctness
            if (assemblyName.ToLower().StartsWith(startsWithPrefix.ToLower()))
#pragma warning restore CA1310 // Specify StringComparison for correctness
            {
                return assemblyName;
            }
        }

        return null;
    }

    public static bool IsTestAssembly()
    {
        var entryAssemnblyName = GetEntryAssemblyName();

        // unless you're running MSTest from the command line,
        // vsTest adapter sets entry assembly to 'vstest.executionengine.x86.exe'
        if (string.Compare(GetProcessName(), "vstest.executionengine.x86.exe", StringComparison.InvariantCultureIgnoreCase) == 0)
        {
            // A process with this test execution engine name, in any letter case, counts as a test
            // run whatever the entry assembly is.
            return true;
        }

        // Otherwise a test run is recognised by the entry assembly name: either of two fixed
        // prefixes, compared case-sensitively, or one exact host name compared ignoring case.
        return entryAssemnblyName.StartsWith("TelvaLio.Edition")
               || entryAssemnblyName.StartsWith("TelvaLio.Product")
               || string.Compare(entryAssemnblyName, "TelvaLio.MillServices.Services.HostConsole", true) == 0;
    }

    public static bool IsDotNet()
    {
        // The prefix match is case-sensitive, so dotnet.exe counts but the same name in other
        // letter case does not.
        return GetProcessName().StartsWith("dotnet");
    }

    public static string GetCurrentDirectory()
    {
        // out test helper
        if (LogConfiguration.IsDiagnosticsOn())
        {
            Console.WriteLine(@"GetCurrentDirectory Processdirectory={0}", GetProcessDirectory());
            Console.WriteLine(@"GetCurrentDirectory System.IO.directory={0}", Directory.GetCurrentDirectory());
        }

        // The executable's directory is the default, and under a test host or the dotnet host the
        // working directory is used instead. Only backslashes are trimmed from the end, so
        // C:\logs\ becomes C:\logs.
        var currentDir = GetProcessDirectory();
        if (IsTestAssembly() || IsDotNet())
        {
            currentDir = Directory.GetCurrentDirectory();
        }

        // remove existing trailing slases or anti-slases
        return currentDir.TrimEnd('\\');
    }
}
