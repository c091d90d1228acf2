/*
 * Shows the position system's current localisation settings as a two-column list of setting and
 * value. From here the user can open each setting's editor, import a localisation from USB, or go
 * back. For Holland, Belgium and the UK, the constructor hands over at once to a country-specific
 * form and closes itself without building any controls. Row positions are fixed by the order in
 * which InitalizeOneGPSListBox adds them, and DetailsButton_Pressed maps the same positions to
 * editors, so the two must change together. Each route that leaves opens the next form first and
 * then calls DisposeAndClose.
 */
using ZalriVia;
using ZalriVia.Data.LocalStorage;
using TorlaLin.Backup;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging.Projects;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GeoideSettings;
using TorlaLin.Forms.Settings.Hardware.GPS.EnterPositionSystemForms;
using TorlaLin.Forms.Settings.Hardware.HelmertSettings;
using TorlaLin.Forms.Settings.Hardware.HorizontalAdjustmentSettings;
using TorlaLin.Forms.Settings.Hardware.VerticalAdjustmentSettings;
using TorlaLin.Forms.Settings.Hardware.XYZSettings;
using System;
using System.ComponentModel;
using ZalriVia.MainMenu.Settings.Hardware.GPS;

namespace TorlaLin.Forms.Settings.Hardware
{
    public class LocalisationForm : ZalriViaForm
    {
        private PictureBoxButton BackButton;

        private PictureBoxButton DetailsButton;

        private PictureBoxButton ImportButton;

        private TwoColumnListBox listBox;

        /// <summary>
        /// Row to select once the list is built. If setting it throws, the form selects row 0
        /// instead.
        /// </summary>
        private int iSelectedIndex;

        private System.ComponentModel.IContainer components;

        public LocalisationForm(MainMenuForm mainMenuFormIncoming, int iSelectedIndexIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            // A backup named Auto is taken every time this form is constructed, including when it
            // only redirects to a country form.
            BackupManager.CreateBackup("Auto");
            mainMenuForm.ex.StoreChangesMadeToSystemThatShouldBeBackedup(true);
            iSelectedIndex = iSelectedIndexIncoming;
            AvailableCountrys availableCountrys = mainMenuForm.ex.ReadCountry();
            // Each redirect passes on the same selected index. This form closes before
            // AddControlsAndCreateObjects runs, so its buttons and list stay null.
            if (availableCountrys == AvailableCountrys.Holland)
            {
                DutchLocalisationForm dutchLocalisationForm = new DutchLocalisationForm(mainMenuForm, iSelectedIndex);
                dutchLocalisationForm.Visible = true;
                dutchLocalisationForm.Activate();
                DisposeAndClose();
            }
            else if (availableCountrys == AvailableCountrys.Belgium)
            {
                BelgiumLocalisationForm belgiumLocalisationForm = new BelgiumLocalisationForm(mainMenuForm, iSelectedIndex);
                belgiumLocalisationForm.Visible = true;
                belgiumLocalisationForm.Activate();
                DisposeAndClose();
            }
            else if (availableCountrys == AvailableCountrys.UK)
            {
                UKLocalisationForm uKLocalisationForm = new UKLocalisationForm(mainMenuForm, iSelectedIndex);
                uKLocalisationForm.Visible = true;
                uKLocalisationForm.Activate();
                DisposeAndClose();
            }
            else
            {
                AddControlsAndCreateObjects();
            }
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
            DetailsButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this);
            DetailsButton.Pressed += DetailsButton_Pressed;
            ImportButton = mainMenuForm.gmc.buttonMet.GetRegularNewButton(mainMenuForm, this);
            ImportButton.Pressed += ImportButton_Pressed;
            listBox = new TwoColumnListBox(this, mainMenuForm.allTextStrings.Localization, "", mainMenuForm);
            InitalizeOneGPSListBox();
            // If setting the incoming row throws, for example because it points past the last row,
            // row 0 is selected instead.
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
        /// Adds rows in a fixed order: 0 country, 1 projection, 2 geoid, 3 Helmert, 4 XYZ shift.
        /// Rows 5 (horizontal adjustment) and 6 (vertical adjustment) are added only when
        /// ShowHorizontalAndVerticalAdjustmentHere holds for the stored country. Each AddItem is
        /// followed by the value for its second column.
        /// </summary>
        private void InitalizeOneGPSListBox()
        {
            listBox.AddItem(mainMenuForm.allTextStrings.Country_Country);
            listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetCountryString(mainMenuForm.ex.ReadCountry(), mainMenuForm));
            listBox.AddItem(mainMenuForm.allTextStrings.GPS_Projection);
            // When the projection is done in the GPS, this row shows in-GPS. The geoid, Helmert
            // and adjustment rows then show none whatever is stored, but the XYZ row does not
            // check this.
            if (UsefulBoolMethods.ProjectionToBeDoneInGPS(mainMenuForm.gpsInformation.positionSystemStruct))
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
            listBox.AddItem(mainMenuForm.allTextStrings.GPS_Geoide);
            // A current name is also shown as none when no entries of that kind exist at all.
            if (mainMenuForm.ex.CurrentGeoid == "sNone" || mainMenuForm.ex.GetAllGeoidNames().Length < 1 || UsefulBoolMethods.ProjectionToBeDoneInGPS(mainMenuForm.gpsInformation.positionSystemStruct))
            {
                listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Project_None);
            }
            else
            {
                listBox.AddItemSecondColum(mainMenuForm.ex.CurrentGeoid);
            }
            listBox.AddItem(mainMenuForm.allTextStrings.GPS_Helmert);
            if (mainMenuForm.ex.ReadCurrentHelmert() == "sNone" || mainMenuForm.ex.GetAllHelmertNames().Length < 1 || UsefulBoolMethods.ProjectionToBeDoneInGPS(mainMenuForm.gpsInformation.positionSystemStruct))
            {
                listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Project_None);
            }
            else
            {
                listBox.AddItemSecondColum(mainMenuForm.ex.ReadCurrentHelmert());
            }
            listBox.AddItem(mainMenuForm.allTextStrings.GPS_XYZShift);
            if (mainMenuForm.ex.ReadCurrentXYZ() == "sNone" || mainMenuForm.ex.GetAllXYZNames().Length < 1)
            {
                listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Project_None);
            }
            else
            {
                listBox.AddItemSecondColum(mainMenuForm.ex.ReadCurrentXYZ());
            }
            if (UsefulBoolMethods.ShowHorizontalAndVerticalAdjustmentHere(mainMenuForm.ex.ReadCountry()))
            {
                listBox.AddItem(mainMenuForm.allTextStrings.GPS_HorizontalAdjustment);
                if (mainMenuForm.ex.ReadCurrentHorizontalAdjustment() == "sNone" || mainMenuForm.ex.GetAllHorizontalAdjustmentNames().Length < 1 || UsefulBoolMethods.ProjectionToBeDoneInGPS(mainMenuForm.gpsInformation.positionSystemStruct))
                {
                    listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Project_None);
                }
                else
                {
                    listBox.AddItemSecondColum(mainMenuForm.ex.ReadCurrentHorizontalAdjustment());
                }
                listBox.AddItem(mainMenuForm.allTextStrings.GPS_VerticalAdjustment);
                if (mainMenuForm.ex.ReadCurrentVerticalAdjustment() == "sNone" || mainMenuForm.ex.GetAllVerticalAdjustmentNames().Length < 1 || UsefulBoolMethods.ProjectionToBeDoneInGPS(mainMenuForm.gpsInformation.positionSystemStruct))
                {
                    listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Project_None);
                }
                else
                {
                    listBox.AddItemSecondColum(mainMenuForm.ex.ReadCurrentVerticalAdjustment());
                }
            }
        }

        /// <summary>
        /// Searches for localisation files. If no USB is attached or no files are found, an error
        /// form opens over this one and this form stays open. Otherwise the found paths go to
        /// ImportLocalisationFromXMLForm, which ends by opening a fresh LocalisationForm.
        /// </summary>
        private void ImportButton_Pressed(object sender, EventArgs e)
        {
            bool isUSBAttached = false;
            string[] array = new string[0];
            int fileAmount = 0;
            BackupImportMethods.SearchForLocalisationFilesToImportToZalriVia(ref isUSBAttached, ref fileAmount, ref array);
            if (!isUSBAttached)
            {
                new GeneralErrorForm(this, ErrorState.NoUSBAttached)
                {
                    Visible = true
                }.Activate();
                return;
            }
            if (fileAmount < 1)
            {
                new GeneralErrorForm(this, ErrorState.NoFilesFound)
                {
                    Visible = true
                }.Activate();
                return;
            }
            new ImportLocalisationFromXMLForm(mainMenuForm, array)
            {
                Visible = true
            }.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Enabled is cleared first, so the list and buttons cannot be used while the next form is
        /// built. The placeholder ZalriViaForm is replaced for rows 0 to 6. For any other index the
        /// placeholder itself is shown and this form closes.
        /// </summary>
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            bool disposeAtEnding = true;
            ZalriViaForm zalriViaForm = new ZalriViaForm();
            switch (listBox.SelectedIndex)
            {
                case 0:
                    zalriViaForm = new CountryForm(mainMenuForm, listBox.SelectedIndex, mainMenuForm.gpsInformation.positionSystemStruct);
                    break;
                case 1:
                    // The projection cannot be edited while it is done in the GPS. An error form
                    // opens over this one instead, and disposeAtEnding keeps this form open so it
                    // is re-enabled below.
                    if (UsefulBoolMethods.ProjectionToBeDoneInGPS(mainMenuForm.gpsInformation.positionSystemStruct))
                    {
                        disposeAtEnding = false;
                        zalriViaForm = new GeneralErrorForm(this, ErrorState.NMEAMUSTGIVELATLONG);
                    }
                    else
                    {
                        zalriViaForm = new PredefinedProjectionForm(mainMenuForm, listBox.SelectedIndex, false);
                    }
                    break;
                case 2:
                    zalriViaForm = new GeoideForm(mainMenuForm);
                    break;
                case 3:
                    zalriViaForm = new HelmertForm(mainMenuForm);
                    break;
                case 4:
                    zalriViaForm = new XYZForm(mainMenuForm);
                    break;
                case 5:
                    zalriViaForm = new HorizontalAdjustmentForm(mainMenuForm);
                    break;
                case 6:
                    zalriViaForm = new VerticalAdjustmentForm(mainMenuForm);
                    break;
            }
            zalriViaForm.Visible = true;
            zalriViaForm.Activate();
            if (disposeAtEnding)
            {
                DisposeAndClose();
            }
            else
            {
                Enabled = true;
            }
        }

        /// <summary>
        /// Where Back leads depends on mainMenuForm.bLocalisationFormEnteredFromEnterGPS. This form
        /// stays disabled during the move and is then closed.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;
            UsefulGoToMethods.GoToRightFromLocalisationForm(mainMenuForm.bLocalisationFormEnteredFromEnterGPS, mainMenuForm);
            DisposeAndClose();
        }

        /// <summary>
        /// Detaches all three handlers before disposing the controls. The null checks matter
        /// because a country redirect in the constructor closes this form before any button or the
        /// list exists.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }
            if (DetailsButton != null)
            {
                DetailsButton.Pressed -= DetailsButton_Pressed;
            }
            if (ImportButton != null)
            {
                ImportButton.Pressed -= ImportButton_Pressed;
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose();
            }
            if (BackButton != null)
            {
                BackButton.Dispose();
            }
            if (ImportButton != null)
            {
                ImportButton.Dispose();
            }
            if (DetailsButton != null)
            {
                DetailsButton.Dispose();
            }
            if (listBox != null)
            {
                listBox.Dispose();
            }
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the bare window: DPI scaling from 96 DPI, scrolling, and a 638 by 455 client
        /// area. The list and buttons are added later by AddControlsAndCreateObjects.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = " LocalisationForm";
            this.Text = " LocalisationForm";
            this.ResumeLayout(false);
        }
    }

}
