/*
 * Shows the system backup screen, with a heading and information text painted onto the form, a
 * Back button and a start-backup button. Pressing start queues BackingUp on the thread pool, shows
 * a wait message, then shows a dialog built from backUpResult and opens the backup/import screen
 * before closing this one. backUpResult is shared state: the worker thread writes it and then
 * calls StopWait, and the UI thread reads it for the dialog after StartWait returns. The
 * constructor must assign mainMenuForm before AddControlsAndCreateObjects, because every drawing
 * and button step reads it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using ZalriVia.GraphicClasses;
using TorlaLin.Controls;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Backup_Import;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;

namespace ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.Backup
{
    class PrepareSystemBackupForm : ZalriViaForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Created by GetOKButton with the start-backup caption; pressing it runs
        /// BackUpButton_Pressed.
        /// </summary>
        private PictureBoxButton BackUpButton;

        private PictureBoxButton BackButton;

        /// <summary>
        /// Written on a thread-pool thread in BackingUp and read on the UI thread when the result
        /// dialog is built.
        /// </summary>
        private UseFulIOMethods.BackupResult backUpResult;

        #region Construction and the 2 standard methods

        /// <param name="mainMenuFormIncoming"></param>
        internal PrepareSystemBackupForm(MainMenuForm mainMenuFormIncoming)
        {
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Clean up any resources being used.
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
        /// AddControlsAndCreateObjects() should be separated from the constructor because sometimes we need to call it outside the constructor after a memory reset is done.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            // Window settings and buttons come first. The tracking label, heading and information
            // text are painted next, and Invalidate asks the picture box to repaint with them.
            try
            {
                this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                this.ButtonSettings();

                // Tracking status label. Write last known machine type.
                this.Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                                                                                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                                                                                new SolidBrush(this.mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                                                                                this.Location.X + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                                                                                this.Location.Y + this.mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);

                // Backup heading.
                this.Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_SystemBackup,
                                                                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_20f),
                                                                            new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                            SizeAndLocationClass.AdjustToScreenSize(new RectangleF(this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                                                                                                                           40F,
                                                                                                                                                           this.mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                                                                                                                                                           this.mainMenuForm.graphicParameters.EntireScreenLabelHeight)));

                // Backup information text.
                this.Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_SystemBackupInformationText,
                                                                            SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f),
                                                                            new SolidBrush(this.mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor),
                                                                            SizeAndLocationClass.AdjustToScreenSize(new RectangleF(this.mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide,
                                                                                                                                                          80F,
                                                                                                                                                            this.mainMenuForm.graphicParameters.EntireScreenLabelWidth,
                                                                                                                                                            this.mainMenuForm.graphicParameters.EntireScreenLabelHeight)));

                // Update view
                this.PictureBox_ZalriViaForm.Invalidate();
            }
            catch (OutOfMemoryException memoryException)
            {
                // On OutOfMemoryException the drawing surface and both buttons are disposed,
                // memory is collected and the whole setup runs again. Repeated exceptions repeat
                // this path.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));

                this.PictureBox_ZalriViaForm.Dispose();
                if (this.BackUpButton != null) this.BackUpButton.Dispose();
                if (this.BackButton != null) this.BackButton.Dispose();

                GC.Collect();
                //Wait for any pending finalizers
                GC.WaitForPendingFinalizers();

                memoryException.ToString();

                this.AddControlsAndCreateObjects();
            }
        }

        /// <summary>
        /// DisposeAndClose() is separate from Dispose() so we can control the disposing order.
        /// </summary>
        public override void DisposeAndClose()
        {
            // Controls are disposed before CloseAndDispose closes the form. The null checks cover
            // buttons that were never created because setup failed first.
            if (this.PictureBox_ZalriViaForm != null) this.PictureBox_ZalriViaForm.Dispose();
            if (this.BackUpButton != null) this.BackUpButton.Dispose();
            if (this.BackButton != null) this.BackButton.Dispose();

            // Detaching the handlers leaves the disposed buttons with no delegate pointing back at
            // this form.
            if (this.BackButton != null) this.BackButton.Pressed -= BackButton_Pressed;

            if (this.BackUpButton != null) this.BackUpButton.Pressed -= BackUpButton_Pressed;

            if (this.PictureBox_ZalriViaForm != null) this.PictureBox_ZalriViaForm.Dispose();
            if (this.BackUpButton != null) this.BackUpButton.Dispose();
            if (this.BackButton != null) this.BackButton.Dispose();

            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion
        #region User created
        /// <summary>
        /// A button already among this form's Controls is reused instead of created, so a second
        /// call neither adds a duplicate button nor attaches Pressed a second time.
        /// </summary>
        private void ButtonSettings()
        {
            // Back
            if (this.Controls.Contains(this.BackButton))
            {
                this.BackButton.Visible = true;
                this.BackButton.BringToFront();
            }
            else
            {
                this.BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
                BackButton.Pressed += new EventHandler(BackButton_Pressed);
                // The Back button is raised to the front in both branches; the backup button is
                // raised only when it is reused.
                this.BackButton.BringToFront();
            }

            // BackUp
            if (this.Controls.Contains(this.BackUpButton))
            {
                this.BackUpButton.Visible = true;
                this.BackUpButton.BringToFront();
            }
            else
            {
                this.BackUpButton = mainMenuForm.gmc.buttonMet.GetOKButton(this.mainMenuForm, this, this.mainMenuForm.allTextStrings.Navigation_StartBackup);
                BackUpButton.Pressed += new EventHandler(BackUpButton_Pressed);
            }
        }

        /// <summary>
        /// The backup runs on a thread-pool thread while StartWait shows the waiting text. The
        /// result dialog is modal, so the backup/import screen opens and this form closes only
        /// after the user confirms it.
        /// </summary>
        private void BackUpButton_Pressed(object sender, EventArgs e)
        {
            // Start backing up.
            ThreadPool.QueueUserWorkItem(new WaitCallback(BackingUp));

            // Show "... Backup ..."
            this.StartWait(this.mainMenuForm.allTextStrings.Navigation_Backup);

            // Show the backup result.
            MessageBoxDP header = new MessageBoxDP(this.mainMenuForm,
                                                                            this.mainMenuForm.gmc.getStringsMethods.GetString(this.backUpResult),
                                                                            MessageBoxDP.Buttons.OK);
            header.ShowDialog();

            // Open backup / import page.
            new BackupImportForm(this.mainMenuForm) { Visible = true }.Activate();

            DisposeAndClose();
        }

        /// <summary>
        /// Runs on the thread pool. It stores the backup result first and then calls StopWait, so
        /// the field already holds the result when the wait display is ended.
        /// </summary>
        private void BackingUp(object obj)
        {
            // Backup to USB if connected. Don´t show global progress bar.
            this.backUpResult = UseFulIOMethods.TakeBackupUSBIfConnectedAndLocalMachine(this.mainMenuForm, mainMenuForm.UserClass,
                                                                                                                                        new ZalriVia.Business.Kinematics.dVector3[0]);

            this.StopWait(true, string.Empty);
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Disabled first, so this form takes no further presses while the next screen opens
            // and this one is disposed.
            this.Enabled = false;

            new BackupImportForm(this.mainMenuForm) { Visible = true }.Activate();

            DisposeAndClose();
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AutoScaleMode
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "PrepareSystemBackupForm";
            this.Text = "PrepareSystemBackupForm";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
