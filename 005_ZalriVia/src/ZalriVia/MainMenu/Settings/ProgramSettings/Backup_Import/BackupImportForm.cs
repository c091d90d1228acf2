/*
 * Settings screen with five buttons: Backup, import of one machine, import of everything, import
 * of a Settings.dat file, and Back. Backup, Back and a successful machine import open the next
 * screen and close this one. The two folder-based imports first look for an attached USB drive and
 * its backup folders, then show a confirmation or choice form behind a password form. This form
 * stays open in those cases. Missing drives or files open a GeneralErrorForm, and exceptions in
 * the import handlers are caught and dropped.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System . Windows . Forms ;
using System . Windows . Forms ;
using System . Windows . Forms ;
using System . Windows . Forms ;
using System . Windows . Forms ;
using System . Windows . Forms ;
using System . Windows . Forms ;
using System . Windows . Forms ;
using System . Windows . Forms ;
using System . Windows . Forms ;
using System . Windows . Forms ;
using System . Drawing ;
using System . Windows . Forms ;
using System . Windows . Forms ;
using System . Windows . Forms ;


namespace ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import
{
    internal class BackupImportForm : GraphicClasses.ZalriViaForm
    {
        #region Private Fields

        private GraphicClasses.PictureBoxButton BackupButton;
        private GraphicClasses.PictureBoxButton ImportButton;
        private GraphicClasses.PictureBoxButton ImportAllButton;
        private GraphicClasses.PictureBoxButton ImportZalriViaSettingsDatButton;
        private GraphicClasses.PictureBoxButton BackButton;

        private System.ComponentModel.IContainer components;

        #endregion Private Fields

        #region Private Constructors

        internal BackupImportForm(MainMenuForm mainMenuFormIncoming) {
            InitializeComponent();
            // mainMenuForm must be set before AddControlsAndCreateObjects, which reads it
            // throughout.
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }

        #endregion Private Constructors

        #region Internal Methods

        /// <summary>
        /// On OutOfMemoryException it shows two messages, including the memory in use, and disposes
        /// whatever parts were built. It forces a collection and waits for finalizers, then runs
        /// the whole setup again from the start, so a repeated failure repeats the same cycle.
        /// </summary>
        internal override void AddControlsAndCreateObjects() {
            try {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
            } catch ( OutOfMemoryException ) {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                PictureBox_ZalriViaForm.Dispose();
                if ( BackupButton != null ) { BackupButton.Dispose(); }
                if ( ImportButton != null ) { ImportButton.Dispose(); }
                if ( ImportAllButton != null ) { ImportAllButton.Dispose(); }
                if ( ImportZalriViaSettingsDatButton != null ) { ImportZalriViaSettingsDatButton.Dispose(); }
                if ( BackButton != null ) { BackButton.Dispose(); }

                GC.Collect();
                GC.WaitForPendingFinalizers();

                AddControlsAndCreateObjects();
            }
        }

        internal override void DisposeAndClose() {
            if ( PictureBox_ZalriViaForm != null ) { PictureBox_ZalriViaForm.Dispose(); }
            if ( BackupButton != null ) { BackupButton.Dispose(); }
            if ( ImportButton != null ) { ImportButton.Dispose(); }
            if ( ImportZalriViaSettingsDatButton != null ) { ImportZalriViaSettingsDatButton.Dispose(); }
            if ( BackButton != null ) { BackButton.Dispose(); }

            if ( BackupButton != null ) { BackupButton.Pressed -= new System.EventHandler(BackupButton_Pressed); }
            if ( ImportButton != null ) { ImportButton.Pressed -= new System.EventHandler(ImportButton_Pressed); }
            if ( ImportAllButton != null ) { ImportAllButton.Pressed -= new System.EventHandler(ImportAllButton_Pressed); }
            if ( ImportZalriViaSettingsDatButton != null ) { ImportZalriViaSettingsDatButton.Pressed -= new System.EventHandler(ImportZalriViaSettingsDatButton_Pressed); }
            if ( BackButton != null ) { BackButton.Pressed -= new System.EventHandler(BackButton_Pressed); }

            if ( PictureBox_ZalriViaForm != null ) { PictureBox_ZalriViaForm.Dispose(); }
            if ( BackupButton != null ) { BackupButton.Dispose(); }
            if ( ImportButton != null ) { ImportButton.Dispose(); }
            if ( ImportAllButton != null ) { ImportAllButton.Dispose(); }
            if ( ImportZalriViaSettingsDatButton != null ) { ImportZalriViaSettingsDatButton.Dispose(); }
            if ( BackButton != null ) { BackButton.Dispose(); }

            // The form is closed through the shared helper only after the Pressed handlers have
            // been unhooked above.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #endregion Internal Methods

        #region Protected Methods

        protected override void Dispose(bool disposing) {
            if ( disposing && ( components != null ) ) { components.Dispose(); }
            base.Dispose(disposing);
        }

        #endregion Protected Methods

        #region Private Methods

        private void InitializeComponent() {
            this.SuspendLayout();
            //
            // BackupImportForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "BackupImportForm";
            this.Text = "BackupImportForm";

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Draws the machine mode text straight onto the form's graphics at the form's Location
        /// plus the side and top offsets from graphicParameters, with the font scaled to the
        /// screen.
        /// </summary>
        private void LabelSettings() {
            Graphics_ZalriViaForm.DrawString(
                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f),
                new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        /// <summary>
        /// Each button is built from an image, a caption and a button type. Every Pressed handler
        /// is attached right after its button, except ImportAll, which is attached after the
        /// Settings.dat button.
        /// </summary>
        private void ButtonSettings() {
            BackupButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(
                mainMenuForm,
                this,
                CalriLio.PNGImageNamed.Backup_270x98(),
                mainMenuForm.allTextStrings.Navigation_Backup,
                GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.TypeOfButtonSettingsButton.BackUpButton);

            BackupButton.Pressed += new System.EventHandler(BackupButton_Pressed);

            ImportButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(
                mainMenuForm,
                this,
                CalriLio.PNGImageNamed.import_270x98(),
                mainMenuForm.allTextStrings.Navigation_Import + " " + mainMenuForm.allTextStrings.Machine_Machine,
                GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.TypeOfButtonSettingsButton.ImportButton);

            ImportButton.Pressed += new System.EventHandler(ImportButton_Pressed);

            ImportAllButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(
                mainMenuForm,
                this,
                CalriLio.PNGImageNamed.import_270x98(),
                mainMenuForm.allTextStrings.ProgramSettings_SystemImport,
                GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.TypeOfButtonSettingsButton.ImportAllButton);

            ImportZalriViaSettingsDatButton = mainMenuForm.gmc.buttonMet.GetSettingsButton(
                mainMenuForm,
                this,
                CalriLio.PNGImageNamed.import_270x98(),
                "Settings.dat",
                GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.TypeOfButtonSettingsButton.ImportZalriViaSettingsDatButton);

            ImportZalriViaSettingsDatButton.Pressed += new System.EventHandler(ImportZalriViaSettingsDatButton_Pressed);

            ImportAllButton.Pressed += new System.EventHandler(ImportAllButton_Pressed);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new System.EventHandler(BackButton_Pressed);
        }

        #region Event Handlers

        /// <summary>
        /// Needs exactly one backup folder on the drive. With one, the confirmation form gets that
        /// folder and is shown behind the first password. With several it reports NotValid, unlike
        /// Import All, which offers a choice, and with none it reports NoFilesFound.
        /// </summary>
        private void ImportZalriViaSettingsDatButton_Pressed(object sender, System.EventArgs e) {
            try {
                String drive = "";
                // drive is filled through ref when a USB disk is found; it is used only after that
                // check passes.
                if ( BribeNia.PathsNeededForStartup.IsUSBHardDiskAttached(ref drive) == false ) {
                    new GeneralErrorForm(this, ErrorState.NoUSBAttached) { Visible = true }.Activate();
                    return;
                }

                String[] backupFolders = UseFulIOMethods.GetAllBackUpFolders(drive);

                if ( backupFolders.Length == 1 ) {
                    Import.AreYouSureSettingsDatForm areYouSureIm = new Import.AreYouSureSettingsDatForm(mainMenuForm,
                        backupFolders[0] + "\\");

                    new WritePasswordForm(mainMenuForm, this, areYouSureIm, WritePasswordForm.PasswordToUse.PasswordOne)
                    { Visible = true }.Activate();
                } else if ( backupFolders.Length > 1 ) {
                    new GeneralErrorForm(this, ErrorState.NotValid) { Visible = true }.Activate();
                    return;
                } else {
                    new GeneralErrorForm(this, ErrorState.NoFilesFound) { Visible = true }.Activate();
                    return;
                }
            } catch ( Exception exc ) {
                exc.ToString();
                return;
            }
        }

        /// <summary>
        /// Opens the backup preparation form before closing this one.
        /// </summary>
        private void BackupButton_Pressed(object sender, System.EventArgs e) {
            new Backup.PrepareSystemBackupForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// SearchForExcavatorsToImport fills the drive flag, the count and three arrays through
        /// ref. The drive check comes first, then a count of zero or less is reported as
        /// NoFilesFound. Only on success does it pass the three arrays to ExcavatorImportForm and
        /// close this form.
        /// </summary>
        private void ImportButton_Pressed(object sender, System.EventArgs e) {
            try {
                Boolean driveFound = false;
                String[] paths = new String[0];
                int numberOfExcavators = 0;
                String[] FullNames = new String[0];
                String[] NameOnlyNoPath = new String[0];
                WorkerThread_BackupImportMethods.BackupImportMethods.SearchForExcavatorsToImport(mainMenuForm,
                       ref driveFound,
                       ref numberOfExcavators,
                       ref paths,
                       ref FullNames,
                       ref NameOnlyNoPath);

                if ( driveFound == false ) {
                    new GeneralErrorForm(this, ErrorState.NoUSBAttached) { Visible = true }.Activate();
                    return;
                }
                if ( numberOfExcavators <= 0 ) {
                    new GeneralErrorForm(this, ErrorState.NoFilesFound) { Visible = true }.Activate();
                    return;
                }

                new ImportExcavator.ExcavatorImportForm(mainMenuForm,
                    paths,
                    FullNames,
                    NameOnlyNoPath) { Visible = true }.Activate();
                DisposeAndClose();
            } catch ( Exception exc ) {
                exc.ToString();
                return;
            }
        }

        /// <summary>
        /// Like the Settings.dat import, but several backup folders lead to WhichBackupToImportForm
        /// behind the first password instead of an error. A single folder leads to
        /// AreYouSureImportForm with a trailing backslash added.
        /// </summary>
        private void ImportAllButton_Pressed(object sender, System.EventArgs e) {
            try {
                String drive = "";
                if ( BribeNia.PathsNeededForStartup.IsUSBHardDiskAttached(ref drive) == false ) {
                    new GeneralErrorForm(this, ErrorState.NoUSBAttached) { Visible = true }.Activate();
                    return;
                }

                String[] backupFolders = UseFulIOMethods.GetAllBackUpFolders(drive);

                if ( backupFolders.Length == 1 ) {
                    Import.AreYouSureImportForm areYouSureIm = new Import.AreYouSureImportForm(mainMenuForm,
                        backupFolders[0] + "\\");

                    new WritePasswordForm(mainMenuForm, this, areYouSureIm, WritePasswordForm.PasswordToUse.PasswordOne)
                    { Visible = true }.Activate();
                } else if ( backupFolders.Length > 1 ) {
                    Import.WhichBackupToImportForm importWindow = new Import.WhichBackupToImportForm(mainMenuForm, backupFolders);

                    new WritePasswordForm(mainMenuForm, this, importWindow, WritePasswordForm.PasswordToUse.PasswordOne)
                    { Visible = true }.Activate();
                } else {
                    new GeneralErrorForm(this, ErrorState.NoFilesFound) { Visible = true }.Activate();
                    return;
                }
            } catch ( Exception exc ) {
                exc.ToString();
                return;
            }
        }

        /// <summary>
        /// Returns to ProgramSettingsForm before closing this form.
        /// </summary>
        private void BackButton_Pressed(object sender, System.EventArgs e) {
            new ProgramSettingsForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }

        #endregion Event Handlers

        #endregion Private Methods
    }
}
