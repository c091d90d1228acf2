/*
 * Wizard step for exporting a single documentation file. It lists every documentation file with
 * its last-changed date, newest first, and records the chosen file in ExportDocSettings. On Next
 * it finds the project that holds that file and checks for an attached USB hard disk. It then
 * opens ShowExportingDocumentationForm, or shows a no-USB error and stays open; a web-database
 * destination skips the disk requirement. Back returns to SelectTypeOfDocToExportForm with the
 * same settings object.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;

namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.Export
{
    class SelectSingleFileToExportForm : ZalriViaForm
    {
        #region Private Declarations
        private IContainer components;
        #endregion

        /// <summary>
        /// Releases the designer container when disposing explicitly, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            // AutoScaleDimensions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "SelectSingleFileToExportForm";
            this.Text = "SelectSingleFileToExportForm";
            this.ResumeLayout(false);
        }
        #endregion Windows Form Designer generated code

        #region Contructor

        /// <summary>
        /// Stores the wizard context before AddControlsAndCreateObjects, because that method reads
        /// mainMenuForm.
        /// </summary>
        internal SelectSingleFileToExportForm(MainMenuForm mainMenuFormIncoming, string sProjectNameIncoming, ExportDocSettings exportDocSettingsIncoming, ZalriVia_GPS_Digging.Projects.NewProjects.ZalriViaProjectsValues.ToReturnTo toReturnToIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sProjectName = sProjectNameIncoming;
            exportDocSettings = exportDocSettingsIncoming;
            toReturnTo = toReturnToIncoming;

            AddControlsAndCreateObjects();
        }
        #endregion Contructor

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

            // Back and Next buttons
            this.BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(BackButton_Pressed);

            this.NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            this.NextButton.Pressed += new EventHandler(NextButton_Pressed);

            listBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.Documentation_FileToExport, mainMenuForm.allTextStrings.Documentation_NoDocumenation, mainMenuForm);

            string[] sDocs = mainMenuForm.zalriViaProjectSettingsIO.ReadAllDocumentationOnZalriVia();

            // Holds one changed-date per file, with the same index as its entry in sDocs.
            DateTime[] datesForDocumentation = new DateTime[sDocs.Length];
            for(int i = 0; i < sDocs.Length; i++)
            {
                datesForDocumentation[i] = mainMenuForm.zalriViaProjectSettingsIO.ReadDateTimeDocumentationChanged(sDocs[i]);
            }

            // Array.Sort(keys, items) sorts the dates ascending and moves each name along with its
            // date; reversing both arrays keeps them aligned and puts the newest first. Example:
            // names A, B, C with dates t2, t3, t1 (t1 earliest) sort to C, A, B and then reverse
            // to B, A, C. The sort is not stable, so files with equal dates may come in either
            // order.
            Array.Sort(datesForDocumentation, sDocs);
            Array.Reverse(sDocs);
            Array.Reverse(datesForDocumentation);

            // Name and date are added in pairs, so row i shows sDocs[i] with
            // datesForDocumentation[i].
            for (int i = 0; i < sDocs.Length; i++)
            {
                listBox.AddItem(sDocs[i]);
                listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.ReturnDateYear(datesForDocumentation[i]));
            }

            // The newest file is preselected; with no files nothing is selected and the list is
            // drawn directly.
            if (listBox.NumberOfItems > 0)
            {
                listBox.SelectedIndex = 0;
            }
            else
            {
                listBox.DrawListBox();
            }
        }

        // Next form
        #region NextButton_Pressed
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            {
                // The name in the selected row becomes the single file to export.
                exportDocSettings.sFileNameWhenSingle = listBox.ItemName(listBox.SelectedIndex);

                // Search for the project
                string[] sProjectNames = mainMenuForm.zalriViaProjectSettingsIO.GetAllProjectNames();
                // Scans each project's documentation names for the chosen file; on a match it
                // records that project's name and stops the inner loop. If no project holds the
                // file, exportDocSettings.sProjectName keeps whatever value it held before.
                bool bFoundProject = false;
                for(int i = 0; i < sProjectNames.Length; i++)
                {
                    string[] sDocs = mainMenuForm.zalriViaProjectSettingsIO.ReadAllDocumentationNames(sProjectNames[i]);
                    foreach (string sDocument in sDocs)
                    {
                        if (sDocument == exportDocSettings.sFileNameWhenSingle)
                        {
                            exportDocSettings.sProjectName = sProjectNames[i];
                            bFoundProject = true;
                            break;
                        }
                        else if (bFoundProject)
                        {
                            break;
                        }
                    }
                }

                // Disabled so further presses on this form are ignored while the USB check and
                // hand-off run.
                this.Enabled = false;

                bool bUsbHardDiskExist = false;

                string sUsbPath = "";
                // IsUSBHardDiskAttached returns whether a disk was found and fills sUsbPath
                // through ref; the path is stored whatever the result.
                bUsbHardDiskExist = BribeNia.PathsNeededForStartup.IsUSBHardDiskAttached(ref sUsbPath);

                exportDocSettings.sUSBPath = sUsbPath;

                // Web-database transfers need no disk, so the check is treated as passed.
                if (exportDocSettings.whereToTransfer == WhereToTransfer.ZalriViaWebDatabase)
                {
                    bUsbHardDiskExist = true;
                }

                if (bUsbHardDiskExist)
                {
                    // The next form gets this form's sProjectName; the project found above travels
                    // in exportDocSettings.sProjectName.
                    ShowExportingDocumentationForm showExportingDocumentationForm =
                        new ShowExportingDocumentationForm(
                        mainMenuForm,
                        sProjectName,
                        exportDocSettings,
                        toReturnTo);
                    showExportingDocumentationForm.Visible = true;
                    showExportingDocumentationForm.Activate();

                    DisposeAndClose();
                }
                else
                {
                    // Without a disk the error form opens and this form stays, so the user can
                    // attach one and press Next again.
                    GeneralErrorForm showUSBNotInsertedForm = new GeneralErrorForm(this, ErrorState.NoUSBAttached);
                    showUSBNotInsertedForm.Visible = true;
                    showUSBNotInsertedForm.Activate();
                }
            }
        }
        #endregion

        // Back Form
        #region BackButton_Pressed
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Returns to the type selection with the same settings, including any file name
            // already recorded by Next.
            SelectTypeOfDocToExportForm selectTypeOfDocumentationToExportForm =
                   new SelectTypeOfDocToExportForm(
                   mainMenuForm,
                   sProjectName,
                   exportDocSettings,
                   toReturnTo);
            selectTypeOfDocumentationToExportForm.Visible = true;
            selectTypeOfDocumentationToExportForm.Activate();
            
            DisposeAndClose();
        }
        #endregion

        #region Dispose Method
        /// <summary>
        /// Detaches both Pressed handlers before disposing the picture box, buttons and list, and
        /// then closes the form.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (NextButton != null)
            {
                this.NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (BackButton != null)
            {
                this.BackButton.Dispose();
            }

            if (NextButton != null)
            {
                this.NextButton.Dispose();
            }

            if (this.listBox != null)
            {
                this.listBox.Dispose();
            }

            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion

        #region Private Declarations
        private ZalriVia_GPS_Digging.Projects.NewProjects.ZalriViaProjectsValues.ToReturnTo toReturnTo;

        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;

        private TwoColumnListBox listBox = null;
        private ExportDocSettings exportDocSettings;
        private string sProjectName;

        #endregion
    }
}
