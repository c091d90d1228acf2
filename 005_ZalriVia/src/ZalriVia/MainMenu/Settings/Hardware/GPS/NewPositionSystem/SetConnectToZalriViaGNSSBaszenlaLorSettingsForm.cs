/*
 * Presents one step of the base-station radio setup as a single-column list and saves the chosen
 * row into baszenlaLorSettings. AddControlsAndCreateObjects fills the list for the step in
 * iSummaryEnterSelectedIndex, using the rover's radio capabilities, the country's predefined
 * channels plus channels the user stored, or fixed rows, and preselects either the first row in
 * the wizard or the saved value when editing. NextButton_Pressed turns the selected row back into
 * a setting value. In the wizard it then advances the index, handing step 2 to
 * SetBaszenlaLorIDForm and finishing after step 5; in edit mode it writes the settings and returns
 * to the overview. On the frequency step, the New and Delete buttons add or remove user-stored
 * channels, and iNumberOfPredefined marks where those begin in the list.
 */
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using System.Collections.Generic;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZalriVia.GnssPositioning;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;
using CalriLio;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Text;
using TorlaLin.GPS_Classes;
using ZalriVia.Enums;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem
{
    /// <summary>
    /// One step of the base-station radio setup. iSummaryEnterSelectedIndex picks the step: 0 radio
    /// compatibility, 1 correction format, 3 frequency, 4 channel spacing, 5 correction forwarding.
    /// Step 2 is SetBaszenlaLorIDForm.
    /// </summary>
    internal class SetConnectToZalriViaGNSSBaszenlaLorSettingsForm : ZalriViaForm
    {
        /// <summary>
        /// Next and Back are created in AddControlsAndCreateObjects, in wizard or edit style
        /// according to bWizard.
        /// </summary>
        private PictureBoxButton BackButton;
        private PictureBoxButton NextButton;
        /// <summary>
        /// Shown only on the frequency step, where it opens NewFrequencyForm to add a channel.
        /// </summary>
        private PictureBoxButton NewButton;
        /// <summary>
        /// Shown only on the frequency step while a user-added channel row is selected.
        /// </summary>
        private PictureBoxButton DeleteButton;
        private OneColumnListBox listBox;

        private string sName;
        private bool bWizard;
        /// <summary>
        /// Step index for the base radio setup; it is also passed on so the next form knows where
        /// the wizard stands.
        /// </summary>
        private int iSummaryEnterSelectedIndex;
        /// <summary>
        /// Base settings carried between wizard steps; each step's Next writes its field here
        /// before passing the object on.
        /// </summary>
        private BaszenlaLorSettingsStruct baszenlaLorSettings;
        /// <summary>
        /// Read from the rover on every build; the compatibility and channel-width rows are built
        /// from it and mapped back through it in Next, so both must see the same lists.
        /// </summary>
        private UhfRadioCapabilities radioCapabilities;
        /// <summary>
        /// Channel frequencies in list order: the country's predefined channels first, then the
        /// user-stored ones. Row N of the list is element N here.
        /// </summary>
        private long[] sAvailableChannels;
        private bool bFromDiggingWarningsForm;
        /// <summary>
        /// Number of predefined channels at the start of sAvailableChannels; rows at or above this
        /// index are user-added and may be deleted.
        /// </summary>
        private int iNumberOfPredefined;
        /// <summary>
        /// Set when returning from adding a frequency, so the frequency step selects the last row
        /// instead of the default or saved one.
        /// </summary>
        private bool newFrequencyJustSet;

        private System.ComponentModel.IContainer components = null;

        internal SetConnectToZalriViaGNSSBaszenlaLorSettingsForm(MainMenuForm mainMenuFormIncoming, string sNameIncoming, 
            int iSummaryEnterSelectedIndexIncoming, bool bWizardIncoming, BaszenlaLorSettingsStruct baszenlaLorSettingsIncoming, 
            bool bFromDiggingWarningsFormIncoming, bool newFrequencyJustSet)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sName = sNameIncoming;
            bWizard = bWizardIncoming;
            iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;
            baszenlaLorSettings = baszenlaLorSettingsIncoming;
            bFromDiggingWarningsForm = bFromDiggingWarningsFormIncoming;
            this.newFrequencyJustSet = newFrequencyJustSet;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            // Delete is created and wired on every step even though only the frequency step may
            // show it, so later code can always set its Visible flag.
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            DeleteButton = mainMenuForm.gmc.buttonMet.GetRegularDeleteButton(mainMenuForm, this);
            DeleteButton.Pressed += new EventHandler(DeleteButton_Pressed);

            radioCapabilities = mainMenuForm.GnssController.rover.UhfRadioCapabilities;

            switch (iSummaryEnterSelectedIndex)
            {
                case 0: //Radio capabilities
                    listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.GPS_Radio + " " + 
                        mainMenuForm.allTextStrings.GPS_Compability, "", mainMenuForm);                   

                    // Rows follow the order in which Compatibilities lists its values; Next maps a
                    // row back through the Keys list, so this relies on Keys and Values listing in
                    // matching order.
                    foreach (string s in radioCapabilities.Compatibilities.Values)
                    {
                        listBox.AddItem(s);
                    }

                    if (bWizard)
                    {
                        listBox.SelectedIndex = 0;
                    }
                    else
                    {
                        // The saved protocol is converted to a compatibility and looked up among
                        // the keys; if the rover does not offer it, IndexOf gives -1 and the first
                        // row is selected.
                        UhfRadioCompatibility uhfRadioCompatibility = UsefulEnumConverter.GetRadioProtocol(mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.radioProtocol);
                        
                        int index = new List<UhfRadioCompatibility>(radioCapabilities.Compatibilities.Keys).IndexOf(uhfRadioCompatibility);
                        if (index == -1)
                        {
                            index = 0;
                        }

                        listBox.SelectedIndex = index;
                    }
                    break;
                case 1: //Korrektionsformat
                    listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.GPS_CorrectionFormat, "", mainMenuForm);                    
                    // Rows are fixed: 0 RTCM 3, 1 RTCM 2.3, 2 CMR and CMR+ shown together; Next
                    // maps them back by the same positions.
                    listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetCorrectionFormat(CorrectionSignal.RTCM_V3, mainMenuForm));
                    listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetCorrectionFormat(CorrectionSignal.RTCM_V2_3, mainMenuForm));
                    listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetCorrectionFormat(CorrectionSignal.CMR, mainMenuForm) + "/" + mainMenuForm.gmc.getStringsMethods.GetCorrectionFormat(CorrectionSignal.CMRpluss, mainMenuForm));

                    if (bWizard)
                    {
                        listBox.SelectedIndex = 0;
                    }
                    else
                    {
                        switch (baszenlaLorSettings.correctionSignal)
                        {
                            case CorrectionSignal.RTCM_V3:
                                listBox.ChosenItem = 0;
                                listBox.SelectedIndex = 0;
                                break;
                            case CorrectionSignal.RTCM_V2_3:
                                listBox.ChosenItem = 1;
                                listBox.SelectedIndex = 1;
                                break;
                            // CMR and CMR+ share row 2, so a saved CMR+ selects that row, but
                            // saving from it writes CMR.
                            case CorrectionSignal.CMR:
                            case CorrectionSignal.CMRpluss:
                                listBox.ChosenItem = 2;
                                listBox.SelectedIndex = 2;
                                break;
                            // Any other saved format falls back to row 0 without setting
                            // ChosenItem.
                            default:
                                listBox.SelectedIndex = 0;
                                break;
                        }
                    }
                    break;
                case 3: //Frekvens
                    listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.GPS_Frequency, mainMenuForm.allTextStrings.Navigation_No + " " +
                            mainMenuForm.allTextStrings.GPS_Frequency.ToLower(), mainMenuForm);
                    
                    // The country's predefined channels are fetched first so their count can be
                    // recorded before the user's stored channels are added after them.
                    sAvailableChannels = UsefulGPSMethods.GetChannelsFromCountry(mainMenuForm.ex.ReadCountry());

                    iNumberOfPredefined = sAvailableChannels.Length;

                    // For example, 4 country channels plus 2 stored ones give 6 rows, and only
                    // rows 4 and 5 can be deleted.
                    sAvailableChannels = UsefulArrayMethods.ExpandArray(sAvailableChannels, mainMenuForm.ex.ReadRadioChannels());

                    for (int a = 0; a < sAvailableChannels.Length; a++)
                    {
                        // Each channel value is shown through GetMhz with a megahertz label.
                        listBox.AddItem(UsefulStringMethods.GetMhz(sAvailableChannels[a].ToString()) + " " + AllTextStrings_NotNeedingTranslation.MegaHertz);
                    }

                    // With no channels at all, nothing is selected and the empty list is only
                    // drawn, which shows the "no frequency" text passed in above.
                    if (sAvailableChannels.Length > 0)
                    {
                        if (bWizard)
                        {
                            // After a new frequency has been added, the last row is selected
                            // instead of the first or the saved one.
                            if (newFrequencyJustSet)
                            {
                                listBox.SelectedIndex = listBox.NumberOfItems - 1;
                            }
                            else
                            {
                                listBox.SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            // The saved iChannelNumber is a row index, the same one Next stores,
                            // so it marks and selects the saved row as long as the channel list
                            // has not changed order.
                            listBox.ChosenItem = mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.iChannelNumber;

                            if (newFrequencyJustSet)
                            {
                                listBox.SelectedIndex = listBox.NumberOfItems - 1;
                            }
                            else
                            {
                                listBox.SelectedIndex = mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.iChannelNumber;
                            }
                        }
                    }
                    else
                    {
                        listBox.DrawListBox();
                    }
                    break;
                case 4: //Kanalavstånd
                    listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.GPS_FrequencySpacing, "", mainMenuForm);

                    // Rows follow the order of ChannelWidths; Next looks the selected row up in a
                    // list built from the same sequence.
                    foreach (UhfRadioChannelWidth width in radioCapabilities.ChannelWidths)
                    {
                        // The width's numeric value is divided by 1000 for display; a value of
                        // 12500 would show as 12.5, using the current culture's decimal sign, with
                        // a kilohertz label.
                        listBox.AddItem((Convert.ToDouble(width) / 1000).ToString() + " " + AllTextStrings_NotNeedingTranslation.KiloHertz);
                    }

                    if (bWizard)
                    {
                        listBox.SelectedIndex = 0;
                    }
                    else
                    {
                        // The saved spacing is converted and looked up among the rover's widths; a
                        // width the rover lacks gives -1 and falls back to row 0.
                        UhfRadioChannelWidth uhfRadioChannelWidth = UsefulEnumConverter.GetChannelWidth(
                            mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.enumChannelSpacing);

                        int index = new List<UhfRadioChannelWidth>(radioCapabilities.ChannelWidths).IndexOf(uhfRadioChannelWidth);
                        if (index == -1)
                        {
                            index = 0;
                        }

                        listBox.SelectedIndex = index;                        
                        listBox.ChosenItem = index;
                        
                    }
                    break;
                case 5: //Ta emot korrektionen
                    listBox = new OneColumnListBox(this, mainMenuForm.allTextStrings.GPS_ReceiveErrorCorrection, "", mainMenuForm);
                    // Row 0 means No and row 1 means Yes, which matches how Next maps them to
                    // bForwardMessage.
                    listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetYesNo(false));
                    listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetYesNo(true));

                    if (bWizard)
                    {
                        listBox.SelectedIndex = 0;
                    }
                    else
                    {
                        if (mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.bForwardMessage)
                        {
                            listBox.SelectedIndex = 1;
                        }
                        else
                        {
                            listBox.SelectedIndex = 0;
                        }
                    }
                    break;
            }

            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                Graphics_ZalriViaForm, mainMenuForm);

            if (bWizard)
            {
                NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
                BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            }
            else
            {
                NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
                BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            }

            // New is created on every step but shown only on the frequency step, set just below.
            NewButton = mainMenuForm.gmc.buttonMet.GetRegularNewButton(mainMenuForm, this);
            NewButton.Pressed += new EventHandler(NewButton_Pressed);

            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);

            if (iSummaryEnterSelectedIndex == 3)
                NewButton.Visible = true;
            else
                NewButton.Visible = false;

            // The handler is attached after the initial selection, so the Delete visibility for
            // the first selection is set by the block below, not by the event.
            listBox.SelectedIndexChanged += new EventHandler(listBox_SelectedIndexChanged);

            // Delete shows only on the frequency step when the selected row is a user-added
            // channel, at or past iNumberOfPredefined.
            if (iSummaryEnterSelectedIndex == 3)
            {
                if (listBox.SelectedIndex >= iNumberOfPredefined)
                {
                    DeleteButton.Visible = true;
                }
                else
                {
                    DeleteButton.Visible = false;
                }
            }
            else
            {
                DeleteButton.Visible = false;
            }
        }

        /// <summary>
        /// Deletes the stored channel by its value, then removes it from sAvailableChannels and the
        /// row, so the rows after it keep lining up with the array.
        /// </summary>
        void DeleteButton_Pressed(object sender, EventArgs e)
        {
            // The stored channel is deleted by its frequency value, which is why this call must
            // read the array before the element is removed.
            mainMenuForm.ex.DeleteRadioChannels(sAvailableChannels[listBox.SelectedIndex]);
            sAvailableChannels = UsefulArrayMethods.RemoveItem(sAvailableChannels, listBox.SelectedIndex);
            listBox.RemoveItemSelected();
        }

        void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps Delete visibility in step with the selection on the frequency step; other
            // steps keep it hidden.
            if (iSummaryEnterSelectedIndex == 3)
            {
                if (listBox.SelectedIndex >= iNumberOfPredefined)
                {
                    DeleteButton.Visible = true;
                }
                else
                {
                    DeleteButton.Visible = false;
                }
            }
        }

        private void NewButton_Pressed(object sender, EventArgs e)
        {
            // Leaves this form for NewFrequencyForm with the Base source; the current selection is
            // not saved.
            new NewFrequencyForm(mainMenuForm, sName, iSummaryEnterSelectedIndex,
                CorrectionSignalSource.Base, bWizard, baszenlaLorSettings, bFromDiggingWarningsForm, false)
            {
                Visible = true
            }.Activate();

            DisposeAndClose();
        }

        /// <summary>
        /// Saves the current selection into baszenlaLorSettings, then moves on. The form is
        /// disabled first so a repeat press cannot save or navigate twice.
        /// </summary>
        private void NextButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;

            //Spara undan valt
            switch (iSummaryEnterSelectedIndex)
            {
                case 0: //Radio protokoll
                    // The selected row is mapped back through the keys, in the same order used to
                    // build the rows.
                    List<UhfRadioCompatibility> compatibilities = new List<UhfRadioCompatibility>(radioCapabilities.Compatibilities.Keys);
                    baszenlaLorSettings.radioProtocol = UsefulEnumConverter.GetRadioProtocol(compatibilities[listBox.SelectedIndex]);
                    break;
                case 1: //Korrektionsformat
                    switch (listBox.SelectedIndex)
                    {
                        case 0:
                            baszenlaLorSettings.correctionSignal = CorrectionSignal.RTCM_V3;
                            break;
                        case 1:
                            baszenlaLorSettings.correctionSignal = CorrectionSignal.RTCM_V2_3;
                            break;
                        case 2:
                            baszenlaLorSettings.correctionSignal = CorrectionSignal.CMR;
                            break;
                        // Any row past the listed three also saves CMR.
                        default:
                            baszenlaLorSettings.correctionSignal = CorrectionSignal.CMR;
                            break;
                    }
                    break;

                case 3: //Kanalnummer
                    // Both the frequency value and its row index are saved; the index is what edit
                    // mode later uses to preselect the row.
                    baszenlaLorSettings.sChannelFrequency = sAvailableChannels[listBox.SelectedIndex].ToString();
                    baszenlaLorSettings.iChannelNumber = listBox.SelectedIndex;

                    break;
                case 4: //Kanalavstånd
                    List<UhfRadioChannelWidth> widths = new List<UhfRadioChannelWidth>(radioCapabilities.ChannelWidths);
                    
                    // Uses the same ChannelWidths order as the list rows, so row N gives the Nth
                    // width.
                    baszenlaLorSettings.enumChannelSpacing = UsefulEnumConverter.GetChannelWidth(widths[listBox.SelectedIndex]);
                    break;
                case 5: //Ta emot korrektionen
                    switch (listBox.SelectedIndex)
                    {
                        case 0://Nej
                            baszenlaLorSettings.bForwardMessage = false;
                            break;
                        case 1://Ja
                            baszenlaLorSettings.bForwardMessage = true;
                            break;
                    }
                    break;
            }

            if (bWizard)
            {
                // Advances the step. Step 1 goes to SetBaszenlaLorIDForm for step 2, steps 0, 3
                // and 4 reopen this form one step on, and step 5 finishes the wizard.
                iSummaryEnterSelectedIndex++;

                // After step 5 the wizard creates the setup under sName, writes the base settings
                // and puts them into the shared position system before showing the navigation
                // setup.
                if (iSummaryEnterSelectedIndex > 5)
                {
                    mainMenuForm.ex.CreateNewNavigationSetup(sName, CorrectionSignalSource.Base, mainMenuForm);
                    mainMenuForm.ex.WriteBaseSettings(sName, baszenlaLorSettings);
                    mainMenuForm.gpsInformation.positionSystemStruct.baseSettings = baszenlaLorSettings;

                    new NavigationSetupForm(mainMenuForm, bFromDiggingWarningsForm, true, false)
                    {
                        Visible = true
                    }.Activate();

                    DisposeAndClose();
                    return;
                }
                else if (iSummaryEnterSelectedIndex == 2)
                {
                    new SetBaszenlaLorIDForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, bWizard,
                        baszenlaLorSettings, CorrectionSignalSource.Base, bFromDiggingWarningsForm)
                    {
                        Visible = true
                    }.Activate();
                    DisposeAndClose();
                    return;
                }
                else
                {
                    // Opens the next list step with newFrequencyJustSet false, so it preselects
                    // its first row.
                    new SetConnectToZalriViaGNSSBaszenlaLorSettingsForm(mainMenuForm, sName,
                        iSummaryEnterSelectedIndex, bWizard, baszenlaLorSettings, bFromDiggingWarningsForm, false)
                    {
                        Visible = true
                    }.Activate();
                    DisposeAndClose();
                    return;
                }
            }
            else
            {
                // Edit mode saves at once, both to storage and to the shared position system, then
                // returns to the base settings overview.
                mainMenuForm.ex.WriteBaseSettings(sName, baszenlaLorSettings);
                mainMenuForm.gpsInformation.positionSystemStruct.baseSettings = baszenlaLorSettings;

                new ZalriViaGNSSBaszenlaLorSettingsForm(mainMenuForm, sName, iSummaryEnterSelectedIndex,
                    CorrectionSignalSource.Base, bWizard, baszenlaLorSettings, bFromDiggingWarningsForm)
                {
                    Visible = true
                }.Activate();

                DisposeAndClose();
            }
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            if (bWizard)
            {
                // Wizard Back steps the index down: below 0 returns to NavigationSetupForm, 2 goes
                // back to SetBaszenlaLorIDForm, and any other value reopens this form at that step
                // without saving.
                iSummaryEnterSelectedIndex--;

                if (iSummaryEnterSelectedIndex < 0)
                {

                    // Leaving from step 0 shows NavigationSetupForm with its third argument false,
                    // where finishing the wizard passes true.
                    new NavigationSetupForm(mainMenuForm, bFromDiggingWarningsForm, false, false)
                    {
                        Visible = true
                    }.Activate();
                }
                else if (iSummaryEnterSelectedIndex == 2)
                {
                    new SetBaszenlaLorIDForm(mainMenuForm, sName, iSummaryEnterSelectedIndex,
                        bWizard, baszenlaLorSettings, CorrectionSignalSource.Base, bFromDiggingWarningsForm)
                    {
                        Visible = true
                    }.Activate();
                    DisposeAndClose();
                }
                else
                {
                    new SetConnectToZalriViaGNSSBaszenlaLorSettingsForm(mainMenuForm, sName, iSummaryEnterSelectedIndex,
                        bWizard, baszenlaLorSettings, bFromDiggingWarningsForm, false)
                    {
                        Visible = true
                    }.Activate();
                }

                DisposeAndClose();
            }
            else
            {
                // Edit-mode Back returns to the base settings overview in Base mode, as Next does.
                new ZalriViaGNSSBaszenlaLorSettingsForm(mainMenuForm, sName, iSummaryEnterSelectedIndex,
                    CorrectionSignalSource.Base, bWizard, baszenlaLorSettings, bFromDiggingWarningsForm)
                {
                    Visible = true
                }.Activate();
            }
            
            DisposeAndClose();
        }

        /// <summary>
        /// Thread-pool style callback that ignores stateInfo and requests the base list through
        /// GPSScripts using the shared gpsInformation.
        /// </summary>
        internal void SendMessagesNow(object stateInfo)
        {
            GPSScripts.GetBaszenlaLorList(mainMenuForm.gpsInformation);
        }

        /// <summary>
        /// Unhooks all four button handlers before disposing the controls, with each null-checked
        /// in case the form closes before they were created.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);

            if (NextButton != null)
                NextButton.Pressed -= new EventHandler(NextButton_Pressed);

            if (NewButton != null)
                NewButton.Pressed -= new EventHandler(NewButton_Pressed);

            if (DeleteButton != null)
                DeleteButton.Pressed -= new EventHandler(DeleteButton_Pressed);

            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();

            if (BackButton != null)
                BackButton.Dispose();

            if (NewButton != null)
                NewButton.Dispose();

            if (DeleteButton != null)
                DeleteButton.Dispose();

            if (NextButton != null)
                NextButton.Dispose();

            if (listBox != null)
                listBox.Dispose();

            // Closes and disposes the form itself last, after its controls are released.
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Standard designer override that releases the components container before the base form
        /// is disposed.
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
            // ChooseTypeOfZalriViaWorkForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
