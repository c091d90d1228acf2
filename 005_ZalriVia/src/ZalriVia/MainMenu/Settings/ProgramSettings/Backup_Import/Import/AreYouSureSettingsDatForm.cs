/*
 * Asks the user to confirm that the settings file from a chosen backup should replace the current
 * one. The constructor stores the backup folder path and builds the screen: standard window
 * settings, yes and no buttons, and three drawn texts. Yes copies the settings file over the
 * current one and opens the success screen. No returns to the backup and import screen. Either way
 * DisposeAndClose releases the picture box and buttons and closes this form.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using ZalriVia.GraphicClasses;

using ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.Export;
using ZalriVia.StartupUpdateCE.AllowZalriViaToUpdate;
using ZalriVia.StartupUpdateCE;
using System.IO;
namespace ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.Import
{
    internal class AreYouSureSettingsDatForm : ZalriViaForm
    {
        #region Kode der er tilføjet af designeren

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // AutoScaleDimensions
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "AreYouSureSettingsDatForm";
            this.Text = "AreYouSureSettingsDatForm";
            this.ResumeLayout(false);
        }

        #endregion
        private PictureBoxButton YesButton;
        private PictureBoxButton NoButton;
        /// <summary>
        /// Backup folder path; it is joined to the file name by plain concatenation, so it must end
        /// with a path separator, e.g. a folder "B\" gives "B\ZalriVia_Settings.dat".
        /// </summary>
        private string sToCopyFrom;
        internal AreYouSureSettingsDatForm(MainMenuForm mainMenuFormIncoming, string sToCopyFromIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sToCopyFrom = sToCopyFromIncoming;
            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            // If building the screen runs out of memory, the catch shows the memory in use and
            // disposes whatever picture box and buttons were already made. It then forces a full
            // collection and finalizer run, and builds the whole screen again by calling itself.
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                LabelSettings();
            }
            catch (System.OutOfMemoryException)
            {
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                PictureBox_ZalriViaForm.Dispose();
                if (YesButton != null)
                    YesButton.Dispose();
                if (NoButton != null)
                    NoButton.Dispose();
                // WaitForPendingFinalizers after Collect lets finalizers of the just-disposed
                // objects run before the retry allocates again.
                GC.Collect();
                GC.WaitForPendingFinalizers();
                AddControlsAndCreateObjects();
            }
        }

        internal override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
            if (YesButton != null)
                YesButton.Dispose();
            if (NoButton != null)
                NoButton.Dispose();

            //lukker selve vinduet ned
            if (YesButton != null)
                YesButton.Pressed -= new EventHandler(YesButton_Pressed);
            if (NoButton != null)
                NoButton.Pressed -= new EventHandler(NoButton_Pressed);

            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
            if (YesButton != null)
                YesButton.Dispose();
            if (NoButton != null)
                NoButton.Dispose();
            // Closes and releases the form itself after its parts.
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #region Metoder til initialisering

        //zinitialiserings metoder

        #region Label settings
        private void LabelSettings()
        {
            // Mode text of the current machine at the top, offset from the form's location by the
            // tracking-label margins.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
            // The question text is placed at height 80 and the overwrite warning at 350, both
            // values before scaling by AdjustToScreenSize.
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_ImportYesNoText, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 80, mainMenuForm.graphicParameters.AreYouSureLabelWidth, mainMenuForm.graphicParameters.AreYouSureLabelHeight)));
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_WarningCurrentSettingsWillBeOverwrittenText, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 350, mainMenuForm.graphicParameters.AreYouSureLabelWidth, mainMenuForm.graphicParameters.AreYouSureLabelHeight)));
        }
        #endregion

        private void ButtonSettings()
        {
            // Yes and no buttons come from the shared button methods; DisposeAndClose detaches
            // their handlers.
            YesButton = mainMenuForm.gmc.buttonMet.GetYesButton(mainMenuForm, this);
            YesButton.Pressed += new EventHandler(YesButton_Pressed);
            NoButton = mainMenuForm.gmc.buttonMet.GetNoButton(mainMenuForm, this);
            NoButton.Pressed += new EventHandler(NoButton_Pressed);
        }
        #endregion

        private void YesButton_Pressed(object sender, EventArgs e)
        {
            //Vælger at overskrive filen
            string fromDatDirectory = sToCopyFrom + "ZalriVia_Settings.dat";
            // The target is the program folder joined the same way, so the copy replaces the live
            // settings file of the same name.
            string toDatDirectory = BribeNia.PathsNeededForStartup.ZalriViaFolder + "ZalriVia_Settings.dat";
            // The true argument overwrites the current settings file; if the backup has no such
            // file, Copy throws, the message is shown and the success screen is never shown.
            try
            {
                File.Copy(fromDatDirectory, toDatDirectory, true);
            }
            catch (IOException ex)
            {
                MessageBox.Show(ex.Message);
                return;
            }

            // The success screen is opened only after the copy has succeeded.
            SystemImportSuccessfulForm successfulForm = new SystemImportSuccessfulForm(mainMenuForm);
            successfulForm.Visible = true;
            successfulForm.Activate();
            DisposeAndClose();
        }

        private void NoButton_Pressed(object sender, EventArgs e)
        {
            // Declining leaves the settings file untouched and returns to the backup and import
            // screen.
            BackupImportForm backupImportForm = new BackupImportForm(mainMenuForm);
            backupImportForm.Visible = true;
            backupImportForm.Activate();
            DisposeAndClose();
        }


    }
}
