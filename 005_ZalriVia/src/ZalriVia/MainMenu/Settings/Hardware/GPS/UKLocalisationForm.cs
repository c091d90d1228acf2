/*
 * Shows a five-row summary of the Great Britain localisation settings: country, projection, grid,
 * Helmert transform and XYZ shift, each with its current value. The view button opens the editor
 * for the selected row and closes this form. The exception is when the projection is done in the
 * GPS: then an error form is shown and this form stays open. Back hands navigation to
 * UsefulGoToMethods, using the mainMenuForm flag that records whether the form was entered from
 * the GPS entry path.
 */
using System;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    internal class UKLocalisationForm : GraphicClasses.ZalriViaForm
    {
        GraphicClasses.PictureBoxButton BackButton, DetailsButton; 
        GraphicClasses.TwoColumnListBox listBox;
        /// <summary>
        /// Row to select on opening; if assigning it throws, row 0 is used.
        /// </summary>
        int iSelectedIndex; 
        internal UKLocalisationForm(MainMenuForm mainMenuFormIncoming, int iSelectedIndexIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            iSelectedIndex = iSelectedIndexIncoming; 
            AddControlsAndCreateObjects(); 
        }

        internal override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.
                GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);

            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this); 
            DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed); 

            listBox = new GraphicClasses.TwoColumnListBox(this, mainMenuForm.allTextStrings.GPS_Localization, "", mainMenuForm);
            InitalizeOneGPSListBox(); 
            // If setting the incoming index throws, the first row is selected instead.
            try
            {
                listBox.SelectedIndex = iSelectedIndex; 
            }
            catch
            {
                listBox.SelectedIndex = 0; 
            }
        }

        /// <summary>
        /// Rows are added in a fixed order, country (0), projection (1), grid (2), Helmert (3) and
        /// XYZ (4), which the switch in DetailsButton_Pressed relies on.
        /// </summary>
        private void InitalizeOneGPSListBox()
        {        
                listBox.AddItem(mainMenuForm.allTextStrings.Country_Country);
                listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetCountryString(mainMenuForm.ex.ReadCountry(), mainMenuForm));

                listBox.AddItem(mainMenuForm.allTextStrings.GPS_Projection);
                // The projection column shows the "in GPS" text when the GPS does the projection.
                // It shows the None text when the stored name is the literal "sNone", and the
                // projection name otherwise.
                if (UsefulBoolMethods.ProjectionToBeDoneInGPS( mainMenuForm.gpsInformation.positionSystemStruct))
                {
                    listBox.AddItemSecondColum(mainMenuForm.allTextStrings.GPS_InGPS); 
                }
                else if (mainMenuForm.gpsInformation.positionSystemStruct.sProjection == "sNone")
                {
                    listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Project_None); 
                }
                else
                {
                    listBox.AddItemSecondColum(mainMenuForm.gpsInformation.positionSystemStruct.sProjection);
                }

                listBox.AddItem(mainMenuForm.allTextStrings.GPS_GridX + " " + mainMenuForm.allTextStrings.GPS_GridY);

                // With no grid entries stored the grid shows None; otherwise it shows the current
                // Great Britain grid name.
                if (mainMenuForm.ex.ReadGridArrayXY().Length < 1)
                {
                    listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Project_None);
                }
                else
                {
                    listBox.AddItemSecondColum(mainMenuForm.ex.ReadCurrentGridGreatBritain());
                }

                listBox.AddItem(mainMenuForm.allTextStrings.GPS_Helmert);
                // Helmert shows None when the current name is "sNone" or when no Helmert names are
                // stored, even if a current name is still set.
                if (mainMenuForm.ex.ReadCurrentHelmert() == "sNone" || mainMenuForm.ex.GetAllHelmertNames().Length < 1)
                {
                    listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Project_None);
                }
                else
                {
                    listBox.AddItemSecondColum(mainMenuForm.ex.ReadCurrentHelmert());
                }

                listBox.AddItem(mainMenuForm.allTextStrings.GPS_XYZShift);
                // Same rule as Helmert: None for "sNone" or when no XYZ names are stored.
                if (mainMenuForm.ex.ReadCurrentXYZ() == "sNone" || mainMenuForm.ex.GetAllXYZNames().Length < 1)
                {
                    listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Project_None);
                }
                else
                {
                    listBox.AddItemSecondColum(mainMenuForm.ex.ReadCurrentXYZ());
                }
        }

        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            // Stays true for every row except the projection row when the GPS does the projection;
            // it decides whether this form closes after the new form is shown.
            bool bStayInLocalisationForm = true; 
            // Each of the rows 0 to 4 replaces this base form with the editor for that row.
            GraphicClasses.ZalriViaForm mainChooseGPSSettingsForm = new GraphicClasses.ZalriViaForm();
            switch (listBox.SelectedIndex)
            {
                case 0: // Country
                    mainChooseGPSSettingsForm = new CountryForm(mainMenuForm, listBox.SelectedIndex,
                        mainMenuForm.gpsInformation.positionSystemStruct);
                   break;
                case 1: // Projections 
                    if (UsefulBoolMethods.ProjectionToBeDoneInGPS(mainMenuForm.gpsInformation.positionSystemStruct))
                    {
                        bStayInLocalisationForm = false;
                        // The error form is owned by this form, and the flag keeps this form open
                        // and re-enabled behind it.
                        mainChooseGPSSettingsForm = new GeneralErrorForm(this, ErrorState.NMEAMUSTGIVELATLONG); 
                    }
                    else
                    { 
                        mainChooseGPSSettingsForm = new PredefinedProjectionForm(mainMenuForm, listBox.SelectedIndex, false); 
                    }                  
                   break;
                case 2: // Gridder
                    // The grid editor is opened in its Great Britain mode.
                    mainChooseGPSSettingsForm = new GeoideFormGrid(mainMenuForm, GeoideFormGrid.TypeGrid.GreatBritain);                 
                    break;
                case 3: // Helmert
                    mainChooseGPSSettingsForm = new HelmertForm(mainMenuForm);
                    break;
                case 4: // XYZ
                    mainChooseGPSSettingsForm = new XYZForm(mainMenuForm);
                    break;
            }   
            mainChooseGPSSettingsForm.Visible = true;
            mainChooseGPSSettingsForm.Activate();
            // The form closes only when an editor was opened; after the error case it is enabled
            // again instead.
            if (bStayInLocalisationForm)
            {
                DisposeAndClose();
            }
            else
            {
                Enabled = true; 
            }
        }


        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // The flag set on mainMenuForm decides which form Back returns to.
            UsefulGoToMethods.GoToRightFromLocalisationForm(mainMenuForm.bLocalisationFormEnteredFromEnterGPS, mainMenuForm); 
            DisposeAndClose();
        }


        /// <summary>
        /// Unhooks the two button handlers, then disposes the drawing surface, buttons and list
        /// before closing; null checks cover objects that were never created.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed); 
            }
            if (DetailsButton != null)
            {
                DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed); 
            }

            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (DetailsButton != null)
            {
                DetailsButton.Dispose();
            }
            if (listBox != null)
            {
                listBox.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this); 
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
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
            // Form
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = " UKLocalisationForm";
            this.Text = " UKLocalisationForm";
            this.ResumeLayout(false);
        }
        #endregion
        #endregion
    }
}
