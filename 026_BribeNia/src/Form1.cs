/*
 * Shows a boot logo, then on a pool thread either installs a staged update or offers one from a
 * USB drive, and finally launches ZalriVia. The constructor queues DoAllCopying and starts a 100
 * ms timer. The worker never closes the form itself; it sets closeThisForm, and the timer, running
 * on the UI thread, unhooks the drawing events and closes the form. Progress reaches the screen
 * through the inherited updateStatus event, which the base form redraws through Invoke.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BribeNia.Forms;
using BribeNia.Properties;
using BribeNia.ProcessClasses;
using System.IO;
using System.Threading;
using System.Diagnostics;
using System.Reflection;
using OpenNETCF.IO;

namespace BribeNia
{
    public class Form1 : ZalriViaUpdateForm
    {
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Text = "Form1";
        }

        #endregion
        /// <summary>
        /// Set only by the worker at the end of DoAllCopying and read by timer_Tick, which does the
        /// closing on the UI thread.
        /// </summary>
        private bool closeThisForm = false;
        /// <summary>
        /// Seconds DoAllCopying sleeps before starting. It stays zero when no argument is given or
        /// args[0] does not parse.
        /// </summary>
        private int secondsToWait;

        public Form1(string[] args)
        {
            InitializeComponent();
            try
            {
                if (args.Length != 0)
                {
                    // Example: the argument "5" makes the worker sleep 5000 ms. The value is set
                    // before the work item is queued, so the worker sees it.
                    secondsToWait = Int32.Parse(args[0]);
                }
            }
            catch { }

            try
            {
                // A failure to draw the logo is ignored so that startup goes on.
                DrawLogo(Resources.Boot);
            }
            catch { }

            try
            {
                System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(DoAllCopying));
            }
            catch { }


            // This timer is the only path in this class that closes the form, so it must be
            // running.
            this.timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Enabled = true;
            timer.Tick += new EventHandler(timer_Tick);
        }

        private System.Windows.Forms.Timer timer;

        private void timer_Tick(object sender, EventArgs e)
        {
            if (closeThisForm)
            {
                this.timer.Enabled = false;

                // Detaches the handlers and waits for any redraw in progress, so a redraw started
                // by the worker does not run against a closing form.
                this.unhookFromEvents();
                this.Visible = false;
                this.Close();
            }
        }

        private void DoAllCopying(object obj)
        {
            bool updateIncomplete = false;
            try
            {
                Thread.Sleep(secondsToWait * 1000);

                // The marker file inside SoftwareUpdate selects the install branch; without it the
                // USB check runs instead.
                if (File.Exists(PathsNeededForStartup.AllFilesCopiedAndReadyForUpdate))
                {
                    // Stops the running programs, which includes a one-second pause, before their
                    // files are overwritten.
                    ProcessHelperClass.KillUpdateAssistantAndZalriViaProgram();

                    string[] filesin = FileMethods.GetFilesInDirectoryAndSubDirectories(PathsNeededForStartup.SoftwareUpdateFolder);

                    // Progress is reported before each copy, so with 12 files the screen shows
                    // 1/12 through 12/12.
                    for (int i = 0; i < filesin.Length; i++)
                    {
                        this.updateStatus.ShowProgressbar = true;
                        this.updateStatus.Message = "Updating file";
                        this.updateStatus.SetProgressBarParameters(i + 1, filesin.Length);
                        this.updateStatus.OnUpgradeProgressCalled(EventArgs.Empty);

                        // Only UnauthorizedAccessException is caught per file. Any other exception
                        // leaves the loop for the outer catch, which skips the remaining files and
                        // marks the update incomplete.
                        try
                        {
                            FileMethods.CopyFile(PathsNeededForStartup.SoftwareUpdateFolder,
                                          PathsNeededForStartup.StartupFolder,
                                          new string[] { }, filesin[i]);
                        }
                        catch (UnauthorizedAccessException unauthorized)
                        {
                            unauthorized.ToString();
                            // One skipped file keeps the SoftwareUpdate folder from being deleted
                            // below, so the staged files remain.
                            updateIncomplete = true;
                        }
                    }
                    this.updateStatus.ShowProgressbar = false;
                    this.updateStatus.Message = "System update finished, starting ZalriVia";
                    this.updateStatus.OnUpgradeProgressCalled(EventArgs.Empty);
                }
                else
                {
                    string nameOnUSbDrive = string.Empty;
                    // Only a drive with enough free space counts, and its name comes back through
                    // nameOnUSbDrive.
                    if (PathsNeededForStartup.IsUSBHardDiskAttached(ref nameOnUSbDrive))
                    {
                        bool hasNKBin = false;
                        Version newVersionOnUSB = VersionMethods.GetNewVersionOnUSB(nameOnUSbDrive, ref hasNKBin);

                        if (hasNKBin)
                        {
                            Version currentVersiononPPC = VersionMethods.GetCurrentVersionZalriViaExe();

                            // An update is offered only for a strictly newer USB version, and not
                            // when the installed version reads as 0.0.
                            if (currentVersiononPPC < newVersionOnUSB && currentVersiononPPC != new Version(0, 0))
                            {
                                UpdateYesNoForm mForm = new UpdateYesNoForm(newVersionOnUSB, currentVersiononPPC);
                                DialogResult result = mForm.ShowDialog();
                                if (result == DialogResult.Yes)
                                {
                                    Process mProcess = new System.Diagnostics.Process();
                                    mProcess.StartInfo.FileName = PathsNeededForStartup.ZalriViaProgramUpdateAssistant(nameOnUSbDrive);
                                    // The assistant receives this program's own assembly version
                                    // as its only argument.
                                    mProcess.StartInfo.Arguments = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                                    mProcess.Start();
                                    // Returning here skips deleting SoftwareUpdate, starting
                                    // ZalriVia and setting closeThisForm, so the timer keeps this
                                    // form open.
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                e.ToString();
                updateIncomplete = true;
            }

            try
            {
                // The staged files are removed only after a pass with no failures, and only if the
                // folder exists.
                if (!updateIncomplete && Directory.Exists(PathsNeededForStartup.SoftwareUpdateFolder))
                    Directory.Delete(PathsNeededForStartup.SoftwareUpdateFolder, true);
            }
            catch (Exception e)
            {
                e.ToString();
            }

            try
            {
                //StartZalriViaProgramPPC 
                Process myProcess = new System.Diagnostics.Process();
                // Runs on every path except an accepted USB update, including after errors.
                myProcess.StartInfo.FileName = PathsNeededForStartup.ZalriViaNormalExePath;
                myProcess.Start();
                // Keeps the boot screen up for three seconds after the launch, before the timer
                // closes it.
                Thread.Sleep(3000);
            }
            catch (Exception e)
            {
                e.ToString();
            }
            closeThisForm = true;
        }
    }
}
