/*
 * Drives a settings menu screen. It builds its buttons through the main menu's button factory, and
 * each press opens another screen and disposes this one, runs a driver installer, gathers
 * file-hash and disk-write timings for an info screen, or starts a program update. The update path
 * checks for an attached USB drive, and otherwise for internet access, dialling out on the first
 * available modem when offline. It then asks the update object whether a newer version exists. If
 * the user agrees, a licence check and office login are required unless an attached USB drive
 * holds the new version; the download then runs on a background task while a modal wait box shows
 * progress, and one shared cancellation source lets the wait box's Cancel button stop it.
 */
using ZalriVia;
using ZalriVia.Common.ConfigurationManagement;
using ZalriVia.Common.Logging;
using ZalriVia.Common.Utilities;
using ZalriVia.Data.RemoteStorage;
using ZalriVia.Forms.Settings.Hardware;
using ZalriVia.GNSS;
using ZalriVia.Presentation.Components;
using TorlaLin.Controls;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Backup_Import;
using TorlaLin.Forms.Settings.ProgramUpdate;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ZalriVia.MainMenu.Settings.ProgramSettings;
using File = System.IO.File;
using UserOperations = ZalriVia.DatabaseOperationsZalriViaCloud.UserOperations;
using System.Security.Cryptography;

namespace TorlaLin.Forms.Settings.Hardware
{
    /// <summary>
    /// Each navigating handler creates and shows the next screen before calling DisposeAndClose on
    /// this one, so the new screen exists before this one is released.
    /// </summary>
    public class ProgramSettingsForm : ZalriViaForm
    {
        /// <summary>
        /// Localised strings built from the main menu's language in the constructor, so they exist
        /// before any control is built.
        /// </summary>
        private readonly Text.AllTextStrings allTextStrings;
        private PictureBoxButton RegionalSettingsButton;
        private PictureBoxButton InfoButton;
        private PictureBoxButton BackupAndImportButton;
        private PictureBoxButton UpdateProgramButton;
        private PictureBoxButton DriverInstallButton;
        private PictureBoxButton ScreenBrightnessButton;
        private PictureBoxButton BackButton;
        /// <summary>
        /// One source serves every download started from this form. CancelBtn_Pressed cancels it,
        /// and StartDownloadFiles replaces a cancelled source before the next download.
        /// </summary>
        private CancellationTokenSource cancellationToken = new CancellationTokenSource();
        /// <summary>
        /// Created on the first update press made while offline and kept afterwards, so later
        /// presses do not dial again and rely only on the second internet check.
        /// </summary>
        public IInternetConnection DialupConnection;
        /// <summary>
        /// Set in UpdateProgramButton_Pressed and read by checkZalriviaLicenseRequired, so the
        /// update check must run before the licence decision.
        /// </summary>
        private bool usbConnected;
        /// <summary>
        /// True when an update press found no internet and no modem to dial; reset to false at the
        /// start of every update press so an earlier result does not block a later attempt.
        /// </summary>
        private bool isNoDeviceConnected;
        /// <summary>
        /// Briefly holds the raw bytes of NK.bin, then their 16-byte MD5 digest; stays null on a
        /// fresh form when the file is missing.
        /// </summary>
        private byte[] hash;
        /// <summary>
        /// Timings filled by Gethash, in whatever unit HighPerformanceTimer.TimeElapsed returns;
        /// timeToComputeHash is measured from the same start as this value, so it includes the read
        /// time.
        /// </summary>
        private double timeToReadHash;
        private double timeToComputeHash;
        private double timeToWrite;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Order matters: InitializeComponent sets the designer defaults first, mainMenuForm must
        /// be assigned before the strings and controls read it, and AddControlsAndCreateObjects
        /// then applies the standard window settings over the designer size.
        /// </summary>
        public ProgramSettingsForm(MainMenuForm mainMenuFormIncoming)
        {
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.allTextStrings = new Text.AllTextStrings(this.mainMenuForm.LanguageOfAvailable, this.mainMenuForm);
            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Applies the shared window settings, then creates the buttons and draws the mode label;
        /// on an OutOfMemoryException it disposes whatever controls already exist, forces a
        /// collection and retries.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                this.ButtonSettings();
                this.LabelSettings();
            }
            catch (System.OutOfMemoryException outOfMemoryException)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + System.GC.GetTotalMemory(false).ToString());
                this.PictureBox_ZalriViaForm.Dispose();

                // The null checks cover a failure partway through ButtonSettings, where later
                // buttons were never assigned.
                if (this.RegionalSettingsButton != null)
                {
                    this.RegionalSettingsButton.Dispose();
                }
                if (this.BackupAndImportButton != null)
                {
                    this.BackupAndImportButton.Dispose();
                }
                if (this.InfoButton != null)
                {
                    this.InfoButton.Dispose();
                }
                if (this.UpdateProgramButton != null)
                {
                    this.UpdateProgramButton.Dispose();
                }
                if (this.BackButton != null)
                {
                    this.BackButton.Dispose();
                }
                // WaitForPendingFinalizers after Collect lets finalizers of the objects just
                // released run before the retry allocates again.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                outOfMemoryException.ToString();
                // The retry calls this method again, so each further OutOfMemoryException repeats
                // the cleanup and the retry.
                this.AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// Disposes the picture box and five buttons, detaches their Pressed handlers, disposes
        /// them again, and then passes the form to CloseAndDispose; each step checks for null, so
        /// it can run even if construction stopped early.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (this.RegionalSettingsButton != null)
            {
                this.RegionalSettingsButton.Dispose();
            }
            if (this.BackupAndImportButton != null)
            {
                this.BackupAndImportButton.Dispose();
            }
            if (this.InfoButton != null)
            {
                this.InfoButton.Dispose();
            }
            if (this.UpdateProgramButton != null)
            {
                this.UpdateProgramButton.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            // After this, the Pressed events of these buttons no longer call back into this form.
            if (this.RegionalSettingsButton != null)
            {
                this.RegionalSettingsButton.Pressed -= new EventHandler(this.RegionalSettingsButton_Pressed);
            }
            if (this.BackupAndImportButton != null)
            {
                this.BackupAndImportButton.Pressed -= new EventHandler(this.BackupAndImportButton_Pressed);
            }
            if (this.InfoButton != null)
            {
                this.InfoButton.Pressed -= new EventHandler(this.InfoButton_Pressed);
            }
            if (this.UpdateProgramButton != null)
            {
                this.UpdateProgramButton.Pressed -= new EventHandler(this.UpdateProgramButton_Pressed);
            }
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.RegionalSettingsButton != null)
            {
                this.RegionalSettingsButton.Dispose();
            }
            if (this.BackupAndImportButton != null)
            {
                this.BackupAndImportButton.Dispose();
            }
            if (this.InfoButton != null)
            {
                this.InfoButton.Dispose();
            }
            if (this.UpdateProgramButton != null)
            {
                this.UpdateProgramButton.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            // Called last, after the controls above have been released.
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Draws the current machine mode text directly onto the form's graphics surface, with a
        /// font scaled to the screen and a position given by the main menu's tracking-label offsets
        /// added to the form location.
        /// </summary>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new System.Drawing.SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor), (this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide), (this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop));
        }

        /// <summary>
        /// Disabling the form first blocks further presses while the next screen is built; the
        /// regional screen is shown before this one is disposed.
        /// </summary>
        private void RegionalSettingsButton_Pressed(object sender, System.EventArgs e)
        {
            this.Enabled = false;
            RegionalSettingsForm reg = new RegionalSettingsForm(this.mainMenuForm);
            reg.Activate();
            reg.Visible = true;
            this.DisposeAndClose();
        }

        /// <summary>
        /// Same pattern as the regional handler, opening the backup and import screen.
        /// </summary>
        private void BackupAndImportButton_Pressed(object sender, System.EventArgs e)
        {
            this.Enabled = false;
            BackupImportForm backupImportForm = new BackupImportForm(this.mainMenuForm);
            backupImportForm.Visible = true;
            backupImportForm.Activate();
            this.DisposeAndClose();
        }

        /// <summary>
        /// Back returns to the hardware settings screen.
        /// </summary>
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            this.Enabled = false;
            HardwareSettingsForm hardwareSettingsForm = new HardwareSettingsForm(this.mainMenuForm);
            hardwareSettingsForm.Visible = true;
            hardwareSettingsForm.Activate();
            this.DisposeAndClose();
        }

        /// <summary>
        /// Each button comes from the main menu's factory with this form as its parent; each
        /// settings button passes its image, caption and TypeOfButtonSettingsButton value to the
        /// factory. This must run after mainMenuForm is set, since every call reads it.
        /// </summary>
        private void ButtonSettings()
        {
            this.RegionalSettingsButton = this.mainMenuForm.gmc.buttonMet.GetSettingsButton(this.mainMenuForm, this, ImageFileRetriever.user_world_128x128(), this.mainMenuForm.allTextStrings.Navigation_RegionalSettings, DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.TypeOfButtonSettingsButton.RegionalSettingsButton);
            this.RegionalSettingsButton.Pressed += new EventHandler(this.RegionalSettingsButton_Pressed);
            this.BackupAndImportButton = this.mainMenuForm.gmc.buttonMet.GetSettingsButton(this.mainMenuForm, this, ImageFileRetriever.memorystick_128x128(), this.mainMenuForm.allTextStrings.Navigation_BackupImport, DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.TypeOfButtonSettingsButton.BackUpAndImportButton);
            this.BackupAndImportButton.Pressed += new EventHandler(this.BackupAndImportButton_Pressed);
            this.InfoButton = this.mainMenuForm.gmc.buttonMet.GetRegularDetailsButton(this.mainMenuForm, this);
            this.InfoButton.Pressed += new EventHandler(this.InfoButton_Pressed);
            this.UpdateProgramButton = this.mainMenuForm.gmc.buttonMet.GetSettingsButton(this.mainMenuForm, this, ImageFileRetriever.monitor_preferences_128x128(), this.mainMenuForm.allTextStrings.Navigation_UpdateProgram, DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.TypeOfButtonSettingsButton.UpdateProgramButton);
            this.UpdateProgramButton.Pressed += new EventHandler(this.UpdateProgramButton_Pressed);
            this.ScreenBrightnessButton = this.mainMenuForm.gmc.buttonMet.GetSettingsButton(this.mainMenuForm, this, ImageFileRetriever.ZalriVia_Computer_106x97(), this.mainMenuForm.allTextStrings.Screen_Brightness, DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.TypeOfButtonSettingsButton.ScreenBrightnessButton);
            this.ScreenBrightnessButton.Pressed += new EventHandler(this.ScreenBrightnessButton_Pressed);
            this.DriverInstallButton = this.mainMenuForm.gmc.buttonMet.GetRegularDriverReinstallButton(this.mainMenuForm, this);
            this.DriverInstallButton.Pressed += new EventHandler(this.DriverInstallButton_Pressed);

            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
        }

        private void ScreenBrightnessButton_Pressed(object sender, EventArgs e)
        {
            ScreenBrightnessControlForm screenBrightnessForm = new ScreenBrightnessControlForm(this.mainMenuForm);
            screenBrightnessForm.Visible = true;
            screenBrightnessForm.Activate();
            this.DisposeAndClose();
        }

        /// <summary>
        /// Runs DPInst.exe from DriverManager.DPInstPath; the path is joined by plain
        /// concatenation, so DPInstPath must end with a separator. Any exception is logged with the
        /// machine's MAC address and reported to the user as a problem locating the package.
        /// </summary>
        private void DriverInstallButton_Pressed(object sender, EventArgs e)
        {
            try
            {
                var path = DriverManager.DPInstPath + "DPInst.exe";
                DriverManager.RunDPInst(path);
                MessageBox.Show("Driver package successfully ran on this system. Please restart the computer if problem persists.");
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogExceptionToZalriViaOffice(ex, "New version", Computer.MacAddress);
                MessageBox.Show("An issue occurred with locating the driver package");
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread queued by InfoButton_Pressed; obj is ignored. Only Windows
        /// NT-family systems continue; on any other platform the throw is caught and logged below.
        /// </summary>
        private void Gethash(object obj)
        {
            var ourTimer = new HighPerformanceTimer();
            try
            {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                throw new InvalidEnumArgumentException("Unexpected operating system detected.");
            // NK.bin is looked for in the ZalriVia folder; when it is absent, hash and the two
            // hash timings keep their previous values.
            var filePath = ZalriVia.Common.Utilities.FileUtilities.StartupPaths.ZalriViaFolder + "\\NK.bin";
            if (System.IO.File.Exists(filePath))
            {
                var mdTest = MD5.Create();
                // The timer is reset once, here, and not between the read and the hash. With a
                // read of 5 units and hashing of 3, timeToReadHash is 5 and timeToComputeHash is
                // 8.
                ourTimer.ResetStartTime();
                hash = File.ReadAllBytes(filePath);
                timeToReadHash = ourTimer.TimeElapsed();
                hash = mdTest.ComputeHash(hash);
                timeToComputeHash = ourTimer.TimeElapsed();
            }

            // Reset again so that timeToWrite covers only the test write.
            ourTimer.ResetStartTime();
            // Test2 is a relative path, so the file is created or overwritten in the process's
            // current working directory.
            using (StreamWriter outputFile = new StreamWriter("Test2"))
            {
                // A byte counter is enough here because it stops at 127, below its 255 limit,
                // giving 128 lines from "0" to "127".
                for (byte i = 0; i < 128; i++)
                    outputFile.WriteLine(i.ToString());
            }
            timeToWrite = ourTimer.TimeElapsed();
            }
            catch (Exception ex)
            {
                ExceptionLogger.LogToFile(ex);
            }
            // Reached whether or not the work above threw, so the wait always ends.
            StopWait(true, string.Empty);
        }

        /// <summary>
        /// Queues Gethash on the thread pool and starts the wait display, then hands the hash and
        /// the three timing fields to ComputerInfoForm before this form is disposed.
        /// </summary>
        private void InfoButton_Pressed(object sender, EventArgs e)
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(Gethash), null);
            StartWait("Wait");
            ComputerInfoForm computerInfoForm = new ComputerInfoForm(this.mainMenuForm, hash, timeToReadHash, timeToComputeHash, timeToWrite);
            computerInfoForm.Visible = true;
            computerInfoForm.Activate();
            this.DisposeAndClose();
        }

        /// <summary>
        /// The form stays disabled during the checks. Each early exit re-enables it, while the path
        /// that reaches AskUserAboutUpdate leaves re-enabling to that method.
        /// </summary>
        private void UpdateProgramButton_Pressed(object sender, EventArgs e)
        {
            try
            {
                this.Enabled = false;
                this.isNoDeviceConnected = false;
                WixSoftwareUpdate softwareUpdate = new WixSoftwareUpdate();

                string pathToUSBDrive = string.Empty;
                usbConnected = ZalriVia.Common.Utilities.FileUtilities.StartupPaths.IsUSBDriveAttached(ref pathToUSBDrive);

                // With a USB drive attached, all the internet and dial-up checks below are
                // skipped.
                if (!usbConnected)
                {
                    if (!GNSSController.IsInternetConnected())
                    {
                        // Dial-up is attempted only while DialupConnection is null; once one
                        // exists, no new connection is made and the check below decides.
                        if (DialupConnection == null)
                        {
                            var dialupDevices = DialUpInternetConnection.AvailableModems;
                            // Only the first listed modem is used; an empty list gives null, which
                            // counts as no device.
                            var dialupDevice = dialupDevices.FirstOrDefault();

                            if (!string.IsNullOrEmpty(dialupDevice))
                            {
                                DialupConnection = new DialUpInternetConnection(dialupDevice);
                                DialupConnection.Connect();
                                mainMenuForm.GnssController.rover.ReinitializeCellularModule();
                            }
                            else
                            {
                                this.isNoDeviceConnected = true;
                            }
                        }
                    }

                    // Internet is checked again so that a successful dial-up counts; when no modem
                    // was found, the flag alone stops the update.
                    if (!GNSSController.IsInternetConnected() || this.isNoDeviceConnected)
                    {
                        MessageBoxDP messageBoxDP = new MessageBoxDP(this.mainMenuForm, "No internet", MessageBoxDP.Buttons.OK);
                        messageBoxDP.ShowDialog();
                        this.Enabled = true;
                        return;
                    }
                }


                // Reached with either a USB drive or working internet; IsNewVersionAvailable is
                // read only after CheckForUpdate has run.
                softwareUpdate.CheckForUpdate();
                if (softwareUpdate.IsNewVersionAvailable)
                {
                    this.AskUserAboutUpdate(softwareUpdate);
                }
                else
                {
                    MessageBoxDP messageBoxDP = new MessageBoxDP(this.mainMenuForm, "No new version found", MessageBoxDP.Buttons.OK);
                    messageBoxDP.ShowDialog();
                    this.Enabled = true;
                }
            }
            catch (System.Deployment.Application.InvalidDeploymentException exception)
            {
                // This exception gets its own user message; any other exception is only written to
                // the console before the form is re-enabled.
                Console.WriteLine(exception);
                MessageBoxDP messageBoxDP = new MessageBoxDP(this.mainMenuForm, "Not network deployed. Please contact your dealer if you see this message.", MessageBoxDP.Buttons.OK);
                messageBoxDP.ShowDialog();
                this.Enabled = true;
            }
            catch (System.Exception exception)
            {
                Console.WriteLine(exception);
                this.Enabled = true;
            }
        }

        /// <summary>
        /// Cancel reopens a fresh settings screen and disposes this one, and Yes leads to a
        /// download. Any other result, such as No, skips both branches: it passes the Cancel test,
        /// fails the Yes test and reaches the final Enabled = true.
        /// </summary>
        private void AskUserAboutUpdate(ISoftwareUpdate softwareUpdate)
        {
            DoYouWantToUpgradeForm doYouWantToUpgradeForm = new DoYouWantToUpgradeForm(this.mainMenuForm, softwareUpdate.CurrentVersion, softwareUpdate.AvailableVersion, false);
            DialogResult result = doYouWantToUpgradeForm.ShowDialog();
            if (result != DialogResult.Cancel)
            {
                if (result == DialogResult.Yes)
                {
                    // A licence check and office login are needed unless an attached USB drive
                    // holds the new version; in that case the download starts directly in the else
                    // branch.
                    if (checkZalriviaLicenseRequired(softwareUpdate))
                    {
                        if (ZalriVia.UsefulBoolMethods.HasRightToTransferFilesFromDPOffice(mainMenuForm, true))
                        {
                            // ShowDialog below blocks inside this using block, so the connection
                            // stays open for the whole login and download wait and is disposed
                            // only afterwards.
                            using (SqlConnection con = new SqlConnection(RemoteDatabaseStrings.ConnectionStringZalriViaOfficeDatabase))
                            {
                                this.mainMenuForm.HasZalriViaOfficeServerConnectionFailed = !ZalriVia.UseFulIOMethods.OpenSQLOfficeConnectionSuccess(con);
                                if (this.mainMenuForm.HasZalriViaOfficeServerConnectionFailed)
                                {
                                    new TorlaLin.Forms.Digging.Projects.GeneralErrorForm(this, ErrorState.NoConnectionToDPOffice) { Visible = true }.Activate();
                                    return;
                                }
                                else
                                {
                                    long id = 0;
                                    // The stored credentials are tried first. On success, id
                                    // receives the user's id and the main menu's user is reloaded
                                    // from the database; otherwise a login dialog is shown.
                                    if (UserOperations.IsUsernameAndPasswordOK(this.mainMenuForm.UserClass.Username, this.mainMenuForm.UserClass.Password, ref id, con))
                                    {
                                        this.mainMenuForm.UserClass = UserOperations.GetUserFromID(id, con);
                                        this.mainMenuForm.ZalriViaOfficeUserOK = true;
                                        var sqlWaitMessageBox = new SQLWaitMessageBoxZalriVia(this.mainMenuForm);
                                        // The wait box's Cancel is wired to the shared
                                        // cancellation source before the download starts, so a
                                        // press at any point reaches the running task.
                                        sqlWaitMessageBox.CancelButton.Pressed += CancelBtn_Pressed;

                                        // The download runs on a pool thread while ShowDialog
                                        // blocks the UI thread here; the dialog result then
                                        // decides whether the form is re-enabled.
                                        Task.Run(() => StartDownloadFiles(softwareUpdate, sqlWaitMessageBox));
                                        DialogResult dr = sqlWaitMessageBox.ShowDialog();
                                        if (dr != DialogResult.OK)
                                        {
                                            this.Enabled = true; return;
                                        }

                                    }
                                    else
                                    {
                                        // If the login dialog does not return OK, an error screen
                                        // is shown and the download never starts.
                                        LoginToDatabaseForm loginToDatabaseForm = new LoginToDatabaseForm(this.mainMenuForm, this);
                                        if (loginToDatabaseForm.ShowDialog() != DialogResult.OK)
                                        {
                                            new TorlaLin.Forms.Digging.Projects.GeneralErrorForm(this, ErrorState.USerNameOrPasswordNotValid) { Visible = true }.Activate();
                                            return;
                                        }
                                        else
                                        {
                                            var sqlWaitMessageBox = new SQLWaitMessageBoxZalriVia(this.mainMenuForm);
                                            sqlWaitMessageBox.CancelButton.Pressed += CancelBtn_Pressed;

                                            Task.Run(() => StartDownloadFiles(softwareUpdate, sqlWaitMessageBox));
                                            DialogResult dr = sqlWaitMessageBox.ShowDialog();
                                            if (dr != DialogResult.OK)
                                            {
                                                // Both non-OK results re-enable the form; Cancel
                                                // returns at once, and any other result reaches the
                                                // shared return after the branches.
                                                if (dr == DialogResult.Cancel)
                                                {
                                                    this.Enabled = true;
                                                    return;
                                                }
                                                else
                                                {
                                                    this.Enabled = true;
                                                }
                                            }
                                        }
                                    }

                                }
                            }
                        }
                        else
                        {
                            CommonMessageMethods.NotLicensed(this.mainMenuForm, this);
                            return;
                        }
                    }
                    else
                    {
                        // No licence or login is needed here, because checkZalriviaLicenseRequired
                        // was false: a USB drive is attached and holds the new version.
                        var sqlWaitMessageBox = new SQLWaitMessageBoxZalriVia(this.mainMenuForm);
                        sqlWaitMessageBox.CancelButton.Pressed += CancelBtn_Pressed;

                        Task.Run(() => StartDownloadFiles(softwareUpdate, sqlWaitMessageBox));
                        DialogResult dr = sqlWaitMessageBox.ShowDialog();
                        if (dr != DialogResult.OK)
                        {
                            this.Enabled = true;
                            return;
                        }
                    }
                    // Every Yes path ends here or earlier, so the final Enabled = true is reached
                    // only by results other than Yes and Cancel.
                    return;
                }
            }
            else
            {
                // Cancelling the upgrade prompt rebuilds this screen as a new instance instead of
                // re-enabling the current one.
                ProgramSettingsForm settingsForm = new ProgramSettingsForm(this.mainMenuForm);
                settingsForm.Visible = true;
                settingsForm.Activate();
                this.DisposeAndClose();
                return;
            }
            this.Enabled = true;

        }

        /// <summary>
        /// True when no USB drive was found, or when one was found but lacks the new version.
        /// Example: usbConnected true and IsNewVersionNotAvailableinUsb false give false || false,
        /// so no licence is needed.
        /// </summary>
        private bool checkZalriviaLicenseRequired(ISoftwareUpdate softwareUpdate)
        {
            return !this.usbConnected || softwareUpdate.IsNewVersionNotAvailableinUsb;
        }

        /// <summary>
        /// Runs on a pool thread started by Task.Run and blocks that thread until the update task
        /// ends or Cancel is pressed, then reports the outcome to the wait box's ProgressWatcher.
        /// </summary>
        private void StartDownloadFiles(ISoftwareUpdate softwareUpdate, SQLWaitMessageBoxZalriVia sqlWaitMessageBox)
        {
            var progress = new Progress<ProgressWatcherEventArgs>();
            // A source cancelled by an earlier Cancel press is replaced before its token is read
            // below; otherwise the wait on the new download would throw at once.
            if (this.cancellationToken.IsCancellationRequested)
                this.cancellationToken = new CancellationTokenSource();

            try
            {
                // Each progress report is forwarded to the wait box's ProgressWatcher.
                progress.ProgressChanged += (sender, args) =>
                {
                    sqlWaitMessageBox.ProgressWatcher.OnProgressChanged(args);
                };

                // StartNew returns a task wrapping the task from SoftwareUpdateAsync. Unwrap gives
                // a single task that finishes when the update itself finishes, not when it has
                // merely started, and LongRunning asks the scheduler for a dedicated thread for
                // the call.
                var task = new TaskFactory().StartNew(
                                () =>
                                    softwareUpdate.SoftwareUpdateAsync(
                                        progress, this.cancellationToken.Token)
                        , TaskCreationOptions.LongRunning).Unwrap();

                // When Cancel is pressed, this wait throws OperationCanceledException. The catch
                // below then reports Canceled and rethrows. A failed download is logged here and
                // reported by the status test below.
                try
                {
                    task.Wait(this.cancellationToken.Token);
                }
                catch (AggregateException ex) when (!this.cancellationToken.IsCancellationRequested)
                {
                    // Only failures that happen without a Cancel press are caught here; the status
                    // test below then reports them.
                    ExceptionLogger.LogToFile(ex);
                }

                // Any status other than RanToCompletion, such as Faulted, is reported as Canceled
                // and followed by a message suggesting an update from USB.
                if (task.Status == TaskStatus.RanToCompletion)
                    sqlWaitMessageBox.ProgressWatcher.OnOperationFinished(new OperationFinishedEventArgs(OperationFinishedEventArgs.ResultEnum.Completed));
                else
                {
                    sqlWaitMessageBox.ProgressWatcher.OnOperationFinished(new OperationFinishedEventArgs(OperationFinishedEventArgs.ResultEnum.Canceled));
                    MessageBoxDP mbox = new MessageBoxDP(this.mainMenuForm, "Error while downloading software update from internet. Please try updating from Usb.", MessageBoxDP.Buttons.OK);
                    mbox.ShowDialog();
                }

            }
            catch (Exception ex)
            {
                // Reached after a Cancel press or any unexpected error: the exception is logged,
                // reported to the wait box as Canceled, and then rethrown, ending the background
                // task with that exception.
                ExceptionLogger.LogToFile(ex);
                sqlWaitMessageBox.ProgressWatcher.OnOperationFinished(new OperationFinishedEventArgs(OperationFinishedEventArgs.ResultEnum.Canceled));
                throw;
            }
        }

        /// <summary>
        /// Wired to each wait box's Cancel button. Cancelling the shared source makes the wait in
        /// StartDownloadFiles throw, which reports Canceled, and the form is re-enabled right away.
        /// </summary>
        private void CancelBtn_Pressed(object sender, EventArgs e)
        {
            this.cancellationToken.Cancel();
            this.Enabled = true;
        }

        /// <summary>
        /// Standard designer disposal: components is disposed only on an explicit Dispose call and
        /// when it exists, and then the base form releases the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout with DPI autoscaling based on 96 DPI and scrolling enabled; the 638 by
        /// 455 client size is a design size, and the constructor applies SetStandardWindowSettings
        /// after it.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ProgramSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ProgramSettingsForm";
            this.Text = "ProgramSettingsForm";
            this.ResumeLayout(false);

        }
    }
}
