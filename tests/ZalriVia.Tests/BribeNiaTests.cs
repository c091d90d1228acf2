using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using BribeNia;
using BribeNia.Forms;
using BribeNia.ProcessClasses;
using ForStartupAndZalriViaProgramUpdate;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.CSharp;
using Xunit;

namespace ZalriVia.Tests
{
    /// <summary>
    /// The updater's jobs run BribeNia.exe the way the README starts it (mono, MONO_IOMAP=all, the
    /// display of xvfb-run) in a folder of its own; the program keeps its folders below the
    /// current directory.
    /// </summary>
    public class BribeNiaTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), "BribeNiaTests-" + Guid.NewGuid().ToString("N"));

        public BribeNiaTests()
        {
            Directory.CreateDirectory(root);
        }

        public void Dispose()
        {
            try { Directory.Delete(root, true); } catch (IOException) { }
        }

        [Fact]
        public void UpdateZipIsUnpackedThenCopiedIntoStartupAndZalriViaStarted()
        {
            // The update the main program downloads: the new ZalriVia.exe and a resource in a subfolder.
            string updateSource = Path.Combine(root, "update");
            WriteProgram(Path.Combine(updateSource, "ZalriVia.exe"), "2.0.0.0");
            Directory.CreateDirectory(Path.Combine(updateSource, "Resources"));
            File.WriteAllText(Path.Combine(updateSource, "Resources", "Boot.png"), "picture");
            string zip = OnDisk(PathsNeededForStartup.ZipFileForUpdatingFromZalriViaOfficePath);
            Directory.CreateDirectory(Path.GetDirectoryName(zip));
            new FastZip().CreateZip(zip, updateSource, true, null);

            // As the main program does it: unpack, remove the zip, mark the update as ready.
            ZalriViaUpdateStatus status = new ZalriViaUpdateStatus();
            ZipMethods.UnzipFileInDirectory(zip, OnDisk(PathsNeededForStartup.SoftwareUpdateFolder), ref status);
            File.Delete(zip);
            File.Create(OnDisk(PathsNeededForStartup.AllFilesCopiedAndReadyForUpdate)).Close();
            WriteProgram(OnDisk(PathsNeededForStartup.ZalriViaNormalExePath), "1.0.0.0");

            RunBribeNia();

            Assert.Equal(new Version(2, 0, 0, 0), VersionMethods.GetVersion(OnDisk(PathsNeededForStartup.ZalriViaNormalExePath)));
            Assert.Equal("picture", File.ReadAllText(Path.Combine(OnDisk(PathsNeededForStartup.StartupFolder), "Resources", "Boot.png")));
            Assert.False(Directory.Exists(OnDisk(PathsNeededForStartup.SoftwareUpdateFolder)));
            AssertZalriViaStarted();
        }

        [Fact]
        public void WithoutUpdateZalriViaIsStarted()
        {
            WriteProgram(OnDisk(PathsNeededForStartup.ZalriViaNormalExePath), "1.0.0.0");

            RunBribeNia();

            AssertZalriViaStarted();
        }

        [Fact]
        public void VersionOnTheDriveIsReadFromItsZalriViaExe()
        {
            string drive = Path.Combine(root, "drive");
            string compiled = Path.Combine(root, "compiled", "ZalriVia.exe");
            WriteProgram(compiled, "2.1.0.3");
            string onDrive = PathsNeededForStartup.ZalriViaNormalExePathOnUsb(drive);
            Directory.CreateDirectory(Path.GetDirectoryName(onDrive));
            File.Copy(compiled, onDrive);

            bool found = false;
            Version newVersion = VersionMethods.GetNewVersionOnUSB(drive, ref found);
            Assert.True(found);
            Assert.Equal(new Version(2, 1, 0, 3), newVersion);
            Assert.True(VersionMethods.GetVersion(Path.Combine(root, "none.exe")) < newVersion);

            found = true;
            Assert.Equal(new Version(0, 0), VersionMethods.GetNewVersionOnUSB(Path.Combine(root, "empty"), ref found));
            Assert.False(found);
        }

        [Fact]
        public void RunningZalriViaIsStoppedBeforeTheUpdate()
        {
            // A program named ZalriVia (a copy of sleep) stands for the running main program.
            string program = Path.Combine(root, "ZalriVia");
            File.Copy("/bin/sleep", program);
            Process running = Process.Start(new ProcessStartInfo(program, "60") { UseShellExecute = false });
            try
            {
                ProcessHelperClass.KillUpdateAssistantAndZalriViaProgram();
                Assert.True(running.WaitForExit(5000));
            }
            finally
            {
                if (!running.HasExited)
                    running.Kill();
            }
        }

        [Fact]
        public void UnzipSkipsEntriesOutsideTheUpdateFolder()
        {
            string zip = Path.Combine(root, "update.zip");
            using (ZipOutputStream stream = new ZipOutputStream(File.Create(zip)))
            {
                foreach (string name in new[] { "../outside.txt", "inside.txt" })
                {
                    stream.PutNextEntry(new ZipEntry(name));
                    stream.Write(new byte[] { 1 }, 0, 1);
                }
            }
            string folder = Path.Combine(root, "unpacked") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);

            ZalriViaUpdateStatus status = new ZalriViaUpdateStatus();
            ZipMethods.UnzipFileInDirectory(zip, folder, ref status);

            Assert.True(File.Exists(Path.Combine(folder, "inside.txt")));
            Assert.False(File.Exists(Path.Combine(root, "outside.txt")));
        }

        /// <summary>
        /// The path a BribeNia path names when the program runs in root.
        /// </summary>
        private string OnDisk(string programPath)
        {
            string relative = programPath.Substring(PathsNeededForStartup.GetRootDriveDirectory().Length);
            return Path.Combine(root, relative.Replace('\\', Path.DirectorySeparatorChar));
        }

        private void RunBribeNia()
        {
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + typeof(Form1).Assembly.Location + "\"")
            {
                UseShellExecute = false,
                WorkingDirectory = root,
            };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process bribeNia = Process.Start(start))
            {
                bool ended = bribeNia.WaitForExit(60000);
                if (!ended)
                    bribeNia.Kill();
                Assert.True(ended, "BribeNia did not end");
            }
        }

        private void AssertZalriViaStarted()
        {
            string marker = Path.Combine(root, "ZalriVia-started.txt");
            Stopwatch watch = Stopwatch.StartNew();
            while (!File.Exists(marker) && watch.ElapsedMilliseconds < 10000)
                System.Threading.Thread.Sleep(100);
            Assert.True(File.Exists(marker), "ZalriVia.exe was not started");
        }

        /// <summary>
        /// Compiles a stand-in ZalriVia.exe with the given version that notes its start in the
        /// current directory.
        /// </summary>
        private static void WriteProgram(string path, string version)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            CompilerParameters parameters = new CompilerParameters { GenerateExecutable = true, OutputAssembly = path };
            CompilerResults results = new CSharpCodeProvider().CompileAssemblyFromSource(parameters,
                "[assembly: System.Reflection.AssemblyVersion(\"" + version + "\")]\n" +
                "class Program { static void Main() { System.IO.File.WriteAllText(\"ZalriVia-started.txt\", \"started\"); } }");
            Assert.False(results.Errors.HasErrors);
        }
    }
}
