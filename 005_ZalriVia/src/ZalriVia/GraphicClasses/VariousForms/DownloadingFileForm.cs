/*
 * Downloads either firmware files or software update files on background threads and hands them to
 * the caller through Files, while the window shows a ticking hourglass. The constructor picks the
 * download kind, then AddControlsAndCreateObjects starts a one-second UI timer and queues
 * SetSettingsGPS on the thread pool. SetSettingsGPS queues the matching worker with the wait box's
 * ProgressWatcher, blocks in ShowDialog, and raises finished once the box returns. Each timer tick
 * swaps the hourglass image and, when it sees finished, sets DialogResult to OK and closes the
 * form. The files and finished fields are written on pool threads and read on the UI thread.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using System.Data.SqlClient;
using ZalriVia;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;

namespace ZalriVia.GraphicClasses.VariousForms
{
    /// <summary>
    /// Summary description for DownloadingFileForm.
    /// </summary>
    /// 
    internal class DownloadingFileForm : ZalriViaForm
    {
        //
        #region Fields
        //
        //Designer  
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Set by whichever constructor is used; SetSettingsGPS switches on it to choose the
        /// worker.
        /// </summary>
        private TypeOfFileToDownload typeOfFileToDownload;
        private ClassDefinitions.FirmwareClass firmwareToDownload;
        /// <summary>
        /// Animates the hourglass and polls finished; it runs on the UI thread, unlike the download
        /// work.
        /// </summary>
        private System.Windows.Forms.Timer timer = null;

        /// <summary>
        /// When false the next tick draws the rotated image; it is flipped after every frame.
        /// </summary>
        private bool up = false; // used in timer method
        /// <summary>
        /// Stays null unless a download call returns; the general exception handlers also set it to
        /// null, so null means the download failed.
        /// </summary>
        private ZalriViaIOMethods.FileStruct[] files = null;
        /// <summary>
        /// Written on a pool thread once the wait box's ShowDialog returns, then seen by the next
        /// timer tick.
        /// </summary>
        private bool finished = false;
        private long zalriViaSoftwareID;
        #endregion

        #region Properties
        /// <summary>
        /// Read by the caller after the form closes; DialogResult is OK on failure too, so the
        /// caller must check this for null.
        /// </summary>
        internal ZalriViaIOMethods.FileStruct[] Files
        {
            get
            {
                return files;
            }
        }
        #endregion
        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Text = "DownloadingFileForm";
        }
        #endregion

        /// <summary>
        /// False only while timer_Tick is drawing a frame; DisposeAndClose waits for it to be true
        /// before disposing the picture box.
        /// </summary>
        private bool draw = true;
        /// <summary>
        /// mainMenuForm and the firmware are set before AddControlsAndCreateObjects, because it
        /// draws through mainMenuForm and queues the work that reads firmwareToDownload.
        /// </summary>
        internal DownloadingFileForm(MainMenuForm mainMenuFormIncoming, ClassDefinitions.FirmwareClass firmwareToDownload)
        {
            InitializeComponent();
           

            //// Set the MainFOrm
            mainMenuForm = mainMenuFormIncoming;
            this.firmwareToDownload = firmwareToDownload;
            //
            typeOfFileToDownload = TypeOfFileToDownload.Firmware;
            AddControlsAndCreateObjects();
            //

        }
        ////
        internal DownloadingFileForm(MainMenuForm mainMenuFormIncoming, long zalriViaSoftwareID)
        {
            InitializeComponent();
        

            //// Set the MainFOrm
            mainMenuForm = mainMenuFormIncoming;
            //
            typeOfFileToDownload = TypeOfFileToDownload.SoftwareUpdateZalriVia;
            // Stored before AddControlsAndCreateObjects queues the background work that reads it.
            this.zalriViaSoftwareID = zalriViaSoftwareID;
            AddControlsAndCreateObjects();
            //
        }
        ////
        public override void AddControlsAndCreateObjects()
        {
            //// Initializations

            
            // Draw the page as idle
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            // Draws the first frame right away so the window is not blank for the first second
            // before a tick.
            mainMenuForm.gmc.graphBitmapMet.DrawHourGlasWithFrameEntireWindow(Graphics_ZalriViaForm, CalriLio.PNGImageNamed.hourglass_Green_128x128()
                                                                              , PictureBox_ZalriViaForm, mainMenuForm.allTextStrings.Project_Downloading);
            //// Set up a visual indicator for the user that the program is running while they wait
            timer = new System.Windows.Forms.Timer();
            timer.Interval = 1000; // 1 seconds. happens to match the time that the MainMenuForm displays it's loading indicator
            timer.Enabled = true;
            // Ticks arrive through this thread's message loop, so attaching the handler after
            // Enabled still catches the first one.
            timer.Tick += new EventHandler(timer_Tick);
            //
            // Draw the page as idle
            mainMenuForm.gmc.graphBitmapMet.DrawHourGlasWithFrameEntireWindow(Graphics_ZalriViaForm, CalriLio.PNGImageNamed.hourglass_Green_128x128()
                                                                              , PictureBox_ZalriViaForm, mainMenuForm.allTextStrings.Project_Downloading);
            //
            //// Start the download in the background
            System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(SetSettingsGPS));
        }

        private void DoFirmwareDownloadWork(object progressWatcherObject)
        {
            ZalriViaIOMethods.ProgressbarHelper.ProgressWatcher myObj = (ZalriViaIOMethods.ProgressbarHelper.ProgressWatcher)progressWatcherObject;
            // Any exception is caught and reported through OnOperationFinished, so the wait
            // dialog is always told the operation finished.
            try
            {
                // files is assigned only when this call returns, so any exception leaves it
                // unchanged.
                files = DatabaseOperationsZalriViaCloud.AdministratorOperations.GetFirmwareFiles(
                    firmwareToDownload
                    , myObj);
                myObj.OnOperationFinished(new ZalriViaIOMethods.ProgressbarHelper.OperationFinishedEventArgs(ZalriViaIOMethods.ProgressbarHelper.OperationFinishedEventArgs.ResultEnum.OperationSuccess)); //// Hide the progressbar and refresh the gui
            }
            catch (SqlException e)
            {
                //// Hide the Sql wait box
                UseFulIOMethods.HandleSqlException(e, mainMenuForm);

                // On SqlException the error first goes to HandleSqlException, then the same
                // no-internet result is reported as for other failures.
                myObj.OnOperationFinished(new ZalriViaIOMethods.ProgressbarHelper.OperationFinishedEventArgs(ZalriViaIOMethods.ProgressbarHelper.OperationFinishedEventArgs.ResultEnum.OperationFailedNoInternetAccess));
            }
            catch (Exception)
            {
                files = null;
                myObj.OnOperationFinished(new ZalriViaIOMethods.ProgressbarHelper.OperationFinishedEventArgs(ZalriViaIOMethods.ProgressbarHelper.OperationFinishedEventArgs.ResultEnum.OperationFailedNoInternetAccess));
            }
        }

        private void DoSoftwareDownloadWork(object progressWatcherObject)
        {
            ZalriViaIOMethods.ProgressbarHelper.ProgressWatcher myObj = (ZalriViaIOMethods.ProgressbarHelper.ProgressWatcher)progressWatcherObject;
            try
            {
                // The coordinator ID is cast from long to int, which in the default unchecked
                // context wraps values above int.MaxValue.
                files = DatabaseOperationsZalriViaCloud.AdministratorOperations.GetZalriViaSoftwareUpdateFiles(zalriViaSoftwareID
                    ,(int)mainMenuForm.GetCoordinatorIDlong()
                    ,myObj
                    ,ZalriVia.UsefulBoolMethods.IsRegularWindows());
                myObj.OnOperationFinished(new ZalriViaIOMethods.ProgressbarHelper.OperationFinishedEventArgs(ZalriViaIOMethods.ProgressbarHelper.OperationFinishedEventArgs.ResultEnum.OperationSuccess)); //// Hide the progressbar and refresh the gui
            }
            catch (SqlException e)
            {
                //// Hide the Sql wait box
                UseFulIOMethods.HandleSqlException(e, mainMenuForm);

                myObj.OnOperationFinished(new ZalriViaIOMethods.ProgressbarHelper.OperationFinishedEventArgs(ZalriViaIOMethods.ProgressbarHelper.OperationFinishedEventArgs.ResultEnum.OperationFailedNoInternetAccess));
            }
            catch (Exception)
            {
                files = null;
                myObj.OnOperationFinished(new ZalriViaIOMethods.ProgressbarHelper.OperationFinishedEventArgs(ZalriViaIOMethods.ProgressbarHelper.OperationFinishedEventArgs.ResultEnum.OperationFailedNoInternetAccess));
            }
        }

        /// <summary>
        /// Runs on a pool thread, so the blocking ShowDialog below does not stop the UI thread's
        /// timer.
        /// </summary>
        private void SetSettingsGPS(object obj)
        {
            ZalriVia.MainMenu.SQLWaitMessageBoxDP wmb = new ZalriVia.MainMenu.SQLWaitMessageBoxDP(mainMenuForm, true);
            switch (typeOfFileToDownload)
            {
                case TypeOfFileToDownload.Firmware:
                    // The worker is queued before ShowDialog because ShowDialog blocks this thread
                    // until the wait box closes.
                    System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(DoFirmwareDownloadWork), wmb.ProgressWatcher);
                    DialogResult result = wmb.ShowDialog();
                    break;
                case TypeOfFileToDownload.SoftwareUpdateZalriVia:
                    System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(DoSoftwareDownloadWork), wmb.ProgressWatcher);
                    DialogResult result2 = wmb.ShowDialog();
                    break;
            }
            // Reached after the wait box returns on either branch, whatever the download result.
            finished = true;
        }
        private void timer_Tick(object sender, EventArgs e)
        {
            if (draw)
            {
                draw = false;
                //// Change operational indicator
                if (up)
                {
                    mainMenuForm.gmc.graphBitmapMet.DrawHourGlasWithFrameEntireWindow(Graphics_ZalriViaForm, CalriLio.PNGImageNamed.hourglass_Green_128x128()
                                                                  , PictureBox_ZalriViaForm, mainMenuForm.allTextStrings.Project_Downloading);
                }
                else
                {
                    // The first tick has up false, so frames go rotated, upright, rotated, one per
                    // second.
                    mainMenuForm.gmc.graphBitmapMet.DrawHourGlasWithFrameEntireWindow(Graphics_ZalriViaForm, CalriLio.PNGImageNamed.hourglass_Green_Rotated90degCW_128x128()
                                                                  , PictureBox_ZalriViaForm, mainMenuForm.allTextStrings.Project_Downloading);
                }
                PictureBox_ZalriViaForm.Refresh();
                //
                up = !up;
                draw = true;
            }
            // Checked after drawing, so the last frame is painted before the form closes.
            if (finished)
            {
                DialogResult = DialogResult.OK;
                //shutting down
                timer.Tick -= new EventHandler(timer_Tick);
                // The handler is removed and the timer stopped before DisposeAndClose so no
                // further tick runs against a disposed form.
                timer.Enabled = false;
                DisposeAndClose();
            }
        }


        //
        public override void DisposeAndClose()
        {
            //// Try to make it until the timer event is not activated
            while (!draw)
            {
                // Sleeps in 100 ms steps until timer_Tick has finished its current frame.
                Thread.Sleep(100);
            }

            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();
            timer.Dispose();
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        //
        //
        enum TypeOfFileToDownload
        {
            Firmware,
            SoftwareUpdateZalriVia
        }

    } // End of the DownloadingFileForm
}
