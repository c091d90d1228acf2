/*
 * Writes exception details to text files under the user's local application data. LogToFile
 * creates one timestamped file per call in a folder that the static constructor creates before any
 * member runs. CleanExceptionLogs later deletes files in that folder once they are older than ten
 * days. LogExceptionToZalriViaOffice builds a single-line, tag-delimited record of the exception
 * and its first inner exception. It appends that record to two files in a separate ExceptionLogs
 * folder.
 */
namespace ZalriVia.Common.Logging;

using System;
using System.Globalization;
using System.IO;
using System.Text;

using ZalriVia.Common.Utilities.FileUtilities;

public static class ExceptionLogger
{
    /// <summary>
    /// Runs once before first use, so LogToFile can rely on the folder being present;
    /// CreateDirectory does nothing if the folder already exists.
    /// </summary>
    static ExceptionLogger()
    {
        Directory.CreateDirectory(GetExceptionFolder());
    }

    private static string GetExceptionFolder()
    {
        return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\ZalriVia\Exceptions";
    }

    private static string GetFileName()
    {
        // The leading backslash lets the name be appended straight onto the folder path. The UTC
        // stamp goes down to ten-thousandths of a second and the name has no extension. Two calls
        // within the same tick get the same name, and AppendText then adds to the same file.
        return @"\Exception_" + DateTime.UtcNow.ToString(@"yyyy-MM-dd_HH-mm-ss-ffff", CultureInfo.InvariantCulture);
    }

    private static string GetExceptionFilePath()
    {
        return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\ZalriVia\ZalriViaExceptions.txt";
    }

    public static void LogToFile(Exception exception)
    {
        using (var sw = File.AppendText(GetExceptionFolder() + GetFileName()))
        {
            // The exception's ToString already includes its type, message, stack trace and inner
            // exceptions, and the lines after it repeat selected parts separately. Time is written
            // in local time, while the file name uses UTC.
            sw.WriteLine(@"Exception: " + exception);
            sw.WriteLine(@"--------------------------");
            sw.WriteLine(@"Time: " + DateTime.Now);
            sw.WriteLine(@"Message: " + exception.Message);
            sw.WriteLine(@"StackTrace: " + exception.StackTrace);
            sw.WriteLine(@"Data: " + exception.Data);
            sw.WriteLine(@"Source: " + exception.Source);
            sw.WriteLine(@"TargetSide: " + DateTime.Now);
            sw.Flush();
        }
    }

    public static void LogExceptionToZalriViaOffice(Exception exception, string version, string coordinatorSerial)
    {
        var exceptionFolder = StartupPaths.ZalriViaFolder + @"\ExceptionLogs";
        if (!Directory.Exists(exceptionFolder))
        {
            Directory.CreateDirectory(exceptionFolder);
        }

        var stringBuilder = new StringBuilder("<Exception>");
        stringBuilder.Append("<Version>");
        stringBuilder.Append(version + "</Version>");
        stringBuilder.Append("<CoordinatorSerial>");
        stringBuilder.Append(coordinatorSerial + "</CoordinatorSerial>");
        stringBuilder.Append("<Outer>");
        stringBuilder.Append("<Type>");
        stringBuilder.Append(exception.GetType() + "</Type>");
        stringBuilder.Append("<Message>");
        stringBuilder.Append(exception.Message + "</Message>");
        stringBuilder.Append("<Stack>");
        stringBuilder.Append(exception.StackTrace + "</Stack>");
        stringBuilder.Append("</Outer>");
        // Only the first inner exception is recorded; deeper nested exceptions are not walked.
        if (exception.InnerException != null)
        {
            stringBuilder.Append("<Inner>");
            stringBuilder.Append("<Type>");
            stringBuilder.Append(exception.InnerException.GetType() + "</Type>");
            stringBuilder.Append("<Message>");
            stringBuilder.Append(exception.InnerException.Message + "</Message>");
            stringBuilder.Append("<Stack>");
            stringBuilder.Append(exception.InnerException.StackTrace + "</Stack>");
            stringBuilder.Append("</Inner>");
        }

        stringBuilder.Append("</Exception>");

        using (var sw = File.AppendText(exceptionFolder + "\\ZalriViaExceptions.txt"))
        {
            sw.WriteLine(stringBuilder.ToString());
            sw.Flush();
        }

        // The same record goes to a second file, preceded by a local timestamp and followed by two
        // blank lines that separate entries.
        using (var sw = File.AppendText(exceptionFolder + "\\NLog.txt"))
        {
            sw.WriteLine(DateTime.Now.ToString());
            sw.WriteLine(stringBuilder.ToString());
            sw.WriteLine();
            sw.WriteLine();
            sw.Flush();
        }
    }

    public static void CleanExceptionLogs()
    {
        // GetFiles lists only the top level of the folder and skips subfolders. A file created
        // eleven days ago is deleted, while one created nine days ago stays. The ExceptionLogs
        // folder used by LogExceptionToZalriViaOffice is not touched.
        var files = Directory.GetFiles(GetExceptionFolder());
        foreach (var file in files)
        {
            var everyThingInTheDirectory = new FileInfo(file);
            if (everyThingInTheDirectory.CreationTime < DateTime.Now.AddDays(-10))
            {
                everyThingInTheDirectory.Delete();
            }
        }
    }
}
