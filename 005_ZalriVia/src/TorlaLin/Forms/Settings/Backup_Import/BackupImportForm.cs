/*
 * Runs the backup and import settings screen. It builds four action buttons and a back button,
 * paints the current machine mode at the top, and sends each press to its next screen. Each
 * handler first checks a condition (a USB drive, stored backups or machines found) and shows a
 * GeneralErrorForm with NoUSBAttached or NoFilesFound when the check fails. Backup, machine import
 * on success, and Back open the next form and then close this one with DisposeAndClose. The two
 * backup-import paths open a WritePasswordForm around the chosen import form and leave this form
 * open.
 */
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using ZalriVia;
using ZalriVia.Common.Utilities;
using ZalriVia.Data.LocalStorage;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using ZalriVia.Presentation.Components;
using TorlaLin.Enums;
using ZalriVia.Common.Logging;
using System.Runtime.InteropServices.ComTypes;
using Newtonsoft.Json.Linq;
using System.Xml.Linq;
using System.Linq;
using TorlaLin.Backup;
using TorlaLin.Forms.MainMenu;
using StartupPaths = ZalriVia.Common.Utilities.FileUtilities.StartupPaths;

namespace TorlaLin.Forms.Settings.Backup_Import
{
    /// <summary>
    /// The class is not declared partial, so mainMenuForm, PictureBox_ZalriViaForm and
    /// Graphics_ZalriViaForm, which are used here but not declared here, come from ZalriViaForm.
    /// </summary>
    public class BackupImportForm : ZalriViaForm
    {
        /// <summary>
        /// All five stay null until ButtonSettings assigns them, which is why the teardown code
        /// checks each one before using it.
        /// </summary>
        private Controls.PictureBoxButton BackupButton, ImportButton,  ImportAllButton, ImportLocalBackupButton, BackButton;

        /// <summary>
        /// Disposed by Dispose(bool) only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        // Constructor
        public BackupImportForm(MainMenu.MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            // Must be set before AddControlsAndCreateObjects, because every window, button and
            // label helper is reached through mainMenuForm.
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }

        // Methods
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                // Applies the window setup before any button is created or the label is drawn.
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
               
                ButtonSettings();
                LabelSettings();
            }
            catch (OutOfMemoryException ex)
            {
                // On OutOfMemoryException it shows the current managed memory and disposes
                // whatever was built. It then forces a collection and calls itself again, so
                // ButtonSettings recreates every button and subscribes its handler anew. Each
                // further failure repeats this cycle.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false).ToString());

                PictureBox_ZalriViaForm.Dispose();
                if(BackupButton != null){BackupButton.Dispose();}
                if(ImportButton != null){ImportButton.Dispose();}
                if(ImportAllButton != null){ImportAllButton.Dispose();}
                if(ImportLocalBackupButton != null){ImportLocalBackupButton.Dispose();}
                if(BackButton != null){BackButton.Dispose();}
                

                GC.Collect();
                // Lets finalizers of the objects disposed above run before the rebuild starts.
                GC.WaitForPendingFinalizers();

                ex.ToString();

                AddControlsAndCreateObjects();
            }

        }

        /// <summary>
        /// Called only after the next form has been opened. It disposes the picture box and
        /// buttons, detaches each Pressed handler, repeats the disposals, and then passes the form
        /// to UseFulDisposeMethods.CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()
        {
            if(PictureBox_ZalriViaForm != null){PictureBox_ZalriViaForm.Dispose();}
            if(BackupButton != null){BackupButton.Dispose();}
            if(ImportButton != null){ImportButton.Dispose();}
            if(ImportLocalBackupButton != null){ImportLocalBackupButton.Dispose();}
            if(BackButton != null){BackButton.Dispose();}

            // Removing a freshly created delegate still detaches the one added in ButtonSettings,
            // because delegate equality compares the target and the method.
            if (BackupButton != null)
            {BackupButton.Pressed -= new System.EventHandler(BackupButton_Pressed);}
            if (ImportButton != null)
            {ImportButton.Pressed -= new System.EventHandler(ImportButton_Pressed);}
            if (ImportAllButton != null)
            {ImportAllButton.Pressed -= new System.EventHandler(ImportAllButton_Pressed);}
            if (ImportLocalBackupButton != null)
            {ImportLocalBackupButton.Pressed -= new System.EventHandler(ImportLocalBackupButton_Pressed);}
            if (BackButton != null)
            {BackButton.Pressed -= new System.EventHandler(BackButton_Pressed);}

            if(PictureBox_ZalriViaForm != null){PictureBox_ZalriViaForm.Dispose();}
            if(BackupButton != null){BackupButton.Dispose();}
            if(ImportButton != null){ImportButton.Dispose();}
            if(ImportAllButton != null){ImportAllButton.Dispose();}
            if(ImportLocalBackupButton != null){ImportLocalBackupButton.Dispose();}
            if(BackButton != null){BackButton.Dispose();}

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Paints the text directly onto Graphics_ZalriViaForm, so there is no label control to
        /// dispose. The position is the form's Location offset by the tracking-label distances, and
        /// the 10pt font is scaled by AdjustToScreenSize.
        /// </summary>
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString
            (
                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop
            );            
        }

        /// <summary>
        /// Each settings button comes from GetSettingsButton, which receives this form, an image, a
        /// caption and a TypeOfButtonSettingsButton value. The handler is attached right after
        /// creation.
        /// </summary>
        private void ButtonSettings()
        {
            BackupButton = mainMenuForm.gmc.buttonMet.GetSettingsButton
            (
                mainMenuForm,
                this, 
                ImageFileRetriever.Backup_270x98(),
                mainMenuForm.allTextStrings.Navigation_Backup, 
                ButtonSettingsMethods.TypeOfButtonSettingsButton.BackUpButton
            );
            BackupButton.Pressed += new System.EventHandler(BackupButton_Pressed);


            // The caption is Navigation_Import and Machine_Machine joined by a single space.
            ImportButton = mainMenuForm.gmc.buttonMet.GetSettingsButton
            (
                mainMenuForm,
                this,
                ImageFileRetriever.import_270x98(),
                mainMenuForm.allTextStrings.Navigation_Import + " " + mainMenuForm.allTextStrings.Machine_Machine,
                ButtonSettingsMethods.TypeOfButtonSettingsButton.ImportButton
            );
            ImportButton.Pressed += new System.EventHandler(ImportButton_Pressed);


            ImportAllButton = mainMenuForm.gmc.buttonMet.GetSettingsButton
            (
                mainMenuForm,
                this,
                ImageFileRetriever.import_270x98(),
                mainMenuForm.allTextStrings.ProgramSettings_SystemImport,
                ButtonSettingsMethods.TypeOfButtonSettingsButton.ImportAllButton
            );
            ImportAllButton.Pressed += new System.EventHandler(ImportAllButton_Pressed);

            // The caption is a literal here, not a string from allTextStrings like the other
            // captions.
            ImportLocalBackupButton = mainMenuForm.gmc.buttonMet.GetSettingsButton
            (
                mainMenuForm,
                this,
                ImageFileRetriever.import_270x98(),
                "In-Machine Backup",
                ButtonSettingsMethods.TypeOfButtonSettingsButton.ImportZalriViaSettingsDatButton
            );
            ImportLocalBackupButton.Pressed += new System.EventHandler(ImportLocalBackupButton_Pressed);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new System.EventHandler(BackButton_Pressed);
        }

        /// <summary>
        /// Continues only if BackupFolder holds at least one backup. Backups in IsolationFolder
        /// alone lead to the NoFilesFound error.
        /// </summary>
        private void ImportLocalBackupButton_Pressed(object sender, EventArgs e)
        {
            if (BackupManager.GetBackupsCount(StartupPaths.BackupFolder) > 0)
            {
                string[] backups = BackupManager.GetBackups(StartupPaths.BackupFolder);
                string[] isolated = BackupManager.GetBackups(StartupPaths.IsolationFolder);

                // Concat keeps the order, so backup-folder entries come first. For example, 2
                // backups and 1 isolated backup give an array of 3 with the isolated one last.
                string[] concat = backups.Concat(isolated).ToArray();

                Import.WhichBackupToImportForm whichBackupToImportForm = new Import.WhichBackupToImportForm(mainMenuForm, concat);
                // The selection form is handed to WritePasswordForm with PasswordOne. This screen
                // stays open and is passed in as well.
                new WritePasswordForm(mainMenuForm, this, whichBackupToImportForm, WritePasswordForm.PasswordToUse.PasswordOne) { Visible = true }.Activate();
            }
            else
            {
                new Digging.Projects.GeneralErrorForm(this, ErrorState.NoFilesFound) { Visible = true }.Activate();
            }
        }

        private void BackupButton_Pressed(object sender, EventArgs e)
        {
           // Opens the backup preparation screen before closing this one.
           new ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.Backup.PrepareSystemBackupForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// SearchForExcavatorsToImport fills the ref variables. There are three outcomes: no USB
        /// drive, a USB drive with no machines, or machines found, which leads to
        /// ExcavatorImportForm.
        /// </summary>
        private void ImportButton_Pressed(object sender, EventArgs e)
        {
            try
            {
                // These defaults mean that if the search never sets bUSBAttached, the
                // NoUSBAttached error is shown.
                bool bUSBAttached = false;
                string[] sExcavatorsToImport = new string[0];
                int iExcavatorsFound = 0;
                string[] sBucketsToImport = new string[0];
                string[] sSensorsToImport = new string[0];

                BackupImportMethods.SearchForExcavatorsToImport
                (
                    mainMenuForm,
                    ref bUSBAttached,
                    ref iExcavatorsFound,
                    ref sExcavatorsToImport,
                    ref sBucketsToImport,
                    ref sSensorsToImport
                );

                if (bUSBAttached)
                {
                    if (iExcavatorsFound > 0)
                    {
                        new ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.ImportExcavator.ExcavatorImportForm(mainMenuForm, sExcavatorsToImport, sBucketsToImport, sSensorsToImport) { Visible = true }.Activate();
                        DisposeAndClose();
                    }
                    else
                    {
                        new Digging.Projects.GeneralErrorForm(this, ErrorState.NoFilesFound) { Visible = true }.Activate();
                    }
                }
                else
                {
                    new Digging.Projects.GeneralErrorForm(this, ErrorState.NoUSBAttached) { Visible = true }.Activate();
                }
            }
            catch(Exception ex)
            {
                // Any exception from the search or the form creation is ignored, and this screen
                // stays as it was.
                ex.ToString();
            }
        }

        /// <summary>
        /// Needs a USB drive, then lists its backup folders. One folder goes straight to the
        /// confirmation form, several go to a selection form, and none shows NoFilesFound.
        /// </summary>
        private void ImportAllButton_Pressed(object sender, EventArgs e)
        {
            try
            {
                string sUSBDriveLetter = "";

                // IsUSBDriveAttached also writes the drive letter into sUSBDriveLetter through the
                // ref parameter.
                if (StartupPaths.IsUSBDriveAttached(ref sUSBDriveLetter))
                {
                    string[] backups = UseFulIOMethods.GetAllBackUpFolders(sUSBDriveLetter);

                    if (backups.Length == 1)
                    {
                        // A trailing backslash is added to the single folder path. The
                        // multi-folder branch passes its paths without one.
                        Import.AreYouSureImportForm areYouSureImportForm = new Import.AreYouSureImportForm(mainMenuForm, backups[0]+"\\");
                        new WritePasswordForm(mainMenuForm, this, areYouSureImportForm, WritePasswordForm.PasswordToUse.PasswordOne) { Visible = true }.Activate();
                    }
                    else if (backups.Length > 1)
                    {
                        Import.WhichBackupToImportForm whichBackupToImportForm = new Import.WhichBackupToImportForm(mainMenuForm, backups);
                        new WritePasswordForm(mainMenuForm, this, whichBackupToImportForm, WritePasswordForm.PasswordToUse.PasswordOne) { Visible = true }.Activate();
                    }
                    else
                    {
                        new Digging.Projects.GeneralErrorForm(this, ErrorState.NoFilesFound) { Visible = true }.Activate();
                    }

                }
                else
                {
                    new Digging.Projects.GeneralErrorForm(this, ErrorState.NoUSBAttached) { Visible = true }.Activate();
                }
            }
            catch (Exception ex)
            {
                // Exceptions are ignored here in the same way as in ImportButton_Pressed.
                ex.ToString();
            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Returns to the program settings screen before this form is closed.
            new Hardware.ProgramSettingsForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets DPI scaling against 96 dpi and a base client size of 638x455.
        /// SetStandardWindowSettings runs later, in AddControlsAndCreateObjects.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "BackupImportForm";
            this.Text = "BackupImportForm";
            this.ResumeLayout(false);
        }
    }
}
