/*
 * Walks the user through the radio settings of a base station in wizard mode, or edits one of them
 * on its own. AddControlsAndCreateObjects builds a one-column list for the step held in
 * iSummaryEnterSelectedIndex. In wizard mode it highlights a default row; otherwise it highlights
 * the row matching the current settings. NextButton_Pressed turns the highlighted row back into a
 * member of baszenlaLorSettings, and that settings value is passed from form to form through the
 * constructor. In wizard mode the index then advances and the next step opens; past the last step
 * the setup is created and written. Outside the wizard the settings are written at once.
 * BackButton_Pressed steps the index back in the same way.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using ZalriVia.GraphicClasses;

using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.GPS_Classes;
using ZalriVia.Enums;


namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem
{
    #region Class SetConnectToBaszenlaLorSettingsForm
    /// <summary>
    /// One step of the base-station setup. iSummaryEnterSelectedIndex chooses which setting is
    /// shown: 0 is protocol, 1 is channel spacing, 3 is forwarding, 4 is correction format and 5 is
    /// channel. Step 2 is handled by SetBaszenlaLorIDForm. In wizard mode the steps run in order;
    /// otherwise a single setting is edited and saved.
    /// </summary>
    internal class SetConnectToBaszenlaLorSettingsForm : ZalriViaForm
    {
        #region Variabler
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Wizard back button in wizard mode and a regular back button otherwise, created near the
        /// end of AddControlsAndCreateObjects.
        /// </summary>
        private PictureBoxButton BackButton;
        /// <summary>
        /// Wizard next button in wizard mode and a save button otherwise; either way, pressing it
        /// runs NextButton_Pressed.
        /// </summary>
        private PictureBoxButton NextButton;
        /// <summary>
        /// Created on every step but hidden; only the channel step with a new modem makes it
        /// visible, and pressing it opens NewFrequencyForm.
        /// </summary>
        private PictureBoxButton NewButton;

        /// <summary>
        /// Created only for step indices that have a case in AddControlsAndCreateObjects; for any
        /// other index it stays null.
        /// </summary>
        private OneColumnListBox listBox;
        
        /// <summary>
        /// Name of the navigation setup. It is passed to every form opened from here and is the key
        /// for WriteBaseSettings and CreateNewNavigationSetup.
        /// </summary>
        private string sName;

        /// <summary>
        /// Chooses between wizard buttons with default rows and a save button with current values,
        /// and decides where Next and Back lead.
        /// </summary>
        private bool bWizard;
        /// <summary>
        /// Kolone nr på summary vindu når bruker trykket enter
        /// </summary>
        private int iSummaryEnterSelectedIndex;

        /// <summary>
        /// Settings being built up; each step writes one member and hands the whole value to the
        /// next form.
        /// </summary>
        private BaszenlaLorSettingsStruct baszenlaLorSettings;

        /// <summary>
        /// Channel frequency strings, parallel to the list rows on the channel step.
        /// NextButton_Pressed reads the entry at the selected row.
        /// </summary>
        string[] sAvailableChannels;

        /// <summary>
        /// Not used here beyond being passed on to every form opened from this one.
        /// </summary>
        bool bFromDiggingWarningsForm;
        #endregion

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call and only if it exists.
            if (disposing && (components != null)) components.Dispose();

            base.Dispose(disposing);
        }
        #endregion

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
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);
        }
        #endregion

        #region Konstruktør/Destruktør
        /// <summary>
        /// Every field is stored before AddControlsAndCreateObjects runs, because the list, the
        /// marked row and the buttons all depend on them.
        /// </summary>
        internal SetConnectToBaszenlaLorSettingsForm(MainMenuForm mainMenuFormIncoming,
                    string sNameIncoming, int iSummaryEnterSelectedIndexIncoming, bool bWizardIncoming,
            BaszenlaLorSettingsStruct baszenlaLorSettingsIncoming, bool bFromDiggingWarningsFormIncoming)
        {
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;

            sName = sNameIncoming;

            bWizard = bWizardIncoming;

            iSummaryEnterSelectedIndex = iSummaryEnterSelectedIndexIncoming;

            baszenlaLorSettings = baszenlaLorSettingsIncoming;

            bFromDiggingWarningsForm = bFromDiggingWarningsFormIncoming;

            this.AddControlsAndCreateObjects();
        }

        #endregion

        #region AddControlsAndCreateObjects
        public override void AddControlsAndCreateObjects()
        {
            //Setter window settings
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

            //New button
            NewButton = mainMenuForm.gmc.buttonMet.GetRegularNewButton(mainMenuForm, this);
            // Hidden by default, so every step except the new-modem channel step looks the same.
            NewButton.Visible = false;
            NewButton.Pressed += new EventHandler(NewButton_Pressed);

            // There is no case 2, so on that index no list box is created. Only
            // SetBaszenlaLorIDForm handles step 2.
            switch (iSummaryEnterSelectedIndex)
            {
                case (0):
                    listBox = new OneColumnListBox(this,
                        mainMenuForm.allTextStrings.GPS_BaszenlaLor + " " +
                            mainMenuForm.allTextStrings.GPS_Compability, "", this.mainMenuForm);

                    // Rows 0 to 4 are added in the same order that NextButton_Pressed maps back to
                    // RadioProtocol values.
                    listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetProtocol(RadioProtocol.Satel3AS, mainMenuForm));
                    listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetProtocol(RadioProtocol.Simplex, mainMenuForm));
                    listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetProtocol(RadioProtocol.Trimtalk, mainMenuForm));
                    listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetProtocol(RadioProtocol.PDLGmsk, mainMenuForm));
                    listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetProtocol(RadioProtocol.PDL4FSK, mainMenuForm));

                    // Wizard mode sets only the highlight. Otherwise both the highlight and
                    // ChosenItem follow the protocol stored in gpsInformation.
                    if (bWizard)
                    {
                        listBox.SelectedIndex = 0;//Marker
                    }
                    else
                    {
                        //Marker og setter trykket knapp
                        switch (mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.radioProtocol)
                        {
                            // A stored protocol not listed in these cases leaves the list without
                            // a marked row.
                            case (RadioProtocol.Satel3AS):
                                listBox.SelectedIndex = 0;
                                listBox.ChosenItem = 0;
                                break;
                            case (RadioProtocol.Simplex):
                                listBox.SelectedIndex = 1;
                                listBox.ChosenItem = 1;
                                break;
                            case (RadioProtocol.Trimtalk):
                                listBox.SelectedIndex = 2;
                                listBox.ChosenItem = 2;
                                break;
                            case (RadioProtocol.PDLGmsk):
                                listBox.SelectedIndex = 3;
                                listBox.ChosenItem = 3;
                                break;
                            case (RadioProtocol.PDL4FSK):
                                listBox.SelectedIndex = 4;
                                listBox.ChosenItem = 4;
                                break;
                        }
                    }
                    break;
                case (1):
                    listBox = new OneColumnListBox(this,
                        mainMenuForm.allTextStrings.GPS_Frequency + " " +
                            mainMenuForm.allTextStrings.GPS_FrequencySpacing, "", this.mainMenuForm);

                    // Row 0 is 25 kHz and row 1 is 12.5 kHz, the same order NextButton_Pressed
                    // uses when it saves the spacing.
                    listBox.AddItem("25kHz");
                    listBox.AddItem("12.5kHz");

                    if (bWizard)
                    {
                        listBox.SelectedIndex = 0;//Marker
                    }
                    else
                    {
                        //Marker og setter trykket knapp
                        switch (
                            mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.enumChannelSpacing)
                        {
                            case (ChannelSpacing.TwentyFivekHz):
                                listBox.SelectedIndex = 0;
                                listBox.ChosenItem = 0;
                                break;
                            case (ChannelSpacing.TwelwePointFivekHz):
                                listBox.SelectedIndex = 1;
                                listBox.ChosenItem = 1;
                                break;
                            // Any other stored spacing falls back to the 25 kHz row.
                            default:
                                listBox.SelectedIndex = 0;
                                listBox.ChosenItem = 0;
                                break;
                        }
                    }

                    break;
                case (3):
                    listBox = new OneColumnListBox(this,
                        mainMenuForm.allTextStrings.GPS_ReceiveErrorCorrection, "", this.mainMenuForm);

                    // Row 0 means forwarding on and row 1 means off; NextButton_Pressed relies on
                    // this mapping.
                    listBox.AddItem(mainMenuForm.allTextStrings.Navigation_Yes);
                    listBox.AddItem(mainMenuForm.allTextStrings.Navigation_No);


                    if (bWizard)//Hvis kommer fra wizard
                    {
                        // The wizard highlights row 1, so forwarding starts as off.
                        listBox.SelectedIndex = 1;//Marker
                    }
                    else
                    {
                        //Marker og setter trykket knapp
                        if (mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.bForwardMessage)
                        {
                            listBox.SelectedIndex = 0;
                            listBox.ChosenItem = 0;
                        }
                        else
                        {
                            listBox.SelectedIndex = 1;
                            listBox.ChosenItem = 1;
                        }
                    }
                    break;
                case (4):
                    listBox = new OneColumnListBox(this,
                        mainMenuForm.allTextStrings.GPS_CorrectionFormat, "", this.mainMenuForm);

                    // Rows 0 to 3 are RTCM 3, RTCM 2.3, CMR+ and CMR, in the order
                    // NextButton_Pressed maps back.
                    listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetCorrectionFormat(CorrectionSignal.RTCM_V3,
                        mainMenuForm));
                    listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetCorrectionFormat(CorrectionSignal.RTCM_V2_3,
                        mainMenuForm));
                    listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetCorrectionFormat(CorrectionSignal.CMRpluss,
                        mainMenuForm));
                    listBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetCorrectionFormat(CorrectionSignal.CMR,
                        mainMenuForm));


                    if (bWizard)//Hvis kommer fra wizard
                    {
                        listBox.SelectedIndex = 0;//Marker
                    }
                    else
                    {
                        // Unlike the protocol, spacing, forwarding and channel steps, this step
                        // reads the current value from the settings passed in, not from
                        // gpsInformation.
                        switch (baszenlaLorSettings.correctionSignal)
                        {
                            case (CorrectionSignal.RTCM_V3):
                                listBox.ChosenItem =0;
                                listBox.SelectedIndex = 0;
                                break;
                            case (CorrectionSignal.RTCM_V2_3):
                                listBox.ChosenItem = 1;
                                listBox.SelectedIndex = 1;
                                break;
                            case (CorrectionSignal.CMRpluss):                            
                                listBox.ChosenItem = 2;
                                listBox.SelectedIndex = 2;
                                break;
                            case (CorrectionSignal.CMR):
                                listBox.ChosenItem = 3;
                                listBox.SelectedIndex = 3;
                                break;
                            // For an unknown format the first row is highlighted but ChosenItem is
                            // left unset.
                            default:
                                listBox.SelectedIndex = 0;
                                break;
                        }
                    }
                    break;
                case (5):
                    listBox = new OneColumnListBox(this,
                        mainMenuForm.allTextStrings.Radio_Channel, "", this.mainMenuForm);

                    //Lage frenkvensliste eller antenne liste
                    int[] values = new int[0];
                    // With a new modem, the frequencies come from ReadRadioChannels and each
                    // channel number is its position counted from 1. For example, three
                    // frequencies give numbers 1, 2 and 3, with their strings at indices 0, 1 and
                    // 2. Otherwise both arrays come from sMountpointList.
                    if (mainMenuForm.gpsInformation.newModem)//New modem
                    {
                        //Show new button
                        NewButton.Visible = true;
                        //Henter frekvens
                        long[] frequenses = mainMenuForm.ex.ReadRadioChannels();
                        values = new int[frequenses.Length];
                        sAvailableChannels =new string[frequenses.Length];

                        for (int i = 0; i < values.Length; i++)
                        {
                            sAvailableChannels[i] = frequenses[i].ToString();
                            values[i] = i + 1;
                        }

                    }
                    else
                    {
                        //Henter liste over de tilgjenglige radio kanalene
                        UsefulStringMethods.GetRadioChannelsAndFrequency(mainMenuForm.gpsInformation.sMountpointList,
                            out sAvailableChannels, out values);
                    }

                    //Legg til i listboksen de tilgjenglige kanalene
                    for (int i = 0; i < values.Length; i++)
                    {
                        // Each row shows the channel number followed by the frequency string
                        // formatted by GetVeltebexFrequency in parentheses. Both arrays are read
                        // at the same index i, so sAvailableChannels needs at least as many
                        // entries as values.
                        listBox.AddItem(values[i].ToString() + " (" +
                        mainMenuForm.gmc.getStringsMethods.GetVeltebexFrequency(sAvailableChannels[i]) + ")");
                    }


                    // With no channels the list is only drawn, empty, and no row is marked.
                    if (values.Length > 0)//Gir verdier til listboksen og markerer
                    {
                        if (bWizard)//Hvis kommer fra wizard
                        {
                            listBox.SelectedIndex = 0;//Marker
                        }
                        else
                        {
                            // The stored channel number is used directly as a row index. This
                            // matches NextButton_Pressed, which saves the row index rather than
                            // the number shown.
                            listBox.SelectedIndex = mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.iChannelNumber;//Marker kommer fra own form
                            listBox.ChosenItem = mainMenuForm.gpsInformation.positionSystemStruct.baseSettings.iChannelNumber;//Marker fra lest fra settigsfil
                        }
                    }
                    else //Draw box
                        listBox.DrawListBox();

                    break;
            }

            //Folder og arrow tracking
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm),
                Graphics_ZalriViaForm, mainMenuForm);

            //Neste knapp
            if (bWizard)
            {
                // Wizard mode gets wizard next and back buttons; outside the wizard, Next is shown
                // as a save button.
                NextButton = mainMenuForm.gmc.buttonMet.GetWizardNextButtonKeyBoard(mainMenuForm, this);
                BackButton = mainMenuForm.gmc.buttonMet.GetWizardBackButton(mainMenuForm, this);
            }
            else
            {
                NextButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this,
                     TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.ButtonSettingsMethods.SaveButtonTypes.Regular);
                BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            }
            // Attached only after both buttons exist for either mode; DisposeAndClose removes both
            // handlers again.
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            NextButton.Pressed += new EventHandler(NextButton_Pressed);
        }
        #endregion

        #region Knappe håndtering
        /// <summary>
        /// New button has been pressed
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Ingen</param>
        private void NewButton_Pressed(object sender, System.EventArgs e)
        {
            //Open the correct window
            new NewFrequencyForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, CorrectionSignalSource.Base,
                bWizard, baszenlaLorSettings, bFromDiggingWarningsForm, true)
            {
                Visible = true
            }.Activate();
            //Close this window
            DisposeAndClose();
        }
        /// <summary>
        /// Next button has been pressed
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Ingen</param>
        private void NextButton_Pressed(object sender, System.EventArgs e)
        {
            // Disabled first so the form takes no further input while the next form opens. On the
            // path that queues GetBaszenlaLorList, the form stays open but disabled.
            this.Enabled = false;
            /*
             * Hente frem valget og sette det i objektet
             */
            switch (iSummaryEnterSelectedIndex)
            {
                // Turns the highlighted row back into the setting for the current step, using the
                // row orders built in AddControlsAndCreateObjects; for example, row 3 on step 0
                // becomes PDLGmsk.
                case (0):
                    switch (listBox.SelectedIndex)
                    {
                        case (0):
                            baszenlaLorSettings.radioProtocol = RadioProtocol.Satel3AS;
                            break;
                        case (1):
                            baszenlaLorSettings.radioProtocol = RadioProtocol.Simplex;
                            break;
                        case (2):
                            baszenlaLorSettings.radioProtocol = RadioProtocol.Trimtalk;
                            break;
                        case (3):
                            baszenlaLorSettings.radioProtocol = RadioProtocol.PDLGmsk;
                            break;
                        case (4):
                            baszenlaLorSettings.radioProtocol = RadioProtocol.PDL4FSK;
                            break;
                    }
                    break;
                case (3)://Send on cellular
                    switch (listBox.SelectedIndex)
                    {
                        case (0):
                            baszenlaLorSettings.bForwardMessage = true;
                            break;
                        case (1):
                            baszenlaLorSettings.bForwardMessage = false;
                            break;
                    }
                    break;
                case (1):
                    switch (listBox.SelectedIndex)
                    {
                        case (0):
                            baszenlaLorSettings.enumChannelSpacing = ChannelSpacing.TwentyFivekHz;
                            break;
                        case (1):
                            baszenlaLorSettings.enumChannelSpacing = ChannelSpacing.TwelwePointFivekHz;
                            break;
                    }
                    break;
                case (4):
                    switch (listBox.SelectedIndex)
                    {
                        case (0):
                            baszenlaLorSettings.correctionSignal = CorrectionSignal.RTCM_V3;
                            break;
                        case (1):
                            baszenlaLorSettings.correctionSignal = CorrectionSignal.RTCM_V2_3;
                            break;
                        case (2):
                            baszenlaLorSettings.correctionSignal = CorrectionSignal.CMRpluss;
                            break;
                        // Any row index other than 0, 1 or 2 stores CMR.
                        default:
                            baszenlaLorSettings.correctionSignal = CorrectionSignal.CMR;
                            break;
                    }
                    break;
                case (5):
                    // With no channel list or no valid selection, the frequency and channel number
                    // keep their previous values.
                    if (sAvailableChannels != null && listBox.SelectedIndex >= 0 && listBox.SelectedIndex < sAvailableChannels.Length)
                    {
                        baszenlaLorSettings.sChannelFrequency = sAvailableChannels[listBox.SelectedIndex];
                        // Stores the zero-based row index, not the one-based number shown: the row
                        // labelled 1 saves 0.
                        baszenlaLorSettings.iChannelNumber = listBox.SelectedIndex;
                    }
                    break;
            }

            if (bWizard)
            {
                // Moves to the next step; Next on step 5 gives 6, which is past the last step and
                // finishes the wizard.
                iSummaryEnterSelectedIndex++;
                // When finishing, the navigation setup is created under sName before its base
                // settings are written, and only then does NavigationSetupForm open.
                if (iSummaryEnterSelectedIndex > 5)
                {
                    //Lage ny system
                    mainMenuForm.ex.CreateNewNavigationSetup(sName, CorrectionSignalSource.Base, mainMenuForm);
                    //Lagre settings
                    mainMenuForm.ex.WriteBaseSettings(sName, baszenlaLorSettings);

                    //Navigation form
                    new ZalriVia.MainMenu.Settings.Hardware.GPS.NavigationSetupForm(mainMenuForm, bFromDiggingWarningsForm, true,
                        false)
                    {
                        Visible = true
                    }.Activate();
                    DisposeAndClose();
                }
                else
                {
                    // Before the channel step, a progress form is shown and GetBaszenlaLorList
                    // runs on a pool thread. This form is not closed here; the progress form
                    // receives it as this.
                    if(iSummaryEnterSelectedIndex==5)
                    {
                        new ShowWhenSettingUpGPSForm(mainMenuForm,
                            ShowWhenSettingUpGPSForm.WindowComeFrom.SetBaseSettings
                            , this, new CellularSettingsStruct(), baszenlaLorSettings,
                            sName, iSummaryEnterSelectedIndex, bFromDiggingWarningsForm
                    )
                        {
                            Visible = true
                        }.Activate();

                        // SendMessagesNow runs on a pool thread, so the UI thread stays free to
                        // show the progress form.
                        System.Threading.ThreadPool.QueueUserWorkItem(
                         new System.Threading.WaitCallback(SendMessagesNow));
                    }
                    else
                    {
                        //Open correct window
                        if (iSummaryEnterSelectedIndex == 2)//Base id
                        {
                            // Next on step 1 reaches this branch with index 2 and passes the
                            // gathered settings on to the ID form.
                            new SetBaszenlaLorIDForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, bWizard,
                                    baszenlaLorSettings, CorrectionSignalSource.Base,bFromDiggingWarningsForm)
                            {
                                Visible = true
                            }.Activate();
                            //Close this form
                            DisposeAndClose();
                        }
                        else//Normal window
                        {
                            // Steps 1, 3 and 4 reopen this form with the new index and the
                            // settings gathered so far.
                            new SetConnectToBaszenlaLorSettingsForm(mainMenuForm, sName, iSummaryEnterSelectedIndex,
                                bWizard, baszenlaLorSettings, bFromDiggingWarningsForm)
                            {
                                Visible = true
                            }.Activate();
                            DisposeAndClose();
                        }
                    }
                }
            }
            else
            {
                //Lagre settings
                mainMenuForm.ex.WriteBaseSettings(sName, baszenlaLorSettings);
                // Also copied into gpsInformation, because the protocol, spacing, forwarding and
                // channel steps read their current value from there the next time they open.
                mainMenuForm.gpsInformation.positionSystemStruct.baseSettings = baszenlaLorSettings;

                // Returns to the summary form with the same index and the settings just saved.
                new BaszenlaLorSettingsForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, CorrectionSignalSource.Base, 
                    bWizard, baszenlaLorSettings, bFromDiggingWarningsForm)
                {
                    Visible = true
                }.Activate();
                //Close this form
                DisposeAndClose();
            }
        }


        /// <summary>
        /// Back button has been pressed
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">Ingen</param>
        private void BackButton_Pressed(object sender, System.EventArgs e)
        {
            //Helt fint. Brkukeren kan følge wizarden tilbake
            if (bWizard)
            {
                // Steps back one step and keeps the settings chosen so far. From step 0 the index
                // becomes -1, and the wizard leaves for NavigationSetupForm.
                iSummaryEnterSelectedIndex--;
                if (iSummaryEnterSelectedIndex < 0)
                {
                    new ZalriVia.MainMenu.Settings.Hardware.GPS.NavigationSetupForm(mainMenuForm, bFromDiggingWarningsForm,
                        false, false)
                    {
                        Visible = true
                    }.Activate();
                }
                else
                {
                    new SetConnectToBaszenlaLorSettingsForm(mainMenuForm, sName, iSummaryEnterSelectedIndex,
                       bWizard, baszenlaLorSettings, bFromDiggingWarningsForm)
                    {
                        Visible = true
                    }.Activate();
                }
                //Close this form
                DisposeAndClose();
            }
            else
            {
                // Outside the wizard, Back returns to the summary form without writing anything,
                // so the selection made on this form is dropped.
                new BaszenlaLorSettingsForm(mainMenuForm, sName, iSummaryEnterSelectedIndex, CorrectionSignalSource.Base,
                    bWizard, baszenlaLorSettings, bFromDiggingWarningsForm)
                {
                    Visible = true
                }.Activate();

            }
            DisposeAndClose();
        }
        #endregion

        /// <summary>
        /// Queued by NextButton_Pressed on a thread-pool thread. It only passes gpsInformation to
        /// GPSScripts.GetBaszenlaLorList and touches no controls.
        /// </summary>
        internal void SendMessagesNow(Object stateInfo)
        {
            /*
             * Sette opp base stasjon med nye oppsettet
             */
            GPSScripts.GetBaszenlaLorList(
                mainMenuForm.gpsInformation);
        }

        #region DisposeAndClose
        /// <summary>
        /// Handlers are detached first; then the picture box, the buttons and the list box are
        /// disposed, and UseFulDisposeMethods.CloseAndDispose closes the form.
        /// </summary>
        public override void DisposeAndClose()
        {
            //Button events
            if (BackButton != null) BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            if (NextButton != null) NextButton.Pressed -= new EventHandler(NextButton_Pressed);

            //Picture box
            if (PictureBox_ZalriViaForm != null) PictureBox_ZalriViaForm.Dispose();

            //Button
            if (BackButton != null) BackButton.Dispose();
            // The null checks are needed because listBox stays null on a step index that has no
            // case.
            if (NextButton != null) NextButton.Dispose();
            //Listbox
            if (listBox != null) listBox.Dispose();
            //Dispose and close
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion
    }
    #endregion
}
