/*
 * Shows a waiting screen while a system backup runs, redrawing an alternating hourglass every two
 * seconds, and then switches to a success, failure or insert-USB form. The backup supervisor's
 * events only record a status in a field; the timer tick reads that field and does all drawing and
 * form changes. A System.Windows.Forms.Timer raises Tick on the UI thread, so the form switch
 * happens there. A drawing flag keeps a tick from redrawing while one is in progress, and closing
 * waits on it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZalriVia.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Backup_Import;
using TorlaLin.Forms.Settings.Hardware;

namespace ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.Backup
{
    internal partial class ShowWhenBackingUpForm : ZalriViaForm
    {
        private string sTextToWrite;
        private System.Windows.Forms.Timer timer;
        private BackupImportSupervisor backupImportSupervisor;
        /// <summary>
        /// Starts as Ongoing because that is the enum's first member, value zero, and nothing
        /// assigns it before the backup starts.
        /// </summary>
        private BackUpStatus backUpStatus;
        private Bitmap HourGlassBitmap;
        private Bitmap TiltedHourGlassBitmap;
        /// <summary>
        /// False at start, so the first tick draws the tilted hourglass and each later tick swaps
        /// the image.
        /// </summary>
        private bool bHourGlas;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// True whenever no redraw is in progress; DisposeAndClose spins on it before freeing the
        /// bitmaps.
        /// </summary>
        private bool bFinishedDrawing = true;

        private enum BackUpStatus
        {
            Ongoing,
            Finished,
            Failed,
            NoUSB,
        }
        
        #region Create controls and objects
        
        internal ShowWhenBackingUpForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            //DrawStandardZalriViaWindow
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                        

            HourGlassBitmap = CalriLio.PNGImageNamed.hourglass_Green_128x128();
            TiltedHourGlassBitmap = CalriLio.PNGImageNamed.hourglass_Green_Rotated90degCW_128x128();

            // The upright hourglass is drawn once here; later ticks redraw the whole picture from
            // the background up.
            mainMenuForm.gmc.graphBitmapMet.DrawHourGlas(Graphics_ZalriViaForm, HourGlassBitmap);

            //Draw windows text
            sTextToWrite = mainMenuForm.allTextStrings.ProgramSettings_WaitWhileBackupText;
            mainMenuForm.gmc.drawStringMet.ErrorWindowText(sTextToWrite, Graphics_ZalriViaForm, mainMenuForm);

            //Draw Tracking
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                Graphics_ZalriViaForm, mainMenuForm);                       

            // create helper objects for keeping track of IO-operations classes
            backupImportSupervisor = new BackupImportSupervisor(mainMenuForm);
            // These handlers only set backUpStatus; the outcome is acted on at the next timer
            // tick.
            backupImportSupervisor.ExceptionDuringBackupOrImport += new BackupImportSupervisor.ExceptionDuringBackupOrImportEventHandler(backupImportSupervisor_ExceptionDuringBackupOrImport);
            backupImportSupervisor.BackupCompletedSuccessfully += new BackupImportSupervisor.BackupCompletedSuccessfullyEventHandler(backupImportSupervisor_BackupCompletedSuccessfully);
            backupImportSupervisor.NoAttachedUSBException += new BackupImportSupervisor.NoAttachedUSBExceptionEventHandler(backupImportSupervisor_NoAttachedUSBException);
            
            //Start Timer and start making the back-up
            timer = new System.Windows.Forms.Timer();
            // Status changes are picked up at most about two seconds late, and the hourglass flips
            // at the same rate.
            timer.Interval = 2000;
            timer.Enabled = true;
            timer.Tick += new EventHandler(timer_Tick);
                        
            // The backup starts after the handlers and timer are in place so that an immediate
            // outcome is still recorded and seen by the next tick.
            backupImportSupervisor.StartSystemBackup();
        }

        private void backupImportSupervisor_ExceptionDuringBackupOrImport(object sender, EventArgs e)
        {
            backUpStatus = BackUpStatus.Failed;
        }
        /// <summary>
        /// Each outcome method stops the timer first so no further tick runs, then opens the result
        /// form and closes this one.
        /// </summary>
        private void BackUpFailed()
        {            
            timer.Enabled = false;
            new SystemBackupFailedForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }

        private void backupImportSupervisor_BackupCompletedSuccessfully(object sender, EventArgs e)
        {
            backUpStatus = BackUpStatus.Finished;
        }
        private void BackUpSuccesuful()
        {
            timer.Enabled = false;
            new SystemBackupSuccessfulForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }

        private void backupImportSupervisor_NoAttachedUSBException(object sender, EventArgs e)
        {
            backUpStatus = BackUpStatus.NoUSB;
        }
        private void NoUSB()
        {
            timer.Enabled = false;
            // The insert-USB form is told it was opened from the backup preparation path.
            new InsertUSBStickForm(mainMenuForm, enumInsertUSBStickFormCreatedBy.PrepareSystemBackupForm) 
                { Visible = true }.Activate();
            DisposeAndClose();
        }
        #endregion

        #region Events
        
        private void timer_Tick(object sender, System.EventArgs e)
        {
            // Only Ongoing keeps the form alive; every other status leads to exactly one outcome
            // method, which disables the timer.
            switch (backUpStatus)
            {
                case BackUpStatus.Ongoing:

                    //Makes sure canordt is not drawn more than one times simutaniously
                    if (bFinishedDrawing == true)
                    {
                        bFinishedDrawing = false;       // make sure it is not drawing two times simultaniously (canordt tick)
                        //Draw background
                        mainMenuForm.gmc.graphBitmapMet.DrawBackGroundPicture(Graphics_ZalriViaForm);

                        //Draw hourglass
                        if (bHourGlas == true)
                        {
                            mainMenuForm.gmc.graphBitmapMet.DrawHourGlas(Graphics_ZalriViaForm, HourGlassBitmap);
                            bHourGlas = false;
                        }
                        else
                        {
                            mainMenuForm.gmc.graphBitmapMet.DrawHourGlas(Graphics_ZalriViaForm, TiltedHourGlassBitmap);
                            bHourGlas = true;
                        }
                        //Draw Tracking
                        mainMenuForm.gmc.drawStringMet.DrawFormTracking(
                            mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                            Graphics_ZalriViaForm, mainMenuForm);
                        // The text and tracking are redrawn on every tick because the background
                        // drawn above covers them.
                        sTextToWrite = mainMenuForm.allTextStrings.ProgramSettings_WaitWhileBackupText;
                        mainMenuForm.gmc.drawStringMet.ErrorWindowText(sTextToWrite, Graphics_ZalriViaForm, mainMenuForm);
                        
                        // All drawing goes to Graphics_ZalriViaForm, so nothing shows until the
                        // picture box is refreshed.
                        PictureBox_ZalriViaForm.Refresh();
                        bFinishedDrawing = true;
                    }
                    break;
                case BackUpStatus.NoUSB:
                    NoUSB();
                    break;
                case BackUpStatus.Finished:
                    BackUpSuccesuful();
                    break;
                case BackUpStatus.Failed:
                    BackUpFailed();
                    break;
            }
        }
        #endregion
        
        #region Dispose Method
        //Dispose starts here
        public override void DisposeAndClose()
        {
            // Waits until any redraw in progress has finished; when called from an outcome branch
            // of timer_Tick the flag is already true, so the loop exits at once.
            do
            {
                //Hang around until most recent timer event is complete
            }
            while (bFinishedDrawing != true);

            // The bitmaps are freed only after drawing has finished, since a redraw uses them.
            UseFulDisposeMethods.Dispose(HourGlassBitmap);
            UseFulDisposeMethods.Dispose(TiltedHourGlassBitmap);
            if (timer != null)
            {
                // Removing the handler with a new delegate works because delegates for the same
                // method and instance compare equal.
                timer.Tick -= new System.EventHandler(timer_Tick);
             }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            // All three supervisor subscriptions are removed so its events no longer reach this
            // closed form.
            if (backupImportSupervisor != null)
            {
                backupImportSupervisor.ExceptionDuringBackupOrImport -= new BackupImportSupervisor.ExceptionDuringBackupOrImportEventHandler(backupImportSupervisor_ExceptionDuringBackupOrImport);
            }
            if (backupImportSupervisor != null)
            {
                backupImportSupervisor.BackupCompletedSuccessfully -= new BackupImportSupervisor.BackupCompletedSuccessfullyEventHandler(backupImportSupervisor_BackupCompletedSuccessfully);
            }
            if (backupImportSupervisor != null)
            {
                backupImportSupervisor.NoAttachedUSBException -= new BackupImportSupervisor.NoAttachedUSBExceptionEventHandler(backupImportSupervisor_NoAttachedUSBException);
            }

            UseFulDisposeMethods.CloseAndDispose(this);                        
        }              

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // FirstPointTrenchBottomForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "FirstPointTrenchBottomForm";
            this.Text = "FirstPointTrenchBottomForm";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
