/*
 * Shows a full-window hourglass while firmware files are fetched, then closes itself with
 * DialogResult OK. The constructor fixes the download type to firmware and calls
 * AddControlsAndCreateObjects. That method draws the hourglass, starts a one-second timer and
 * calls SetSettingsGPS, which queues DoFirmwareDownloadWork on the thread pool and blocks in a
 * modal wait box. The worker reports its result to the box's ProgressWatcher. When SetSettingsGPS
 * returns it sets finished, and on the next tick the timer closes the form; until then each tick
 * flips the hourglass image.
 */
using ZalriVia;
using ZalriVia.Business.Entities;
using ZalriVia.Common.Logging;
using ZalriVia.Common.Utilities.Files;
using ZalriVia.Data.RemoteStorage;
using ZalriVia.Presentation.Components;
using TorlaLin.Forms;
using System;
using System.Data.SqlClient;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace TorlaLin.Forms
{
    public class UpdatingApplicationForm : ZalriViaForm
    {
        /// <summary>
        /// Handed to AdministratorOperations.GetFirmwareFiles on the worker thread.
        /// </summary>
        private readonly Firmware firmwareToDownload;
        /// <summary>
        /// Used only by UpdateFromWeb, the web-update branch of SetSettingsGPS.
        /// </summary>
        private readonly ISoftwareUpdate _softwareUpdate;

        /// <summary>
        /// Written on the worker thread, and stays null when the download throws.
        /// </summary>
        public FileMetaData[] FilesMetaData { get; private set; }
        /// <summary>
        /// Ticks on the UI thread to animate the hourglass and to close the form once finished is
        /// set.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private readonly TypeOfFileToDownload typeOfFileToDownload;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// False only while timer_Tick is redrawing; DisposeAndClose waits until it is true again.
        /// </summary>
        private bool draw = true;
        /// <summary>
        /// True draws the upright image, false the rotated one; toggled on each tick.
        /// </summary>
        private bool up;
        private bool finished;
        private enum TypeOfFileToDownload
        {
            Firmware,
            WebUpdate
        }

        public UpdatingApplicationForm(MainMenu.MainMenuForm mainMenuFormIncoming, Firmware firmwareToDownload, ISoftwareUpdate softwareUpdate) : base()
        {
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.firmwareToDownload = firmwareToDownload;
            _softwareUpdate = softwareUpdate;
            // Must be set before AddControlsAndCreateObjects, because that call ends in
            // SetSettingsGPS, which switches on this value.
            this.typeOfFileToDownload = TypeOfFileToDownload.Firmware;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.mainMenuForm.gmc.graphBitmapMet.DrawHourGlasWithFrameEntireWindow(
                this.Graphics_ZalriViaForm, 
                ImageFileRetriever.hourglass_Green_128x128(), 
                this.PictureBox_ZalriViaForm, 
                this.mainMenuForm.allTextStrings.Project_Downloading);

            // Started before SetSettingsGPS blocks, so ticks keep firing while the modal wait box
            // pumps messages.
            this.timer = new System.Windows.Forms.Timer();
            this.timer.Interval = 1000;
            this.timer.Enabled = true;
            this.timer.Tick += this.timer_Tick;
            this.mainMenuForm.gmc.graphBitmapMet.DrawHourGlasWithFrameEntireWindow(this.Graphics_ZalriViaForm, ImageFileRetriever.hourglass_Green_128x128(), this.PictureBox_ZalriViaForm, this.mainMenuForm.allTextStrings.Project_Downloading);
            // Called last because it blocks until the wait box closes, and the hourglass and timer
            // must already be in place.
            SetSettingsGPS();
        }

        /// <summary>
        /// Every path ends with OnOperationFinished: success when GetFirmwareFiles returns, failure
        /// on any exception. This means the wait box always receives a result.
        /// </summary>
        private void DoFirmwareDownloadWork(object progressWatcherObject)
        {
            var progressWatcher = (ProgressWatcher)progressWatcherObject;
            try
            {
                FilesMetaData = AdministratorOperations.GetFirmwareFiles(firmwareToDownload, progressWatcher);
                progressWatcher.OnOperationFinished(new OperationFinishedEventArgs(OperationFinishedEventArgs.ResultEnum.SuccessfulNoThrowException));
            }
            catch (SqlException ex)
            {
                // SQL errors are first handed to HandleSqlException with the main menu form; other
                // exceptions are only reported as failure.
                UseFulIOMethods.HandleSqlException(ex, mainMenuForm);            
                progressWatcher.OnOperationFinished(new OperationFinishedEventArgs(OperationFinishedEventArgs.ResultEnum.OperationFailed));
            }
            catch (Exception)
            {
                progressWatcher.OnOperationFinished(new OperationFinishedEventArgs(OperationFinishedEventArgs.ResultEnum.OperationFailed));
            }
        }

        /// <summary>
        /// Runs the chosen download path on the UI thread, then sets finished whatever the result
        /// was. If UpdateFromWeb rethrows, finished is not set.
        /// </summary>
        private void SetSettingsGPS()
        {
            
            switch (this.typeOfFileToDownload)
            {
                case TypeOfFileToDownload.Firmware:
                    var waitMessageBox = new SQLWaitMessageBoxZalriVia(this.mainMenuForm);
                    // Queued before ShowDialog, which does not return until the box closes.
                    ThreadPool.QueueUserWorkItem(DoFirmwareDownloadWork, waitMessageBox.ProgressWatcher);
                    waitMessageBox.ShowDialog();
                    break;
                case TypeOfFileToDownload.WebUpdate:
                    UpdateFromWeb();
                    break;
            }
            finished = true;
            
        }

        /// <summary>
        /// Starts the update task and shows the wait box. Each progress report is forwarded to the
        /// box's ProgressWatcher as a percentage with the report's UserState text. The method then
        /// waits for the task and reports success or failure; exceptions are logged, reported and
        /// rethrown.
        /// </summary>
        private void UpdateFromWeb()
        {
            var waitMessageBox = new SQLWaitMessageBoxZalriVia(mainMenuForm);
            // A default token can never be cancelled, so Wait returns only when the task ends.
            CancellationToken cancellationToken = default(CancellationToken);
            var progress = new Progress<System.Net.DownloadProgressChangedEventArgs>();

            try
            {
                Task updateTask = _softwareUpdate.UpdateAsync(cancellationToken, progress);
                waitMessageBox.ShowDialog();
                progress.ProgressChanged += (sender, args) =>
                {
                    // UserState is converted with ToString, so a report without UserState throws
                    // inside this handler.
                    ProgressWatcherEventArgs eventArgs = new ProgressWatcherEventArgs(args.ProgressPercentage, 0, 0, args.UserState.ToString(), ProgressWatcherEventArgs.TypeOfSequenceEnum.LongSequenceProgressPercentage);
                    waitMessageBox.ProgressWatcher.OnProgressChanged(eventArgs);
                };
                // A faulted or cancelled task makes Wait throw, which lands in the catch below.
                updateTask.Wait(cancellationToken);
                if (updateTask.Status == TaskStatus.RanToCompletion)
                {
                    waitMessageBox.ProgressWatcher.OnOperationFinished(new OperationFinishedEventArgs(OperationFinishedEventArgs.ResultEnum.SuccessfulNoThrowException));
                }
                else
                {
                    waitMessageBox.ProgressWatcher.OnOperationFinished(new OperationFinishedEventArgs(OperationFinishedEventArgs.ResultEnum.OperationFailed));
                }

            }
            catch (Exception e)
            {            
                ExceptionLogger.LogToFile(e);
                waitMessageBox.ProgressWatcher.OnOperationFinished(new OperationFinishedEventArgs(OperationFinishedEventArgs.ResultEnum.OperationFailed));
                throw;
            }

        }

        /// <summary>
        /// Redraws the hourglass, then closes the form if finished is set. With up starting false,
        /// ticks one, two and three draw the rotated, upright and rotated image.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {

            if (draw)
            {
                draw = false;
                if (up)
                {
                    this.mainMenuForm.gmc.graphBitmapMet.DrawHourGlasWithFrameEntireWindow(this.Graphics_ZalriViaForm, ImageFileRetriever.hourglass_Green_128x128(), this.PictureBox_ZalriViaForm, this.mainMenuForm.allTextStrings.Project_Downloading);
                }
                else
                {
                    this.mainMenuForm.gmc.graphBitmapMet.DrawHourGlasWithFrameEntireWindow(this.Graphics_ZalriViaForm, ImageFileRetriever.hourglass_Green_Rotated90degCW_128x128(), this.PictureBox_ZalriViaForm, this.mainMenuForm.allTextStrings.Project_Downloading);
                }

                this.PictureBox_ZalriViaForm.Refresh();
                up = !up;
                draw = true;
            }

            if (finished)
            {
                // Set before closing so a ShowDialog caller receives OK.
                DialogResult = DialogResult.OK;
                // Detached and stopped before DisposeAndClose disposes the timer, so no further
                // tick runs.
                timer.Tick -= timer_Tick;
                timer.Enabled = false;
                DisposeAndClose();
            }
        }

        /// <summary>
        /// Sleeps in 100 ms steps while draw is false, then disposes the picture box and timer and
        /// closes. When called from timer_Tick, draw is already true again, so it does not wait.
        /// </summary>
        public override void DisposeAndClose()
        {
            while (!draw)
            {
                System.Threading.Thread.Sleep(100);
            }

            PictureBox_ZalriViaForm?.Dispose();
            this.timer.Dispose();
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Text = "UpdatingApplicationForm";
        }

        #endregion
    }
}
