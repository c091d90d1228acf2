/*
 * One step of the export wizard: the user chooses Kof or CSV for the documentation export. A
 * single ExportDocSettings object is passed from form to form, and this step fills in its type and
 * its USB path. Next checks for an export target, either a USB drive or the web database setting.
 * It then opens single-file selection or goes straight to the exporting form, depending on
 * wayToChooseExportDoc. Back returns to the form that came before, which depends on that same
 * setting.
 */
using ToReturnTo = TorlaLin.HelpClasses.ZalriViaProjectsValues.ToReturnTo;
using ZalriVia;
using TorlaLin.Documentation;
using TorlaLin.Enums;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Text;
using System;
using System.ComponentModel;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.Export;
using static TorlaLin.HelpClasses.ZalriViaProjectsValues;

namespace TorlaLin.Forms.Digging.Documentation
{
    public class SelectTypeOfDocToExportForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;

        private IContainer components = null;

        private PictureBoxButton NextButton;
        private OneColumnListBox listBox;

        private ExportDocSettings exportDocSettings;
        /// <summary>
        /// These three values are only carried along and passed to whichever form opens next.
        /// </summary>
        private string sProjectName;
        private ToReturnTo toReturnTo;

        public SelectTypeOfDocToExportForm(MainMenuForm mainMenuFormIncoming, string sProjectNameIncoming, ExportDocSettings exportDocSettingsIncoming, ToReturnTo toReturnToIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            this.sProjectName = sProjectNameIncoming;
            this.exportDocSettings = exportDocSettingsIncoming;
            this.toReturnTo = toReturnToIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Window settings and the tracking header are applied before the controls are added. The
        /// list box starts on item 0, so Next always has a valid index.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;

            NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            NextButton.Pressed += NextButton_Pressed;

            listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Documentation_ExportASType, mainMenuForm.allTextStrings.Project_NoProject, mainMenuForm);
            // Index 0 is Kof and index 1 is CSV; NextButton_Pressed maps these indices back to
            // TypesOfDocToExport.
            listBox.AddItem(mainMenuForm.allTextStrings.Documentation_Kof);
            listBox.AddItem(AllTextStrings_NotNeedingTranslation.Files_CSV);

            listBox.SelectedIndex = 0;
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // Disabled at once so repeated presses cannot open several follow-up forms. If no USB
            // drive is found, it stays disabled while the error form is shown.
            this.Enabled = false;

            // KOF or CSV return value
            switch (listBox.SelectedIndex)
            {
                case 0: exportDocSettings.typesOfDocToExport = TypesOfDocToExport.Kof; break;
                case 1: exportDocSettings.typesOfDocToExport = TypesOfDocToExport.csv; break;
            }

            /////// check USB
            bool bUSBAttached = false;
            string[] allUsbs = { };
            string sUSBPath = "";
            // The drive check always runs, and its path is stored even when the target is the web
            // database; only the result is then overridden.
            bUSBAttached = ZalriVia.Common.Utilities.FileUtilities.StartupPaths.IsUSBDriveAttached(ref sUSBPath);
            exportDocSettings.sUSBPath = sUSBPath;
            // A web database export needs no drive, so the missing USB check is treated as passed.
            if (exportDocSettings.whereToTransfer == WhereToTransfer.ZalriViaWebDatabase)
            {
                bUSBAttached = true;
            }
            if (!bUSBAttached)
            {
                GeneralErrorForm fileErrorForm = new GeneralErrorForm(this, ErrorState.NoUSBAttached);
                fileErrorForm.Visible = true;
                fileErrorForm.Activate();
                return;
            }

            // Single sends the user on to pick one file. Any other way of choosing goes straight
            // to the exporting form with the settings as they are.
            if (exportDocSettings.wayToChooseExportDoc == WayToChooseExportDoc.Single)
            {
                SelectSingleFileToExportForm estd = new SelectSingleFileToExportForm(mainMenuForm, sProjectName, exportDocSettings, toReturnTo);
                estd.Visible = true;
                estd.Activate();

                DisposeAndClose();
            }
            else
            {
                ShowExportingDocumentationForm estd = new ShowExportingDocumentationForm(mainMenuForm, sProjectName, exportDocSettings, toReturnTo);
                estd.Visible = true;
                estd.Activate();

                DisposeAndClose();
            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Back returns to the step the wizard came from: the day-count form for NumberOfDays,
            // otherwise the export overview.
            if (exportDocSettings.wayToChooseExportDoc == WayToChooseExportDoc.NumberOfDays)
            {
                NumberOfDaysForm estd = new NumberOfDaysForm(mainMenuForm, sProjectName, exportDocSettings, toReturnTo);
                estd.Visible = true;
                estd.Activate();
            }
            else
            {
                ExportDocumentionForm EextDraw = new ExportDocumentionForm(mainMenuForm, sProjectName, toReturnTo, exportDocSettings);
                EextDraw.Visible = true;
                EextDraw.Activate();
            }

            DisposeAndClose();
        }

        /// <summary>
        /// Unhooks both handlers before disposing the buttons, list box and picture box, and only
        /// then closes the form.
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            base.ClientSize = new System.Drawing.Size(638, 455);
            base.Name = "SelectTypeOfDocToExportForm";
            this.Text = "SelectTypeOfDocToExportForm";
            this.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
