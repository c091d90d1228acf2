// Stand-in for the Cyrerex server (a remote service that cannot be had here): a small HTTP server
// on loopback for the Cyrerex client (031/032). It serves the model list and the model files of a
// machine from a folder, <folder>/<machineId>/<project>/<file>, and accepts log points and
// reports, appending each request's query as a line to <folder>/logpoints.txt or reports.txt.
// Start: CyrerexServer.exe <port> <folder>; the client's config file then holds
// server_address=http://127.0.0.1:<port>/
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;

namespace CyrerexServer
{
    public class Server : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string folder;
        private Thread thread;

        public Server(int port, string folder)
        {
            this.folder = folder;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8311;
            string folder = args.Length > 1 ? args[1] : Directory.GetCurrentDirectory();
            using (Server server = new Server(port, folder))
            {
                server.Start();
                Console.WriteLine("Cyrerex server stand-in on 127.0.0.1:" + port + ", folder " + folder + ". Enter ends it.");
                Console.ReadLine();
            }
        }

        public void Start()
        {
            listener.Start();
            thread = new Thread(Serve) { IsBackground = true };
            thread.Start();
        }

        public void Dispose()
        {
            listener.Close();
            if (thread != null)
                thread.Join(5000);
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = listener.GetContext();
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    Answer(context);
                }
                catch (Exception e)
                {
                    Console.WriteLine("Cyrerex server stand-in: " + e.Message);
                }
                finally
                {
                    context.Response.Close();
                }
            }
        }

        private void Answer(HttpListenerContext context)
        {
            string machineId = context.Request.QueryString["machineId"] ?? "";
            switch (context.Request.Url.AbsolutePath)
            {
                case "/models":
                    {
                        List<string[]> models = ListModels(machineId);
                        if (models == null)
                        {
                            context.Response.StatusCode = 404;
                            return;
                        }
                        var list = models.Select((m, i) => new
                        {
                            id = i + 1,
                            filename = m[2],
                            projectname = m[1],
                            filesize = new FileInfo(m[0]).Length
                        });
                        Send(context, Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(list)));
                        return;
                    }
                case "/model":
                    {
                        List<string[]> models = ListModels(machineId);
                        int id;
                        if (models == null || !int.TryParse(context.Request.QueryString["id"], out id) || id < 1 || id > models.Count)
                        {
                            context.Response.StatusCode = 404;
                            return;
                        }
                        Send(context, File.ReadAllBytes(models[id - 1][0]));
                        return;
                    }
                case "/logpoint":
                    Record("logpoints.txt", context);
                    return;
                case "/report":
                    Record("reports.txt", context);
                    return;
                default:
                    context.Response.StatusCode = 404;
                    return;
            }
        }

        /// <summary>
        /// The machine's model files as { path, project, file name }, in a fixed order; null for a
        /// machine without a folder.
        /// </summary>
        private List<string[]> ListModels(string machineId)
        {
            string machineFolder = Path.Combine(folder, machineId);
            if (machineId.Length == 0 || !Directory.Exists(machineFolder))
                return null;
            List<string[]> models = new List<string[]>();
            foreach (string project in Directory.GetDirectories(machineFolder).OrderBy(p => p, StringComparer.Ordinal))
                foreach (string file in Directory.GetFiles(project).OrderBy(f => f, StringComparer.Ordinal))
                    models.Add(new[] { file, Path.GetFileName(project), Path.GetFileName(file) });
            return models;
        }

        private void Record(string fileName, HttpListenerContext context)
        {
            lock (this)
            {
                File.AppendAllText(Path.Combine(folder, fileName), context.Request.Url.Query.TrimStart('?') + Environment.NewLine);
            }
            Send(context, Encoding.UTF8.GetBytes("OK"));
        }

        private static void Send(HttpListenerContext context, byte[] body)
        {
            context.Response.StatusCode = 200;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
        }
    }
}
