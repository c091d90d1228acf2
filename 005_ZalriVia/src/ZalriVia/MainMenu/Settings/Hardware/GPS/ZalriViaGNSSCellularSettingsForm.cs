/*
 * Lists the NTRIP correction settings of one navigation setup and routes each row to its own
 * editor. The rows show the current caster, the caster user name, password and mount point from
 * cellSettings, and the correction format; with this GNSS controller and a Selvatro rover, a row
 * for ignoring the reference receiver follows. Leaving through the back button (a save button in
 * wizard mode) writes cellSettings under sNavigationSetupName. Outside the wizard it then applies
 * the settings on a thread pool worker that waits for the NTRIP client, and it picks the next form
 * from the resulting client status.
 */
using System;
using System.Windows.Forms;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;

using OpenNETCF.Windows.Forms;
using ZalriVia.GraphicClasses;
using ZalriVia.GraphicClasses.NewGraphicClasses;

using ZalriVia.GnssPositioning;

namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    class ZalriViaGNSSCellularSettingsForm : ZalriViaForm
    {
        #region DISPOSE OF OBJECTS
        PictureBoxButton BackButton;

        PictureBoxButton DetailsButton;
        private System.ComponentModel.IContainer components = null;

        TwoColumnListBox listBox;

        #endregion

        #region STRINGS
        /// <summary>
        /// Passed on only to IgnoreReferenceReceiver and, in wizard mode, to
        /// CreateNewNavigationSetup; the settings editor opened from other rows always gets
        /// CPOS_OR_BASE.CPOS instead.
        /// </summary>
        CPOS_OR_BASE cposOrBase;
        string sNavigationSetupName;
        bool bWizard;

        /// <summary>
        /// Working copy of the cellular settings. The rows read from it, each editor form receives
        /// it, and BackButton_Pressed writes it to storage and into gpsInformation.
        /// </summary>
        CellularSettingsStruct cellSettings;
        bool bFromDiggingWarning;

        #endregion

        #region CONSTRUCTOR
        internal ZalriViaGNSSCellularSettingsForm(MainMenuForm mainMenuFormIncoming, string sSelectNameIncong, int iSelectedIndexIncoming, CPOS_OR_BASE cposOrBaseIncoming, bool bWizardIncoming, CellularSettingsStruct cellSettingsIncoming, bool bFromDiggingWarningIncoming)
        {
            InitializeComponent();
            bWizard = bWizardIncoming;
            bFromDiggingWarning = bFromDiggingWarningIncoming;

            mainMenuForm = mainMenuFormIncoming;

            sNavigationSetupName = sSelectNameIncong;
            cposOrBase = cposOrBaseIncoming;
            cellSettings = cellSettingsIncoming;

            AddControlsAndCreateObjects();
        }

        #region ADD CONTROLS AND OBJECTS
        internal override void AddControlsAndCreateObjects()
        {
           
            //  ZALRIVIAFORM PROPERTIES//////////////////////////
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);



            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

            #region BUTTONS
            // In the wizard this button saves and creates the setup, so it is drawn as a save
            // button; both variants are handled by BackButton_Pressed.
            if (bWizard == true)
            {
                BackButton = mainMenuForm.gmc.buttonMet.GetSaveButton(mainMenuForm, this, ButtonSettingsMethods.SaveButtonTypes.Regular);
            }
            else
            {
                BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            }
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            DetailsButton = mainMenuForm.gmc.buttonMet.GetEditButton(mainMenuForm, this);
            DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);




            #endregion

            #region LISTBOX
            listBox = new TwoColumnListBox(this, ZalriVia.LanguageTextStrings.AllTextStrings_NotNeedingTranslation.GPS_Ntrip + " " + mainMenuForm.allTextStrings.Navigation_Settings, "", mainMenuForm);

            // Rows must exist before the selection below can refer to row 0.
            InitalizeOneGPSListBox();



            listBox.SelectedIndex = 0;
            

            #endregion
        }

        /// <summary>
        /// The row order is fixed: 0 caster, 1 user name, 2 password, 3 mount point, 4 correction
        /// format. On a Selvatro rover a fifth row, the ignore option, is added last.
        /// DetailsButton_Pressed relies on these indices.
        /// </summary>
        void InitalizeOneGPSListBox()
        {
        


            listBox.AddItem(mainMenuForm.allTextStrings.Cellular_Caster);
            // The caster row is read from storage for this setup, not from cellSettings like the
            // rows that follow.
            listBox.AddItemSecondColum(mainMenuForm.ex.ReadCurrentCaster(sNavigationSetupName));


            listBox.AddItem(mainMenuForm.allTextStrings.Cellular_Caster + " " + mainMenuForm.allTextStrings.Cellular_UserName);
            listBox.AddItemSecondColum(cellSettings.Mountpoint_UserName);

            listBox.AddItem(mainMenuForm.allTextStrings.Cellular_Caster + " " + mainMenuForm.allTextStrings.Navigation_Password);
            listBox.AddItemSecondColum(cellSettings.Mountpoint_Password);

            listBox.AddItem(mainMenuForm.allTextStrings.Cellular_MountPoint);
            listBox.AddItemSecondColum(cellSettings.MountPointDesription);

            listBox.AddItem(mainMenuForm.allTextStrings.GPS_CorrectionFormat);
            listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetCorrectionFormat(cellSettings.correctionSignal, mainMenuForm));

            // The ignore-reference-receiver row exists only for this GNSS controller with a Selvatro
            // rover, so the item count is 5 or 6.
            if (UsefulBoolMethods.IsZalriViaGNSS(mainMenuForm) == true && UsefulBoolMethods.IsSelvatro(mainMenuForm.GnssController.rover)==true)
            {
                listBox.AddItem("Ignorer basemerke");
                // The Yes or No text reflects the rover's current flag, read each time the list is
                // built.
                if (mainMenuForm.GnssController.rover.GetGnssIgnoreReferenczenlaLorReceiverType() == true)
                {
                    listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_Yes);
                }
                else
                {

                    listBox.AddItemSecondColum(mainMenuForm.allTextStrings.Navigation_No);
                }
            }

            listBox.SelectedIndex = 0;
            // The handler is attached only after the first SelectedIndex assignment in this
            // method, so that assignment does not run it.
            listBox.SelectedIndexChanged += new EventHandler(listBox_SelectedIndexChanged);

        }



        /// <summary>
        /// Row 4, the correction format, has no editor: DetailsButton is hidden while it is
        /// selected and shown for every other row, and DetailsButton_Pressed also does nothing for
        /// index 4.
        /// </summary>
        void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
           
            if (listBox.SelectedIndex == 4)
            {
                DetailsButton.Visible = false;
                return;
            }
          
            else
            {
                DetailsButton.Visible = true;
            }
        }
      
       
        #endregion
        #endregion
        #region BUTTONS EVENTS

        #region Details
        /// <summary>
        /// Routes by selected row: 0 opens ChooseMountPointForm, 3 opens
        /// MountpointListZalriViaGNSSForm, 4 does nothing, and the remaining rows open
        /// SetCellZalriViaGNSSSettingsForm. Every branch that opens a form shows it first and then
        /// disposes this one, while index 4 keeps this form open.
        /// </summary>
        void DetailsButton_Pressed(object sender, EventArgs e)
        {
            if (UsefulBoolMethods.IsZalriViaGNSS(mainMenuForm) == true  && UsefulBoolMethods.IsSelvatro(mainMenuForm.GnssController.rover)==true)
            {
               
                // On Selvatro the extra row is always the last one, so it is detected by count
                // rather than by a fixed index.
                if (listBox.SelectedIndex == listBox.NumberOfItems - 1)
                {
                    IgnoreReferenceReceiver ignoreReferenceReceiver = new IgnoreReferenceReceiver(mainMenuForm, sNavigationSetupName, listBox.SelectedIndex, cposOrBase, bWizard, cellSettings, bFromDiggingWarning);
                    ignoreReferenceReceiver.Visible = true;
                    ignoreReferenceReceiver.Activate();
                    DisposeAndClose();
                }
                else
                {
                    switch (listBox.SelectedIndex)
                    {

                        case 3:
                            MountpointListZalriViaGNSSForm form = new MountpointListZalriViaGNSSForm
                                (mainMenuForm, sNavigationSetupName, listBox.SelectedIndex, false, cellSettings ,false);

                            form.Visible = true;
                            form.Activate();
                            DisposeAndClose();
                            break;
                        case 0:
                            ChooseMountPointForm chooseMountPointForm = new ChooseMountPointForm(mainMenuForm, sNavigationSetupName, listBox.SelectedIndex, false, cellSettings,bFromDiggingWarning);
                            chooseMountPointForm.Visible = true;
                            chooseMountPointForm.Activate();
                            DisposeAndClose();
                            break;
                        case 4:
                            break;
                        default:
                            // The row index is shifted by two for the settings editor: row 1 (user
                            // name) is sent as 3 and row 2 (password) as 4.
                            SetCellZalriViaGNSSSettingsForm setCellZalriViaGNSSSettingsForm = new SetCellZalriViaGNSSSettingsForm(mainMenuForm, sNavigationSetupName, listBox.SelectedIndex + 2, false, CPOS_OR_BASE.CPOS, cellSettings, false, this, true);
                            setCellZalriViaGNSSSettingsForm.Visible = true;
                            setCellZalriViaGNSSSettingsForm.Activate();
                            DisposeAndClose();
                            break;

                    }
                }
            }
            else
            {
                // Without a Selvatro rover the list has no extra row, so the same index routing
                // applies without the last-row check.
                switch (listBox.SelectedIndex)
                {

                    case 3:
                        MountpointListZalriViaGNSSForm form = new MountpointListZalriViaGNSSForm
                            (mainMenuForm, sNavigationSetupName, listBox.SelectedIndex, false, cellSettings, false);

                        form.Visible = true;
                        form.Activate();
                        DisposeAndClose();
                        break;
                    case 0:
                        ChooseMountPointForm chooseMountPointForm = new ChooseMountPointForm(mainMenuForm, sNavigationSetupName, listBox.SelectedIndex, false, cellSettings, bFromDiggingWarning);
                        chooseMountPointForm.Visible = true;
                        chooseMountPointForm.Activate();
                        DisposeAndClose();
                        break;
                    case 4:
                        break;
                    default:
                        SetCellZalriViaGNSSSettingsForm setCellZalriViaGNSSSettingsForm = new SetCellZalriViaGNSSSettingsForm(mainMenuForm, sNavigationSetupName, listBox.SelectedIndex + 2, false, CPOS_OR_BASE.CPOS, cellSettings, false, this, true);
                        setCellZalriViaGNSSSettingsForm.Visible = true;
                        setCellZalriViaGNSSSettingsForm.Activate();
                        DisposeAndClose();
                        break;

                }
            }
        }
        #endregion
        #region Set Settings

        /// <summary>
        /// Runs on a thread pool worker. It rebuilds positionSystemStruct from storage, so it must
        /// run after BackButton_Pressed has written cellSettings. It then applies the settings to
        /// the receiver and waits for the NTRIP client.
        /// </summary>
        void SetSettingsGPS(object obj)
        {
            mainMenuForm.gpsInformation.positionSystemStruct = mainMenuForm.ex.ReadPositionSystemStruct(mainMenuForm.ex.ReadCurrentPositionSystem(), mainMenuForm);
            mainMenuForm.GnssController.SetSettingsGPS(false, true);
            // Polls once a second at most 20 times, so the wait ends on CONNECTED or after about
            // 20 seconds. For example, a client that connects during the third sleep ends the loop
            // after roughly 3 seconds.
            for (int iCounter = 0; mainMenuForm.GnssController.rover.NtripClientStatus != NtripClientStatus.CONNECTED && iCounter < 20; iCounter++)
            {
                System.Threading.Thread.Sleep(1000);
            }
            // StopWait gets true only if the client is connected when the polling ends, together
            // with the caster OK text.
            StopWait(mainMenuForm.GnssController.rover.NtripClientStatus == NtripClientStatus.CONNECTED, mainMenuForm.allTextStrings.Cellular_Caster + " " + mainMenuForm.allTextStrings.Navigation_OK);
        }
        #endregion


        #region BACK BUTTON
        /// <summary>
        /// Blocks the calling thread, checking every 500 ms, until no other GPS operation is
        /// running, so the settings are not applied in the middle of one.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            while (mainMenuForm.gpsInformation.typeOfOperation != typeOfOperation.Nothing)
            {
                System.Threading.Thread.Sleep(500);
            }
          

            if (bWizard == false)
            {

                // Written before the worker is queued, because SetSettingsGPS rebuilds
                // positionSystemStruct from storage; the live struct is updated as well right
                // after.
                mainMenuForm.ex.WriteCelluarSettings(sNavigationSetupName, cellSettings);
                mainMenuForm.gpsInformation.positionSystemStruct.cellSettings = cellSettings;



                System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(SetSettingsGPS));

                // The status checks below read NtripClientStatus after StartWait returns.
                StartWait(mainMenuForm.allTextStrings.Cellular_Connecting + " " + mainMenuForm.allTextStrings.Cellular_Caster);

                // Created in every case: it is either shown directly or passed to GeneralErrorForm
                // as its first argument.
                NavigationSetupForm navigationSetupForm = new NavigationSetupForm(mainMenuForm, bFromDiggingWarning, false, false);



                if (mainMenuForm.GnssController.rover.NtripClientStatus == NtripClientStatus.CONNECTED)
                {
                    navigationSetupForm.Visible = true;
                    navigationSetupForm.Activate();
                    DisposeAndClose();
                }
                else if (mainMenuForm.GnssController.rover.NtripClientStatus == NtripClientStatus.USERNAME_OR_PASSWORD_INVALID)
                {
                    // Rejected credentials get their own error state; any other status that is not
                    // CONNECTED is reported as a failure to connect to the mount point.
                    GeneralErrorForm generalErrorForm = new GeneralErrorForm(navigationSetupForm, ErrorState.USerNameOrPasswordNotValid);
                    generalErrorForm.Visible = true;
                    generalErrorForm.Activate();
                    DisposeAndClose();
                }
                else
                {
                    GeneralErrorForm generalErrorForm = new GeneralErrorForm(navigationSetupForm, ErrorState.CouldNotConnectMountPoint);
                    generalErrorForm.Visible = true;
                    generalErrorForm.Activate();
                    DisposeAndClose();
                }


            }
            else
            {
                // In wizard mode nothing is sent to the receiver: the setup is created, its
                // cellular settings are written, and the list reopens.
                mainMenuForm.ex.CreateNewNavigationSetup(sNavigationSetupName, cposOrBase, mainMenuForm);
                mainMenuForm.ex.WriteCelluarSettings(sNavigationSetupName, cellSettings);
                NavigationSetupForm navigationSetupForm = new NavigationSetupForm(mainMenuForm,bFromDiggingWarning,false, false);
                navigationSetupForm.Visible = true;
                navigationSetupForm.Activate();
                DisposeAndClose();
            }
        }
        #endregion

        #endregion
        #region DetailSndClose
        /// <summary>
        /// Detaches both handlers, disposes the picture box, buttons and list box, then closes the
        /// form through CloseAndDispose. Each step is null-checked.
        /// </summary>
        internal override void DisposeAndClose()
        {

            #region SHORT BUT ADDED TO BE CLEAR
            if (BackButton != null)
            {
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            }
            if (DetailsButton != null)
            {
                DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed);
            }
            #endregion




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
        #endregion

        #region Windows Form Designer generated code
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ZalriViaGNSSCellularSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = " ZalriViaGNSSCellularSettingsForm";
            this.Text = " ZalriViaGNSSCellularSettingsForm";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
