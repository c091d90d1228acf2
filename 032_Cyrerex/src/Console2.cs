using System;
using System.IO;

namespace Cyrerex
{
    /// <summary>
    /// The client's log: lines go to the console until RedirectToFile names the output file, and
    /// are appended to that file until Close. A line that cannot be written to the file goes to the
    /// console.
    /// </summary>
    internal static class Console2
    {
        private static string outputFile;

        internal static void RedirectToFile(string fileName)
        {
            lock (CyrerexClient.consoleLock)
            {
                outputFile = fileName;
            }
        }

        internal static void Write(string text)
        {
            Output(text);
        }

        internal static void WriteLine(string text)
        {
            Output(text + "\r\n");
        }

        internal static void Close()
        {
            lock (CyrerexClient.consoleLock)
            {
                outputFile = null;
            }
        }

        private static void Output(string text)
        {
            lock (CyrerexClient.consoleLock)
            {
                if (outputFile != null)
                {
                    try
                    {
                        File.AppendAllText(outputFile, text);
                        return;
                    }
                    catch (IOException)
                    {
                    }
                    catch (UnauthorizedAccessException)
                    {
                    }
                }
                Console.Write(text);
            }
        }
    }
}
