/*
 * Lists NTRIP mountpoints and lets the user pick one or type a new one, then hands the choice on
 * in the cellular settings to the next form. For the ZalriVia GNSS brand the lists come from
 * GnssController.GetMountPoints. For other brands they are parsed from the stored mountpoint list
 * text. Three parallel arrays hold the names, descriptions and correction signals, and they share
 * indexes with the list box rows. AddControlsAndCreateObjects fills the rows and preselects one.
 * It does this by country default in wizard mode, or by the saved mountpoint otherwise, then falls
 * back to a Holland description match and finally to row 0. Back and Next each open the next form
 * and then close this one through DisposeAndClose.
 */
using System;
using ZalriVia;
using TorlaLin.DrawingClasses.GraphicClasses;
using ZalriVia.Enums;
using ZalriVia.MainMenu.Settings;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;


namespace TorlaLin.Forms.Settings.Hardware.NavigationSetup.NavigationSetupZalriViaGNSS
{
    public partial class MountpointListZalriViaGNSSForm : ZalriViaForm
    {
        private Controls.PictureBoxButton BackButton;
        private Controls.PictureBoxButton NextButton;
        private Controls.PictureBoxButton NewButton;

        private OneColumnListBox listBox;

        /// <summary>
        /// These four values are not used for the selection itself; they are passed unchanged to
        /// whichever form Back or Next opens.
        /// </summary>
        private string sName;
        private bool bWizard;
        private int iSummaryEnterSelectedIndex;
        private bool bFromDiggingWarning;

        /// <summary>
        /// Cleared when fetching mountpoints fails. The form is then hidden, and NextButton_Pressed
        /// does nothing.
        /// </summary>
        private bool bContinue = true;

        /// <summary>
        /// Holds the cellular settings carried between forms. NextButton_Pressed writes the chosen
        /// mountpoint name, description and, when available, correction signal into it.
        /// BackButton_Pressed passes it on without the selection.
        /// </summary>
        private CellularSettingsStruct cellSettings;

        //NTRIP mountpoints
        private string[] sMountPoints;
        /// <summary>
        /// Entry i is the text shown in list row i, and sMountPoints[i] is the name stored for that
        /// row.
        /// </summary>
        private string[] sMountPointDescriptions;
        /// <summary>
        /// NewButton_Pressed extends this together with the two string arrays, using RTCM_V3 for a
        /// typed entry, so that indexes stay aligned.
        /// </summary>
        private CorrectionSignal[] corrArray;

        public MountpointListZalriViaGNSSForm(MainMenu.MainMenuForm mainMenuFormIncoming, string sNameIncoming,
                                     int iSummaryEnterSelectedIndexIncoming, bool bWizardIncoming,
                                     CellularSettingsStruct cellSettingsIncoming,
                                     bool bFromDiggingWarningIncoming)
        {

            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;

            this.sName = sNameIncoming;
            this.bWizard = bWizardIncoming;

            this.iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;

            this.cellSettings = cellSettingsIncoming;

            this.bFromDiggingWarning = bFromDiggingWarningIncoming;

            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.Cellular_MountPoint, "", mainMenuForm);

            // Any negative value means no row matched. The loop below overwrites it with the index
            // of a matching row, so the last match wins.
            int selectedIndex = -2;
            //get NTRIP mountpoints

            if (mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand == TorlaLin.Forms.Settings.Hardware.GPS.GNSSBrand.ZalriVia_GNSS)
            {
                // Only the ZalriVia receiver path fills corrArray. The other path parses the
                // stored mountpoint list into names and descriptions only.
                var err = mainMenuForm.GnssController.GetMountPoints(out sMountPoints, out sMountPointDescriptions, out corrArray, this.cellSettings);
                // On failure, the general error form is shown over this one, bContinue is cleared,
                // and this form is hidden.
                if (err != ZalriVia.ErrorState.OK)
                {
                    bContinue = false;
                    Digging.Projects.GeneralErrorForm form = new Digging.Projects.GeneralErrorForm(this, err);
                    form.Visible = true;
                    form.Activate();
                    Visible = false;
                }
            }
            else
            {
                UsefulStringMethods.GetMountpoints(mainMenuForm.gpsInformation.sMountpointList, out sMountPoints, out sMountPointDescriptions);
            }

            // Row i of the list box shows description i. This is why a list index can be used
            // directly on sMountPoints and corrArray later.
            for (int i = 0; i < sMountPointDescriptions.Length; i++)
            {
                listBox.AddItem(sMountPointDescriptions[i]);

                if (bWizard)
                {
                    // Wizard mode ignores the saved mountpoint and looks for a per-country default
                    // name, compared case-insensitively. For example, in Denmark a name
                    // "cmc-rtcm31" at index 3 sets selectedIndex to 3. Germany, Spain and
                    // countries not listed have no default.
                    switch (mainMenuForm.ex.ReadCountry())
                    {
                        case AvailableCountrys.Germany:
                            break;
                        case AvailableCountrys.Spain:
                            break;
                        case AvailableCountrys.Norway:
                            if (sMountPoints[i].ToLower() == "cposglonass")
                            {
                                selectedIndex = i;
                            }
                            break;
                        case AvailableCountrys.Denmark:
                            if (sMountPoints[i].ToLower() == "CMC-RTCM31".ToLower())
                            {
                                selectedIndex = i;
                            }
                            break;
                        case AvailableCountrys.Sweden:
                            if (sMountPoints[i].ToLower() == "RTCM3_GNSS".ToLower())
                            {
                                selectedIndex = i;
                            }
                            break;
                        case AvailableCountrys.Holland:
                        case AvailableCountrys.Belgium:
                            if (sMountPoints[i].ToLower() == "PRSRTCM3".ToLower())
                            {
                                selectedIndex = i;
                            }
                            break;
                        default:
                            break;
                    }
                }
                else if (sMountPoints[i] == mainMenuForm.gpsInformation.positionSystemStruct.cellSettings.MountPoint)
                {
                    // Outside wizard mode the row whose name equals the saved mountpoint is
                    // preselected. This comparison is case-sensitive, unlike the country defaults.
                    selectedIndex = i;
                }
            }

            // With no rows, the empty list is only drawn and no index is set.
            if (listBox.NumberOfItems > 0)
            {
                if (!bWizard)
                {
                    if (selectedIndex < 0)
                    {
                        // Fallback chain when nothing matched: the Holland description match
                        // first, then the first row.
                        if (!SetSelectedIndexBasedOnCountry())
                        {
                            listBox.SelectedIndex = 0; //if mountpoint not found pre choose first item
                        }
                    }
                    else
                    {
                        // Outside wizard mode both ChosenItem and SelectedIndex are set to the
                        // matched row, while the wizard branch sets only SelectedIndex.
                        listBox.ChosenItem = selectedIndex;
                        listBox.SelectedIndex = selectedIndex;
                    }
                }
                else
                {
                    if (selectedIndex < 0)
                    {
                        if (!SetSelectedIndexBasedOnCountry())
                        {
                            listBox.SelectedIndex = 0; //if mountpoint not found pre choose first item
                        }
                    }
                    else
                    {
                        listBox.SelectedIndex = selectedIndex;
                    }
                }
            }
            else
            {
                listBox.DrawListBox();
            }

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), this.Graphics_ZalriViaForm, mainMenuForm);

            // Wizard mode gets wizard Next and Back buttons. Otherwise Next becomes a Save button
            // and Back returns to the settings form.
            if (bWizard)
            {
                NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
                BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            }
            else
            {
                NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Regular);
                BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            }

            NewButton = mainMenuForm.gmc.buttonMet.GetRegularNewButton(mainMenuForm, this);
            NewButton.Pressed += NewButton_Pressed;

            BackButton.Pressed += BackButton_Pressed;
            NextButton.Pressed += NextButton_Pressed;

            // After a failed fetch the form stays hidden and is sent behind the error form opened
            // above.
            if (!bContinue)
            {
                this.Visible = false;
                SendToBack();
            }
        }

        /// <summary>
        /// Only for Holland, it looks for an exact match among the descriptions, not the names, and
        /// selects the first hit. Returning false tells the caller to select row 0 instead.
        /// </summary>
        private bool SetSelectedIndexBasedOnCountry()
        {
            //Chose VRS if available (Holland)

            if (mainMenuForm.ex.ReadCountry() == AvailableCountrys.Holland)
            {
                for (int i = 0; i < sMountPointDescriptions.Length; i++)
                {
                    if (sMountPointDescriptions[i] == "VRS_GG_RTCM3.1")
                    {
                        listBox.SelectedIndex = i;
                        return true;
                    }
                }
            }
                return false;
        }


        /// <summary>
        /// Opens an on-screen keyboard as a modal dialog, with this form disabled meanwhile. On OK
        /// the typed text is used as both name and description. It becomes a new last row, which is
        /// then selected. On any other result the arrays and list are left unchanged.
        /// </summary>
        private void NewButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            KeyBoardForm keyBoardForm = new KeyBoardForm(mainMenuForm);
            keyBoardForm.Enabled = true;
            if (keyBoardForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                sMountPoints = sMountPoints.ExpandArray(keyBoardForm.KeyBoardText);
                sMountPointDescriptions = sMountPointDescriptions.ExpandArray(keyBoardForm.KeyBoardText);
                corrArray = corrArray.ExpandArray(CorrectionSignal.RTCM_V3);

                listBox.AddItem(keyBoardForm.KeyBoardText);
                listBox.SelectedIndex = listBox.NumberOfItems - 1;

                keyBoardForm.DisposeAndClose();
            }
            // Re-enabled whatever the dialog result was.
            Enabled = true;
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // Does nothing after a failed fetch or while no row is selected. SelectedIndex is the
            // index into all three arrays.
            if (bContinue && listBox.SelectedIndex >= 0)
            {
                this.Enabled = false;

                cellSettings.MountPoint = sMountPoints[listBox.SelectedIndex];
                cellSettings.MountPointDesription = sMountPointDescriptions[listBox.SelectedIndex];
                
                
                // The correction signal is copied only when corrArray lines up with the names, as
                // it does after the ZalriVia fetch. Otherwise the incoming correctionSignal is
                // kept.
                if (corrArray != null && corrArray.Length == sMountPoints.Length)
                {
                    cellSettings.correctionSignal = corrArray[listBox.SelectedIndex];
                }

                // The wizard continues to SetCellZalriViaGNSSSettingsForm, passing this form
                // along. Outside the wizard the updated settings go back to the cellular settings
                // form. Both use CPOS as the correction source.
                if (bWizard)
                {
                    SetCellZalriViaGNSSSettingsForm form = new SetCellZalriViaGNSSSettingsForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, bWizard, CorrectionSignalSource.CPOS, cellSettings, bFromDiggingWarning, this,true);
                    form.Visible = true;
                    form.Activate();
                }
                else
                {
                    ZalriViaGNSSCellularSettingsForm dform = new ZalriViaGNSSCellularSettingsForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, CorrectionSignalSource.CPOS, bWizard, cellSettings, bFromDiggingWarning);
                    dform.Visible = true;
                    dform.Activate();
                }

                DisposeAndClose();
            }
        }

        /// <summary>
        /// Mirrors the Next targets. The wizard goes back to ChooseMountPointForm, and non-wizard
        /// mode goes to the cellular settings form. cellSettings is passed as it arrived, because
        /// only Next writes the selection into it.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            if (bWizard)
            {
                ChooseMountPointForm form = new ChooseMountPointForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, bWizard, cellSettings, bFromDiggingWarning);
                form.Visible = true;
                form.Activate();
            }
            else
            {
                ZalriViaGNSSCellularSettingsForm form = new ZalriViaGNSSCellularSettingsForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, CorrectionSignalSource.CPOS, bWizard, this.cellSettings, bFromDiggingWarning);
                form.Visible = true;
                form.Activate();
            }                 

            DisposeAndClose();
        }


        /// <summary>
        /// Unhooks all three Pressed handlers before disposing the buttons. It then disposes the
        /// drawing picture box, the buttons and the list box, and finally calls the shared
        /// close-and-dispose method. Null checks cover controls that were never created.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
            {
                BackButton.Pressed -= BackButton_Pressed;
            }
            if (NextButton != null)
            {
                NextButton.Pressed -= NextButton_Pressed;
            }
            if (NewButton != null)
            {
                NewButton.Pressed -= NewButton_Pressed;
            }
            if (PictureBox_ZalriViaForm != null)
            {
                PictureBox_ZalriViaForm.Dispose(); //picturebox is not handled in generic disposemethod 
            }
            if (BackButton != null)
            {
                BackButton.Dispose(); //picturebox is not handled in generic disposemethod 
            }
            if (NextButton != null)
            {
                NextButton.Dispose(); //picturebox is not handled in generic disposemethod 
            }
            if (NewButton != null)
            {
                NewButton.Dispose(); //picturebox is not handled in generic disposemethod 
            }
            if (listBox != null)
            {
                listBox.Dispose(); //picturebox is not handled in generic disposemethod 
            }

            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
