/*
 * Second step of the new-navigation-setup wizard for the setup named sNameOfSystem. The operator
 * picks BaszenlaLor or NTRIP correction from a two-row list, and Next opens the matching settings
 * form, using ZalriVia GNSS variants when that brand is active. For ZalriVia GNSS with NTRIP and
 * no internet yet, it copies APN values from the SIM operator's data into the shared
 * position-system data. When the cell network is registered, it connects on a thread-pool worker
 * while the form waits, and stores the APN values once the link is up. Back returns to the name
 * step.
 */
using ZalriVia;
using ZalriVia.Data.Components;
using ZalriVia.Enums;
using ZalriVia.GnssPositioning;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.Forms.Settings.Hardware.GPS.EnterPositionSystemForms;
using TorlaLin.Forms.Settings.Hardware.NavigationSetup.NavigationSetupZalriViaGNSS;
using TorlaLin.Structs;
using TorlaLin.Text;
using System;
using System.Threading;
using System.Windows.Forms;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewNavigationSetup;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;

namespace TorlaLin.Forms.Settings.Hardware.NavigationSetup.NewNavigationSetup
{
    public class NavigationSetupCposBaszenlaLorForm : ZalriViaForm
    {
        /// <summary>
        /// The name and digging-warning flag are kept only to be handed to the next wizard form or
        /// back to the name form.
        /// </summary>
        public NavigationSetupCposBaszenlaLorForm(MainMenuForm mainMenuFormIncoming, string sNameOfSystemIncoming, bool bFromDiggingWarningIncoming)
        {
            this.InitializeComponent();
            this.mainMenuForm = mainMenuFormIncoming;
            this.sNameOfSystem = sNameOfSystemIncoming;
            this.bFromDiggingWarning = bFromDiggingWarningIncoming;
            this.AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            this.mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            this.mainMenuForm.gmc.drawStringMet.DrawFormTracking(this.mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(this.mainMenuForm), this.Graphics_ZalriViaForm, this.mainMenuForm);
            this.BackButton = this.mainMenuForm.gmc.buttonMet.GetWizardBackButton(this.mainMenuForm, this);
            this.NextButton = this.mainMenuForm.gmc.buttonMet.GetWizardNextButtonCalculator(this.mainMenuForm, this);
            this.BackButton.Pressed += this.BackButton_Pressed;
            this.NextButton.Pressed += this.NextButton_Pressed;
            // Row order matters: NextButton_Pressed treats index 0 as BaszenlaLor and index 1 as
            // NTRIP, and row 0 is preselected.
            this.listbox = new OneColumnListBox(this, this.mainMenuForm.allTextStrings.GPS_TypeOfCorrection, "", this.mainMenuForm);
            this.listbox.AddItem(this.mainMenuForm.allTextStrings.GPS_BaszenlaLor);
            this.listbox.AddItem(AllTextStrings_NotNeedingTranslation.GPS_Ntrip);
            this.listbox.SelectedIndex = 0;
        }

        private void NextButton_Pressed(object sender, EventArgs e)
        {
            if (this.mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS)
            {
                switch (this.listbox.SelectedIndex)
                {
                // The next settings form is created here and passed to the confirmation form. This
                // form is not closed on this path.
                case 0:
                    new TellThingsHaveBeenChosenForm(this, new ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.SetConnectToZalriViaGNSSBaszenlaLorSettingsForm(this.mainMenuForm, this.sNameOfSystem, 0, true, default(BaszenlaLorSettingsStruct), this.bFromDiggingWarning, false), this.mainMenuForm, this.listbox.ItemName(this.listbox.SelectedIndex), this.mainMenuForm.allTextStrings.Navigation_Choose)
                    {
                        Visible = true
                    }.Activate();
                    return;
                case 1:
                    // APN setup and connecting are attempted only when the receiver reports no
                    // internet connection.
                    if (!this.mainMenuForm.GnssController.IsInternetAndRasConnectedZalriViaGNSS())
                    {
                        SIMInfo simInfo = default(SIMInfo);
                        // Operator data is looked up from the SIM's home network identity and the
                        // provider name reported by the rover.
                        CellularNetworkOperator mobileNetworkOperatorInformation = CellularNetworkOperator.GetMobileNetworkOperatorInformation(this.mainMenuForm.GnssController.rover.SimHomeNetworkIdentity, this.mainMenuForm.GnssController.rover.GetCellularServiceProviderName());
                        // With no APN entries the connection step is skipped entirely, and the
                        // flow still goes on to the cellular settings form.
                        if (mobileNetworkOperatorInformation.AccessPointNameParameters.Count > 0)
                        {
                            // Only the first APN entry is used; the collection is copied into a
                            // list so that it can be indexed.
                            CellularInternetParameters item = new System.Collections.Generic.List<CellularInternetParameters>(mobileNetworkOperatorInformation.AccessPointNameParameters)[0];
                            simInfo.Apn = item.AccessPointName;
                            simInfo.ApnUserName = item.Credential.UserName;
                            simInfo.ApnPassword = item.Credential.Password;
                            // The APN values go into the shared positionSystemStruct because
                            // ConnectInternet passes that struct to MakeInternetConnection.
                            this.mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.Apn = simInfo.Apn;
                            this.mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnUserName = simInfo.ApnUserName;
                            this.mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnPassword = simInfo.ApnPassword;
                            // Connecting is attempted only while the modem reports a registered
                            // cellular network.
                            if (UsefulBoolMethods.CellPhoneConnected(this.mainMenuForm.GnssController.rover.GetCellularNetworkRegistration()))
                            {
                                ThreadPool.QueueUserWorkItem(new WaitCallback(this.ConnectInternet));
                                base.StartWait(this.mainMenuForm.allTextStrings.Cellular_Connecting + " " + this.mainMenuForm.allTextStrings.Cellular_Internet);
                                // Checked after StartWait returns. The APN values are persisted
                                // only when the link is up, and they are stored under the current
                                // positioning system, not under sNameOfSystem.
                                if (this.mainMenuForm.GnssController.IsInternetAndRasConnectedZalriViaGNSS())
                                {
                                    new TemporaryUserMessageForm(this.mainMenuForm, this.mainMenuForm.allTextStrings.Cellular_Internet + "\r\n" + this.mainMenuForm.allTextStrings.Navigation_OK).ShowDialog();
                                    this.mainMenuForm.ex.WriteApn(this.mainMenuForm.ex.ReadCurrentPositioningSystem(), this.mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.Apn);
                                    this.mainMenuForm.ex.WriteAPNUserName(this.mainMenuForm.ex.ReadCurrentPositioningSystem(), this.mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnUserName);
                                    this.mainMenuForm.ex.WriteApnPassword(this.mainMenuForm.ex.ReadCurrentPositioningSystem(), this.mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnPassword);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Already connected, so only the confirmation message is shown and no APN
                        // values are changed or written.
                        new TemporaryUserMessageForm(this.mainMenuForm, this.mainMenuForm.allTextStrings.Cellular_Internet + "\r\n" + this.mainMenuForm.allTextStrings.Navigation_OK).ShowDialog();
                    }
                    {
                        // Opened whatever the connection outcome was. It receives this form and
                        // true, and errors while showing it are swallowed.
                        ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.SetCellZalriViaGNSSSettingsForm setCellZalriViaGNSSSettingsForm = new ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.SetCellZalriViaGNSSSettingsForm(this.mainMenuForm, this.sNameOfSystem, 0, true, CorrectionSignalSource.CPOS, default(ZalriVia.CellularSettingsStruct), this.bFromDiggingWarning, this, true);
                        try
                        {
                            setCellZalriViaGNSSSettingsForm.Visible = true;
                            setCellZalriViaGNSSSettingsForm.Activate();
                        }
                        catch
                        {
                        }
                    }
                    this.DisposeAndClose();
                    return;
                }
                // Any selection index other than 0 or 1 does nothing for this brand.
                return;
            }
            // For other brands both choices go through the confirmation form without any internet
            // setup, and this form stays open.
            switch (this.listbox.SelectedIndex)
            {
            case 0:
                new TellThingsHaveBeenChosenForm(this, new SetConnectToBaszenlaLorSettingsForm(this.mainMenuForm, this.sNameOfSystem, 0, true, default(BaszenlaLorSettingsStruct), this.bFromDiggingWarning), this.mainMenuForm, this.listbox.ItemName(this.listbox.SelectedIndex), this.mainMenuForm.allTextStrings.Navigation_Choose)
                {
                    Visible = true
                }.Activate();
                return;
            case 1:
                new TellThingsHaveBeenChosenForm(this, new SetCellSettingsForm(this.mainMenuForm, this.sNameOfSystem, 0, true, CorrectionSignalSource.CPOS, default(ZalriVia.CellularSettingsStruct), this.bFromDiggingWarning), this.mainMenuForm, this.listbox.ItemName(this.listbox.SelectedIndex), this.mainMenuForm.allTextStrings.Navigation_Choose)
                {
                    Visible = true
                }.Activate();
                return;
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. Success is judged by querying the connection state again
        /// after the attempt, and StopWait ends the wait started by NextButton_Pressed.
        /// </summary>
        private void ConnectInternet(object stateInfo)
        {
            this.mainMenuForm.GnssController.MakeInternetConnection(this.mainMenuForm.gpsInformation.positionSystemStruct, true, false);
            bool isInSuccess = this.mainMenuForm.GnssController.IsInternetAndRasConnectedZalriViaGNSS();
            base.StopWait(isInSuccess, this.mainMenuForm.allTextStrings.Cellular_Internet + " " + this.mainMenuForm.allTextStrings.Navigation_OK);
        }

        /// <summary>
        /// Returns to the name step, passing on the digging-warning flag, and closes this form.
        /// </summary>
        private void BackButton_Pressed(object sender, EventArgs e)
        {
            new NavigationSetupNameForm(this.mainMenuForm, 0, this.bFromDiggingWarning)
            {
                Visible = true
            }.Activate();
            this.DisposeAndClose();
        }

        /// <summary>
        /// Removes the button handlers, then disposes the picture box, buttons and list box before
        /// closing through CloseAndDispose.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (this.BackButton != null)
            {
                this.BackButton.Pressed -= this.BackButton_Pressed;
            }
            if (this.NextButton != null)
            {
                this.NextButton.Pressed -= this.NextButton_Pressed;
            }
            if (this.PictureBox_ZalriViaForm != null)
            {
                this.PictureBox_ZalriViaForm.Dispose();
            }
            if (this.BackButton != null)
            {
                this.BackButton.Dispose();
            }
            if (this.NextButton != null)
            {
                this.NextButton.Dispose();
            }
            if (this.listbox != null)
            {
                this.listbox.Dispose();
            }
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Standard designer disposal: the components container is released only when disposing is
        /// true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets DPI-based scaling at a 96 DPI baseline and a 638 by 455 client area.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChooseTypeOfZalriViaWorkForm";
            this.Text = "ChooseTypeOfZalriViaWorkForm";
            this.ResumeLayout(false);
        }

        private PictureBoxButton BackButton;

        private PictureBoxButton NextButton;

        private OneColumnListBox listbox;

        /// <summary>
        /// Passed unchanged to every settings form opened from this step and back to the name form.
        /// </summary>
        private bool bFromDiggingWarning;

        /// <summary>
        /// Name of the setup being created, passed to the settings form that Next opens.
        /// </summary>
        private string sNameOfSystem;

        private System.ComponentModel.IContainer components;
    }
}
