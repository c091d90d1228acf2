/*
 * Second wizard step of a documentation export, where the user picks how documentation files are
 * chosen: single files, today, changed last week or changed over a chosen number of days. Next
 * writes the choice into the shared ExportDocSettings, then opens the number-of-days form for the
 * last option or the document-type selection otherwise. Back returns to the earlier step that
 * matches the transfer target stored in the same settings. Either move closes this form.
 */
using System;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.Settings.Hardware;
using TorlaLin.Forms.MainMenu;
using TorlaLin.HelpClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.Export;

namespace TorlaLin.Forms.Digging.Documentation
{
    /// <summary>
    /// The same ExportDocSettings instance is handed from step to step, so each form adds its own
    /// choice to it.
    /// </summary>
    public class ExportDocumentionForm : ZalriViaForm
    {
        ZalriViaProjectsValues.ToReturnTo toReturnTo;
        PictureBoxButton BackButton;
        PictureBoxButton NextButton;
        OneColumnListBox listBox;
        /// <summary>
        /// Shared export settings: this form writes wayToChooseExportDoc and reads whereToTransfer,
        /// and the same object is passed to the next form.
        /// </summary>
        ExportDocSettings exportDocSettings;
        string sProjectName;
        private System.ComponentModel.IContainer components;
        #region "Windows Form Designer generated code"

        public ExportDocumentionForm(MainMenuForm mainMenuFormIncoming, string sProjectNameIncoming,
            ZalriViaProjectsValues.ToReturnTo toReturnToIncoming, ExportDocSettings exportDocSettings)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            toReturnTo = toReturnToIncoming;
            mainMenuForm = mainMenuFormIncoming;
            sProjectName = sProjectNameIncoming;
            this.exportDocSettings = exportDocSettings;

            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += NextButton_Pressed;

            listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Project_ExportFiles,
                mainMenuForm.allTextStrings.Project_NoProject, mainMenuForm);

            // The order of these four items must match the index mapping in SetTypeOfExportDoc and
            // the index-3 check in NextButton_Pressed.
            listBox.AddItem(mainMenuForm.allTextStrings.Project_SingleFiles);
            listBox.AddItem(mainMenuForm.allTextStrings.Project_Today);
            listBox.AddItem(mainMenuForm.allTextStrings.Project_ChangedLastWeek);
            listBox.AddItem(mainMenuForm.allTextStrings.Project_ChangedSelectedDays);
            // Preselecting the first item makes sure Next always has a valid index.
            listBox.SelectedIndex = 0;
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            SetTypeOfExportDoc(listBox.SelectedIndex);
            // Index 3 is the changed-over-selected-days option, which first needs the number of
            // days.
            if (listBox.SelectedIndex == 3)
            {
                NumberOfDaysForm inputNewFileForm = new NumberOfDaysForm(mainMenuForm, sProjectName,
                    exportDocSettings, toReturnTo);
                inputNewFileForm.Visible = true;
                inputNewFileForm.Activate();

            }
            else
            {
                SelectTypeOfDocToExportForm selectTypeOfDocToExportForm = new SelectTypeOfDocToExportForm(mainMenuForm,
                    sProjectName, exportDocSettings, toReturnTo);
                selectTypeOfDocToExportForm.Visible = true;
                selectTypeOfDocToExportForm.Activate();
            }
            DisposeAndClose();
        }

        /// <summary>
        /// Maps list positions 0 to 3 onto the export modes; any other index leaves the current
        /// mode unchanged.
        /// </summary>
        private void SetTypeOfExportDoc(int iNumberIncoming)
        {
            switch (iNumberIncoming)
            {
                case 0:
                    exportDocSettings.wayToChooseExportDoc = WayToChooseExportDoc.Single;
                    break;
                case 1:
                    exportDocSettings.wayToChooseExportDoc = WayToChooseExportDoc.LastDay;
                    break;
                case 2:
                    exportDocSettings.wayToChooseExportDoc = WayToChooseExportDoc.LastWeek;
                    break;
                case 3:
                    exportDocSettings.wayToChooseExportDoc = WayToChooseExportDoc.NumberOfDays;
                    break;
            }
        }
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Back goes to the transfer-target form for USB export and to web-site selection for
            // web database export; any other target leaves this form open.
            switch (exportDocSettings.whereToTransfer)
            {
                case WhereToTransfer.USBStick:
                    ExportDocumentionToUSBOrInternetForm exportDocumentionToUSBOrInternetForm =
                        new ExportDocumentionToUSBOrInternetForm(mainMenuForm, sProjectName,
                            toReturnTo);
                    exportDocumentionToUSBOrInternetForm.Visible = true;
                    exportDocumentionToUSBOrInternetForm.Activate();
                    DisposeAndClose();
                    break;
                case WhereToTransfer.ZalriViaWebDatabase:
                    SelectSiteFromInternetDocumentationForm selectSiteFromInternetDocumentationForm =
                        new SelectSiteFromInternetDocumentationForm(mainMenuForm, exportDocSettings, sProjectName, toReturnTo);
                        selectSiteFromInternetDocumentationForm.Visible = true;
                        selectSiteFromInternetDocumentationForm.Activate();
                        DisposeAndClose();
                    break;
            }
        }

        /// <summary>
        /// Detaches the button handlers, then disposes the picture box, both buttons and the list
        /// before closing the form.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
                BackButton.Pressed -= BackButton_Pressed;
            if (NextButton != null)
                NextButton.Pressed -= NextButton_Pressed;
            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null)
                BackButton.Dispose();
            if (NextButton != null)
                NextButton.Dispose();
            if (listBox != null)
                listBox.Dispose();
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.SuspendLayout();
            // 
            // ExportDocumentionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ExportDocumentionForm";
            this.Text = "ExportDocumentionForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
