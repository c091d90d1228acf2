/*
 * Lists the stored position systems, sorted by name, with each system's type in a second column
 * and the current system marked, and lets the user choose, delete, create, view or inspect one.
 * The constructor stores the main menu form and then calls AddControlsAndCreateObjects, which
 * draws the heading, creates the buttons and fills the list. Changing the selection shows View and
 * Details only while the highlighted row is the chosen system. When the system in use is
 * ZalriVia_GNSS, the View and Details handlers first check the GNSS controller's initialization
 * result and send the user to a SIM PIN form, an error form or a please-wait notice. Most
 * navigation paths open the next form and then call DisposeAndClose, while error paths only hide
 * this form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using ZalriVia;

using TorlaLin.Forms.MainMenu;
using ZalriVia.GnssPositioning;
using ZalriVia.GraphicClasses.VariousForms;

namespace TorlaLin.Forms.Settings.Hardware.GPS
{
    /// <summary>
    /// Everything in this form reaches storage (ex), the drawing and button helpers (gmc), the text
    /// strings and the shared GNSS state through the inherited mainMenuForm field.
    /// </summary>
    public class PositionSystemsForm : ZalriViaForm
    {
        private Controls.PictureBoxButton BackButton;
        private Controls.PictureBoxButton DeleteButton;
        private Controls.PictureBoxButton DetailsButton;
        /// <summary>
        /// The first column holds system names and the second their types; ChosenItem marks the
        /// current system, while SelectedIndex is the highlighted row.
        /// </summary>
        private DrawingClasses.GraphicClasses.TwoColumnListBox listBox;
        private Controls.PictureBoxButton NewButton;
        private Controls.PictureBoxButton UseButton;
        private Controls.PictureBoxButton ViewButton;
        
        public PositionSystemsForm(MainMenuForm mainMenuFormIncoming)
        {          
            InitializeComponent();
            // This assignment must come before AddControlsAndCreateObjects, whose first statement
            // dereferences mainMenuForm.
            mainMenuForm = mainMenuFormIncoming;
            AddControlsAndCreateObjects();
        }

        public override void AddControlsAndCreateObjects()
        {
            // The window settings and both headings are drawn onto Graphics_ZalriViaForm before
            // any control is created.
            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            mainMenuForm.gmc.drawStringMet.DrawFormTracking(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), Graphics_ZalriViaForm, mainMenuForm);
            mainMenuForm.gmc.drawStringMet.DrawDoubleHeadingTwoColumnListBox(Graphics_ZalriViaForm, mainMenuForm.allTextStrings.GPS_PositionSystems, mainMenuForm.allTextStrings.Project_ProjectType);
            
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
              
            // The other buttons come from dedicated getters, but the Details button is built with
            // the generic text-and-image helper and an explicit bottom-right rectangle.
            DetailsButton = mainMenuForm.gmc.buttonMet.GetPictureBoxButtonWithTextAndImage(this, mainMenuForm.gmc.buttonMet.Rectangle_RegularButton_RightBottom(this, 2, 1), ZalriVia.Presentation.Components.ImageFileRetriever.information1_128x128(), mainMenuForm.allTextStrings.Project_Info);
            DetailsButton.Pressed += new EventHandler(DetailsButton_Pressed);
          
            listBox = new DrawingClasses.GraphicClasses.TwoColumnListBox(this, "", mainMenuForm.allTextStrings.GPS_NoPositionSystemInstalled, mainMenuForm);

            string[] allNames = mainMenuForm.ex.GetAllPositionSystemNames();

            // The names are sorted before the loop, so row indexes follow that order; for example
            // "Rover B" and "Base A" become rows 0 = "Base A" and 1 = "Rover B".
            Array.Sort(allNames);

            for(int i = 0; i < allNames.Length; ++i)
            {
                listBox.AddItem(allNames[i]);
                // Each name causes its own ReadPositionSystemStruct call, and its
                // typeOfPositionSystem is turned into display text for the second column.
                listBox.AddItemSecondColum(mainMenuForm.gmc.getStringsMethods.GetTypeOfPosSytem(mainMenuForm.ex.ReadPositionSystemStruct(allNames[i], mainMenuForm).typeOfPositionSystem));
                // The match is exact string equality with the stored current name; if no name
                // matches, this loop never sets ChosenItem.
                if (allNames[i] == mainMenuForm.ex.CurrentPositionSystem)
                    listBox.ChosenItem = i;
            }
            // An empty list is drawn directly; otherwise setting SelectedIndex to ChosenItem
            // highlights the current system.
            if (listBox.NumberOfItems == 0)
                listBox.DrawListBox();
            else
                listBox.SelectedIndex = listBox.ChosenItem;
            // With no items, every button that acts on a row is hidden, leaving only New and Back.
            if (listBox.NumberOfItems == 0)
            {
                DeleteButton.Visible = false;
                UseButton.Visible = false;
                ViewButton.Visible = false;
                DetailsButton.Visible = false;
            }
            // With exactly one item, Use is hidden as well.
            if (listBox.NumberOfItems < 2)
                UseButton.Visible = false;
            // The handler is attached only after SelectedIndex has been set above, so that initial
            // assignment cannot run SetButtonsVisibleIfChosen.
            listBox.SelectedIndexChanged += new EventHandler(listBox_SelectedIndexChanged);
        }
       
        void listBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetButtonsVisibleIfChosen();
        }

        /// <summary>
        /// Only View and Details are toggled, because both handlers act on
        /// mainMenuForm.gpsInformation rather than on the highlighted name; Delete and Use keep
        /// their visibility.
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

       
        #region Button methods
       
        /// <summary>
        /// Only ZalriVia_GNSS needs the controller checks below; every other brand goes straight to
        /// the info form. While initialization is still running, a please-wait notice opens and
        /// this form stays open.
        /// </summary>
        private void DetailsButton_Pressed(object sender, EventArgs e)
        {
            if (mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS)
            {
                if (mainMenuForm.GnssController.InitializationCompleted)
                {
                    // Value selects the error kind here, and Key, which names the failing
                    // component, is read only under SetupError.
                    switch (mainMenuForm.GnssController.InitializationResult.Value)
                    {
                        case GnssRoverInitializeError.None:
                            // A successful result still needs both an initialized rover and a
                            // ready SIM PIN before the info form opens; otherwise the SIM PIN form
                            // opens with this form passed to it, and this form is closed.
                            if (mainMenuForm.GnssController.rover.IsInitialized && mainMenuForm.GnssController.rover.SimPinAuthentication == SimPinAuthentication.Ready)
                            {
                                GoToPosInfo();
                                break;
                            }
                            new ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.SimPinCodeForm(mainMenuForm, ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.SimPinCodeForm.WindowComeFrom.PosSystemsForm, ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.SimPinCodeForm.WhereInSequence.FirstPart, "", this) { Visible = true }.Activate();
                            DisposeAndClose();
                            break;

                        // SIM and firmware errors open the error form without writing a log entry.
                        case GnssRoverInitializeError.SimRemoved:
                            GoToGenError(ZalriVia.ErrorState.SimMissing);
                            break;
                        case GnssRoverInitializeError.SimMalfunction:
                        case GnssRoverInitializeError.SimNotSupported:
                            GoToGenError(ZalriVia.ErrorState.SimError);
                            break;
                        case GnssRoverInitializeError.SimHolderNotLocked:
                            GoToGenError(ZalriVia.ErrorState.SimHolderNotLocked);
                            break;
                        case GnssRoverInitializeError.UnknownFirmware:
                            GoToGenError(ZalriVia.ErrorState.UpgradeSoftwareToAccodomateRover);
                            break;
                        case GnssRoverInitializeError.SetupError:
                            // Receiver, motherboard and UHF radio map to a hardware failure,
                            // Unknown maps to a radio problem, and CellularModule maps to a
                            // cellular problem, each with a log entry; any other component does
                            // nothing.
                            switch (mainMenuForm.GnssController.InitializationResult.Key)
                            {
                                case GnssRoverComponent.GnssReceiver:
                                case GnssRoverComponent.Motherboard:
                                case GnssRoverComponent.UhfRadio:
                                    GoToGenError(ZalriVia.ErrorState.GPSHardwareFailure);
                                    // The log entry is InitializationResult's string form together
                                    // with the version number and coordinator id.
                                    ZalriVia.UseFulIOMethods.WriteExceptionLogToDisk(mainMenuForm.GnssController.InitializationResult.ToString(),
                                                                                     mainMenuForm.VersionNumber,
                                                                                     mainMenuForm.CoordinatorId);
                                    break;
                                case GnssRoverComponent.Unknown:
                                    GoToGenError(ZalriVia.ErrorState.GPSRadioProblem);
                                    ZalriVia.UseFulIOMethods.WriteExceptionLogToDisk(mainMenuForm.GnssController.InitializationResult.ToString(),
                                                                                     mainMenuForm.VersionNumber,
                                                                                   mainMenuForm.CoordinatorId);
                                    break;
                                case GnssRoverComponent.CellularModule:
                                    GoToGenError(ZalriVia.ErrorState.GPSCellularProblem);
                                    ZalriVia.UseFulIOMethods.WriteExceptionLogToDisk(mainMenuForm.GnssController.InitializationResult.ToString(),
                                                                                     mainMenuForm.VersionNumber,
                                                                                     mainMenuForm.CoordinatorId);
                                    break;
                            }
                            break;

                        // HardwareError, RoverNotFound and DriverError each open the error form
                        // and also write the result to the exception log.
                        case GnssRoverInitializeError.HardwareError:
                            GoToGenError(ZalriVia.ErrorState.GPSHardwareFailure);
                            ZalriVia.UseFulIOMethods.WriteExceptionLogToDisk(mainMenuForm.GnssController.InitializationResult.ToString(),
                                                                             mainMenuForm.VersionNumber,
                                                                             mainMenuForm.CoordinatorId);
                            break;
                        case GnssRoverInitializeError.RoverNotFound:
                            GoToGenError(ZalriVia.ErrorState.RoverNotFound);
                            ZalriVia.UseFulIOMethods.WriteExceptionLogToDisk(mainMenuForm.GnssController.InitializationResult.ToString(),
                                                                             mainMenuForm.VersionNumber,
                                                                             mainMenuForm.CoordinatorId);
                            break;
                        case GnssRoverInitializeError.DriverError:
                            GoToGenError(ZalriVia.ErrorState.DriversMissing);
                            ZalriVia.UseFulIOMethods.WriteExceptionLogToDisk(mainMenuForm.GnssController.InitializationResult.ToString(),
                                                                             mainMenuForm.VersionNumber,
                                                                             mainMenuForm.CoordinatorId);
                            break;
                    }
                    // Returning here keeps the non-ZalriVia path below from running. Error values
                    // not handled above leave the form unchanged.
                    return;
                }
                else
                {
                    // The notice receives this form as its first argument, and this form is
                    // neither hidden nor closed.
                    new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Sensor_PleaseWait, "") { Visible = true }.Activate();
                    return;
                }
            }
            // Reached only when the brand in use is not ZalriVia_GNSS.
            GoToPosInfo();
        }

        private void GoToPosInfo()
        {
            // No system name is passed; the info form works only from mainMenuForm.
            GPSSystemsInfo.PositionSystemInfoForm PositionSystemInfoForm = new GPSSystemsInfo.PositionSystemInfoForm(this.mainMenuForm);
            // Any exception while showing the info form is swallowed, and this form is closed
            // either way.
            try
            {
                PositionSystemInfoForm.Visible = true;
                PositionSystemInfoForm.Activate();
            }
            catch { }
            DisposeAndClose();
        }

        private void UseButton_Pressed(object sender, EventArgs e)
        {
            // The form is disabled before the slow store and activate steps, so no other button
            // can be pressed during them.
            this.Enabled = false;
            // Moving ChosenItem to the selection makes the next call show View and Details again,
            // because the two indexes are now equal.
            listBox.ChosenItem = listBox.SelectedIndex;
            SetButtonsVisibleIfChosen();
            // The name stored is the one at ChosenItem, which was just copied from SelectedIndex.
            mainMenuForm.ex.StoreCurrentPositionSystem(listBox.ItemName(listBox.ChosenItem), mainMenuForm);

            // This must come after StoreCurrentPositionSystem, because the non-ZalriVia branch
            // reads the current system back from storage.
            ActivateCurrentPositionSystem();

            // The confirmation shows the chosen system's name together with the "choose" text.
            new TellThingsHaveBeenChosenForm(this, mainMenuForm, listBox.ItemName(listBox.ChosenItem), mainMenuForm.allTextStrings.Navigation_Choose) { Visible = true }.Activate();
        }

        /// <summary>
        /// Both the brand of the gpsInformation in use before the switch and the brand of the newly
        /// chosen system are tested. Only when both are ZalriVia_GNSS are the settings re-sent
        /// without replacing gpsInformation.
        /// </summary>
        private void ActivateCurrentPositionSystem()
        {
            // With no gpsInformation there is nothing to tear down or reconfigure; the choice has
            // already been stored by the caller.
            if (mainMenuForm.gpsInformation == null)
                return;

            // The current name is read back from storage and then used to load that system's
            // struct.
            PositionSystemStruct newSystemStruct = mainMenuForm.ex.ReadPositionSystemStruct(mainMenuForm.ex.ReadCurrentPositioningSystem(), mainMenuForm);
            if (mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand != GNSSBrand.ZalriVia_GNSS || newSystemStruct.GNSSBrand != GNSSBrand.ZalriVia_GNSS)
            {
                // The serial ports are released before the controller is disposed and before the
                // replacement parameters are built.
                mainMenuForm.gpsInformation.ReleaseSerialPorts();
                try
                {
                    // The ZalriVia controller is disposed only if it was initialized. Exceptions
                    // during teardown are ignored so that the new system still gets built.
                    if (mainMenuForm.bZalriViaGNNSInitialiesed)
                    {
                        mainMenuForm.GnssController.Dispose();
                        mainMenuForm.GnssController = null;
                        mainMenuForm.bZalriViaGNNSInitialiesed = false;
                    }
                }
                catch { }
                // The replacement is built from the newly read struct, so from this point
                // gpsInformation reflects the chosen system.
                mainMenuForm.gpsInformation = new GPS_Classes.GNSSInitializationParameters(mainMenuForm, newSystemStruct);
            }
            else
            {
                // Between two ZalriVia_GNSS systems, settings are re-sent only after
                // initialization has completed; otherwise nothing happens.
                if (mainMenuForm.GnssController.InitializationCompleted)
                {
                    while (mainMenuForm.GnssController.settingGNSSSettings) //force wait for previous set to complete - just in case.
                    {
                        // The wait checks settingGNSSSettings once per second on the calling
                        // thread and blocks it until the flag clears.
                        Thread.Sleep(1000);
                    }
                    mainMenuForm.GnssController.SetSettingsGPS(false, true);
                }
                return;
            }
        }
       

        private void DeleteButton_Pressed(object sender, EventArgs e)
        {
            // The highlighted row's name is used, not ChosenItem, so any listed system can be
            // offered for deletion; the confirmation form opens and this form closes.
            new DeletePositionSystemYesNoForm(mainMenuForm, listBox.ItemName(listBox.SelectedIndex)) { Visible = true }.Activate();
            DisposeAndClose();
        }

        private void NewButton_Pressed(object sender, EventArgs e)
        {
            // The brand wizard starts in RegularWizard mode with a fresh
            // PositionSystemStruct(false).
            new ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.PositionSystemBrandForm(mainMenuForm, PositionSystemSetupForm.WindowComeFrom.RegularWizard, 0, new PositionSystemStruct(false)) { Visible = true }.Activate();
            DisposeAndClose();
        }

        private void ViewButton_Pressed(object sender, EventArgs e)
        {
            // Follows the same structure as DetailsButton_Pressed, with three differences: the
            // None case checks only the SIM PIN state and not IsInitialized, HardwareError and
            // SetupError share one branch without reading the component, and success leads to the
            // enter form.
            if (mainMenuForm.gpsInformation.positionSystemStruct.GNSSBrand == GNSSBrand.ZalriVia_GNSS)
            {
                if (mainMenuForm.GnssController.InitializationCompleted)
                {
                    switch (mainMenuForm.GnssController.InitializationResult.Value)
                    {
                        case GnssRoverInitializeError.None:
                            {
                                // Unless the PIN state is Ready, the SIM PIN form takes over and
                                // this form is closed.
                                if (mainMenuForm.GnssController.rover.SimPinAuthentication != SimPinAuthentication.Ready)
                                {
                                    new ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.SimPinCodeForm(mainMenuForm, ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.SimPinCodeForm.WindowComeFrom.PosSystemsForm, ZalriVia.MainMenu.Settings.Hardware.GPS.NewPositionSystem.SimPinCodeForm.WhereInSequence.FirstPart, "", this) { Visible = true }.Activate();
                                    DisposeAndClose();
                                }
                                else
                                {
                                    GoToEnter();
                                    break;
                                }
                            }
                            // This break ends the None case on the SIM PIN path; the inner break
                            // covers the GoToEnter path.
                            break;
                        case GnssRoverInitializeError.SimHolderNotLocked:
                            GoToGenError(ZalriVia.ErrorState.SimHolderNotLocked);
                            break;
                        case GnssRoverInitializeError.SimMalfunction:
                        case GnssRoverInitializeError.SimNotSupported:
                            GoToGenError(ZalriVia.ErrorState.SimError);
                            break;
                        case GnssRoverInitializeError.SimRemoved:
                            GoToGenError(ZalriVia.ErrorState.SimMissing);
                            break;
                        case GnssRoverInitializeError.UnknownFirmware:
                            GoToGenError(ZalriVia.ErrorState.UpgradeSoftwareToAccodomateRover);
                            break;
                        case GnssRoverInitializeError.HardwareError:
                        case GnssRoverInitializeError.SetupError:
                            GoToGenError(ZalriVia.ErrorState.GPSHardwareFailure);
                            ZalriVia.UseFulIOMethods.WriteExceptionLogToDisk(mainMenuForm.GnssController.InitializationResult.ToString(),
                                                                             mainMenuForm.VersionNumber,
                                                                             mainMenuForm.CoordinatorId);
                            break;
                        case GnssRoverInitializeError.RoverNotFound:
                            GoToGenError(ZalriVia.ErrorState.RoverNotFound);
                            ZalriVia.UseFulIOMethods.WriteExceptionLogToDisk(mainMenuForm.GnssController.InitializationResult.ToString(),
                                                                             mainMenuForm.VersionNumber,
                                                                             mainMenuForm.CoordinatorId);
                            break;
                        case GnssRoverInitializeError.DriverError:
                            GoToGenError(ZalriVia.ErrorState.DriversMissing);
                            ZalriVia.UseFulIOMethods.WriteExceptionLogToDisk(mainMenuForm.GnssController.InitializationResult.ToString(),
                                                                             mainMenuForm.VersionNumber,
                                                                             mainMenuForm.CoordinatorId);
                            break;
                    }
                    // Returning here keeps the final else from running, so an unlisted error value
                    // leaves the form unchanged.
                    return;
                }
                else
                {
                    new TellThingsHaveBeenChosenForm(this, mainMenuForm, mainMenuForm.allTextStrings.Sensor_PleaseWait, "") { Visible = true }.Activate();
                    return;
                }
            }
            else
                GoToEnter();
        }

        private void GoToGenError(ZalriVia.ErrorState errStateIncoming)
        {
            // The form is hidden rather than closed and is passed to GeneralErrorForm, so it stays
            // alive behind the error screen.
            Visible = false;
            new Digging.Projects.GeneralErrorForm(this, errStateIncoming) { Visible = true }.Activate();
        }

        private void GoToEnter()
        {
            EnterPositionSystemForm enterPos = new EnterPositionSystemForm(this.mainMenuForm, 0);
            // As in GoToPosInfo, any failure while showing the next form is swallowed, and this
            // form still closes.
            try
            {
                enterPos.Visible = true;
                enterPos.Activate();
            }
            catch { }
            DisposeAndClose();
        }

        private void BackButton_Pressed(object sender, EventArgs e)
        {
            // Back always leads to the hardware settings form, built from mainMenuForm.
            new HardwareSettingsForm(mainMenuForm) { Visible = true }.Activate();
            DisposeAndClose();
        }

        #endregion 

        /// <summary>
        /// Every field is null-checked before use; the button handlers are detached, then the
        /// picture box, the buttons and the list box are disposed, and finally CloseAndDispose
        /// closes the form.
        /// </summary>
        public override void DisposeAndClose()
        {
            if (BackButton != null)
                BackButton.Dispose();
            if (ViewButton != null)
                ViewButton.Dispose();
            if (NewButton != null)
                NewButton.Dispose();
            if (DeleteButton != null)
                DeleteButton.Dispose();
            if (UseButton != null)
                UseButton.Dispose();

            if (BackButton != null)
                BackButton.Pressed -= new EventHandler(BackButton_Pressed);
            if (ViewButton != null)
                ViewButton.Pressed -= new EventHandler(ViewButton_Pressed);
            if (NewButton != null)
                NewButton.Pressed -= new EventHandler(NewButton_Pressed);
            if (DeleteButton != null)
                DeleteButton.Pressed -= new EventHandler(DeleteButton_Pressed);
            if (UseButton != null)
                UseButton.Pressed -= new EventHandler(UseButton_Pressed);
            if (DetailsButton != null)
                DetailsButton.Pressed -= new EventHandler(DetailsButton_Pressed);

            if (PictureBox_ZalriViaForm != null)
                PictureBox_ZalriViaForm.Dispose();
            if (BackButton != null)
                BackButton.Dispose();
            if (ViewButton != null)
                ViewButton.Dispose();
            if (NewButton != null)
                NewButton.Dispose();
            if (DeleteButton != null)
                DeleteButton.Dispose();
            if (UseButton != null)
                UseButton.Dispose();
            if (DetailsButton != null)
                DetailsButton.Dispose();
            if (listBox != null)
                listBox.Dispose();

            UseFulDisposeMethods.CloseAndDispose(this);
        }

        #region Visual studio code that is hard to remove

        protected override void Dispose(bool disposing)
        {
            // Only the designer's components container is disposed here, and only on an explicit
            // dispose; the base class then finishes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;

        /// <summary>
        /// Designer layout: DPI scaling against 96 DPI, autoscroll turned on, and a 638 by 455
        /// client area.
        /// </summary>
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
    }
}
