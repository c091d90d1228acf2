using System;
using System.Collections;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Cyrerex;
using CyrerexServer;
using Xunit;

namespace ZalriVia.Tests
{
    /// <summary>
    /// The client's loop runs as the main program starts it, CyrerexClient.Run, against the
    /// server stand-in on loopback; the client's own config file points it there.
    /// </summary>
    public class CyrerexTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "CyrerexTests-" + Guid.NewGuid().ToString("N"));
        private readonly string cyrerexPath;
        private readonly string shared;
        private readonly string serverFolder;
        private readonly int port = FreePort();

        /// <summary>
        /// The client appends each log line under this lock. Mono refuses an append (sharing violation) while
        /// the same process has the file open for reading, and the client then writes the line to the console.
        /// </summary>
        internal static readonly object ClientLogLock = typeof(CyrerexClient).GetField("consoleLock", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);

        public CyrerexTests()
        {
            cyrerexPath = Path.Combine(root, "Cyrerex") + Path.DirectorySeparatorChar;
            shared = Path.Combine(cyrerexPath, "shared");
            serverFolder = Path.Combine(root, "server");
            Directory.CreateDirectory(shared);
            Directory.CreateDirectory(serverFolder);
        }

        public void Dispose()
        {
            StopClient();
            try { Directory.Delete(root, true); } catch (IOException) { }
        }

        [Fact]
        public void LoopDownloadsNewModelsDeletesOldOnesAndSendsLogPointsAndReport()
        {
            WriteFile(Path.Combine(serverFolder, "M1", "Road", "surface.xml"), "new surface");
            WriteFile(Path.Combine(serverFolder, "M1", "Road", "kerb.xml"), "kerb from server");
            string models = Path.Combine(root, "models");
            WriteFile(Path.Combine(models, "Road", "kerb.xml"), "kerb kept here!!");
            WriteFile(Path.Combine(models, "Old", "gone.xml"), "old");
            WriteFile(Path.Combine(shared, "cyrerex_config.txt"), "machine=digger\r\nserver_address=http://127.0.0.1:" + port + "/\r\nlanguage=en\r\n");

            using (Server server = new Server(port, serverFolder))
            {
                server.Start();
                CyrerexClient.NewLogPoint(6170000.5, 720000.25, 12.5, DateTime.Now, "Road", "EDGE", 0);
                CyrerexClient.Run("M1", cyrerexPath);
                Assert.True(WaitFor(() => ServerLines("reports.txt", server).Length == 1), "no report reached the server");
                StopClient();
            }

            Assert.Equal(models + Path.DirectorySeparatorChar, CyrerexClient.ModelsFolder);
            Assert.Equal("new surface", File.ReadAllText(Path.Combine(models, "Road", "surface.xml")));
            Assert.Equal("kerb kept here!!", File.ReadAllText(Path.Combine(models, "Road", "kerb.xml")));
            Assert.False(Directory.Exists(Path.Combine(models, "Old")));
            string logPoint = Assert.Single(ServerLines("logpoints.txt"));
            Assert.Contains("machineId=M1", logPoint);
            Assert.Contains("code=EDGE", logPoint);
            Assert.Contains("error=0", ServerLines("reports.txt")[0]);
        }

        [Fact]
        public void ServerFailureSetsErrorCodeAndPendingDataIsSentOnceAfterRestart()
        {
            WriteFile(Path.Combine(shared, "cyrerex_config.txt"), "server_address=http://127.0.0.1:" + port + "/\r\n");
            CyrerexClient.NewLogPoint(1.5, 2.5, 3.5, DateTime.Now, "Road", "P1", 0);

            // No server yet: the pass fails, and a stop keeps its report and log point on disk.
            CyrerexClient.Run("M2", cyrerexPath);
            Assert.True(WaitFor(() => CyrerexClient.GetStatus() == CyrerexClient.errorcodes.UPDATE_LOGPOINTS_ERROR_CONNECTION));
            StopClient();
            Assert.Equal(CyrerexClient.errorcodes.CLIENT_OFF, CyrerexClient.GetStatus());
            string report = Assert.Single(File.ReadAllLines(Path.Combine(shared, "pending_reports.txt")));
            Assert.Equal(((int)CyrerexClient.errorcodes.UPDATE_LOGPOINTS_ERROR_CONNECTION).ToString(), report.Split(',')[9]);
            Assert.Single(File.ReadAllLines(Path.Combine(shared, "pending_logpoints.txt")));

            Directory.CreateDirectory(Path.Combine(serverFolder, "M2"));
            using (Server server = new Server(port, serverFolder))
            {
                server.Start();
                CyrerexClient.Run("M2", cyrerexPath);
                Assert.True(WaitFor(() => ServerLines("reports.txt", server).Length == 2), "the pending report was not sent");
                StopClient();

                CyrerexClient.Run("M2", cyrerexPath);
                Assert.True(WaitFor(() => ServerLines("reports.txt", server).Length == 3), "the second start sent no report");
                StopClient();
            }

            Assert.Single(ServerLines("logpoints.txt"));
            Assert.Single(ServerLines("reports.txt"), r => r.Contains("error=6"));
        }

        [Fact]
        public void ConfigWithoutServerAddressGetsTheAddressWritten()
        {
            string config = Path.Combine(shared, "cyrerex_config.txt");
            WriteFile(config, "machine=digger\r\n");

            CyrerexClient.Run("M3", cyrerexPath);
            Assert.True(WaitFor(() => LogCount("Started CyreRex") > 0));
            StopClient();

            Assert.Equal(new[] { "machine=digger", "server_address=http://127.0.0.1:8311/" },
                File.ReadAllLines(config).Where(line => line.Length > 0).ToArray());
        }

        [Theory]
        [InlineData("", new[] { "server_address=http://127.0.0.1:8311/" })]
        [InlineData("\r\nmachine=digger\r\n", new[] { "machine=digger", "server_address=http://127.0.0.1:8311/" })]
        [InlineData("server_address=\r\nlanguage=en\r\n", new[] { "server_address=http://127.0.0.1:8311/", "language=en" })]
        public void ConfigWithABlankLineOrAnEmptyAddressGetsTheAddressOnce(string text, string[] lines)
        {
            string config = Path.Combine(shared, "cyrerex_config.txt");
            WriteFile(config, text);

            InitSettings();

            Assert.Equal(lines, File.ReadAllLines(config).Where(line => line.Length > 0).ToArray());
        }

        [Fact]
        public void ReportKeepsFolderAndFileNamesWithAmpersandAndHash()
        {
            WriteFile(Path.Combine(shared, "cyrerex_config.txt"), "server_address=http://127.0.0.1:" + port + "/\r\n");
            Directory.CreateDirectory(Path.Combine(serverFolder, "M4"));
            CyrerexClient.SetVariables(59.9, 10.7, 100, DateTime.Now, "Road & Bridge", "#2 surface.xml");

            using (Server server = new Server(port, serverFolder))
            {
                server.Start();
                CyrerexClient.Run("M4", cyrerexPath);
                Assert.True(WaitFor(() => ServerLines("reports.txt", server).Length == 1), "no report reached the server");
                StopClient();
            }

            string[] query = ServerLines("reports.txt")[0].Split('&').Select(Uri.UnescapeDataString).ToArray();
            Assert.Contains("active_folder=Road & Bridge", query);
            Assert.Contains("active_file=#2 surface.xml", query);
        }

        [Theory]
        [InlineData("[{\"body\":\"Gr\u00f8ft 2+3 m\",\"accountName\":\"Cyrerex\"}]", new[] { "Gr\u00f8ft 2+3 m" })]
        [InlineData("null", null)]
        public void MessagesFromTheServerArriveAsSent(string served, string[] bodies)
        {
            WriteFile(Path.Combine(shared, "cyrerex_config.txt"), "server_address=http://127.0.0.1:" + port + "/\r\n");
            InitSettings();

            using (HttpListener listener = new HttpListener())
            {
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                listener.BeginGetContext(result =>
                {
                    HttpListenerContext context = listener.EndGetContext(result);
                    byte[] body = System.Text.Encoding.UTF8.GetBytes(served);
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }, null);

                CyrerexClient.Message[] messages = CyrerexClient.getMessages();

                Assert.Equal(bodies, messages == null ? null : messages.Select(m => m.body).ToArray());
            }
        }

        [Fact]
        public void BufferedLogPointsAndReportsReadBackUnderACommaDecimalCulture()
        {
            InitSettings();
            IList logPoints = ClientList("logPoints");
            IList reports = ClientList("reports");
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                CyrerexClient.NewLogPoint(6170000.5, 720000.25, 12.5, DateTime.Now, "Road", "EDGE", 0);
                CyrerexClient.SetVariables(59.9, 10.7, 100.5, DateTime.Now, "Road", "surface.xml");
                reports.Add(InvokeUtils("ReportUtils", "CreateReport"));

                InvokeUtils("LogPointUtils", "writePendingLogPoints");
                InvokeUtils("ReportUtils", "writePendingReports");
                InvokeUtils("LogPointUtils", "readPendingLogPoints");
                InvokeUtils("ReportUtils", "readPendingReports");

                object point = Assert.Single(logPoints.Cast<object>());
                Assert.Equal(new[] { 6170000.5, 720000.25, 12.5 }, new[] { "x", "y", "z" }.Select(name => (double)Property(point, name)).ToArray());
                object report = Assert.Single(reports.Cast<object>());
                Assert.Equal(new[] { "59.9", "10.7", "100.5" }, new[] { "lat", "lon", "alt" }.Select(name => (string)Property(report, name)).ToArray());
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                logPoints.Clear();
                reports.Clear();
            }
        }

        /// <summary>
        /// Reads the config file of the shared folder as Run does at start.
        /// </summary>
        private void InitSettings()
        {
            typeof(CyrerexClient).Assembly.GetType("Cyrerex.Settings")
                .GetMethod("Init", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { cyrerexPath });
        }

        private static IList ClientList(string name)
        {
            return (IList)typeof(CyrerexClient).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        }

        private static object InvokeUtils(string className, string method)
        {
            return typeof(CyrerexClient).Assembly.GetType("Cyrerex.MyClasses." + className).GetMethod(method).Invoke(null, null);
        }

        private static object Property(object item, string name)
        {
            return item.GetType().GetProperty(name).GetValue(item);
        }

        private string OutputLog
        {
            get { return Path.Combine(shared, "cyrerexclient_output.txt"); }
        }

        /// <summary>
        /// Stops a running client once its pass has reached the wait between passes (so the pass's
        /// results are known), and waits until its loop has saved its data and ended.
        /// </summary>
        private void StopClient()
        {
            CyrerexClient.errorcodes status = CyrerexClient.GetStatus();
            if (status == CyrerexClient.errorcodes.CLIENT_OFF || status == CyrerexClient.errorcodes.CLIENT_CRASHED)
                return;
            int stops = LogCount("Client thread closed.");
            Assert.True(WaitFor(() => LogCount("Waiting 5 minutes.") > stops), "the pass did not reach its wait");
            CyrerexClient.Dispose();
            Assert.True(WaitFor(() => LogCount("Client thread closed.") > stops), "the client did not stop");
        }

        private int LogCount(string line)
        {
            string log;
            lock (ClientLogLock)
                log = File.Exists(OutputLog) ? File.ReadAllText(OutputLog) : "";
            int count = 0;
            for (int at = log.IndexOf(line); at >= 0; at = log.IndexOf(line, at + 1))
                count++;
            return count;
        }

        /// <summary>
        /// The lines of one of the server's files; while it runs, read under the lock it appends under (the
        /// server itself), for the same reason as the client's log.
        /// </summary>
        private string[] ServerLines(string fileName, Server running = null)
        {
            string path = Path.Combine(serverFolder, fileName);
            lock (running ?? new object())
                return File.Exists(path) ? File.ReadAllLines(path) : new string[0];
        }

        private static bool WaitFor(Func<bool> condition)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.Elapsed > TimeSpan.FromSeconds(120))
                    return false;
                Thread.Sleep(50);
            }
            return true;
        }

        private static void WriteFile(string path, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }

        private static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
