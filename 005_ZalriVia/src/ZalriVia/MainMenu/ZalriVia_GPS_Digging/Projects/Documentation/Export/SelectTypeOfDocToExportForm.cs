/*
 * Wizard step where the user picks the export format, either Kof or CSV, for project
 * documentation. The choice is written into the ExportDocSettings instance that is passed from
 * form to form, so it carries forward together with the earlier choices. Next records the format,
 * looks for a USB drive and stores its path, and then opens the single-file selection form or the
 * export progress form, depending on wayToChooseExportDoc. Back returns either to the
 * number-of-days form or to the documentation export form, matching the way the user reached this
 * step. Both handlers close this form after opening the next one.
 */
using System;
using System.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.NewProjects;


namespace ZalriVia.MainMenu.ZalriVia_GPS_Digging.Projects.Documentation.Export
{
    /// <summary>
    /// Original GPSDig form
    /// </summary>
    internal class SelectTypeOfDocToExportForm : ZalriViaForm
    {

        #region VARIOUS OBJECTS AND VARIABLES
        /// <summary>
        /// Designer container, released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;

        private OneColumnListBox listBox;

        /// <summary>
        /// Settings object shared along the wizard; this form writes typesOfDocToExport and
        /// sUSBPath into it.
        /// </summary>
        private ExportDocSettings exportDocSettings;

        private string sProjectName;

        /// <summary>
        /// Passed through unchanged to the next or previous form so that the end of the wizard
        /// knows where to return.
        /// </summary>
        private ZalriViaProjectsValues.ToReturnTo toReturnTo;

        #endregion
        #region CONSTRUCTOR AND ADDCONTROLS


        /// <summary>
        /// dispose of all objects and their respective properties and methods (delegates)
        /// </summary>
        /// <param name="disposing">whether of disposing</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        /// <summary>
        /// initalisation
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // SelectTypeOfDocToExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "SelectTypeOfDocToExportForm";
            this.Text = "SelectTypeOfDocToExportForm";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// constructor
        /// </summary>
        internal SelectTypeOfDocToExportForm(MainMenuForm mainMenuFormIncoming, string sProjectNameIncoming, ExportDocSettings exportDocSettingsIncoming,
            ZalriViaProjectsValues.ToReturnTo toReturnToIncoming)
        {
            
            // InitializeComponent runs before the fields are set, and AddControlsAndCreateObjects
            // runs last because it reads mainMenuForm.
            InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.sProjectName = sProjectNameIncoming;
            this.exportDocSettings = exportDocSettingsIncoming;
            this.toReturnTo = toReturnToIncoming;

            AddControlsAndCreateObjects();
        }
        internal override void AddControlsAndCreateObjects()
        {

            //does not have individual settings
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            // The form tracking text is drawn straight onto the form graphics, using the mode
            // string of the current machine.
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                Graphics_ZalriViaForm, mainMenuForm);

            //BackButton
            this.BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(BackButton_Pressed);

            //FinishButton - the only purpose of a finish button is to forward to another form, being this,
            // and register existing changes to the database
            this.NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(mainMenuForm, this);
            this.NextButton.Pressed += new EventHandler(NextButton_Pressed);

            // The list box title comes from Documentation_ExportASType; the Project_NoProject text
            // is passed as its second string argument.
            listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Documentation_ExportASType,
                mainMenuForm.allTextStrings.Project_NoProject, 
                mainMenuForm);

            listBox.AddItem(mainMenuForm.allTextStrings.Documentation_Kof);
            // The order of the items defines the indexes that NextButton_Pressed maps: index 0 is
            // Kof and index 1 is CSV.
            listBox.AddItem(LanguageTextStrings.AllTextStrings_NotNeedingTranslation.Files_CSV);

            //this part makes sure that the first one gets selected
            listBox.SelectedIndex = 0;

        }

        /// <summary>
        /// Eventhandler skifting to next tab
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {

            // The form is disabled before anything else runs, and the no-USB branch leaves it
            // disabled while it opens the error form with this form as its owner.
            this.Enabled = false;

            //stores the choice made
            switch (this.listBox.SelectedIndex)
            {
                // An index other than 0 or 1 leaves typesOfDocToExport at whatever value it held
                // before.
                case 0:
                    this.exportDocSettings.typesOfDocToExport = TypesOfDocToExport.Kof;
                    break;
                case 1:
                    this.exportDocSettings.typesOfDocToExport = TypesOfDocToExport.csv;
                    break;


            }



            //DETERMINE WHETER OR NOT USB EXISTS. Determines the existence of USB
            bool bUSBExists = false;

            string sUSBPath = "";
            // The call returns whether a USB disk is attached and writes its path into sUSBPath
            // through the ref parameter.
            bUSBExists = BribeNia.PathsNeededForStartup.IsUSBHardDiskAttached(ref sUSBPath);

            // The path is stored even when no USB disk was found, in which case it holds what the
            // call left in sUSBPath.
            this.exportDocSettings.sUSBPath = sUSBPath;

            //determine wether or not a usb exists or not - Important parameter
            //The mobile web transfer, does not need to be existing.
            if (exportDocSettings.whereToTransfer == WhereToTransfer.ZalriViaWebDatabase)
                bUSBExists = true;

            // A transfer to the web database forces bUSBExists to true above, so that destination
            // never reaches the no-USB error.
            if (!bUSBExists)
            {
                //if no USB is attatched, a yes or no text is displayed here
                new GeneralErrorForm(this, ErrorState.NoUSBAttached) { Visible = true }.Activate();
            }
            else
            {

                // Single goes to per-file selection. Every other mode goes straight to the export
                // form with the settings as they now stand.
                switch (this.exportDocSettings.wayToChooseExportDoc)
                {
                    case WayToChooseExportDoc.Single:
                        new SelectSingleFileToExportForm(this.mainMenuForm,
                            this.sProjectName,
                            this.exportDocSettings,
                            this.toReturnTo) { Visible = true }.Activate();
                        DisposeAndClose();
                        break;
                    default:
                        new ShowExportingDocumentationForm(this.mainMenuForm,
                            this.sProjectName,
                            this.exportDocSettings,
                            this.toReturnTo) { Visible = true }.Activate();
                        DisposeAndClose();
                        break;
                }
            }
        }

        /// <summary>
        /// Eventhandler returning to the previous form
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // NumberOfDays returns to the day-count form. Every other mode returns to the export
            // start form, whose constructor takes toReturnTo before the settings.
            switch (this.exportDocSettings.wayToChooseExportDoc)
            {
                case WayToChooseExportDoc.NumberOfDays:
                    new NumberOfDaysForm(this.mainMenuForm,
                        this.sProjectName,
                        this.exportDocSettings, this.toReturnTo) { Visible = true }.Activate();
                    break;
                default:
                    new ExportDocumentionForm(this.mainMenuForm,
                    this.sProjectName,
                    this.toReturnTo,
                    this.exportDocSettings
                    ) { Visible = true }.Activate();
                    break;
            }

            DisposeAndClose();
        }
      
        #endregion

        #region disposal of variart GPSDig form objects

        /// <summary>
        /// Handlers are unregistered first, then the picture box, buttons and list box are
        /// disposed, and the shared helper closes the form last.
        /// </summary>
        internal override void DisposeAndClose()
        {
            //delegate unregistration

            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (this.NextButton != null)
            {
                this.NextButton.Pressed -= new EventHandler(NextButton_Pressed);
            }


            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            //disposal
            if (BackButton != null)
            {
                this.BackButton.Dispose();
            }

            if (NextButton != null)
            {
                this.NextButton.Dispose();
            }


            if (listBox != null)
            {
                this.listBox.Dispose();
            }




            UseFulDisposeMethods.CloseAndDispose(this);



        }
        #endregion
    }
}
