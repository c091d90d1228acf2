/*
 * Asks whether a background map that already exists for the project should be overwritten by the
 * file chosen for import. The question is drawn from the file name without its extension, followed
 * by an overwrite prompt. Yes deletes the stored map of that name, starts the import progress
 * window with the same file, USB file list and navigation targets, then closes both the import
 * list form and this dialog. No brings the import list form back to the front and closes only this
 * dialog.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

using ZalriVia.GraphicClasses;
using System.IO;
using ZalriVia.MainMenu.ZalriVia_NewProjects_Digging.ZalriVia_Setup;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.BackGroundMap
{
    class OverwriteBackGroundMapYesNoForm : ZalriViaForm
    {
        #region Variables
        /// <summary>
        /// Full path of the chosen file; its name without extension is both the shown map name and
        /// the name passed for deletion.
        /// </summary>
        string sFileNameWithPath;
        PictureBoxButton YesButton, NoButton;
        /// <summary>
        /// Import list form that opened this dialog; it is closed on Yes and made active again on
        /// No.
        /// </summary>
        ImportZalriViaBackGroundMapFilesForm zalriViaForm;
        string sProjectName;

        /// <summary>
        /// The file list and navigation targets are not used here; they are handed on unchanged to
        /// the import progress window.
        /// </summary>
        string[] saProjectFilesOnUSB;
        ToGoToWhenBackPushed toGoWhenBackPushed;
        ZalriViaProjectsValues.ToReturnTo toReturnTo;
        #endregion

        System.ComponentModel.IContainer components;

        #region constructor
        internal OverwriteBackGroundMapYesNoForm(
            MainMenuForm mainMenuFormIncoming,
            ImportZalriViaBackGroundMapFilesForm zalriViaFormIncoming,
             string sProjectNameIncoming,
            string sFileNameIncoming,
            string[] saProjectFilesOnUSBIncoming,
            ToGoToWhenBackPushed toGoWhenBackPushedIncoming,
            ZalriViaProjectsValues.ToReturnTo toReturnToIncoming)
        {
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.zalriViaForm = zalriViaFormIncoming;
            this.sProjectName = sProjectNameIncoming;
            this.sFileNameWithPath = sFileNameIncoming;

            this.toReturnTo = toReturnToIncoming;

            this.saProjectFilesOnUSB = saProjectFilesOnUSBIncoming;
            this.toGoWhenBackPushed = toGoWhenBackPushedIncoming;
            AddControlsAndCreateObjects();
        }
        #endregion

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawYesNoText(
                Graphics_ZalriViaForm,
                Path.GetFileNameWithoutExtension(this.sFileNameWithPath) +
                " " +
                mainMenuForm.allTextStrings.Project_AlreadyExistOverWrite,
                mainMenuForm);
            
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(
                mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                Graphics_ZalriViaForm,
                mainMenuForm);

            //Initiate buttons
            YesButton = mainMenuForm.gmc.buttonMet.GetRegularYesButton(mainMenuForm, this);
            YesButton.Pressed += new EventHandler(YesButton_Pressed);

            NoButton = mainMenuForm.gmc.buttonMet.GetNoButtonWithOutCross(mainMenuForm, this);
            NoButton.Pressed += new EventHandler(NoButton_Pressed);
        }

        /// <summary>
        /// Deletes the stored map first, so the import that follows writes a fresh map under the
        /// same name. It then passes false, so the import runs as a plain background map rather
        /// than a line and point project.
        /// </summary>
        void YesButton_Pressed(object sender, EventArgs e)
        {
            //Delete the File
            this.mainMenuForm.zalriViaProjectSettingsIO.DeleteBackGroundMap(
                this.sProjectName,
                Path.GetFileNameWithoutExtension(this.sFileNameWithPath),
                true);

            //Show Window with XML Reading
            new ShowWhenImportingBackGroundMapForm(
                this.mainMenuForm,
                this.sFileNameWithPath,
                this.saProjectFilesOnUSB,
                this.toGoWhenBackPushed,
                this.toReturnTo,
                this.sProjectName,
                false) { Visible = true }.Activate();

            // The import list form is closed only after the progress window is shown, since the
            // progress window chooses the next window when reading ends.
            this.zalriViaForm.DisposeAndClose();

            DisposeAndClose();
        }

        void NoButton_Pressed(object sender, EventArgs e)
        {
            // The import list form is made visible, enabled and active again, and only this dialog
            // closes.
            this.zalriViaForm.Visible = true;
            this.zalriViaForm.Enabled = true;
            this.zalriViaForm.Activate();

            DisposeAndClose();
        }

        /// <summary>
        /// Unhooks both handlers, then disposes the picture box and buttons before closing the
        /// form.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (this.YesButton != null)
            {
                this.YesButton.Pressed -= new EventHandler(YesButton_Pressed);
            }

            if (this.NoButton != null)
            {
                this.NoButton.Pressed -= new EventHandler(this.NoButton_Pressed);
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }

            if (this.YesButton != null)
            {
                YesButton.Dispose();
            }

            if (this.NoButton != null)
            {
                NoButton.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }





        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "OverwriteBackGroundMapYesNoForm";
            this.Text = "OverwriteBackGroundMapYesNoForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
