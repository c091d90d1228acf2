/*
 * Shows a three-row menu for localization settings (the current localization, its files and the
 * current adjustment), with the active value in the second column. Row positions 0, 1 and 2 drive
 * both DetailsButton_Pressed and InfoButton_Pressed, so the order of the AddItem calls must match
 * their switch cases. Opening the localization row first tries to bring up a cellular internet
 * connection: CheckAndConnectToInternet queues ConnectToInternet on the thread pool and calls
 * StartWait, and ConnectToInternet calls StopWait. The caller recorded on mainMenuForm decides
 * where the back button returns.
 */
using ZalriVia.Geodesy;
using ZalriVia.GnssPositioning;
using ZalriVia.Presentation.Components;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Settings.Hardware;
using TorlaLin.Forms.Settings.Hardware.GPS;
using TorlaLin.Structs;
using System;
using System.Threading;

namespace ZalriVia.Forms.Settings.Hardware.GPS
{
    /// <summary>
    /// This forms lets the user choose between Localization, file import and adjustment.
    /// </summary>
    public class LocalizerForm : ZalriViaForm
    {
        /// <summary>
        /// Heading shown on the list box; it is a fixed string, not one of the localized text
        /// strings.
        /// </summary>
        private const string ZalriViaLocalizer = "ZalriVia Localizer";

        private PictureBoxButton backButton;
        private PictureBoxButton detailsButton;
        private PictureBoxButton infoButton;
        private TwoColumnListBox listBox;

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Read from stored settings in AddControlsAndCreateObjects; they decide whether a
        /// localization name is shown and whether the files info page may open.
        /// </summary>
        private string countryCode = string.Empty;
        private string localizationName = string.Empty;
        private string spatialReferenceId = string.Empty;

        /// <summary>
        /// Records the caller name and its selected index on mainMenuForm, so back navigation still
        /// works after this form is reopened through the other constructor.
        /// </summary>
        public LocalizerForm(MainMenuForm mainMenuFormIncoming, int prevFormSelectIndex, string prevForm)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            mainMenuForm.localizerFormCallerIndex = prevFormSelectIndex;
            mainMenuForm.localizerFormCaller = prevForm;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Keeps whatever caller an earlier call of the other constructor stored, so the back
        /// button returns there.
        /// </summary>
        public LocalizerForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Creates the controls.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);

                mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);

                countryCode = mainMenuForm.ex.ReadLocalizerCountryCode();
                spatialReferenceId = mainMenuForm.ex.ReadLocalizerSpatialReferenceId();

                //backButton
                this.backButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
                backButton.Pressed += BackButton_Pressed;

                //infoButton
                this.infoButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(
                    this,
                    mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 2, 1),
                    ImageFileRetriever.information1_128x128(),
                    mainMenuForm.allTextStrings.Project_Info);
                infoButton.Pressed += InfoButton_Pressed;

                //detailsButton
                this.detailsButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this);
                detailsButton.Pressed += DetailsButton_Pressed;

                listBox = new TwoColumnListBox(this, ZalriViaLocalizer, "", mainMenuForm);
                listBox.ChosenItem = 0;

                listBox.AddItem(mainMenuForm.allTextStrings.Localization);
                // The name is shown only when a spatial reference id is stored, a country code is
                // present (it may be empty) and LocalizationManager knows that pair; otherwise the
                // column stays empty.
                if (!string.IsNullOrEmpty(spatialReferenceId) && countryCode != null && LocalizationManager.ContainsPreset(spatialReferenceId, countryCode))
                {
                    localizationName = LocalizationManager.GetLocalizationName(spatialReferenceId, countryCode);
                }

                listBox.AddItemSecondColum(localizationName);

                listBox.AddItem(mainMenuForm.allTextStrings.Navigation_Files);
                // The files row has no value, but an empty entry is still added, so each row gets
                // one second-column entry before the next row is added.
                listBox.AddItemSecondColum(string.Empty);

                listBox.AddItem(mainMenuForm.allTextStrings.Adjustment);
                string temp = mainMenuForm.ex.ReadCurrentXYZ();
                // The stored value "sNone" means no adjustment is active, and it is shown as the
                // localized None text instead.
                if (temp == "sNone")
                {
                    temp = mainMenuForm.allTextStrings.Navigation_None;
                }

                listBox.AddItemSecondColum(temp);

                //First settings
                listBox.SelectedIndex = listBox.ChosenItem; //selects the first item in the list
                // Subscribed after the initial selection, so setting SelectedIndex here does not
                // run the handler; the info button starts visible for row 0.
                listBox.SelectedIndexChanged += ListBox_SelectedIndexChanged;
            }
            catch (OutOfMemoryException)
            {
            }
        }

        private void ListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only rows 0 and 1 have an info page, so the button is hidden on the adjustment row.
            infoButton.Visible = listBox.SelectedIndex != 2;
        }

        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            ZalriViaForm nextForm;

            switch (listBox.SelectedIndex)
            {
                case 0:
                    // Tries to get online before the localization list opens; a failed attempt is
                    // swallowed, and the list opens anyway.
                    CheckAndConnectToInternet();
                    nextForm = new LocalizationsForm(mainMenuForm);
                    break;
                case 1:
                    nextForm = new FilesDetailsForm(mainMenuForm);
                    break;
                case 2:
                    mainMenuForm.bFromMeasureSettings = false;
                    nextForm = new AdjustmentsForm(mainMenuForm);
                    break;
                // Any other index leaves this form open.
                default: return;
            }

            nextForm.Visible = true;
            nextForm.Activate();
            DisposeAndClose();
        }

        private void InfoButton_Pressed(object sender, EventArgs e)
        {
            ZalriViaForm nextForm;
            switch (listBox.SelectedIndex)
            {
                case 0:
                    nextForm = new LocalizationInformationForm(mainMenuForm);
                    break;
                case 1:
                {
                    // The files info page opens only when a spatial reference id is stored and a
                    // country code is present; otherwise the press does nothing and this form
                    // stays.
                    if (!string.IsNullOrEmpty(spatialReferenceId) && countryCode != null)
                    {
                        nextForm = new LocalizationFilesForm(mainMenuForm);
                        break;
                    }

                    return;
                }
                default: return;
            }

            nextForm.Visible = true;
            nextForm.Activate();
            DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            ZalriViaForm nextForm;

            // Caller names are compared case-insensitively; any caller other than "projectfiles"
            // returns to EnterPositionSystemForm with its stored row index.
            if (mainMenuForm.localizerFormCaller.ToLowerInvariant() == "projectfiles")
            {
                nextForm = new ProjectFilesForm(mainMenuForm);
            }
            else
            {
                nextForm = new EnterPositionSystemForm(mainMenuForm, mainMenuForm.localizerFormCallerIndex);
            }

            nextForm.Visible = true;
            nextForm.Activate();
            DisposeAndClose();
        }

        /// <summary>
        /// Does nothing when a connection is already up. Otherwise it looks up access point
        /// settings for the SIM's home network and provider, takes the first entry, and copies it
        /// into the shared position system settings. It starts the connection only when the
        /// cellular registration reports connected. The settings are saved for the current
        /// positioning system only after the connection is confirmed. Any exception ends the
        /// attempt silently.
        /// </summary>
        private void CheckAndConnectToInternet()
        {
            try
            {
                if (!mainMenuForm.GnssController.IsInternetAndRasConnectedZalriViaGNSS())
                {
                    var apn = CellularNetworkOperator.GetMobileNetworkOperatorInformation(mainMenuForm.GnssController.rover.SimHomeNetworkIdentity, mainMenuForm.GnssController.rover.GetCellularServiceProviderName());
                    // With no access point entries, nothing is changed and no connection is tried.
                    if (apn.AccessPointNameParameters.Count > 0)
                    {
                        var apnParameters = new System.Collections.Generic.List<CellularInternetParameters>(apn.AccessPointNameParameters);
                        var apnParams = new SIMInfo()
                        {
                            Apn = apnParameters[0].AccessPointName,
                            ApnUserName = apnParameters[0].Credential.UserName,
                            ApnPassword = apnParameters[0].Credential.Password
                        };

                        mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.Apn = apnParams.Apn;
                        mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnUserName = apnParams.ApnUserName;
                        mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnPassword = apnParams.ApnPassword;

                        if (UsefulBoolMethods.CellPhoneConnected(mainMenuForm.GnssController.rover.GetCellularNetworkRegistration()))
                        {
                            // The connection runs on a pool thread while StartWait shows the
                            // connecting text; ConnectToInternet is the side that calls StopWait.
                            ThreadPool.QueueUserWorkItem(ConnectToInternet);
                            StartWait(mainMenuForm.allTextStrings.Cellular_Connecting + " " + mainMenuForm.allTextStrings.Cellular_Internet);

                            // Checked again here rather than taken from the worker, so the access
                            // point settings are persisted only for a live connection.
                            if (mainMenuForm.GnssController.IsInternetAndRasConnectedZalriViaGNSS())
                            {
                                var temporaryUserMessageForm = new TemporaryUserMessageForm(mainMenuForm, mainMenuForm.allTextStrings.Cellular_Internet + " " + mainMenuForm.allTextStrings.Navigation_OK);
                                temporaryUserMessageForm.ShowDialog();

                                mainMenuForm.ex.WriteApn(mainMenuForm.ex.ReadCurrentPositioningSystem(), mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.Apn);
                                mainMenuForm.ex.WriteAPNUserName(mainMenuForm.ex.ReadCurrentPositioningSystem(), mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnUserName);
                                mainMenuForm.ex.WriteApnPassword(mainMenuForm.ex.ReadCurrentPositioningSystem(), mainMenuForm.gpsInformation.positionSystemStruct.cellConnection.ApnPassword);
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs on the thread pool. Any failure leaves connected false, and StopWait is reached on
        /// every path, so the wait started by CheckAndConnectToInternet can end even when the
        /// connection fails.
        /// </summary>
        private void ConnectToInternet(object state)
        {
            bool connected = false;
            try
            {
                mainMenuForm.GnssController.MakeInternetConnection(mainMenuForm.gpsInformation.positionSystemStruct, true, false);
                connected = mainMenuForm.GnssController.IsInternetAndRasConnectedZalriViaGNSS();
            }
            catch (Exception)
            {
            }

            StopWait(connected, mainMenuForm.allTextStrings.Cellular_Internet + " " + mainMenuForm.allTextStrings.Navigation_OK);
        }

        /// <summary>
        /// If you open a new form that shouldn't call this form when pressing the back button, remember
        /// to call this method.
        /// </summary>
        public override void DisposeAndClose()
        {
            // Null-conditional calls let this run even if control creation stopped early.
            backButton?.Dispose();
            detailsButton?.Dispose();
            infoButton?.Dispose();
            listBox?.Dispose();
            UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            // LocalizerForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "LocalizerForm";
            this.Text = "LocalizerForm";
            this.ResumeLayout(false);
        }
    }
}
