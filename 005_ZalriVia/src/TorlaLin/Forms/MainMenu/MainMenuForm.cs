using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using TorlaLin.DrawingClasses.GraphicClasses;
using TorlaLin.DrawingClasses.GraphicClasses.NewGraphicClasses;
using TorlaLin.Enums;
using TorlaLin.Forms.Digging;
using TorlaLin.Forms.Digging.Harvester;
using TorlaLin.Forms.Sensor;
using TorlaLin.Forms.Settings;
using TorlaLin.GPS_Classes;
using TorlaLin.HelpClasses;
using TorlaLin.Sensor;
using TorlaLin.Structs;
using TorlaLin.Text;
using ClassDefinitions;
using ZalriVia;
using ZalriVia.Business.Kinematics;
using ZalriVia.Forms.Digging;
using ZalriVia.GNSS;
using ZalriVia.MainMenu.Settings.Hardware.GPS.GPS_Classes;
using ZalriVia.ReadWriteClasses;
using ZalriVia.Sensor.SerialPortIO;

namespace TorlaLin.Forms.MainMenu
{
    /// <summary>
    /// The main window. It holds what every screen of the program shares (the settings readers,
    /// the texts of the chosen language, the drawing helpers, the sensor supervisor and the GNSS
    /// classes) and offers the menu the screens return to: digging, settings, language and mode.
    /// A screen opened from here hides this window and shows it again when it closes.
    /// </summary>
    public partial class MainMenuForm : ZalriViaForm
    {
        // Shared by all screens.
        public ExcavatorSettingsIO ex;
        public GraphicParameters graphicParameters;
        public AllTextStrings allTextStrings;
        public GMC gmc;
        public ZalriViaProjectSettingsIO zalriViaProjectSettingsIO;
        public SerialPortSupervisor serialPortSupervisor;
        public GNSSInitializationParameters gpsInformation;
        public GNSSController GnssController;
        public GPS_simulatorClass gps_simulator;
        public SyncWithOfficeFromMachineControl syncWithOffice;
        public LogRunningClass LogRunningClass;
        public XML_Map_Info xmlMapInfo;
        public XML_Map_Info xmlMapInfoSecondaryProject;
        public ZalriViaBackGroundMapStruct[] zalriViaBackGroundMapStruct = new ZalriViaBackGroundMapStruct[0];
        public List<shortDocumentationStruct> DocumentationStructForDisplaying = new List<shortDocumentationStruct>();
        internal ProjectInformationStruct projectInformationStruct;
        public ExcavatorSettingsIO s_UpdateProcedurePlanned;

        // Mode, colours and screen.
        public GNSSMode SelectedMode;
        public GNSSMode gpsOrRegularModeEnum;
        internal ColorToShow colorToSHow;
        public Rectangle ComputerScreenResolution;
        public static float ScreenAdjustMentFactor = 1f;
        public static float WidthAdjustmentfactor = 1f;
        public static Point MiddleOfScreen;
        public static Point MiddleOfDownwardScreen;
        public int iPixelsToAddToSetToSenter;
        public Bitmap UnDisturbed_BackGroundBitmap;
        public Bitmap TargetBitmap;
        public bool HighContrast;
        public static bool SETTINGS_bNightModeEnabled;
        public bool SETTINGS_bEnableOneTouchRefButtons;
        // The GNSS screens (position systems, projects, the GNSS modes): the start mode (the demo,
        // the one mode without an access code) is a GNSS mode.
        public bool SETTINGS_bGPSAndZaltetroActivated = true;
        public bool SETTINGS_DEBUG_UseRegularCoordinates;
        public bool bWideScreen;

        // Program, office and versions.
        public string VersionNumber = Application.ProductVersion;
        public string ThisVersion = Application.ProductVersion;
        public string CoordinatorId = string.Empty;
        public string ComputerType = Environment.MachineName;
        public string LogToRun = string.Empty;
        public string sWarningString = string.Empty;
        public string sLeftJoystick = string.Empty;
        public string sTempSerialNumber = string.Empty;
        public string sLastProjectBackGroundMap = string.Empty;
        public string localizerFormCaller = string.Empty;
        public int localizerFormCallerIndex;
        public OpenNETCF.Threading.NamedMutex SetMutex;
        public bool HasZalriViaOfficeServerConnectionFailed;
        public bool ZalriViaOfficeUserOK;
        public bool UserHasSelectedNotToConnectToZalriViaOffice;
        public bool UseCodeList;
        public bool AllowedToDeleteLastPoint;
        public bool CyrerexClient;
        public int NumberOfBenchmarksDPOffice;
        public bool bCodeForChanging;
        public bool ShowLogButtonInDiggingWindow;
        public bool RunLog;
        public bool LogSensorData;
        public bool bLogSensorDataInSoftwareSettings;
        public bool bLogSensorDataPacketLoss;
        public bool bBelrobexTestingOnly;
        public bool bExpand;
        /// <summary>
        /// Cleared by the digging windows each time they have drawn a frame.
        /// </summary>
        public bool bWrite;
        public bool bDEBUG_UseKeyBoardForAngles;

        // Sensors.
        public static bool bGiveOppurtunityForBucketSensorDirectlyOnBucket;
        public bool bNewSensorData_ActionsFinished;
        public bool WiredSensorsConnected;
        public bool bBecauseOfChangeWheelLoader;
        public bool bShowWarning;
        public bool bDisconnectSensors;
        public bool bCoordinatorConnectionConfirmed;
        public bool bVerifyingRadioConnectionFormOpen;
        public bool IsFirmWareUpdateavailable;
        public bool IsUpdatingFirmware;
        public bool GNSSPitchAndRollCalibrationAsked;
        public int iSelectedIndexThatCountsBucket;
        public int NumberSearchingForSensor;
        public double fPercentagePackageThorugh;
        /// <summary>
        /// The channel switch of the sensors' radio; None (the 900 MHz radio) has no channels to choose.
        /// </summary>
        public static TypeOfRadioChannelSwitch typeOfRadioChannel;
        public CoordinatorStatus coordStatus;
        public BjornsSensorStartupStatusEnum bjornsSensorStartupStatus;
        public BjornsSensorStatusWhenNotStartup bjornsSensorWhenNotStartup;

        // GNSS and projects.
        public dVector3 ValueToSubtractFromEverything;
        /// <summary>
        /// The step (m) along a clothoid line between the two points that give its direction; it must not be 0.
        /// </summary>
        public static double dStepLengthClothoidCalc = 0.01;
        public float gridConvergence;
        public bool bZalriViaGNNSInitialiesed;
        public bool bInGPSInfo;
        public bool bLocalisationFormEnteredFromEnterGPS;
        public bool bFromMeasureSettings;
        public bool bChangesMadeToBackGroundMap;
        public static bool bUSENMEALOGASGPS;
        public readonly ManualResetEvent gnssRoverInitializedEvent = new ManualResetEvent(false);
        public readonly ManualResetEvent localizerEvent = new ManualResetEvent(false);

        // Harvester link to the John Deere computer.
        public SerialPort serialportJohnDeere;
        public static readonly object lockGGAJohnDeere = new object();
        public string ggaToSendToJohnDeere = string.Empty;
        public string lastSentToJohnDeere = string.Empty;
        public bool LogAllHarvesterData;

        // Localization of the GNSS positions (Geodesy, parts 014 and 015).
        public ZalriVia.Geodesy.Localizer localization;
        public ZalriVia.Geodesy.GeographicPoint gnssPosition;
        public ZalriVia.Geodesy.Rtcm3.TransformationMessagesController transformationMessagesController;

        // Office account and site (ClassDefinitions, part 003).
        public UserClass UserClass;
        public SiteClass SiteFromDPOffice;

        // Images the drawing classes share with this window.
        public Bitmap TopViewBitmap;
        public Bitmap WarningBitmap;
        public Bitmap bitmapLaser_LOW1;
        public Bitmap bitmapLaser_LOW2;
        public Bitmap bitmapLaser_HIGH1;
        public Bitmap bitmapLaser_HIGH2;
        public Bitmap bitmapLaser_SpotOn1;
        public Bitmap bitmapLaser_SpotOn2;
        public Bitmap bitmapLaser_NoHit;

        /// <summary>
        /// Started with the window: the time since the program started (for the log of missing NMEA).
        /// </summary>
        internal readonly TimerClass lastCheckedMove = new TimerClass();

        /// <summary>
        /// The language of the texts now shown.
        /// </summary>
        public AvailableLanguages LanguageOfAvailable => allTextStrings.SelectedLanguage;

        private readonly bool bPromptUserToSelectLanguage;
        private Button DiggingButton;
        private Button SettingsButton;
        private Button LanguageButton;
        private Button ModeButton;
        private Label ModeLabel;

        public MainMenuForm(AvailableLanguages selectedLanguage, GraphicParameters graphicParametersIncoming, bool bPromptUserToSelectLanguageIncoming, ExcavatorSettingsIO excavatorSettingsIO)
        {
            mainMenuForm = this;
            ex = excavatorSettingsIO;
            graphicParameters = graphicParametersIncoming;
            bPromptUserToSelectLanguage = bPromptUserToSelectLanguageIncoming;
            allTextStrings = new AllTextStrings(selectedLanguage, this);
            ComputerScreenResolution = Screen.PrimaryScreen.Bounds;
            MiddleOfScreen = new Point(ComputerScreenResolution.Width / 2, ComputerScreenResolution.Height / 2);
            MiddleOfDownwardScreen = new Point(ComputerScreenResolution.Width / 2, ComputerScreenResolution.Height * 3 / 4);
            gmc = new GMC(this, allTextStrings);
            // The office sync of this machine (sign-in, projects, documentation, messages, logs).
            syncWithOffice = new SyncWithOfficeFromMachineControl(this);
            SelectedMode = ex.Read_Mode(ex.GetCurrentExcavatorName);
            // A mode runs only with its access code (LicenseManager); without one the demo runs.
            if (!LicenseManager.IsModeLicensed(ex.ReadLicenseCode(), SelectedMode))
            {
                SelectedMode = GNSSMode.DemoExcavator3D;
            }
            gpsOrRegularModeEnum = SelectedMode;
            // The top view: 200 x 200 around the machine's turning point at 100,100 (GetOriginalExcavatorArrays),
            // drawn at the top right; the string-line band's rows fill its top.
            TopViewBitmap = new Bitmap(200.AdjustToScreenSize(), 200.AdjustToScreenSize());
            WarningBitmap = new Bitmap(ComputerScreenResolution.Width, ComputerScreenResolution.Height);
            // The background every screen copies onto its own bitmap (WindowSettingsMethods).
            UnDisturbed_BackGroundBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.BackGroundImage();
            // The target ball the digging windows draw (its green background is keyed out when drawn).
            TargetBitmap = ZalriVia.Presentation.Components.ImageFileRetriever.Plain_Orange_BallWBackGround_48x48();
            // The projects of the GPS modes are read only in a GPS mode (ChangeModeForm sets them up
            // on a change of mode).
            if (UsefulBoolMethods.IsGPSMode(SelectedMode))
            {
                InitialiseGPSSettingsIO();
                // A surface or string-line project's map info is read as ChangeModeForm reads it
                // when the mode starts (the digging window draws from it).
                DiggingModes_ZalriViaGPS projectMode = zalriViaProjectSettingsIO.ReadDiggingModeZalriViaGPS(zalriViaProjectSettingsIO.CurrentProject);
                if (zalriViaProjectSettingsIO.NumberOfProjects > 0 && (projectMode == DiggingModes_ZalriViaGPS.LandXML_Triangles || projectMode == DiggingModes_ZalriViaGPS.Land_XML_StringLines))
                {
                    SetXMLMapInfo();
                }
                // In every GPS mode, a position system stored or not (then its empty settings): the
                // check before digging reads its brand (ExcavatorSettingsIO.CheckExcavatorSettingsOKBeforeDigging).
                InitialiseGPSInformation();
            }
            Text = Application.ProductName;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            Bounds = ComputerScreenResolution;
            BackColor = Color.Black;
            AddControlsAndCreateObjects();
            Shown += MainMenuForm_Shown;
        }

        private void MainMenuForm_Shown(object sender, EventArgs e)
        {
            // The sensors are read from the start (the supervisor passes each reading to this window).
            _ = SerialPortSupervisor.StartSensorsAsync(this);
            // The Cyrerex client runs from the start when it was switched on (CyrerexOnOffForm stores the choice).
            CyrerexClient = ex.ReadCyrerexClient();
            if (CyrerexClient)
            {
                StartCyrerexClient();
            }
            // The first start asks for the language before anything else.
            if (bPromptUserToSelectLanguage)
            {
                OpenScreen(new LanguageForm(this));
            }
        }

        public override void AddControlsAndCreateObjects()
        {
            DiggingButton = MenuButton(0, DiggingButton_Click);
            SettingsButton = MenuButton(1, SettingsButton_Click);
            LanguageButton = MenuButton(2, LanguageButton_Click);
            ModeButton = MenuButton(3, ModeButton_Click);
            ModeLabel = new Label { AutoSize = true, ForeColor = Color.White, Location = new Point(20, 20) };
            Controls.Add(ModeLabel);
            SetButtons();
        }

        private Button MenuButton(int row, EventHandler click)
        {
            var button = new Button
            {
                Size = new Size(ComputerScreenResolution.Width / 3, ComputerScreenResolution.Height / 8),
                ForeColor = Color.White,
                BackColor = Color.DimGray,
                FlatStyle = FlatStyle.Flat,
                Font = new Font(FontFamily.GenericSansSerif, 16f)
            };
            button.Location = new Point((ComputerScreenResolution.Width - button.Width) / 2, ComputerScreenResolution.Height / 6 + row * (button.Height + 20));
            button.Click += click;
            Controls.Add(button);
            return button;
        }

        /// <summary>
        /// Writes the menu's texts in the language of allTextStrings.
        /// </summary>
        public void SetButtons()
        {
            DiggingButton.Text = allTextStrings.Navigation_StartDigging;
            SettingsButton.Text = allTextStrings.Navigation_Settings;
            LanguageButton.Text = allTextStrings.Navigation_Language;
            ModeButton.Text = allTextStrings.Navigation_Mode;
            ModeLabel.Text = allTextStrings.Navigation_Mode + ": " + gmc.getStringsMethods.GetModeText(this);
        }

        /// <summary>
        /// Lays the menu out again after a change of language or mode, and shows it.
        /// </summary>
        public void Refresh_MainMenuForm_Layout()
        {
            gmc = new GMC(this, allTextStrings);
            SetButtons();
            Visible = true;
            Enabled = true;
        }

        /// <summary>
        /// Starts the menu anew in another language with other graphic parameters.
        /// </summary>
        public void Reset_MainMenuForm(AvailableLanguages selectedLanguage, GraphicParameters graphicParametersIncoming)
        {
            graphicParameters = graphicParametersIncoming;
            allTextStrings = new AllTextStrings(selectedLanguage, this);
            Refresh_MainMenuForm_Layout();
        }

        private void OpenScreen(Form screen)
        {
            Enabled = false;
            screen.Visible = true;
            screen.Activate();
            Visible = false;
        }

        /// <summary>
        /// Digging starts behind the check of the machine's settings: DiggingWarningsForm lists what
        /// is missing, or, with nothing missing, opens the digging screen of the mode and closes.
        /// </summary>
        private void DiggingButton_Click(object sender, EventArgs e)
        {
            var diggingWarningsForm = new DiggingWarningsForm(this, ex.CheckExcavatorSettingsOKBeforeDigging(this), string.Empty);
            if (!diggingWarningsForm.IsDisposed)
            {
                OpenScreen(diggingWarningsForm);
            }
        }

        private void SettingsButton_Click(object sender, EventArgs e) => OpenScreen(new SettingsForm(this));

        private void LanguageButton_Click(object sender, EventArgs e) => OpenScreen(new LanguageForm(this));

        private void ModeButton_Click(object sender, EventArgs e) => OpenScreen(new ChangeModeForm(this, 0, false));

        /// <summary>
        /// Opens the digging screen of the selected mode.
        /// </summary>
        public void StartRightDiggingFrom(bool isWaypointActive)
        {
            if (SelectedMode == GNSSMode.Harvester || SelectedMode == GNSSMode.DemoHarvester)
            {
                OpenScreen(new HarvesterForm(this));
            }
            else if (UsefulBoolMethods.IsGPSMode(SelectedMode) || SelectedModeIsDrainPlow)
            {
                StartGPSDiggingForm(isWaypointActive);
            }
            else
            {
                EnterDiggingForm(isWaypointActive);
            }
        }

        /// <summary>
        /// Starts the Cyrerex client in the program's Cyrerex folder under the machine ID the Cyrerex screen
        /// shows: the computer's MAC address with a wired sensor chain, else the coordinator's ID.
        /// </summary>
        public void StartCyrerexClient() => Cyrerex.CyrerexClient.Run(WiredSensorsConnected ? ZalriVia.Common.ConfigurationManagement.Computer.MacAddress : CoordinatorId, ZalriVia.Common.Utilities.FileUtilities.StartupPaths.CyrerexFolder);

        /// <summary>
        /// Opens the GNSS digging screen after the office check of the project (SettingsToCheckBeforeDiggingWindow).
        /// </summary>
        public void StartGPSDiggingForm(bool isWaypointActive)
        {
            syncWithOffice.SettingsToCheckBeforeDiggingWindow();
            OpenScreen(SelectedModeIsDrainPlow ? new DiggingFormDrainPlow(this, isWaypointActive) : new DiggingForm3D(this, isWaypointActive));
        }

        public void EnterDiggingForm(bool bStartSensors)
        {
            OpenScreen(new DiggingForm2D(this));
        }

        /// <summary>
        /// A length in metres in the user's measuring unit, two decimals.
        /// </summary>
        public string ConvertLengthToString(double dMeters) => ex.Return_Right_MeasUnit(dMeters).ToString("0.00");

        public string ConvertLengthToString(float fMeters) => ConvertLengthToString((double)fMeters);

        /// <summary>
        /// An angle or grade value with one decimal; the caller adds the unit.
        /// </summary>
        public string ConvertAngleToString(float fValue) => fValue.ToString("0.0");

        public long GetCoordinatorIDlong()
        {
            long.TryParse(CoordinatorId, out long id);
            return id;
        }

        public string GetCoordinatorID() => CoordinatorId;

        public void InitialiseGPSSettingsIO()
        {
            zalriViaProjectSettingsIO = new ZalriViaProjectSettingsIO();
        }

        /// <summary>
        /// The GNSS classes of the current position system.
        /// </summary>
        public void InitialiseGPSInformation()
        {
            gpsInformation = new GNSSInitializationParameters(this, ex.ReadPositionSystemStruct(ex.ReadCurrentPositioningSystem(), this));
        }

        /// <summary>
        /// A 2D mode without GNSS: the project settings and GNSS classes are let go.
        /// </summary>
        public void SetGPSClassesToNull()
        {
            zalriViaProjectSettingsIO = null;
            gpsInformation = null;
        }

        public bool HasBuiltInAccelrometerGyro() => UsefulBoolMethods.HasBuiltInAccelrometerGyro(this);

        public bool IsSelvatroWithRightFirmware() => UsefulBoolMethods.IsSelvatroWithRightFirmware(this);

        /// <summary>
        /// The hardware address of the first network adapter that has one, as hex pairs (AA-BB-...).
        /// </summary>
        public string MacAddressToDisplayToUser()
        {
            var address = NetworkInterface.GetAllNetworkInterfaces()
                .Where(nic => nic.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(nic => nic.GetPhysicalAddress().GetAddressBytes())
                .FirstOrDefault(bytes => bytes.Length > 0);
            return address == null ? string.Empty : string.Join("-", address.Select(b => b.ToString("X2")));
        }

        /// <summary>
        /// A program configuration (enumPROGRAM_CONFIGURATION name) as shown to the user.
        /// </summary>
        public static string ProgramConfigurationToDisplay(string sProgramConfiguration) => (sProgramConfiguration ?? string.Empty).Replace('_', ' ');

        /// <summary>
        /// Opens the centimetre calculator for a form's calculator; the form stays disabled while it is open.
        /// </summary>
        public void StartCentimterCalculator(ZalriViaForm callingForm, ZalriVia.GraphicClasses.Calculator calculator)
        {
            new TorlaLin.Forms.Calculators.ConvertCentimeterToMeterCalculatorForm(this, callingForm, calculator) { Visible = true }.Activate();
        }

        public void DisposeSerialPortSupervisor_AndCloseForm()
        {
            serialPortSupervisor?.Dispose();
            Close();
        }
    }
}
