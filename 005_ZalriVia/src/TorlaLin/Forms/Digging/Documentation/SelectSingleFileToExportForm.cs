/*
 * A wizard step for exporting a single documentation file, listing every documentation on the
 * device newest first with its change date. On Next, the chosen name is stored in the export
 * settings, the project containing it is looked up across all projects, and the USB drive path is
 * recorded. A missing USB stick stops the USB target with an error, while the web database target
 * skips that requirement. Either way, the next step is ShowExportingDocumentationForm. Back
 * returns to SelectTypeOfDocToExportForm with the same settings.
 */
using ToReturnTo = TorlaLin.HelpClasses.ZalriViaProjectsValues.ToReturnTo;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using ZalriVia;
using ZalriVia.Common.Utilities.FileUtilities;

using System;
using System.Windows.Forms;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.Export;
using static TorlaLin.HelpClasses.ZalriViaProjectsValues;

namespace TorlaLin.Forms.Digging.Documentation
{
    public class SelectSingleFileToExportForm : ZalriViaForm
    {
        #region Fields & Constructor

        private ToReturnTo toReturnTo;

        private PictureBoxButton BackButton, NextButton;
        /// <summary>
        /// Has two columns, the documentation name and its change date; row i in both columns
        /// refers to the same documentation.
        /// </summary>
        private TwoColumnListBox listBox;

        private ExportDocSettings exportDocSettings;
        private string sProjectName;

        public SelectSingleFileToExportForm(MainMenuForm mainMenuFormIncoming, string sProjectNameIncoming, ExportDocSettings exportDocSettingsIncoming, ToReturnTo toReturnToIncoming)
        {
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.sProjectName = sProjectNameIncoming;
            this.exportDocSettings = exportDocSettingsIncoming;
            this.toReturnTo = toReturnToIncoming;

            this.AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);

            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);

            this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);
            this.NextButton.Pressed += new EventHandler(this.NextButton_Pressed);

            this.listBox = new TwoColumnListBox(this, this.mainMenuForm.allTextStrings.Documentation_FileToExport, this.mainMenuForm.allTextStrings.Documentation_NoDocumenation, this.mainMenuForm);

            string[] sDoucmentationNames = mainMenuForm.zalriViaProjectSettingsIO.ReadAllDocumentationOnZalriVia();

            // One change time is read per name, so the two arrays have the same length and stay
            // aligned by index.
            DateTime[] dateDocumentationsChanged = new DateTime[sDoucmentationNames.Length];

            for (int i = 0; i < sDoucmentationNames.Length; i++)
            {
                dateDocumentationsChanged[i] = mainMenuForm.zalriViaProjectSettingsIO.ReadDateTimeDocumentationChanged(sDoucmentationNames[i]);
            }
            
            // Sorts the names using the dates as keys, oldest first; reversing both arrays then
            // puts the newest first. With names A, B and C changed at times tB < tC < tA, the sort
            // gives B, C, A and the reverse gives A, C, B.
            Array.Sort(dateDocumentationsChanged, sDoucmentationNames);
            Array.Reverse(sDoucmentationNames);
            Array.Reverse(dateDocumentationsChanged);

            for (int i = 0; i < sDoucmentationNames.Length; i++)
            {
                this.listBox.AddItem(sDoucmentationNames[i]);
                // ReturnDateYear formats each change time for the second column, at the same index
                // as its name.
                this.listBox.AddItemSecondColum(this.mainMenuForm.gmc.getStringsMethods.ReturnDateYear(dateDocumentationsChanged[i]));
            }
            // With no entries no row is selected, and the list is drawn directly instead.
            if (this.listBox.NumberOfItems > 0)
            {
                this.listBox.SelectedIndex = 0;
            }
            else
            {
                this.listBox.DrawListBox();
            }
        }
        #endregion
        #region NextButton and BackButton
        private void NextButton_Pressed(System.Object sender, System.EventArgs e)
        {
            // The selected row's name is what gets exported, and it is also the key for the
            // project search below.
            exportDocSettings.sFileNameWhenSingle = this.listBox.ItemName(this.listBox.SelectedIndex);

            string[] sProjectNames = mainMenuForm.zalriViaProjectSettingsIO.GetAllProjectNames();

            bool bFoundFile = false;
            // Searches every project's documentation names for an exact, case-sensitive match. The
            // break leaves only the inner loop, so the outer loop keeps going and a match in a
            // later project replaces sProjectName in the settings. If no project matches,
            // sProjectName keeps its earlier value.
            for (int i = 0; i < sProjectNames.Length; i++)
            {
                string[] sDocumentationNames = mainMenuForm.zalriViaProjectSettingsIO.ReadAllDocumentationNames(sProjectNames[i]);

                foreach (string sDocName in sDocumentationNames)
                {
                    if (sDocName == exportDocSettings.sFileNameWhenSingle)
                    {
                        exportDocSettings.sProjectName = sProjectNames[i];
                        bFoundFile = true;                        
                        break;
                    }
                    if (bFoundFile)
                    {
                        break;
                    }
                }
            }


            this.Enabled = false;
            bool bUsbGood = false;
            String usbPath = "";
            // The USB path is probed and stored even when exporting to the web database;
            // IsUSBDriveAttached can set usbPath through ref.
            bUsbGood = StartupPaths.IsUSBDriveAttached(ref usbPath);
            exportDocSettings.sUSBPath = usbPath;

            // The web database target needs no stick, so the result of the USB check is
            // overridden.
            if (exportDocSettings.whereToTransfer == WhereToTransfer.ZalriViaWebDatabase)
            {
                bUsbGood = true;
            }

            // Without a stick, the error form is shown and this form stays open.
            if (!bUsbGood)
            {
                GeneralErrorForm errorForm = new GeneralErrorForm(this, ZalriVia.ErrorState.NoUSBAttached);
                errorForm.Visible = true;
                errorForm.Activate();
            }
            else
            {
                // Passes this form's own project name, while the project found above travels
                // inside exportDocSettings.
                ShowExportingDocumentationForm showExportingDocumentationForm = new ShowExportingDocumentationForm(this.mainMenuForm, this.sProjectName, this.exportDocSettings, this.toReturnTo);
                showExportingDocumentationForm.Visible = true;
                showExportingDocumentationForm.Activate();
                this.DisposeAndClose();
            }
        }

        private void BackButton_Pressed(System.Object sender, System.EventArgs e)
        {
            SelectTypeOfDocToExportForm selectTypeOfDocToExportForm = new SelectTypeOfDocToExportForm(this.mainMenuForm, this.sProjectName, this.exportDocSettings, this.toReturnTo);
            selectTypeOfDocToExportForm.Visible = true;
            selectTypeOfDocToExportForm.Activate();
            this.DisposeAndClose();
        }
        #endregion
        #region Dispose

        /// <summary>
        /// Detaches both handlers, disposes the drawing surface, the buttons and the list, and then
        /// closes the form. The null checks allow it to run on a partly built form.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(this.BackButton_Pressed);
            }

            if (this.NextButton != null)
            {
                this.NextButton.Pressed -= new EventHandler(this.NextButton_Pressed);
            }
            
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }

            if (this.NextButton != null)
            {
                this.NextButton.Dispose();
            }

            if (listBox != null)
            {
                listBox.Dispose();
            }


            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// components stays null in this class, so only base.Dispose does any work.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "SelectSingleFileToExportForm";
            this.Text = "SelectSingleFileToExportForm";

            this.ResumeLayout(false);
        }
        #endregion
    }
}
