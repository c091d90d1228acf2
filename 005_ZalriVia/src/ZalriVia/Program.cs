/*
 * Starts the application as a single instance, wires up global exception reporting, sets the
 * default culture, prepares backup folders and settings, and then runs the main menu form.
 * Settings IO is created first because it supplies the language and first-run flag that
 * MainMenuForm needs, and it receives the form back afterwards. A FileLoadException during startup
 * leads to copying installer files, then either reinstalling from an attached USB drive or showing
 * an error form. Any other exception is logged to file.
 */
using ZalriVia.Common.Utilities.FileUtilities;
using ZalriVia.Forms;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using System;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZalriVia.Common.Logging;

namespace ZalriVia
{
    public static class Program
    {
        /// <summary>
        /// Name of the system-wide mutex; the Global\ prefix makes it visible across all sessions
        /// on the machine, so only one copy runs per machine.
        /// </summary>
        const string ApplicationGuid = "d2472032-b300-4756-b5dd-5d3090661da2";
        static ZalriVia.ReadWriteClasses.ExcavatorSettingsIO excavatorSettingsIO;
        static AvailableLanguages selectedLanguage;
        static GraphicParameters graphicParameters;
        static MainMenuForm mainMenuForm;
        static bool bPromptUserToSelectLanguage;

        [MTAThread]
        static async Task Main()
        {
            using (var mutex = new Mutex(false, "Global\\" + ApplicationGuid))
            {
                // With a zero timeout, this returns false at once if another process holds the
                // mutex, and the second copy exits after showing the message.
                if (!mutex.WaitOne(0, false))
                {
                    MessageBox.Show("An instance of this application is already running.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                try
                {
                    AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
                    // an exception of the window thread takes the same path (not the framework's dialog)
                    Application.ThreadException += (sender, e) => UnhandledExceptionReport.Report(e.Exception, mainMenuForm);

                    // Threads without their own culture then use nb-NO, whose decimal separator is
                    // a comma, for Convert parsing and formatting.
                    CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("nb-NO");
                    CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("nb-NO");

                    Application.EnableVisualStyles();

                    StartupPaths.InitializeBackupFolders();

                    excavatorSettingsIO = new ZalriVia.ReadWriteClasses.ExcavatorSettingsIO();
                    selectedLanguage = excavatorSettingsIO.ReadLanguage();
                    bPromptUserToSelectLanguage = excavatorSettingsIO.ReadFirstTimeEver();
                    graphicParameters = new GraphicParameters();

                    mainMenuForm = new MainMenuForm(selectedLanguage, graphicParameters, bPromptUserToSelectLanguage, excavatorSettingsIO);
                    // When the form's constructor has triggered a restart, this process ends here
                    // without showing the form.
                    if (excavatorSettingsIO.ProgramHasBeenRestarted)
                        return;
                    // This is assigned after construction because the form only exists once its
                    // constructor has returned.
                    excavatorSettingsIO.mainMenuForm = mainMenuForm;
                    Application.Run(mainMenuForm);
                }
                catch (FileLoadException)
                {
                    // Source and target paths come from appSettings keys, and existing targets are
                    // overwritten.
                    File.Copy(ConfigurationManager.AppSettings["SoftwareReinstall"], ConfigurationManager.AppSettings["CopySoftwareReinstall"], true);
                    File.Copy(ConfigurationManager.AppSettings["SoftwareReinstallConfig"], ConfigurationManager.AppSettings["CopySoftwareReinstallConfig"], true);
                    string sUSBDriveName = string.Empty;
                    if (StartupPaths.IsUSBDriveAttached(ref sUSBDriveName))
                    {
                        ReInstallLatestSoftware();
                    }
                    else
                    {
                        Application.EnableVisualStyles();
                        Application.SetCompatibleTextRenderingDefault(false);
                        // Without a USB drive, a separate message loop shows the error form.
                        Application.Run(new UnhandlesExceptionMessageForm());
                    }

                }
                catch (Exception ee)
                {
                    ExceptionLogger.LogToFile(ee);
                }
            }
        }

        private static void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                // SemaphoreSlim(1,1) lets one report run at a time, and other reports wait here.
                semaphoreOnHandledExceptions.Wait();

                // Logged to file and for the office, the error window shown, the receiver and the
                // wired sensors let go (UnhandledExceptionReport).
                UnhandledExceptionReport.Report(e.ExceptionObject, mainMenuForm);

                // The semaphore stays held for five more seconds, so a following report starts no
                // sooner than five seconds after this one ends.
                Thread.Sleep(5000);
            }
            finally
            {
                // Releasing in finally keeps later handlers from blocking if Report throws.
                semaphoreOnHandledExceptions.Release();
            }
        }

        static void ReInstallLatestSoftware()
        {
            Process P = new Process();
            ProcessStartInfo process = new ProcessStartInfo();
            // Launches the copied file directly with the arguments "/i <path> /q" and returns
            // without waiting for it to exit.
            process.Arguments = @"/i " + ConfigurationManager.AppSettings["CopySoftwareReinstall"] + " /q";
            process.FileName = ConfigurationManager.AppSettings["CopySoftwareReinstall"];
            P.StartInfo = process;
            P.Start();
        }

        /// <summary>
        /// Initialized with the class's other static fields, before the handler first reads it.
        /// </summary>
        private static readonly SemaphoreSlim semaphoreOnHandledExceptions = new SemaphoreSlim(1, 1);
    }
}
