using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Xunit;
using ZalriVia.Common.Logging;
using ZalriVia.Common.Logging.Extensions;
using ZalriVia.Common.Utilities.FileUtilities;

namespace ZalriVia.Tests
{
    [Collection(ZalriViaFolderCollection.Name)]
    public class CommonLoggingTests
    {
        // The file the shipped ZalriVia.Logging.config writes to.
        private static string NLogFile()
        {
            // the file of the configuration's target: NLog resolves the local application data once (other tests move it)
            NLog.LogManager.GetCurrentClassLogger();
            return NLog.LogManager.Configuration.AllTargets.OfType<NLog.Targets.FileTarget>().First().FileName.Render(NLog.LogEventInfo.CreateNullEvent());
        }

        private static string ReadShared(string path)
        {
            NLog.LogManager.Flush();
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
            using (var reader = new StreamReader(stream))
            {
                return reader.ReadToEnd();
            }
        }

        [Fact]
        public void LoggerFromTheFactoryWritesEntriesToTheLogFile()
        {
            var message = "factory " + Guid.NewGuid();
            var log = LogFactory.CreateLogger(typeof(CommonLoggingTests).FullName);

            log.Error(message, new InvalidOperationException("inner failure"));

            var text = ReadShared(NLogFile());
            var line = text.Split('\n').Single(l => l.Contains(message));
            Assert.Contains("ERROR", line);
            Assert.Contains(typeof(CommonLoggingTests).FullName, line);
            Assert.Contains("inner failure", text.Substring(text.IndexOf(message, StringComparison.Ordinal)));
        }

        [Theory]
        [InlineData(LogLevel.Trace, "DEBUG")]
        [InlineData(LogLevel.Information, "INFO")]
        [InlineData(LogLevel.Critical, "FATAL")]
        public void TheProviderHandsEntriesToTheLogFileAtTheMatchingLevel(LogLevel level, string written)
        {
            var message = "provider " + Guid.NewGuid();
            using (var factory = LoggerFactory.Create(builder => builder.SetMinimumLevel(LogLevel.Trace).AddZalriViaDefaultLogger()))
            {
                factory.CreateLogger("ProviderCategory").Log(level, message);
            }

            var line = ReadShared(NLogFile()).Split('\n').Single(l => l.Contains(message));
            Assert.Contains(" " + written + " ", line);
            Assert.Contains("ProviderCategory", line);
        }

        [Fact]
        public void LogToFileWritesAnExceptionReport()
        {
            var message = "report " + Guid.NewGuid();
            // The logger joins its paths with backslashes; GetDirectoryName reads them the same way
            // the file calls do, with and without MONO_IOMAP.
            var prefix = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\ZalriVia\Exceptions\Exception_";

            ExceptionLogger.LogToFile(new ArgumentException(message));

            var report = Directory.GetFiles(Path.GetDirectoryName(prefix), Path.GetFileName(prefix) + "*")
                .Single(f => System.IO.File.ReadAllText(f).Contains(message));
            var lines = System.IO.File.ReadAllLines(report);
            System.IO.File.Delete(report);
            Assert.StartsWith("Exception: System.ArgumentException", lines[0]);
            Assert.Contains("Message: " + message, lines);
        }

        [Fact]
        public void TheOfficeReportHoldsTheOuterAndFirstInnerException()
        {
            var message = "office " + Guid.NewGuid();
            var exception = new InvalidOperationException(message, new IOException("disk", new TimeoutException("deepest")));

            ExceptionLogger.LogExceptionToZalriViaOffice(exception, "1.2.3", "42");

            var record = System.IO.File.ReadAllLines(StartupPaths.ZalriViaFolder + @"\ExceptionLogs\ZalriViaExceptions.txt")
                .Single(l => l.Contains(message));
            Assert.StartsWith("<Exception><Version>1.2.3</Version><CoordinatorSerial>42</CoordinatorSerial><Outer><Type>System.InvalidOperationException</Type>", record);
            Assert.Contains("<Inner><Type>System.IO.IOException</Type><Message>disk</Message>", record);
            Assert.DoesNotContain("deepest", record);
            Assert.Contains(System.IO.File.ReadAllLines(StartupPaths.ZalriViaFolder + @"\ExceptionLogs\NLog.txt"), l => l.Contains(message));
        }

        [Fact]
        public void DebugLoggerWritesOneFilePerHourAndReplacesAFileOfAnEarlierDay()
        {
            var folder = Path.Combine(Path.GetTempPath(), "CommonLoggingTests", Guid.NewGuid().ToString("N"));
            try
            {
                var configuration = new ConfigurationBuilder()
                    .AddInMemoryCollection(new Dictionary<string, string> { { "LogDirectory", Path.Combine(folder, "Debug") } })
                    .Build();
                var hourFile = Path.Combine(folder, "Debug_" + DateTime.UtcNow.ToString("yyyy-MM-dd_HH") + ".txt");
                Directory.CreateDirectory(folder);
                System.IO.File.WriteAllText(hourFile, "[2000-01-01 00:00:00Z] Run [TID#1] - old entry" + Environment.NewLine);

                new DebugLogger(configuration).WriteLine("sensor value 12.5");

                var text = System.IO.File.ReadAllText(hourFile);
                Assert.DoesNotContain("old entry", text);
                Assert.Contains("ConfigureLogger", text);
                Assert.Contains("- sensor value 12.5", text);
            }
            finally
            {
                if (Directory.Exists(folder)) Directory.Delete(folder, true);
            }
        }
    }
}
