/*
 * Shows the GPS localisation settings as a two-column list of setting names and current values,
 * and opens a detail form for the selected row. On construction the form checks the configured
 * country. For Holland, Belgium and UK it opens the matching country-specific form and closes
 * itself; for any other country, AddControlsAndCreateObjects builds the buttons and the list. The
 * row order filled by InitalizeOneGPSListBox must match the case numbers in DetailsButton_Pressed.
 * Leaving the form goes through DisposeAndClose, which unhooks the button handlers before
 * disposing the controls; this covers Back, most Details choices, a successful import and a
 * country redirect.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    class LocalisationForm : GraphicClasses.ZalriViaForm
    {        
        private global::System.ComponentModel.IContainer components;
        private ZalriVia.GraphicClasses.PictureBoxButton BackButton;
        private ZalriVia.GraphicClasses.PictureBoxButton DetailsButton;
        private ZalriVia.GraphicClasses.PictureBoxButton ImportButton;
        private ZalriVia.GraphicClasses.TwoColumnListBox listBox;
        /// <summary>
        /// Row to select once the list is built; supplied by the caller and passed on unchanged to
        /// the country-specific forms.
        /// </summary>
        int iSelectedIndex;

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, not during finalization,
        /// then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent(){
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = " LocalisationForm";
            this.Text = " LocalisationForm";
            this.ResumeLayout(false);
        }

        internal LocalisationForm(MainMenuForm mainMenuFormIncoming, int iSelectedIndexIncoming)
        {
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            // Called with true before the country check, so it runs even when this form
            // immediately hands over to a country-specific form.
            this.mainMenuForm.ex.StoreChangesMadeToSystemThatShouldBeBackedup(true);
            this.iSelectedIndex = iSelectedIndexIncoming;

            // ReadCountry is read again in each branch. Holland, Belgium and UK each get their own
            // form, which receives the same menu form and selected row, and this form is closed
            // without ever creating its controls.
            if (this.mainMenuForm.ex.ReadCountry() == AvailableCountrys.Holland)
            {
                DutchLocalisationForm localisationFormHolland = new DutchLocalisationForm(this.mainMenuForm, this.iSelectedIndex);
                localisationFormHolland.Visible = true;
                localisationFormHolland.Activate();
                DisposeAndClose(); 
            }
            else if (this.mainMenuForm.ex.ReadCountry() == AvailableCountrys.Belgium)
            {
                BelgiumLocalisationForm localisationFormBelgium = new BelgiumLocalisationForm(this.mainMenuForm, this.iSelectedIndex);
                localisationFormBelgium.Visible = true;
                localisationFormBelgium.Activate();
                DisposeAndClose(); 
            }
            else if (this.mainMenuForm.ex.ReadCountry() == AvailableCountrys.UK)
            {
                UKLocalisationForm ukLocalisationForm = new UKLocalisationForm(this.mainMenuForm, this.iSelectedIndex);
                ukLocalisationForm.Visible = true;
                ukLocalisationForm.Activate();
                DisposeAndClose(); 
            }
            else
            {
                // Only countries without a dedicated form get the generic list built here.
                AddControlsAndCreateObjects();
            }
        }

        internal override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), Graphics_ZalriViaForm, this.mainMenuForm);

            //Button 1
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetRegularBackButton(this.mainMenuForm, this);
            this.BackButton.Pressed += new EventHandler(BackButton_Pressed);

            //Button 2
            this.DetailsButton = this.mainMenuForm.gmc.buttonMet.GetRegularViewButton(this.mainMenuForm, this);
            this.DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);

            //Button 3
            this.ImportButton = this.mainMenuForm.gmc.buttonMet.GetRegularNewButton(this.mainMenuForm, this);
            this.ImportButton.Pressed += new EventHandler(ImportButton_Pressed);
            
            // Uses the same country test that adds the horizontal and vertical adjustment rows, so
            // the import button is hidden exactly when those rows are absent.
            if (!UsefulBoolMethods.ShowHorizontalAndVerticalAdjustmentHere(this.mainMenuForm.ex.ReadCountry()))
            {
                this.ImportButton.Visible = false;
            }



            this.listBox = new GraphicClasses.TwoColumnListBox(this, this.mainMenuForm.allTextStrings.GPS_Localization, "", this.mainMenuForm);
            InitalizeOneGPSListBox(); 

            // If assigning the incoming row index throws, row 0 is selected instead.
            try
            {
                this.listBox.SelectedIndex = this.iSelectedIndex;
            }
            catch 
            {
                this.listBox.SelectedIndex = 0; 
            }
                       
        }

        /// <summary>
        /// Adds one row per setting, name in the first column and current value in the second, in a
        /// fixed order: country 0, projection 1, geoid 2, Helmert 3, XYZ shift 4 and, only where
        /// the country allows it, horizontal adjustment 5 and vertical adjustment 6.
        /// DetailsButton_Pressed maps these same indices to forms.
        /// </summary>
        private void InitalizeOneGPSListBox()
        {
            //country
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.Country_Country);
            this.listBox.AddItemSecondColum(this.mainMenuForm.gmc.getStringsMethods.GetCountryString(this.mainMenuForm.ex.ReadCountry(), this.mainMenuForm));

            //Projection
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.GPS_Projection);
            // When projection is done in the GPS, this row says so. The geoid, Helmert and both
            // adjustment rows then show None whatever their stored values are.
            if (UsefulBoolMethods.ProjectionToBeDoneInGPS(mainMenuForm.gpsInformation.positionSystemStruct))
            {
                this.listBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.GPS_InGPS);
            }
            else if (mainMenuForm.gpsInformation.positionSystemStruct.sProjection == "sNone")
            {
                this.listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Project_None);
            }
            else
            {
                this.listBox.AddItemSecondColum(mainMenuForm.gpsInformation.positionSystemStruct.sProjection);
            }


            //Geoid
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.GPS_Geoide);
            // None is shown when no geoid is selected, when no geoid names exist at all, or when
            // projection is done in the GPS; only otherwise is the current geoid name displayed.
            if (this.mainMenuForm.ex.CurrentGeoid == "sNone" ||
                this.mainMenuForm.ex.GetAllGeoidNames().Length < 1 ||
                UsefulBoolMethods.ProjectionToBeDoneInGPS(mainMenuForm.gpsInformation.positionSystemStruct))
            {
                this.listBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Project_None);
            }
            else
            {
                this.listBox.AddItemSecondColum(this.mainMenuForm.ex.CurrentGeoid);
            }

            //Helmert
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.GPS_Helmert);
            if (this.mainMenuForm.ex.ReadCurrentHelmert() == "sNone" ||
                this.mainMenuForm.ex.GetAllHelmertNames().Length < 1 ||
                UsefulBoolMethods.ProjectionToBeDoneInGPS(mainMenuForm.gpsInformation.positionSystemStruct))
            {
                this.listBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Project_None);
            }
            else
            {
                this.listBox.AddItemSecondColum(this.mainMenuForm.ex.ReadCurrentHelmert());
            }

            //XYZShift
            this.listBox.AddItem(this.mainMenuForm.allTextStrings.GPS_XYZShift);
            // Unlike the geoid, Helmert and adjustment rows, XYZ shift does not check whether
            // projection is done in the GPS.
            if (this.mainMenuForm.ex.ReadCurrentXYZ() == "sNone" ||
                this.mainMenuForm.ex.GetAllXYZNames().Length < 1)
            {
                this.listBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Project_None);
            }
            else
            {
                this.listBox.AddItemSecondColum(this.mainMenuForm.ex.ReadCurrentXYZ());
            }

            if (UsefulBoolMethods.ShowHorizontalAndVerticalAdjustmentHere(this.mainMenuForm.ex.ReadCountry()))
            {
                //HorizontalAdjustment
                this.listBox.AddItem(this.mainMenuForm.allTextStrings.GPS_HorizontalAdjustment);
                if (this.mainMenuForm.ex.ReadCurrentHorizontalAdjustment() == "sNone" ||
                    this.mainMenuForm.ex.GetAllHorizontalAdjustmentNames().Length < 1
                    ||
                    UsefulBoolMethods.ProjectionToBeDoneInGPS(mainMenuForm.gpsInformation.positionSystemStruct))
                {
                    this.listBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Project_None);
                }
                else
                {
                    this.listBox.AddItemSecondColum(this.mainMenuForm.ex.ReadCurrentHorizontalAdjustment());
                }

                //VerticalAdjustment
                this.listBox.AddItem(this.mainMenuForm.allTextStrings.GPS_VerticalAdjustment);
                if (this.mainMenuForm.ex.ReadCurrentVerticalAdjustment() == "sNone" ||
                    this.mainMenuForm.ex.GetAllVerticalAdjustmentNames().Length < 1
                    ||
                    UsefulBoolMethods.ProjectionToBeDoneInGPS(mainMenuForm.gpsInformation.positionSystemStruct))
                {
                    this.listBox.AddItemSecondColum(this.mainMenuForm.allTextStrings.Project_None);
                }
                else
                {
                    this.listBox.AddItemSecondColum(this.mainMenuForm.ex.ReadCurrentVerticalAdjustment());
                }
            }
        }

        /// <summary>
        /// Looks for localisation files to import and reports the outcome. The search fills the
        /// three locals through ref parameters, which start as no USB, zero files and an empty
        /// array.
        /// </summary>
        private void ImportButton_Pressed(object sender, EventArgs e)
        {
            Boolean bFoundUSBAttached = false;
            String[] sFilenamesFound = new String[0];
            Int32 iNumberOfFilesFound = 0; 

            ZalriVia.MainMenu.Settings.ProgramSettings.Backup_Import.WorkerThread_BackupImportMethods.BackupImportMethods.SearchForLocalisationFilesToImportToZalriVia(mainMenuForm, ref bFoundUSBAttached, ref iNumberOfFilesFound, ref sFilenamesFound); 

            // A missing USB is reported before the file count is checked, so with no USB the
            // no-files error is never shown. Both error forms open over this form, which stays
            // open.
            if (bFoundUSBAttached == false)
            {
                GeneralErrorForm generalErrorFormNoUSBAttached = new GeneralErrorForm(this, ErrorState.NoUSBAttached);
                generalErrorFormNoUSBAttached.Visible = true;
                generalErrorFormNoUSBAttached.Activate();
            }
            else if (iNumberOfFilesFound < 1)
            {
                GeneralErrorForm generalErrorFormNoFilesFound = new GeneralErrorForm(this, ErrorState.NoFilesFound);
                generalErrorFormNoFilesFound.Visible = true;
                generalErrorFormNoFilesFound.Activate();
            }
            else
            {
                // Only when at least one file is found does the import form open with the found
                // file names, and this form close.
                ImportLocalisationFromXMLForm importLocalisationFromXMLForm = new ImportLocalisationFromXMLForm(this.mainMenuForm, sFilenamesFound); 
                importLocalisationFromXMLForm.Visible = true;
                importLocalisationFromXMLForm.Activate();
                DisposeAndClose();
            }
        }

        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            // Disabled first so the form takes no further input while the next form is created.
            this.Enabled = false;
            Boolean bDisposeMe = true; 
            ZalriVia.GraphicClasses.ZalriViaForm emptyForm = new GraphicClasses.ZalriViaForm();
            // The selected row index picks the detail form; the indices follow the row order in
            // InitalizeOneGPSListBox.
            switch (this.listBox.SelectedIndex)
            {
                case 0:
                    {
                        emptyForm = new CountryForm(this.mainMenuForm, this.listBox.SelectedIndex, this.mainMenuForm.gpsInformation.positionSystemStruct);
                        break;
                    }
                case 1:
                    {
                        // With projection done in the GPS, the projection cannot be edited. An
                        // error form opens over this form instead, and bDisposeMe is cleared so
                        // this form stays open and is re-enabled afterwards.
                        if (UsefulBoolMethods.ProjectionToBeDoneInGPS(mainMenuForm.gpsInformation.positionSystemStruct))
                        {
                            bDisposeMe = false;
                            emptyForm = new GeneralErrorForm(this, ErrorState.NMEAMUSTGIVELATLONG);

                        } else {
                            emptyForm = new PredefinedProjectionForm(mainMenuForm, this.listBox.SelectedIndex, false);
                        }                        
                        break;
                    }
                case 2:
                    {
                        emptyForm = new GeoideForm(this.mainMenuForm);
                        break;
                    }
                case 3:
                    {
                        emptyForm = new HelmertForm(this.mainMenuForm);
                        break;
                    }
                case 4:
                    {
                        emptyForm = new XYZForm(this.mainMenuForm);
                        break;
                    }
                case 5:
                    {
                        emptyForm = new HorizontalAdjustmentForm(this.mainMenuForm);
                        break;
                    }
                case 6:
                    {
                        emptyForm = new VerticalAdjustmentForm(this.mainMenuForm);
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
            emptyForm.Visible = true;
            emptyForm.Activate();
            if (bDisposeMe)
            {
                DisposeAndClose(); 
            }
            else 
            {
                this.Enabled = true; 
            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            // The destination depends on bLocalisationFormEnteredFromEnterGPS held on the main
            // menu form; this form is closed whichever way it goes.
            UsefulGoToMethods.GoToRightFromLocalisationForm(this.mainMenuForm.bLocalisationFormEnteredFromEnterGPS, this.mainMenuForm);
            DisposeAndClose(); 
        }

        /// <summary>
        /// Each control is null-checked because this can run from the constructor before
        /// AddControlsAndCreateObjects has created anything. Handlers are removed first. A new
        /// EventHandler for the same method on this instance compares equal to the original, so -=
        /// detaches the original subscription.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }

            if (this.DetailsButton != null)
            {
                this.DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed);
            }

            if (this.ImportButton != null)
            {
                this.ImportButton.Pressed -= new EventHandler(this.ImportButton_Pressed);
            }

            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }

            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }

            if (this.ImportButton != null)
            {
                this.ImportButton.Dispose(); 
            }

            if (this.DetailsButton != null)
            {
                this.DetailsButton.Dispose();
            }

            if (listBox != null)
            {
                listBox.Dispose();
            }

            // Final step, after every owned control is disposed: hands the form itself to the
            // shared close-and-dispose helper.
            UseFulDisposeMethods.CloseAndDispose(this); 
        }

    }
}
