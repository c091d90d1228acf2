/*
 * Lists the stored XYZ shift entries and lets the user make one current, open its details, delete
 * it or start a new one. The list starts with a None entry, followed by the stored names in sorted
 * order, and the entry matching the stored current name is preselected. Use writes the choice into
 * the shared position system struct, persists it, and sets the localization's post-conversion
 * adjustment from the chosen entry's coordinates. Details and Delete stay hidden while None is
 * selected. Back restores the stored current entry, then returns to measure settings or a
 * localisation screen.
 */
using System;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.XYZSettings.NewXYZ;
using ZalriVia.MainMenu.Settings.Hardware.GPS;
using XYZParameters = TorlaLin.Mathematics.LocalTransformations.XYZTransformation.XYZParameters;
using static TorlaLin.Mathematics.LocalTransformations.XYZTransformation;

namespace TorlaLin.Forms.Settings.Hardware.XYZSettings
{
    public partial class XYZForm : ZalriViaForm
    {
        private TorlaLin.Controls.PictureBoxButton BackButton;
        private TorlaLin.Controls.PictureBoxButton DeleteButton;
        private TorlaLin.Controls.PictureBoxButton NewButton;
        private TorlaLin.Controls.PictureBoxButton UseButton;
        private TorlaLin.Controls.PictureBoxButton DetailsButton;
        /// <summary>
        /// When entries exist, row 0 holds None, so row i (i ≥ 1) shows the (i−1)th sorted name.
        /// </summary>
        private TorlaLin.DrawingClasses.GraphicClasses.OneColumnListBox listBox;
        /// <summary>
        /// Current entry name, read once while the list is built; it is used only to choose the
        /// preselected row.
        /// </summary>
        private string sCurrent;

        public XYZForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;

            DeleteButton = mainMenuForm.gmc.buttonMet.GetRegularDeleteButton(mainMenuForm, this);
            DeleteButton.Pressed += DeleteButton_Pressed;

            NewButton = mainMenuForm.gmc.buttonMet.GetRegularNewButton(mainMenuForm, this);
            NewButton.Pressed += NewButton_Pressed;

            UseButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            UseButton.Pressed += UseButton_Pressed;

            DetailsButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            DetailsButton.Pressed += DetailsButton_Pressed;

            listBox = new TorlaLin.DrawingClasses.GraphicClasses.OneColumnListBox(this, mainMenuForm.allTextStrings.GPS_XYZShift, mainMenuForm.allTextStrings.Project_NoProjectFound, mainMenuForm);

            string[] saTempListOfParameters = mainMenuForm.ex.GetAllXYZNames();
            int iNumberToBeSelected = 0;
            bool bHasBeenFoundAmongList = false;

            // For example, stored names {"B", "A"} and current name "B" give the rows None, A, B,
            // and row 2 is selected.
            sCurrent = mainMenuForm.ex.ReadCurrentXYZ();

            // None is added only when at least one entry exists. With no entries the list is drawn
            // empty, and the check below hides Use, Details and Delete.
            if (saTempListOfParameters.Length != 0)
            {
                listBox.AddItem(mainMenuForm.allTextStrings.Project_None);
                // The names are sorted in place with the default string comparer before they are
                // added.
                Array.Sort(saTempListOfParameters);

                for (int i = 0; i < saTempListOfParameters.Length; i++)
                {
                    listBox.AddItem(saTempListOfParameters[i]);
                }

                // The loop starts at row 0 and does not break, so if more than one row matches,
                // the last match wins.
                for (int i = 0; i < listBox.NumberOfItems; i++)
                {
                    if (listBox.ItemName(i) == sCurrent)
                    {
                        bHasBeenFoundAmongList = true;
                        iNumberToBeSelected = i;
                    }
                }

                // SelectedIndex and ChosenItem both point at the current entry. When no row
                // matches, None at row 0 is marked instead.
                if (bHasBeenFoundAmongList)
                {
                    listBox.SelectedIndex = iNumberToBeSelected;
                    listBox.ChosenItem = iNumberToBeSelected;
                }
                else
                {
                    listBox.ChosenItem = 0;
                    listBox.SelectedIndex = 0;
                }
                // None cannot be edited or deleted, so those buttons start hidden whenever row 0
                // ends up selected.
                if (listBox.SelectedIndex == 0)
                {
                    DetailsButton.Visible = false;
                    DeleteButton.Visible = false;
                }
                // Subscribed after the initial selection is set, so button visibility for that
                // first selection comes from the check above.
                listBox.SelectedIndexChanged += listBox_SelectedIndexChanged;
            }
            else
            {
                listBox.DrawListBox();
            }

            // Covers the empty case from the else branch: with nothing to use, Use, Details and
            // Delete are hidden.
            if (saTempListOfParameters.Length < 1)
            {
                UseButton.Visible = false;
                DetailsButton.Visible = false;
                DeleteButton.Visible = false;
            }
        }

        /// <summary>
        /// Hides Details and Delete on row 0 and shows them on any stored entry.
        /// </summary>
        private void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listBox.SelectedIndex == 0)
            {
                DetailsButton.Visible = false;
                DeleteButton.Visible = false;
            }
            else
            {
                DetailsButton.Visible = true;
                DeleteButton.Visible = true;
            }
        }

        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            // Reached only with a stored entry selected, because the button is hidden on row 0.
            EnterXYZForm enterXYZForm = new EnterXYZForm(mainMenuForm, listBox.ItemName(listBox.SelectedIndex));
            enterXYZForm.Visible = true;
            enterXYZForm.Activate();
            DisposeAndClose();
        }

        private void UseButton_Pressed(object sender, EventArgs e)
        {
            // Disabled while the confirmation form is shown on top; this form is not closed here.
            this.Enabled = false;
            listBox.ChosenItem = listBox.SelectedIndex;
            // The selected row is compared with the displayed None text. Choosing None stores the
            // literal "sNone" as the current name instead of that text.
            if (mainMenuForm.allTextStrings.Project_None == listBox.ItemName(listBox.SelectedIndex))
            {
                mainMenuForm.gpsInformation.positionSystemStruct.sXYZ = "sNone";
            }
            else
            {
                mainMenuForm.gpsInformation.positionSystemStruct.sXYZ = listBox.ItemName(listBox.SelectedIndex);
            }
            mainMenuForm.ex.StoreCurrentXYZ(mainMenuForm.gpsInformation.positionSystemStruct.sXYZ, ref mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm);
            // The check passes for "sNone" as well, so ReadXYZ is also called with it.
            if (!String.IsNullOrEmpty(mainMenuForm.gpsInformation.positionSystemStruct.sXYZ))
            {
                XYZParameters temp = mainMenuForm.ex.ReadXYZ(mainMenuForm.gpsInformation.positionSystemStruct.sXYZ);
                // The values are passed in the order Y, X, Z, which is easting, northing and
                // height as XYZValuesForm stores them.
                mainMenuForm.localization.PostConversionAdjustment = new ZalriVia.Geodesy.TopocentricPoint(temp.dCoordinates.Y, temp.dCoordinates.X, temp.dCoordinates.Z);
            }
            // Persists the updated position system struct once the adjustment is set.
            mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false);

            // Shows the selected row's displayed text, so choosing None shows the None text, not
            // "sNone".
            TellThingsHaveBeenChosenForm tellThingsHaveBeenChosenForm = new
                TellThingsHaveBeenChosenForm(this, mainMenuForm, listBox.ItemName(listBox.SelectedIndex), mainMenuForm.allTextStrings.Navigation_Choose);
            tellThingsHaveBeenChosenForm.Visible = true;
            tellThingsHaveBeenChosenForm.Activate();
        }

        private void DeleteButton_Pressed(object sender, EventArgs e)
        {
            // Deletion is confirmed on a separate form, and this list form closes.
            DeleteXYZYesNoForm deleteXYZYesNoForm = new DeleteXYZYesNoForm(mainMenuForm, listBox.ItemName(listBox.SelectedIndex));
            deleteXYZYesNoForm.Visible = true;
            deleteXYZYesNoForm.Activate();
            DisposeAndClose();
        }

        private void NewButton_Pressed(object sender, EventArgs e)
        {
            XYZNameForm xYZNameForm = new XYZNameForm(mainMenuForm);
            xYZNameForm.Visible = true;
            xYZNameForm.Activate();
            DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Resets sXYZ in the shared struct to the stored current name, then saves the position
            // system with it.
            mainMenuForm.gpsInformation.positionSystemStruct.sXYZ = mainMenuForm.ex.ReadCurrentXYZ();
            mainMenuForm.ex.CreateNewPositionSystemOrStoreExisting(mainMenuForm.gpsInformation.positionSystemStruct, mainMenuForm, false);
            // Goes back to measure settings if this screen was reached from there; otherwise it
            // opens the localisation screen for the stored country, with a general one for all
            // other countries.
            if (mainMenuForm.bFromMeasureSettings)
            {
                // Refreshes the transformation values in gpsInformation from the updated settings
                // before measure settings opens.
                mainMenuForm.gpsInformation.UpdateTransformationAndHeightAdjustedAndValueToSubtract();
                ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow.MeasureSettingsForm measureSettingsForm = new ZalriVia.MainMenu.ZalriVia_GPS_Digging.PreferencesWindow.MeasureSettingsForm(mainMenuForm);
                measureSettingsForm.Visible = true;
                measureSettingsForm.Activate();
            }
            else if(mainMenuForm.ex.ReadCountry() == ZalriVia.AvailableCountrys.Belgium)
            {
                BelgiumLocalisationForm belgiumLocalisationForm = new BelgiumLocalisationForm(mainMenuForm, 0);
                // Any exception while showing the localisation form is swallowed, so
                // DisposeAndClose below still runs.
                try
                {
                    belgiumLocalisationForm.Visible = true;
                    belgiumLocalisationForm.Activate();
                }
                catch
                {
                    // ignore
                }
            }
            else if (mainMenuForm.ex.ReadCountry() == ZalriVia.AvailableCountrys.UK)
            {
                UKLocalisationForm ukLocalisationForm = new UKLocalisationForm(mainMenuForm, 0);
                try
                {
                    ukLocalisationForm.Visible = true;
                    ukLocalisationForm.Activate();
                }
                catch
                {
                    // ignore
                }
            }
            else
            {
                LocalisationForm localisationForm = new LocalisationForm(mainMenuForm, 4);
                try
                {
                    localisationForm.Visible = true;
                    localisationForm.Activate();
                }
                catch
                {
                    // ignore
                }
            }
            DisposeAndClose();
        }
        /// <summary>
        /// Detaches handlers, disposes the picture box, buttons and list box, then passes the form
        /// to the shared close helper. Each step is null-guarded for a partly built form.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }

            if (DeleteButton != null)
            {
                DeleteButton.Pressed -= DetailsButton_Pressed;
            }

            if (NewButton != null)
            {
                NewButton.Pressed -= NewButton_Pressed;
            }

            if (UseButton != null)
            {
                UseButton.Pressed -= UseButton_Pressed;
            }
            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (DeleteButton != null) { DeleteButton.Dispose(); }
            if (NewButton != null) { NewButton.Dispose(); }
            if (UseButton != null) { UseButton.Dispose(); }
            if (listBox != null) { listBox.Dispose(); }
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
