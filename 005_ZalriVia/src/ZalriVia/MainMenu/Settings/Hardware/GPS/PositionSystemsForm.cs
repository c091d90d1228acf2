/*
 * Lists the stored position systems with their types, and lets the user view, create, delete,
 * inspect or switch to one. Names come from mainMenuForm.ex and are sorted, and the current
 * system's row becomes the list's chosen item. View and Details are shown only while that chosen
 * row is highlighted. For ZalriVia_GNSS systems, both first check the GNSS controller's
 * initialization result and route to a PIN form, an error form or the next screen. Use stores the
 * highlighted name as current and then rebuilds or reconfigures the GPS layer. Most navigations
 * dispose and close this form, but the error path only hides it.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem;
using CalriLio;
using System.Threading;
using ZalriVia.GnssPositioning;
using ZalriVia.GraphicClasses.VariousForms;
namespace ZalriVia.MainMenu.Settings.Hardware.GPS
{
    internal class PositionSystemsForm : ZalriViaForm
    {
        #region TextStatics

        #region Button Text Statics

        #endregion

        #region TextBox.Text.Strings Static



        #endregion

        #endregion

        #region WindowsFormDesigner

        private System.ComponentModel.IContainer components;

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
            // PositionSystemsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "PositionSystemsForm";
            this.Text = "PositionSystemsForm";
            this.ResumeLayout(false);

        }

        #endregion

        #region Button Vars

        private PictureBoxButton BackButton;
        private PictureBoxButton ViewButton;
        private PictureBoxButton NewButton;
        private PictureBoxButton DeleteButton;
        private PictureBoxButton UseButton;
        private PictureBoxButton DetailsButton;
        #endregion

        #region Picturebox Regions Vars


        #endregion

        #region ListBox Vars


        /// <summary>
        /// Column one holds system names and column two their type text. ChosenItem tracks the
        /// current system's row, while SelectedIndex tracks the highlighted row.
        /// </summary>
        private TwoColumnListBox listBox;



        #endregion

        #region Local Static Bitmaps


        #endregion

        /// <summary>
        /// mainMenuForm must be set before AddControlsAndCreateObjects, because every control there
        /// is built through it.
        /// </summary>
        internal PositionSystemsForm(MainMenuForm mainMenuFormIncoming)
        {
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }

        #region AddControlsAndCreateObjects

        internal override void AddControlsAndCreateObjects()
        {
            //forms methods
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            mainMenuForm.gmc.drawStringMet.DrawDoubleHeadingTwoColumnListBox(Graphics_ZalriViaForm, mainMenuForm.allTextStrings.GPS_PositionSystems, mainMenuForm.allTextStrings.Project_ProjectType);
            //Buttons
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += new EventHandler(BackButton_Pressed);
            ViewButton = mainMenuForm.gmc.buttonMet.GetRegularViewButton(mainMenuForm, this);
            ViewButton.Pressed += new EventHandler(ViewButton_Pressed);
            NewButton = mainMenuForm.gmc.buttonMet.GetRegularNewButton(mainMenuForm, this);
            NewButton.Pressed += new EventHandler(NewButton_Pressed);
            DeleteButton = mainMenuForm.gmc.buttonMet.GetRegularDeleteButton(mainMenuForm, this);
            DeleteButton.Pressed += new EventHandler(DeleteButton_Pressed);
            UseButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            UseButton.Pressed += new EventHandler(UseButton_Pressed);
            // The Details button is built from an explicit rectangle, image and text, unlike the
            // other buttons, which come from preset getters.
            DetailsButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this,
                mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 2, 1),
                PNGImageNamed.information1_128x128(), mainMenuForm.allTextStrings.Project_Info);
            DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);

            //List Box
            listBox = new TwoColumnListBox(this, "", mainMenuForm.allTextStrings.GPS_NoPositionSystemInstalled, mainMenuForm);
            // Names are sorted before insertion, so row indices follow the sorted order. Each
            // row's second column is the type read from that system's stored struct.
            string[] answer1 = mainMenuForm.ex.GetAllPositionSystemNames();
            Array.Sort(answer1);
            for (int i = 0; i < answer1.Length; i++)
            {
                listBox.AddItem(answer1[i]);
                listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetTypeOfPosSytem(mainMenuForm.ex.ReadPositionSystemStruct(answer1[i], mainMenuForm).typeOfPositionSystem));
                // ChosenItem is set on the row whose name equals the stored current position
                // system. If no name matches, this loop does not set it.
                if (answer1[i] == mainMenuForm.ex.CurrentPositionSystem)
                {
                    listBox.ChosenItem = i;
                }
            }
            // An empty list is drawn directly because there is no row to select. Otherwise the
            // current system's row is highlighted.
            if (listBox.NumberOfItems == 0)
            {
                listBox.DrawListBox();
            }
            else
            {
                listBox.SelectedIndex = listBox.ChosenItem;
            }

            // With no systems, only Back and New stay visible. Use also needs at least two
            // systems: with exactly one, Use hides while View, Delete and Details stay shown.
            if (listBox.NumberOfItems == 0)
            {
                DeleteButton.Visible = false;
                UseButton.Visible = false;
                ViewButton.Visible = false;
                DetailsButton.Visible = false;
            }
            if (listBox.NumberOfItems < 2)
            {
                UseButton.Visible = false;
            }
            // The handler is attached after the initial selection, so setting SelectedIndex above
            // does not run SetButtonsVisibleIfChosen.
            listBox.SelectedIndexChanged += new EventHandler(listBox_SelectedIndexChanged);
        }
        void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetButtonsVisibleIfChosen();
        }
        /// <summary>
        /// View and Details depend on the current system's state, so they show only while the
        /// highlighted row is the chosen one. For example, if row 0 is current and the user
        /// highlights row 2, both hide, and they reappear on returning to row 0.
        /// </summary>
        private void SetButtonsVisibleIfChosen()
        {
            if (listBox.SelectedIndex != listBox.ChosenItem)
            {
                ViewButton.Visible = false;
                DetailsButton.Visible = false;
            }
            else
            {
                ViewButton.Visible = true;
                DetailsButton.Visible = true;
            }
        }
        #endregion

        #region ButtonEvents

        /// <summary>
        /// Systems that are not ZalriVia_GNSS go straight to the info form. For ZalriVia_GNSS, a
        /// please-wait notice is shown until the controller finishes initialization. After that,
        /// the result's Value picks the route. OK with an initialized rover and an accepted PIN
        /// opens the info form, and OK otherwise opens the PIN form. Failure results open
        /// GeneralErrorForm with a matching ErrorState.
        /// </summary>
        void DetailsButton_Pressed(object sender, EventArgs e)
        {
            if (mainMenuForm.gpsInformation.positionSystemStruct.gpsBrand == GPSBrand.ZalriVia_GNSS)
            {
                if (mainMenuForm.GnssController.InitializationCompleted)
                {
                    switch (mainMenuForm.GnssController.InitializationResult.Value)
                    {
                        case GnssRoverInitializeResult.OK:
                            if (mainMenuForm.GnssController.rover.IsInitialized && mainMenuForm.GnssController.rover.SimPinAuthentication == SimPinAuthentication.OK)
                            {
                                GoToPosInfo();
                            }
                            else
                            {
                                new SimPinCodeForm(mainMenuForm, SimPinCodeForm.WindowComeFrom.PosSystemsForm, SimPinCodeForm.WhereInSequence.FirstPart, string.Empty, this) { Visible = true }.Activate();
                                DisposeAndClose();
                            }
                            break;
                        // SIM-related and upgrade results only show the error form. Hardware,
                        // rover-detection and driver results are also written to the exception log
                        // along with the version number and coordinator id.
                        case GnssRoverInitializeResult.SimMissing:
                            GoToGenError(ErrorState.SimMissing);
                            break;
                        case GnssRoverInitializeResult.ErrorInSimUsern:
                        case GnssRoverInitializeResult.ExceptionGetUmtsSimState:
                            GoToGenError(ErrorState.SimError);
                            break;
                        case GnssRoverInitializeResult.SimHolderNotLocked:
                            GoToGenError(ErrorState.SimHolderNotLocked);
                            break;
                        case GnssRoverInitializeResult.UpgradeSoftwareToAccodomateRover:
                            GoToGenError(ErrorState.UpgradeSoftwareToAccodomateRover);
                            break;
                        // For component failures, the result's Key names the failing component,
                        // and that selects the error state. Base, GNSS and Power all map to a
                        // hardware failure.
                        case GnssRoverInitializeResult.ComponentInitialize:
                            switch (mainMenuForm.GnssController.InitializationResult.Key)
                            {
                                case GnssRoverComponent.Base:
                                case GnssRoverComponent.GNSS:
                                case GnssRoverComponent.Power:
                                    GoToGenError(ErrorState.GPSHardwareFailure);
                                    UseFulIOMethods.WriteExceptionLogToDisk(mainMenuForm.GnssController.InitializationResult.ToString(), mainMenuForm.VersionNumber, mainMenuForm.CoordinatorId);
                                    break;
                                case GnssRoverComponent.UhfRadio:
                                    GoToGenError(ErrorState.GPSRadioProblem);
                                    UseFulIOMethods.WriteExceptionLogToDisk(mainMenuForm.GnssController.InitializationResult.ToString(), mainMenuForm.VersionNumber, mainMenuForm.CoordinatorId);
                                    break;
                                case GnssRoverComponent.CellularModule:
                                    GoToGenError(ErrorState.GPSCellularProblem);
                                    UseFulIOMethods.WriteExceptionLogToDisk(mainMenuForm.GnssController.InitializationResult.ToString(), mainMenuForm.VersionNumber, mainMenuForm.CoordinatorId);
                                    break;
                            }
                            break;
                        case GnssRoverInitializeResult.RoverNotInitialized:
                            GoToGenError(ErrorState.GPSHardwareFailure);
                            UseFulIOMethods.WriteExceptionLogToDisk(mainMenuForm.GnssController.InitializationResult.ToString(), mainMenuForm.VersionNumber, mainMenuForm.CoordinatorId);
                            break;
                        case GnssRoverInitializeResult.RoverNotFound:
                            GoToGenError(ErrorState.RoverNotFound);
                            UseFulIOMethods.WriteExceptionLogToDisk(mainMenuForm.GnssController.InitializationResult.ToString(), mainMenuForm.VersionNumber, mainMenuForm.CoordinatorId);
                            break;
                        case GnssRoverInitializeResult.DriversNotInstalled:
                            GoToGenError(ErrorState.DriversMissing);
                            UseFulIOMethods.WriteExceptionLogToDisk(mainMenuForm.GnssController.InitializationResult.ToString(), mainMenuForm.VersionNumber, mainMenuForm.CoordinatorId);
                            break;
                    }
                }
                else
                {
                    new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Sensor_PleaseWait, "") { Visible = true }.Activate();
                }
            }
            else
            {
                GoToPosInfo();
            }
        }
        /// <summary>
        /// Errors from showing the info form are swallowed, so this form still closes afterwards.
        /// </summary>
        private void GoToPosInfo()
        {
            var pos = new PositionSystemInfoForm(mainMenuForm);
            try
            {
                pos.Visible = true;
                pos.Activate();
            }
            catch { }
            DisposeAndClose();
        }
        /// <summary>
        /// Disables the form, marks the highlighted row as chosen and refreshes the buttons, so
        /// View and Details become visible because SelectedIndex now equals ChosenItem. The name is
        /// stored as current before ActivateCurrentPositionSystem runs, because that method reads
        /// the current system back from storage. That call can wait in one-second steps before the
        /// confirmation form appears.
        /// </summary>
        void UseButton_Pressed(object sender, EventArgs e)
        {
            this.Enabled = false;
            listBox.ChosenItem = listBox.SelectedIndex;
            SetButtonsVisibleIfChosen();
            mainMenuForm.ex.StoreCurrentPositionSystem(listBox.ItemName(listBox.ChosenItem), mainMenuForm);
            ActivateCurrentPositionSystem();
            new TellThingsHaveBeenChosenForm(this, mainMenuForm, listBox.ItemName(listBox.ChosenItem), mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
        }

        /// <summary>
        /// Nothing happens when gpsInformation is null. The settings are only re-sent when both the
        /// struct held before the switch and the newly chosen one are ZalriVia_GNSS.
        /// </summary>
        private void ActivateCurrentPositionSystem()
        {
            if (mainMenuForm.gpsInformation != null)
            {
                // This reads the name that UseButton_Pressed has just stored.
                PositionSystemStruct newSystemStruct = mainMenuForm.ex.ReadPositionSystemStruct(mainMenuForm.ex.ReadCurrentPositionSystem(), mainMenuForm);
                // If either the old or the new system is not ZalriVia_GNSS, the GPS layer is
                // rebuilt. Serial ports are released, an initialized GNSS controller is disposed
                // and cleared, and a new GPS_InformationClass is created from the new struct.
                // Exceptions while disposing the controller are ignored, so the rebuild still
                // happens.
                if (mainMenuForm.gpsInformation.positionSystemStruct.gpsBrand != GPSBrand.ZalriVia_GNSS || newSystemStruct.gpsBrand != GPSBrand.ZalriVia_GNSS)
                {
                    mainMenuForm.gpsInformation.ReleaseSerialPorts();
                    try
                    {
                        if (mainMenuForm.bZalriViaGNNSInitialiesed)
                        {
                            mainMenuForm.GnssController.Dispose();
                            mainMenuForm.GnssController = null;
                            mainMenuForm.bZalriViaGNNSInitialiesed = false;
                        }
                    }
                    catch { }
                    mainMenuForm.gpsInformation = new GPS.GPS_Classes.GPS_InformationClass(mainMenuForm, newSystemStruct);

                }
                else
                {
                    // Between two ZalriVia_GNSS systems the controller is kept. Once it is
                    // initialized, the code polls bSettingGPSSettings every 1000 ms until any
                    // running settings update ends, then sends the settings with wait: true.
                    // Before initialization completes, nothing is sent here.
                    if (mainMenuForm.GnssController.InitializationCompleted)
                    {
                        while (mainMenuForm.GnssController.bSettingGPSSettings)
                        {
                            Thread.Sleep(1000);
                        }
                        mainMenuForm.GnssController.SetSettingsGPS(no_ping: false, wait: true);
                    }
                }
            }
        }

        /// <summary>
        /// Deletion is confirmed in a separate yes/no form that receives the highlighted name,
        /// while this form closes.
        /// </summary>
        void DeleteButton_Pressed(object sender, EventArgs e)
        {
            new DeletePositionSystemYesNoForm(mainMenuForm, listBox.ItemName(listBox.SelectedIndex)) { Visible = true }.Activate();
            DisposeAndClose();
        }
        /// <summary>
        /// Starts the new-system wizard at the brand step with a fresh PositionSystemStruct(false)
        /// and index 0. RegularWizard makes the later steps behave as a wizard.
        /// </summary>
        void NewButton_Pressed(object sender, EventArgs e)
        {
            new PositionSystemBrandForm(mainMenuForm, PositionSystemSetupForm.WindowComeFrom.RegularWizard, 0, new PositionSystemStruct(false)) { Visible = true }.Activate();
            DisposeAndClose();
        }
        /// <summary>
        /// Uses the same gating as DetailsButton_Pressed, with three differences. The OK case
        /// checks only SIM PIN authentication. ComponentInitialize maps to a hardware failure
        /// without looking at the component. A result not listed returns with no navigation and no
        /// notice. The destination is EnterPositionSystemForm at index 0.
        /// </summary>
        void ViewButton_Pressed(object sender, EventArgs e)
        {
            if (mainMenuForm.gpsInformation.positionSystemStruct.gpsBrand == GPSBrand.ZalriVia_GNSS)
            {
                if (mainMenuForm.GnssController.InitializationCompleted)
                {
                    switch (mainMenuForm.GnssController.InitializationResult.Value)
                    {
                        case GnssRoverInitializeResult.OK:
                            if (mainMenuForm.GnssController.rover.SimPinAuthentication != SimPinAuthentication.OK)
                            {
                                new SimPinCodeForm(mainMenuForm, SimPinCodeForm.WindowComeFrom.PosSystemsForm, SimPinCodeForm.WhereInSequence.FirstPart, string.Empty, this) { Visible = true }.Activate();
                                DisposeAndClose();
                            }
                            else
                            {
                                GoToEnter();
                            }
                            break;
                        case GnssRoverInitializeResult.SimHolderNotLocked:
                            GoToGenError(ErrorState.SimHolderNotLocked);
                            break;
                        case GnssRoverInitializeResult.ErrorInSimUsern:
                        case GnssRoverInitializeResult.ExceptionGetUmtsSimState:
                            GoToGenError(ErrorState.SimError);
                            break;
                        case GnssRoverInitializeResult.SimMissing:
                            GoToGenError(ErrorState.SimMissing);
                            break;
                        case GnssRoverInitializeResult.UpgradeSoftwareToAccodomateRover:
                            GoToGenError(ErrorState.UpgradeSoftwareToAccodomateRover);
                            break;
                        case GnssRoverInitializeResult.ComponentInitialize:
                        case GnssRoverInitializeResult.RoverNotInitialized:
                            GoToGenError(ErrorState.GPSHardwareFailure);
                            UseFulIOMethods.WriteExceptionLogToDisk(mainMenuForm.GnssController.InitializationResult.ToString(), mainMenuForm.VersionNumber, mainMenuForm.CoordinatorId);
                            break;
                        case GnssRoverInitializeResult.RoverNotFound:
                            GoToGenError(ErrorState.RoverNotFound);
                            UseFulIOMethods.WriteExceptionLogToDisk(mainMenuForm.GnssController.InitializationResult.ToString(), mainMenuForm.VersionNumber, mainMenuForm.CoordinatorId);
                            break;
                        case GnssRoverInitializeResult.DriversNotInstalled:
                            GoToGenError(ErrorState.DriversMissing);
                            UseFulIOMethods.WriteExceptionLogToDisk(mainMenuForm.GnssController.InitializationResult.ToString(), mainMenuForm.VersionNumber, mainMenuForm.CoordinatorId);
                            break;
                        default:
                            return;
                    }
                }
                else
                {
                    new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Sensor_PleaseWait, "") { Visible = true }.Activate();
                }


            }
            else
            {
                GoToEnter();
            }
        }
        /// <summary>
        /// This form is hidden rather than closed and is passed to GeneralErrorForm, so it stays
        /// alive behind the error screen.
        /// </summary>
        private void GoToGenError(ErrorState errStateIncoming)
        {
            this.Visible = false;
            new GeneralErrorForm(this, errStateIncoming) { Visible = true }.Activate();
        }
        /// <summary>
        /// As in GoToPosInfo, errors while showing the form are swallowed so this form still
        /// closes.
        /// </summary>
        private void GoToEnter()
        {
            var nextForm = new EnterPositionSystemForm(mainMenuForm, 0);
            try
            {
                nextForm.Visible = true;
                nextForm.Activate();
            }
            catch { }
            DisposeAndClose();
        }
        /// <summary>
        /// Back always returns to the hardware settings form.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            new HardwareSettingsForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }

        #endregion

        #region Close and Dispose

        /// <summary>
        /// Releases the buttons, their Pressed handlers, the picture box and the list box, then
        /// closes through UseFulDisposeMethods.CloseAndDispose. Each null check covers fields that
        /// were never assigned.
        /// </summary>
        internal override void DisposeAndClose()
        {
            // Buttons
            if (BackButton != null) { BackButton.Dispose(); }
            if (ViewButton != null) { ViewButton.Dispose(); }
            if (NewButton != null) { NewButton.Dispose(); }
            if (DeleteButton != null) { DeleteButton.Dispose(); }
            if (UseButton != null) { UseButton.Dispose(); }

            if (BackButton != null) { BackButton.Pressed -= new EventHandler(BackButton_Pressed); }
            if (ViewButton != null) { ViewButton.Pressed -= new EventHandler(ViewButton_Pressed); }
            if (NewButton != null) { NewButton.Pressed -= new EventHandler(NewButton_Pressed); }
            if (DeleteButton != null) { DeleteButton.Pressed -= new EventHandler(DeleteButton_Pressed); }
            if (UseButton != null) { UseButton.Pressed -= new EventHandler(UseButton_Pressed); }
            if (DetailsButton != null) { DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed); }

            // Picturebox

            if (PictureBox_ZalriViaForm != null) { PictureBox_ZalriViaForm.Dispose(); }
            if (BackButton != null) { BackButton.Dispose(); }
            if (ViewButton != null) { ViewButton.Dispose(); }
            if (NewButton != null) { NewButton.Dispose(); }
            if (DeleteButton != null) { DeleteButton.Dispose(); }
            if (UseButton != null) { UseButton.Dispose(); }
            if (DetailsButton != null) { DetailsButton.Dispose(); }

            // Listbox
            if (listBox != null) { listBox.Dispose(); }
            UseFulDisposeMethods.CloseAndDispose(this);
        }
        #endregion
    }
}
