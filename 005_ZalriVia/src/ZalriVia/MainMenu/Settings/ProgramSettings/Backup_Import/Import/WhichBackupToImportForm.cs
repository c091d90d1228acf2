/*
 * Lists the backup folders it is given and lets the user pick one to import. Each path in the
 * array becomes one list item in the same order, so a list index is also an index into the array.
 * Use hands the chosen path to the import confirmation screen, and Back returns to the backup and
 * import screen. Both then release the buttons and picture box and close this form. If building
 * the screen runs out of memory, it collects garbage and builds it again.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using ZalriVia.GraphicClasses;

using ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.Export;
using ZalriVia.StartupUpdateCE.AllowZalriViaToUpdate;
using ZalriVia.StartupUpdateCE;


namespace ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.Import
{
    internal class WhichBackupToImportForm : ZalriViaForm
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
            this.Name = "WhichBackupToImportForm";
            this.Text = "WhichBackupToImportForm";
            this.ResumeLayout(false);
        }

        #endregion

        private PictureBoxButton UseButton;
        private PictureBoxButton BackButton;
        /// <summary>
        /// Backup paths behind the list; the array is indexed directly by the list's selected
        /// index.
        /// </summary>
        private string[] sToCopyFrom;
        private GraphicClasses.OneColumnListBox listBox;

        internal WhichBackupToImportForm(MainMenuForm mainMenuFormIncoming, string[] sToCopyFromIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sToCopyFrom = sToCopyFromIncoming;
            AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
                ButtonSettings();
                listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Navigation_Import, "", mainMenuForm);

                //gennemgår alle backups i folderen
                for (int a = 0; a < sToCopyFrom.Length; a++)
                {
                    // Each item shows the text GetDirectory returns for its path, while the full
                    // path stays in sToCopyFrom for the import.
                    listBox.AddItem(UsefulStringMethods.GetDirectory(sToCopyFrom[a]));
                }

                // With at least one backup, the first one is preselected; with none, the empty
                // list is only drawn.
                if (listBox.NumberOfItems > 0)
                    listBox.SelectedIndex = 0;
                else
                    listBox.DrawListBox();
            }
            catch (System.OutOfMemoryException)
            {
                // Shows memory use, disposes the picture box and buttons built so far, collects
                // garbage and rebuilds the screen by calling itself.
                MessageBox.Show("OutOfMemoryException caught! Attempting to collect garbage and restart AddControlsAndCreateObjects().");
                MessageBox.Show("TotalMemory usage [bytes] prior to GC.Collect() =" + GC.GetTotalMemory(false));
                PictureBox_ZalriViaForm.Dispose();
                if (UseButton != null)
                    UseButton.Dispose();
                if (BackButton != null)
                    BackButton.Dispose();
                GC.Collect();
                GC.WaitForPendingFinalizers();
                AddControlsAndCreateObjects();
            }
        }

        internal override void DisposeAndClose()
        {
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
            if (UseButton != null)
                UseButton.Dispose();
            if (BackButton != null)
                BackButton.Dispose();

            //lukker selve vinduet ned
            if (UseButton != null)
                UseButton.Pressed -= new EventHandler(UseButton_Pressed);
            if (BackButton != null)
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);

            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
            if (UseButton != null)
                UseButton.Dispose();
            if (BackButton != null)
                BackButton.Dispose();
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        //zinitialiserings metoder

        #region Label settings
        private void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_10f), new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor), this.Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide, this.Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_ImportYesNoText, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 80, mainMenuForm.graphicParameters.AreYouSureLabelWidth, mainMenuForm.graphicParameters.AreYouSureLabelHeight)));
            Graphics_ZalriViaForm.DrawString(mainMenuForm.allTextStrings.ProgramSettings_WarningCurrentSettingsWillBeOverwrittenText, SizeAndLocationClass.AdjustToScreenSize(FontClass.Font_Regular_16f), new SolidBrush(mainMenuForm.graphicParameters.TellWhatToDoLabelForeColor), SizeAndLocationClass.AdjustToScreenSize(new RectangleF(mainMenuForm.graphicParameters.TellWhatToDoLabelDistanceFromSide, 350, mainMenuForm.graphicParameters.AreYouSureLabelWidth, mainMenuForm.graphicParameters.AreYouSureLabelHeight)));
        }
        #endregion

        private void ButtonSettings()
        {
            // Use and Back buttons with their handlers; DisposeAndClose detaches both.
            UseButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            UseButton.Pressed += new EventHandler(UseButton_Pressed);
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Going back drops this list, and the backup and import screen is built anew.
            BackupImportForm backupImportForm = new BackupImportForm(mainMenuForm);
            backupImportForm.Visible = true;
            backupImportForm.Activate();
            DisposeAndClose();
        }

        private void UseButton_Pressed(object sender, EventArgs e)
        {
            // Rejects an index outside the array, which also covers an empty backup list: with no
            // paths, every index fails the check and the press does nothing.
            if (listBox.SelectedIndex < 0 || listBox.SelectedIndex >= sToCopyFrom.Length)
                return;

            // Opens the import confirmation screen with the full path of the chosen backup, not
            // the shortened list text.
            AreYouSureImportForm areYouSureForm = new AreYouSureImportForm(mainMenuForm, sToCopyFrom[listBox.SelectedIndex]);
            areYouSureForm.Visible = true;
            areYouSureForm.Activate();
            DisposeAndClose();
        }
    }
}
