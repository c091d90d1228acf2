/*
 * Wizard step where the user picks how position corrections arrive: the first list row is a
 * base-station option and the second is NTRIP. NextButton_Pressed branches on the receiver brand
 * stored in mainMenuForm.gpsInformation. For ZalriVia_GNSS, the NTRIP choice first tries to bring
 * up cellular internet: it copies an APN into the shared position-system struct, connects on a
 * thread-pool worker, saves the APN settings once connected, and then opens the cell settings
 * form. Every other choice is handed to TellThingsHaveBeenChosenForm together with the next
 * settings form. The system name and the digging-warning flag are carried into every form this
 * step opens, including the name form that Back returns to.
 */
namespace ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using ZalriVia;

    class NavigationSetupCposBaszenlaLorForm : ZalriVia.GraphicClasses.ZalriViaForm
    {
        private System.ComponentModel.IContainer components;
        private ZalriVia.GraphicClasses.PictureBoxButton BackButton;
        private ZalriVia.GraphicClasses.PictureBoxButton NextButton;
        private ZalriVia.GraphicClasses.OneColumnListBox listbox;
        /// <summary>
        /// Passed unchanged to every next or previous form, so the later steps keep knowing how the
        /// wizard was entered.
        /// </summary>
        private bool bFromDiggingWarning;
        /// <summary>
        /// Name of the position system being set up; it is forwarded to each settings form.
        /// </summary>
        private string sNameOfSystem;

        /// <summary>
        /// Standard dispose pattern: the designer container is released only on explicit disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only sets window scaling and size. The buttons and the list are created later, in
        /// AddControlsAndCreateObjects.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);

        }

        internal NavigationSetupCposBaszenlaLorForm(MainMenuForm mainMenuFormIncoming, string sNameOfSystemIncoming, bool bFromDiggingWarningIncoming)
        {
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.sNameOfSystem = sNameOfSystemIncoming;
            this.bFromDiggingWarning = bFromDiggingWarningIncoming;
            this.AddControlsAndCreateObjects();
        }

        internal override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
            this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);

            this.BackButton.Pressed += new EventHandler(this.BackButton_Pressed);
            this.NextButton.Pressed += new EventHandler(this.NextButton_Pressed);

            // The two rows added next are the only choices, and they must stay in the order that
            // the switches in NextButton_Pressed expect: base station at 0, NTRIP at 1.
            this.listbox = new GraphicClasses.OneColumnListBox(this, this.mainMenuForm.allTextStrings.GPS_TypeOfCorrection, "", this.mainMenuForm);

            this.listbox.AddItem(this.mainMenuForm.allTextStrings.GPS_BaszenlaLor);
            this.listbox.AddItem(ZalriVia.LanguageTextStrings.AllTextStrings_NotNeedingTranslation.GPS_Ntrip);

            // Preselects the base-station row so that Next always has a valid index.
            this.listbox.SelectedIndex = 0;
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            // Only the ZalriVia GNSS receiver goes through the cellular connect steps here. Other
            // brands go straight to the generic base station or cell settings forms.
            if (this.mainMenuForm.gpsInformation.positionSystemStruct.gpsBrand == ZalriVia.DevicesModemsAndReceivers.Hardware.Receivers.GPSReceivers.GPSBrand.ZalriVia_GNSS)
            {
                switch (this.listbox.SelectedIndex)
                {
                    case 0:
                        // This form is passed to TellThingsHaveBeenChosenForm together with the
                        // new settings form and is not closed here, unlike in the NTRIP case
                        // below.
                        new TellThingsHaveBeenChosenForm(this, new SetConnectToZalriViaGNSSBaszenlaLorSettingsForm(this.mainMenuForm, this.sNameOfSystem, 0, true, new BaszenlaLorSettingsStruct(), this.bFromDiggingWarning, false), this.mainMenuForm, listbox.ItemName(listbox.SelectedIndex), this.mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
                        break;
                    case 1:
                        // Connection setup is skipped when internet is already up. In that case
                        // only the confirmation message is shown and no APN is written.
                        if (!this.mainMenuForm.GnssController.IsInternetAndRasConnectedZalriViaGNSS())
                        {
                            SIMInfo simInfo = new SIMInfo();
                            // Looks up the APN, user name and password for the stored country and
                            // for the provider name reported by the rover. If the lookup fails, or
                            // the network is not registered, no connection is attempted, and the
                            // flow still goes on to the cell settings form.
                            if (UsefulStringMethods.GetAPNFromServiceProvider(ref simInfo, this.mainMenuForm.ex.ReadCountry(), this.mainMenuForm.GnssController.rover.GetCellularServiceProviderName()))
                            {
                                this.mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.Apn = simInfo.Apn;
                                this.mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnUserName = simInfo.ApnUserName;
                                this.mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnPassword = simInfo.ApnPassword;

                                if (UsefulBoolMethods.CellPhoneConnected(this.mainMenuForm.GnssController.rover.GetCellularNetworkRegistration()))
                                {
                                    // The connection runs on a worker thread, which calls StopWait
                                    // when it finishes. The wait text is started through StartWait
                                    // right after the work is queued.
                                    System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(this.ConnectInternet));

                                    this.StartWait(this.mainMenuForm.allTextStrings.Cellular_Connecting + " " + this.mainMenuForm.allTextStrings.Cellular_Internet);
                                    // The connection state is checked again after StartWait
                                    // returns. Only a confirmed connection leads to the message
                                    // and to saving the APN values.
                                    bool bconnected = this.mainMenuForm.GnssController.IsInternetAndRasConnectedZalriViaGNSS();

                                    if (bconnected)
                                    {
                                        TemporaryUserMessageForm temporaryUserMessageForm = new TemporaryUserMessageForm(this.mainMenuForm, this.mainMenuForm.allTextStrings.Cellular_Internet + "\r\n" + this.mainMenuForm.allTextStrings.Navigation_OK);
                                        temporaryUserMessageForm.ShowDialog();

                                        // Each value is stored under the current position system's
                                        // name, which is read again for each write.
                                        this.mainMenuForm.ex.WriteApn(this.mainMenuForm.ex.ReadCurrentPositionSystem(), this.mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.Apn);
                                        this.mainMenuForm.ex.WriteAPNUserName(this.mainMenuForm.ex.ReadCurrentPositionSystem(), this.mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnUserName);
                                        this.mainMenuForm.ex.WriteApnPassword(this.mainMenuForm.ex.ReadCurrentPositionSystem(), this.mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnPassword);
                                    }
                                }
                            }
                        }
                        else
                        {
                            TemporaryUserMessageForm temporaryUserMessageForm = new TemporaryUserMessageForm(this.mainMenuForm, this.mainMenuForm.allTextStrings.Cellular_Internet + "\r\n" + this.mainMenuForm.allTextStrings.Navigation_OK);
                            temporaryUserMessageForm.ShowDialog();
                        }

                        SetCellZalriViaGNSSSettingsForm setCellZalriViaGNSSSettingsForm = new SetCellZalriViaGNSSSettingsForm(this.mainMenuForm, this.sNameOfSystem, 0, true, ZalriVia.MainMenu.Settings.Hardware.GPS.CPOS_OR_BASE.CPOS, new CellularSettingsStruct(), this.bFromDiggingWarning, this, true);
                        // Any exception from showing the cell settings form is swallowed, so
                        // DisposeAndClose below still runs.
                        try
                        {
                            setCellZalriViaGNSSSettingsForm.Visible = true;
                            setCellZalriViaGNSSSettingsForm.Activate();
                        }
                        catch { }
                        this.DisposeAndClose();


                        break;
                }
            }
            else
            {
                // Other brands get the generic settings forms. This form again goes to
                // TellThingsHaveBeenChosenForm and is not closed here.
                switch (this.listbox.SelectedIndex)
                {
                    case 0:
                        new TellThingsHaveBeenChosenForm(this, new SetConnectToBaszenlaLorSettingsForm(this.mainMenuForm, this.sNameOfSystem, 0, true, new BaszenlaLorSettingsStruct(), this.bFromDiggingWarning), this.mainMenuForm, listbox.ItemName(listbox.SelectedIndex), this.mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
                        break;
                    case 1:
                        new TellThingsHaveBeenChosenForm(this, new SetCellSettingsForm(this.mainMenuForm, this.sNameOfSystem, 0, true, ZalriVia.MainMenu.Settings.Hardware.GPS.CPOS_OR_BASE.CPOS, new CellularSettingsStruct(), this.bFromDiggingWarning), this.mainMenuForm, listbox.ItemName(listbox.SelectedIndex), this.mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
                        break;
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. It connects using the system name and the APN fields set
        /// in NextButton_Pressed, then ends the wait, passing whether internet is now connected
        /// along with the success text.
        /// </summary>
        private void ConnectInternet(object stateInfo)
        {
            mainMenuForm.GnssController.MakeInternetConnection(mainMenuForm.gpsInformation.positionSystemStruct.Name, mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.Apn, mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnUserName, mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnPassword, true, false);
            this.StopWait(mainMenuForm.GnssController.IsInternetAndRasConnectedZalriViaGNSS(), this.mainMenuForm.allTextStrings.Cellular_Internet + " " + this.mainMenuForm.allTextStrings.Navigation_OK);
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Back goes to the system-name step with index 0 and the same digging-warning flag.
            new ZalriVia.MainMenu.Settings.Hardware.GPS.NewNavigationSetup.NavigationSetupNameForm(this.mainMenuForm, 0, this.bFromDiggingWarning) { Visible = true }.Activate();
            this.DisposeAndClose();
        }

        /// <summary>
        /// Handlers are removed before the buttons are disposed, the picture box and list follow,
        /// and CloseAndDispose closes the form last; the null checks cover controls that were never
        /// created.
        /// </summary>
        internal override void DisposeAndClose()
        {
            if (this.BackButton != null) this.BackButton.Pressed -= new System.EventHandler(this.BackButton_Pressed);
            if (this.NextButton != null) this.NextButton.Pressed -= new System.EventHandler(this.NextButton_Pressed);

            if (this.PictureBox_ZalriViaForm != null) this.PictureBox_ZalriViaForm.Dispose();
            if (this.BackButton != null) this.BackButton.Dispose();
            if (this.NextButton != null) this.NextButton.Dispose();
            if (this.listbox != null) this.listbox.Dispose();

            UsefulStatic.UseFulDisposeMethods.CloseAndDispose(this);
        }
    }
}
