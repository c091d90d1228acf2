/*
 * Shows a two-column list of machine modes with their license status, marks the mode currently
 * stored for the active machine, and applies a newly chosen mode before rebooting the computer.
 * The constructor calls AddControlsAndCreateObjects, which creates the buttons, draws the label
 * and builds the list. ListBoxSettings fills ModeListBox and _modeArray in the same order, so a
 * list index is also an index into _modeArray. UseButton_Pressed relies on that pairing. Before
 * each license check, the code sets the static LicenseManager.ShouldLicenseAllModes from the rover
 * connection state, so the checks depend on that shared flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ZalriVia.Common.ConfigurationManagement;
using ZalriVia.Common.Logging;
using ZalriVia.Common.Utilities.FileUtilities;
using ZalriVia.Forms.MainMenu;
using ZalriVia.GNSS;
using TorlaLin.Controls;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Forms.Sensor;
using TorlaLin.Text;
using ZalriVia.MainMenu;
using ZalriVia;

namespace TorlaLin.Forms.Settings
{
    /// <summary>
    /// Overrides the ZalriViaForm hooks DisposeAndClose, AddControlsAndCreateObjects, StoreMode and
    /// UpdateListBox; mainMenuForm must be set before any of them run.
    /// </summary>
    public class ChangeModeForm : ZalriViaForm
    {
        /// <summary>
        /// Built from the main menu's language in the constructor and used for the ChangeMode
        /// confirmation text; every other text on this form comes from mainMenuForm.allTextStrings.
        /// </summary>
        public AllTextStrings allTextStrings;
        PictureBoxButton BackButton;
        PictureBoxButton UseButton;
        TwoColumnListBox ModeListBox;
        /// <summary>
        /// List index selected at start when the form is not opened from the settings form; it must
        /// fall inside the rows ListBoxSettings adds (five, or nine when demo modes are shown).
        /// </summary>
        readonly int iFirstSelectedIndexDiggSett;
        /// <summary>
        /// When true, the first selection follows the stored mode (ModeListBox.ChosenItem) and
        /// iFirstSelectedIndexDiggSett is ignored.
        /// </summary>
        readonly bool bFromSettingsForm;
        IContainer components;

        /// <summary>
        /// Parallel to the rows of ModeListBox: entry i is the mode shown in row i. ListBoxSettings
        /// replaces it together with the list box.
        /// </summary>
        List<GNSSMode> _modeArray = new List<GNSSMode>();

        /// <summary>
        /// mainMenuForm is assigned before AllTextStrings and the window settings are created
        /// because both read from it; AddControlsAndCreateObjects comes last because the buttons
        /// and list need those settings.
        /// </summary>
        public ChangeModeForm(MainMenuForm mainMenuFormIncoming, int iFirstSelectedIndexDiggSettIncoming, bool bFromSettingsFormIncoming)
        {
            InitializeComponent();

            mainMenuForm = mainMenuFormIncoming;
            allTextStrings = new AllTextStrings(mainMenuForm.LanguageOfAvailable, 
                mainMenuForm);
            bFromSettingsForm = bFromSettingsFormIncoming;
            iFirstSelectedIndexDiggSett = iFirstSelectedIndexDiggSettIncoming;

            mainMenuForm.gmc.windowMet.SetStandardWindowSettings(this);
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Detaches the two Pressed handlers and disposes the buttons, the list box and the form's
        /// picture box, then passes the form to CloseAndDispose to close it.
        /// </summary>
        public override void DisposeAndClose()
        {

            BackButton?.Dispose();
            UseButton?.Dispose();
            ModeListBox?.Dispose();
            PictureBox_ZalriViaForm?.Dispose();
            

            if (UseButton != null) UseButton.Pressed -= UseButton_Pressed;
            if (BackButton != null) BackButton.Pressed -= BackButton_Pressed;
             

            BackButton?.Dispose();
            UseButton?.Dispose();
            
            ModeListBox?.Dispose();
            
            PictureBox_ZalriViaForm?.Dispose();
            ZalriVia.UseFulDisposeMethods.CloseAndDispose(this);
        }

        /// <summary>
        /// Subscribes to coordinator connection events on the main menu's serial port supervisor,
        /// then builds the buttons, the label and the list, in that order.
        /// </summary>
        public override void AddControlsAndCreateObjects()
        {
            try
            {
                mainMenuForm.serialPortSupervisor.CoordinatorNowConnected += serialPortSupervisor_CoordinatorNowConnected;
                ButtonSettings();
                LabelSettings();
                ListBoxSettings();
            }
            catch (OutOfMemoryException e)
            {
                // On OutOfMemoryException, two message boxes report the failure and the current
                // memory estimate, a full collection and finalizer pass is forced, and the whole
                // setup runs again.
                MessageBox.Show("OutOfMemoryException caught! " +
                                "Attempting to collect garbage and restart " +
                                $"{nameof(AddControlsAndCreateObjects)}().");

                // GetTotalMemory(false) reports the current estimate without first forcing a
                // collection, so the value shown is the usage before GC.Collect below.
                MessageBox.Show("TotalMemory usage [bytes] prior to " +
                                $"{nameof(GC)}.{nameof(GC.Collect)}() ={GC.GetTotalMemory(false)}");

                GC.Collect();
                GC.WaitForPendingFinalizers();
                e.ToString();

                // The retry repeats every step above, including the event subscription and the
                // creation of new buttons and a new list box.
                AddControlsAndCreateObjects();
            }
        }

        void serialPortSupervisor_CoordinatorNowConnected(object sender, string sSN_CoordinatorDecimalStyle)
        {  
        }

        /// <summary>
        /// Draws the current machine mode text straight onto the form's graphics. The position is
        /// the form Location offset by the tracking-label distances, and the font is scaled with
        /// AdjustToScreenSize.
        /// </summary>
        void LabelSettings()
        {
            Graphics_ZalriViaForm.DrawString(mainMenuForm.gmc.getStringsMethods.GetModeCurrentMachine(mainMenuForm), 
                ZalriVia.SizeAndLocationClass.AdjustToScreenSize(TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses.FontClass.Font_Regular_10f),
                       new SolidBrush(mainMenuForm.graphicParameters.FormTrackingLabelForeColor),
                      Location.X + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromSide,
                      Location.Y + mainMenuForm.graphicParameters.FormTrackingLabelDistanceFromTop);
        }

        /// <summary>
        /// Both buttons come from the shared button factory; the Pressed handlers attached here are
        /// the ones DisposeAndClose detaches.
        /// </summary>
        void ButtonSettings()
        {
            UseButton = mainMenuForm.gmc.buttonMet.GetRegularUseButton(mainMenuForm, this);
            UseButton.Pressed += UseButton_Pressed;
            
            BackButton = mainMenuForm.gmc.buttonMet.GetRegularBackButton(mainMenuForm, this);
            BackButton.Pressed += BackButton_Pressed;
        }

        /// <summary>
        /// For each mode family, passes the matching ReadLast…Current value together with the mode
        /// to StoreCurrentExcavator. For example, DemoWheelLoader uses ReadLastWheelLoaderCurrent.
        /// Modes with no case, such as DemoBackHoe2D, skip that store, but WriteMode and
        /// SelectedMode below still run for them.
        /// </summary>
        public override void StoreMode(GNSSMode gpsOrRegModeIncoming)
        {
            switch (gpsOrRegModeIncoming)
            {
                case GNSSMode.BackHoe2D:
                    mainMenuForm.ex.StoreCurrentExcavator(mainMenuForm.ex.ReadLastBackHoeCurrent(),
                        gpsOrRegModeIncoming);
                    break;

                case GNSSMode.Excavator2D:
                case GNSSMode.Excavator3D:
                case GNSSMode.Belrobex:
                case GNSSMode.DemoExcavator3D:
                    mainMenuForm.ex.StoreCurrentExcavator(mainMenuForm.ex.ReadLastExcavatorCurrent(),
                        gpsOrRegModeIncoming);
                    break;
                case GNSSMode.WheelLoader:
                case GNSSMode.DemoWheelLoader:
                    mainMenuForm.ex.StoreCurrentExcavator(mainMenuForm.ex.ReadLastWheelLoaderCurrent(),
                        gpsOrRegModeIncoming);
                    break;

                case GNSSMode.Dredger:
                case GNSSMode.DemoDredger:
                    mainMenuForm.ex.StoreCurrentExcavator(mainMenuForm.ex.ReadLastDredgerCurrent(),
                        gpsOrRegModeIncoming);
                    break;

                case GNSSMode.Harvester:
                case GNSSMode.DemoHarvester:
                    mainMenuForm.ex.StoreCurrentExcavator(mainMenuForm.ex.ReadLastHarvesterCurrent(),
                        gpsOrRegModeIncoming);
                    break;

                case GNSSMode.DemoDoser:
                case GNSSMode.Doser:
                case GNSSMode.DoserWithAntennasOnRoof:
                case GNSSMode.DoserWithAntennasOnRoofDemo:
                    mainMenuForm.ex.StoreCurrentExcavator(mainMenuForm.ex.ReadLastDoserCurrent(),
                        gpsOrRegModeIncoming);
                    break;
                case GNSSMode.DoserWithAntennasOnBackTool:
                case GNSSMode.DoserWithAntennasOnBackToolDemo:
                case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                    mainMenuForm.ex.StoreCurrentExcavator(mainMenuForm.ex.ReadLastDrainPlowCurrent(),
                        gpsOrRegModeIncoming);
                    break;
                default:
                    break;
            }

            // WriteMode takes the mode by ref, so SelectedMode receives whatever value the
            // variable holds after WriteMode returns.
            mainMenuForm.ex.WriteMode(mainMenuForm.ex.GetCurrentExcavatorName, ref gpsOrRegModeIncoming);
            mainMenuForm.SelectedMode = gpsOrRegModeIncoming;
        }

        /// <summary>
        /// Sets ShouldLicenseAllModes only when a GNSS controller exists; otherwise the flag keeps
        /// its earlier value. It must be called right after a row is added so that its
        /// License_Valid text or "-" lands on the same row.
        /// </summary>
        void AddRightSecondColumn(IEnumerable<string> sLicenseCodesIncoming, GNSSMode gpsOrRegModeIncoming)
        {
            if (mainMenuForm.GnssController != null)
            {
                LicenseManager.ShouldLicenseAllModes = mainMenuForm.GnssController.IsConnectedToZalriViaRover;
            }

            if (LicenseManager.IsModeLicensed(sLicenseCodesIncoming, gpsOrRegModeIncoming))
            {
                ModeListBox.AddItemSecondColum(mainMenuForm.allTextStrings.License_Valid);
            }
            else
            {
                ModeListBox.AddItemSecondColum("-");
            }
        }

        /// <summary>
        /// Variant that takes a license result already computed; ListBoxSettings uses it with the
        /// set from GetAllLicensedModes.
        /// </summary>
        void AddRightSecondColumn(bool isModeLicensed)
        {
            if (isModeLicensed)
            {
                ModeListBox.AddItemSecondColum(mainMenuForm.allTextStrings.License_Valid);
            }
            else
            {
                ModeListBox.AddItemSecondColum("-");
            }
        }

        /// <summary>
        /// Reads the stored mode of the current machine (the same value on every pass) and sets
        /// ChosenItem to the row whose mode matches. Roof-antenna doser modes have no row of their
        /// own, so they map to the row of the matching doser type. Example: a stored
        /// DoserWithAntennasOnRoofDemo with demo rows shown matches DemoDoser at index 7 (rows 0–4
        /// regular, 5 DemoExcavator3D, 6 DemoWheelLoader, 7 DemoDoser). With demo rows hidden
        /// nothing matches, and ChosenItem keeps the list box's own value.
        /// </summary>
        void CheckRightBox()
        {
            for (int i = 0; i < _modeArray.Count; i++)
            {
                GNSSMode gpsOrRegMode;
                gpsOrRegMode = mainMenuForm.ex.Read_Mode(mainMenuForm.ex.GetCurrentExcavatorName);

                if (gpsOrRegMode == _modeArray[i])
                {
                    ModeListBox.ChosenItem = i;
                }
                else if (gpsOrRegMode == GNSSMode.DoserWithAntennasOnRoof &&
                         _modeArray[i] == GNSSMode.Doser)
                {
                    ModeListBox.ChosenItem = i;
                }
                else if (gpsOrRegMode == GNSSMode.DoserWithAntennasOnRoofDemo &&
                         _modeArray[i] == GNSSMode.DemoDoser)
                {
                    ModeListBox.ChosenItem = i;
                }
                else if (gpsOrRegMode == GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo &&
                         _modeArray[i] == GNSSMode.DoserWithAntennasOnBackToolDemo)
                {
                    ModeListBox.ChosenItem = i;
                }
                else if (gpsOrRegMode == GNSSMode.DoserWithAntennasOnRoofWithBackTool &&
                         _modeArray[i] == GNSSMode.DoserWithAntennasOnBackTool)
                {
                    ModeListBox.ChosenItem = i;
                }
            }
        }

        /// <summary>
        /// When SETTINGS_bGPSAndZaltetroActivated is set, every row is enabled; otherwise only
        /// index 0 is, and in the list ListBoxSettings builds that row is Excavator2D.
        /// </summary>
        bool ModeIsEnabled(int iSelectedIndex)
        {
            if (mainMenuForm.SETTINGS_bGPSAndZaltetroActivated)
            {
                return true;
            }
            if (iSelectedIndex == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Asks for confirmation. On Yes, an unlicensed mode opens EnterSerialForm, a licensed but
        /// disabled mode shows a Sensor_Disabled notice, and an allowed mode is stored, the main
        /// menu is refreshed and the computer is rebooted. On No, this form is replaced by a fresh
        /// instance.
        /// </summary>
        void UseButton_Pressed(object sender, EventArgs e)
        {
            ZalriVia.Forms.MainMenu.YesOrNoForm yesOrNoForm = new ZalriVia.Forms.MainMenu.YesOrNoForm(mainMenuForm, allTextStrings.ChangeMode); ;
            if (yesOrNoForm.ShowDialog() == DialogResult.Yes)
            {
                this.Enabled = false;
                
                // SelectedIndex can index _modeArray directly because ListBoxSettings adds each
                // row and its mode together.
                GNSSMode gpsOrRegMode = _modeArray[ModeListBox.SelectedIndex];

                // The license flag is refreshed right before IsModeLicensed: it uses the
                // controller's rover connection when a controller exists, and otherwise whether
                // any rover can be enumerated.
                if (mainMenuForm.GnssController != null)
                {
                    LicenseManager.ShouldLicenseAllModes = mainMenuForm.GnssController.IsConnectedToZalriViaRover;
                }
                else
                {
                    LicenseManager.ShouldLicenseAllModes = GNSSController.EnumerateRovers() > 0;
                }

                if (LicenseManager.IsModeLicensed(mainMenuForm.ex.ReadLicenseCode(), gpsOrRegMode))
                {
                    Enabled = false;

                    if (ModeIsEnabled(ModeListBox.SelectedIndex))
                    {
                        ModeListBox.ChosenItem = ModeListBox.SelectedIndex;
                        var formXMLMapInfo = mainMenuForm;
                        // For 2D modes the GNSS objects are torn down before storing: the serial
                        // ports are released and gpsInformation cleared first, then the GPS
                        // classes are set to null if project settings were loaded.
                        if ((gpsOrRegMode == GNSSMode.Excavator2D) || (gpsOrRegMode == GNSSMode.BackHoe2D) ||
                            (gpsOrRegMode == GNSSMode.DemoBackHoe2D))
                        {
                            // here it is adviced to release serial ports before changing mode
                            if (mainMenuForm.gpsInformation != null)
                            {
                                mainMenuForm.gpsInformation.ReleaseSerialPorts();
                                mainMenuForm.gpsInformation = null;
                            }
                            // 2D with zalrivia gps shouldn't call to the main menu form to use the gpsinformation.
                            // Therefore use different function here
                            if (mainMenuForm.zalriViaProjectSettingsIO != null)
                            {
                                mainMenuForm.SetGPSClassesToNull();
                            }

                            StoreMode(gpsOrRegMode);
                        }
                        else
                        {
                            // Other modes are stored first. Project settings IO is then created if
                            // it is missing. SetXMLMapInfoForm opens when the current project uses
                            // LandXML triangles (this check also needs at least one project) or
                            // LandXML string lines (this check does not).
                            StoreMode(gpsOrRegMode);
                            if( mainMenuForm.zalriViaProjectSettingsIO == null)
                            {
                                mainMenuForm.InitialiseGPSSettingsIO();

                                if (((mainMenuForm.zalriViaProjectSettingsIO.NumberOfProjects > 0) && 
                                    (mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(mainMenuForm.zalriViaProjectSettingsIO
                                    .CurrentProject) == DiggingModes_ZalriViaGPS.LandXML_Triangles)) ||
                                (mainMenuForm.zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(mainMenuForm.zalriViaProjectSettingsIO
                                    .CurrentProject) == DiggingModes_ZalriViaGPS.Land_XML_StringLines))
                                {
                                    new SetXMLMapInfoForm(mainMenuForm, formXMLMapInfo)
                                    {
                                        Visible = true

                                    }.Activate();
                                }
                            }
                            // GPS information is created only when it does not exist yet and at
                            // least one position system name is stored.
                            if (mainMenuForm.gpsInformation == null && mainMenuForm.ex.GetAllPositionSystemNames().Length != 0)
                            {
                                mainMenuForm.InitialiseGPSInformation();
                            }
                                
                            
                        }
                        // Once a mode is stored, SelectedMode is read back from the current
                        // machine's record, but only if at least one machine of that family
                        // exists; otherwise it keeps the value StoreMode set. DemoBackHoe2D has no
                        // case and falls to the default, which counts excavators.
                        switch (mainMenuForm.SelectedMode)
                        {
                            case GNSSMode.WheelLoader:
                            case GNSSMode.DemoWheelLoader:
                                if (mainMenuForm.ex.NumberOfWheelLoaders() > 0)
                                {
                                    mainMenuForm.SelectedMode = mainMenuForm.ex.Read_Mode
                                        (mainMenuForm.ex.GetCurrentExcavatorName);
                                }
                                break;

                            case GNSSMode.Dredger:
                            case GNSSMode.DemoDredger:
                                if (mainMenuForm.ex.NumberOfDredgers() > 0)
                                {
                                    mainMenuForm.SelectedMode = mainMenuForm.ex.Read_Mode
                                        (mainMenuForm.ex.GetCurrentExcavatorName);
                                }
                                break;

                            case GNSSMode.Harvester:
                            case GNSSMode.DemoHarvester:
                                if (mainMenuForm.ex.NumberOfHarvesters() > 0)
                                {
                                    mainMenuForm.SelectedMode = mainMenuForm.ex.Read_Mode
                                        (mainMenuForm.ex.GetCurrentExcavatorName);
                                }
                                break;

                            case GNSSMode.DemoDoser:
                            case GNSSMode.Doser:
                            case GNSSMode.DoserWithAntennasOnRoof:
                            case GNSSMode.DoserWithAntennasOnRoofDemo:
                                if (mainMenuForm.ex.NumberOfDosers() > 0)
                                {
                                    mainMenuForm.SelectedMode = mainMenuForm.ex.Read_Mode
                                        (mainMenuForm.ex.GetCurrentExcavatorName);
                                }
                                break;
                            case GNSSMode.DoserWithAntennasOnBackTool:
                            case GNSSMode.DoserWithAntennasOnBackToolDemo:
                            case GNSSMode.DoserWithAntennasOnRoofWithBackTool:
                            case GNSSMode.DoserWithAntennasOnRoofWithBackToolDemo:
                                if (mainMenuForm.ex.NumberOfDrainPlows() > 0)
                                {
                                    mainMenuForm.SelectedMode = mainMenuForm.ex.Read_Mode
                                        (mainMenuForm.ex.GetCurrentExcavatorName);
                                }
                                break;
                            case GNSSMode.BackHoe2D:
                                if ( mainMenuForm.ex.NumberOfBackhoes() > 0)
                                {
                                    mainMenuForm.SelectedMode = mainMenuForm.ex.Read_Mode
                                        ( mainMenuForm.ex.GetCurrentExcavatorName);
                                }
                                break;
                            default:
                                if (mainMenuForm.ex.NumberOfExcavators() > 0)
                                {
                                    mainMenuForm.SelectedMode = mainMenuForm.ex.Read_Mode
                                        (mainMenuForm.ex.GetCurrentExcavatorName);
                                }
                                break;

                        }

                        // The main menu is updated before the restart notice. After OK, "ShutDown
                        // /r -t 0" reboots Windows with no delay, so this form is not closed here.
                        mainMenuForm.SetButtons();
                        mainMenuForm.Refresh_MainMenuForm_Layout();
                        MessageBoxDP messageBoxDP = new MessageBoxDP(mainMenuForm, mainMenuForm.allTextStrings.ProgramSettings_RestartSystem,
                                     MessageBoxDP.Buttons.OK);
                        messageBoxDP.ShowDialog();
                        System.Diagnostics.Process.Start("ShutDown", "/r -t 0");



                    }
                    else
                    {
                        // Reached when the mode is licensed but ModeIsEnabled rejects the row; the
                        // notice gets this form and the row's display name.
                        new TellThingsHaveBeenChosenForm(this, mainMenuForm, 
                            ModeListBox.ItemName(ModeListBox.SelectedIndex), mainMenuForm.allTextStrings.Sensor_Disabled)
                        {
                            Visible = true

                        }.Activate();
                    }

                }
                else
                {
                    // Unlicensed mode: EnterSerialForm receives this form and the wanted mode, and
                    // this form is only hidden, not disposed.
                    new EnterSerialForm(mainMenuForm, gpsOrRegMode, this)
                    {
                        Visible = true

                    }.Activate();
                    Visible = false;
                }
            }
            else
            {
                // Passing index 0 with true means the new instance selects the stored mode rather
                // than index 0.
                new ChangeModeForm(mainMenuForm, 0, true)
                {
                    Visible = true

                }.Activate();

                DisposeAndClose();
            }
        }

        /// <summary>
        /// Rebuilds the list box and _modeArray from scratch, which also re-reads license codes and
        /// the demo key state.
        /// </summary>
        public override void UpdateListBox()
        {
            ListBoxSettings();
        }

        /// <summary>
        /// This form is disabled before the main menu is shown and enabled again, and it is
        /// disposed last.
        /// </summary>
        void BackButton_Pressed(object sender, EventArgs e)
        {
            Enabled = false;

            mainMenuForm.Visible = true;
            mainMenuForm.Activate();
            mainMenuForm.Enabled = true;

            DisposeAndClose();
        }

        /// <summary>
        /// Starts with a new mode list and list box, so repeated calls do not append to old rows.
        /// Each mode row is followed at once by its license cell so the two columns stay aligned.
        /// </summary>
        void ListBoxSettings()
        {
            _modeArray = new List<GNSSMode>();
            ModeListBox = new TwoColumnListBox(
                this,
                mainMenuForm.allTextStrings.Navigation_Mode,
                "",
                mainMenuForm);

            // The license codes are read once and passed to GetAllLicensedModes below, which
            // produces the set that every row is checked against.
            string[] sLicenseCodes = mainMenuForm.ex.ReadLicenseCode();
            if (mainMenuForm.GnssController != null)
            {
                LicenseManager.ShouldLicenseAllModes = mainMenuForm.GnssController.IsConnectedToZalriViaRover;
            }
            else
            {
                LicenseManager.ShouldLicenseAllModes = GNSSController.EnumerateRovers() > 0;
            }

            // Demo rows depend on two checks made once here: the computer type check and the scan
            // for a USB demo key file.
            bool bIsAvaloComputer = Computer.IsAvalueComputer();

            bool bUsbDemoKeyExists = IsUsbConnectedAndFileExists(); ;

            // All licensed modes are computed in one call, so each row only needs a Contains test.
            var allLicensedModes = LicenseManager.GetAllLicensedModes(sLicenseCodes);
            ModeListBoxAddItemToListBoxAndModeArray(GNSSMode.Excavator2D);
            AddRightSecondColumn(allLicensedModes.Contains(GNSSMode.Excavator2D));

            ModeListBoxAddItemToListBoxAndModeArray(GNSSMode.Excavator3D);
            AddRightSecondColumn(allLicensedModes.Contains(GNSSMode.Excavator3D));

            ModeListBoxAddItemToListBoxAndModeArray(GNSSMode.WheelLoader);
            AddRightSecondColumn(allLicensedModes.Contains(GNSSMode.WheelLoader));

            ModeListBoxAddItemToListBoxAndModeArray(GNSSMode.Doser);
            AddRightSecondColumn(allLicensedModes.Contains(GNSSMode.Doser));

            ModeListBoxAddItemToListBoxAndModeArray(GNSSMode.DoserWithAntennasOnBackTool);
            AddRightSecondColumn(allLicensedModes.Contains(GNSSMode.DoserWithAntennasOnBackTool));


            // demo modes only for non-Avalue devices, or when a USB demo key is present
            if (bIsAvaloComputer == false || bUsbDemoKeyExists == true)
            {
                ModeListBoxAddItemToListBoxAndModeArray(GNSSMode.DemoExcavator3D);
                AddRightSecondColumn(allLicensedModes.Contains(GNSSMode.DemoExcavator3D));

                
                ModeListBoxAddItemToListBoxAndModeArray(GNSSMode.DemoWheelLoader);
                AddRightSecondColumn(allLicensedModes.Contains(GNSSMode.DemoWheelLoader));
               
                ModeListBoxAddItemToListBoxAndModeArray(GNSSMode.DemoDoser);
                AddRightSecondColumn(allLicensedModes.Contains(GNSSMode.DemoDoser));


                ModeListBoxAddItemToListBoxAndModeArray(GNSSMode.DoserWithAntennasOnBackToolDemo);
                AddRightSecondColumn(allLicensedModes.Contains(GNSSMode.DoserWithAntennasOnBackToolDemo));
            }

            // Runs after every row is added because it searches the whole _modeArray.
            CheckRightBox();


            // Opened from settings (including the No branch of UseButton_Pressed): the selection
            // starts on the stored mode; otherwise on the index the caller passed.
            if (bFromSettingsForm == true)
            {
                ModeListBox.SelectedIndex = ModeListBox.ChosenItem;
            }
            else
            {
                ModeListBox.SelectedIndex = iFirstSelectedIndexDiggSett;
            }
        }

        /// <summary>
        /// Adds the mode and its display text in one step, which keeps _modeArray and the list rows
        /// at equal length and in the same order.
        /// </summary>
        void ModeListBoxAddItemToListBoxAndModeArray(GNSSMode gPS_Or_RegularMode)
        {
            _modeArray.Add(gPS_Or_RegularMode);
            ModeListBox.AddItem(mainMenuForm.gmc.getStringsMethods.GetModeText(gPS_Or_RegularMode, 
                mainMenuForm));
        }


        /// <summary>
        /// Checks whether a removable drive holds a demo key file
        /// ("ZalriVia_DEMO_KEY.txt" or "ZalriVia DEMO KEY.txt") in its root folder.
        /// </summary>
        /// <returns>true if the demo key file was found</returns>
        bool IsUsbConnectedAndFileExists()
        {
            // IsUSBDriveAttached is called first; the search then checks the root of each
            // removable drive for the key file, comparing lower-cased names, and stops at the
            // first drive that has it. Any exception, such as a drive that is not ready, makes the
            // result false.
            try
            {
                string sPortInfo = string.Empty;
                string fileNames = null;
                StartupPaths.IsUSBDriveAttached(ref sPortInfo);

                foreach (DriveInfo d in DriveInfo.GetDrives())
                {
                    if (d.DriveType == DriveType.Removable)
                    {
                        string drive = d.Name;

                        // FirstOrDefault yields null when no name matches, and ?. keeps fileNames
                        // null; only whether the string is empty is checked afterwards.
                        fileNames = d.RootDirectory
                            .GetFiles("*.txt")
                            .Where(f => f.Name.ToLower() == "zalrivia_demo_key.txt" || f.Name.ToLower() == "zalrivia demo key.txt")
                            .FirstOrDefault()
                            ?.ToString();

                        if (!string.IsNullOrEmpty(fileNames))
                        {
                            break;
                        }
                    }

                }
                if (!string.IsNullOrEmpty(fileNames))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }


        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal: the components container is disposed only on an explicit
            // Dispose, before the base class releases the form.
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
            // ChangeModeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(638, 455);
            this.Name = "ChangeModeForm";
            this.Text = "ChangeModeForm";
            this.ResumeLayout(false);

        }
        #endregion 
    }
}
