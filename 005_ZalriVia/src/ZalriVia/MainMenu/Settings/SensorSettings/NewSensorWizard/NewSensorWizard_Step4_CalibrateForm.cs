/*
 * Calibration step form of the new-sensor wizard, opened from many screens. Each constructor
 * records which caller opened it in ClassCreatedBy, builds the designer controls, and stores
 * whatever context that caller supplies, such as wizard stores, bucket names, list indices or a
 * digging window name. It then settles the sensor type and bucket type and calls
 * AddControlsAndCreateObjects last. Fields a constructor does not set keep their declared
 * defaults, so later code that reads a caller-specific field, such as either wizard store, must
 * allow for null on routes that never assign it.
 */
using System;
using System.Drawing;
using ZalriVia.GraphicClasses;
using ZalriVia.MainMenu.Settings.BucketSettings.NewBucket;

namespace ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard
{
    internal partial class NewSensorWizard_Step4_CalibrateForm : ZalriViaForm
    {
        private const int iMaxNumberOfSamples = 1200;
        /// <summary>
        /// Plotting is off by default; only the compass-verification constructor overrides this,
        /// with its typeOfPlotIncoming argument.
        /// </summary>
        private enumTypeOfPlot TypeOfPlot = enumTypeOfPlot.NONE_DO_NOT_PLOT;
        /// <summary>
        /// Guards the Console.WriteLine traces in the constructors; while false they print nothing.
        /// </summary>
        private bool bDEBUG = false;
        private bool bDEBUG_SCV = false;
        private System.Drawing.Bitmap MessageBitmap;
        private System.Drawing.Rectangle ModePictureRectangle;
        private bool bStartedCalculating;
        /// <summary>
        /// These and the plotting arrays below start as zero-length arrays rather than null, so
        /// reading Length or looping over them before any data arrives is valid and sees no
        /// elements.
        /// </summary>
        private double[] daComp_X = new double[0];
        private double[] daComp_Y = new double[0];
        private double[] daComp_Z = new double[0];
        private float[] fX_RawValue_ForPlotting = new float[0];
        private float[] fY_RawValue_ForPlotting = new float[0];
        private float[] fX_CalibratedValue_ForPlotting = new float[0];
        private float[] fY_CalibratedValue_ForPlotting = new float[0];
        private int iSampleLimit = 70;
        private int iNewSensorDataKickInValue = 30;
        /// <summary>
        /// Set by every constructor: from the saved current bucket on most routes, from the bucket
        /// wizard's store on the bucket-wizard routes, and from the named bucket on the
        /// enter-bucket and adjustable-bucket routes.
        /// </summary>
        private TypeOfBucketEnum typeOfBucketEnum; 
        private int iTestNumberTroubleShoot;
        private System.Windows.Forms.Timer windowsFormsTimer;
        /// <summary>
        /// Assigned only by the constructors that receive a sensor wizard store or, on the direct
        /// digging-warnings route, create one; on every other route it stays null.
        /// </summary>
        private NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStore;
        private string sExcavatorOwningBucket;
        private string sNameOfSelectedBucket;
        private int iBucketDetailsListBoxSelectedIndex;
        private int iAvailableBucketsListBoxSelectedIndex;
        /// <summary>
        /// Assigned only on the four bucket-wizard routes (width step, summary, and each of those
        /// via a digging warning); null otherwise.
        /// </summary>
        private NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStore;
        /// <summary>
        /// Stored only on the routes coming from digging warnings: sensor not added, direct access,
        /// and the bucket summary and width step via a digging warning; null elsewhere.
        /// </summary>
        private string sDiggingWindowToEnter;
        private ZalriVia.GraphicClasses.PictureBoxButton BackButton;
        private ZalriVia.GraphicClasses.PictureBoxButton CalibrateButton;
        private ZalriVia.GraphicClasses.PictureBoxButton DetailsButton;
        private Sensor.SerialPortIO.enumTypeOfSensor selectedTypeOfSensor;
        private string sWarningFromDiggingWarningsForm;
        /// <summary>
        /// Identifies the entry route; each constructor assigns one member of this enum as its
        /// first statement.
        /// </summary>
        enum enumClassCreatedBySensorCalibrationWindow
        {
            Constructor1a_newSensorWizard_Step3a_CalibrateYesNoForm,
            Constructor1b_newSensorWizard_Step3b_CalibrationValueExistsForm,
            Constructor2_EnterSensorForm,
            Constructor3_DiggingWarningsForm_SensorNotAdded,
            Constructor4_DirectlyAccessedFrom_DiggingWarningsForm,
            Constructor51_NewBucketWizard_Step4_WidthForm,
            Constructor52_NewBucketWizard_Summary,
            Constructor5_EnterBucketForm,
            Constructor522_NewBucketWizard_Summary_via_DiggingWarning,
            Constructor53_EnterBucketForm,
            Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning,
            Constructor6_PrepareCompassVerificationForm,
            Constructor7_TroubleShootWizard,
            AdjustableBucketSettingsForm
        }
        /// <summary>
        /// Set first in every constructor, before InitializeComponent, so it already holds the
        /// entry route while the designer code and AddControlsAndCreateObjects run.
        /// </summary>
        private enumClassCreatedBySensorCalibrationWindow ClassCreatedBy;
        private int iSelectedIndexFromTroubleShoot;
        private float fPrimarySensorAngleOffset_Median;
        private float fSecondarySensorAngleOffset_Median;
        private float fX_MIN;
        private float fX_MAX;
        private float fY_MIN;
        private float fY_MAX;
        enum enumIllustrationDisplayedIs
        {
            MOVE_TO_MAX,
            MOVE_TO_MIN,
        }
        private enumIllustrationDisplayedIs IllustrationDisplayedIs;
        enum enumTypeOfButtonPressed
        {
            SHOW_CALIB_WIZARD_ILLUS,
            START_DATA_COLLECTION,
            STOP_DATA_COLLECTION,
            ONLY_STOP_SENSOR,
            POST_SENSOR_ADD_KEEPER_CALIBRATION_LOADING_PERFORMED_ONCE_ILLUS
        }
        private enumTypeOfButtonPressed TypeOfButtonPressed;
        private bool bDisconnectSensors;
        private bool bSerialPortSupervisorIsDisposed;
        private bool bCoordinatorConnectionConfirmed = false;
        private bool bSensorIsDisabled;
        private int iNewBucketWizardSummarySelectedIndex;
        private bool bSkipSetStopSensor;
        private bool bSensorDataLoggingComplete;
        private float fTempCompass_X = 0.0f;
        private float fTempCompass_Y = 0.0f;
        private float fTempCompass_Z = 0.0f;
        private float fRollAtZeroDeg = 0.0f;
        private float fPitchAtZeroDeg = 0.0f;
        private float fRollAt180Deg = 0.0f;
        private float fPitchAt180Deg = 0.0f;
        private float fTempRoll_Median = 0.0f;
        private float fTempPitch_Median = 0.0f;
        private int iNumberOfTimesCompassDataReceived;
        private float fPrimarySensorAngleOffset;
        private float fSecondarySensorAngleOffset;
        private float fTempPitch;
        private float fTempRoll;
        /// <summary>
        /// Each ArrayList is paired with a float[] for the same angle; none of the constructors
        /// assigns them, so all eight are still null when AddControlsAndCreateObjects is called.
        /// </summary>
        private System.Collections.ArrayList PrimarySensorAngleArrayList;
        private float[] fPrimarySensorAngleArray;
        private System.Collections.ArrayList SecondarySensorAngleArrayList;
        private float[] fSecondarySensorAngleArray;
        private System.Collections.ArrayList RollSensorAngleArrayList;
        private float[] fRollSensorAngleArray;
        private System.Collections.ArrayList PitchSensorAngleArrayList;
        private float[] fPitchSensorAngleArray;
        private int iSampleCounter;
        private int iNewSensorDataCounter;
        private bool bBackGroundDrawn;
        private float fDEBUG_SensorAngle;
        private int iDEBUG_Counter1;
        private bool bRepaintingBackground;
        private bool bCalibrateButtonPreviousl_Pressed;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Entry from the calibrate yes/no step. The sensor type comes from the wizard store, so
        /// the store argument must not be null or reading SensorType throws.
        /// </summary>
        internal NewSensorWizard_Step4_CalibrateForm(MainMenuForm mainMenuFormIncoming, NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStoreIncoming, bool bDisconnectSensorsIncoming)
        {
            ClassCreatedBy = enumClassCreatedBySensorCalibrationWindow.Constructor1a_newSensorWizard_Step3a_CalibrateYesNoForm;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            newSensorWizard_TemporaryStore = newSensorWizard_TemporaryStoreIncoming;
            bDisconnectSensors = bDisconnectSensorsIncoming;
            selectedTypeOfSensor = newSensorWizard_TemporaryStore.SensorType;
            // The inner call fetches the current bucket name and the outer one looks up that
            // bucket's type; mainMenuForm must already be assigned, which is why this follows its
            // assignment.
            typeOfBucketEnum = mainMenuForm.ex.ReadTypeOfBucket(mainMenuForm.ex.ReadCurrentBucket());
            // Called last so that every field this constructor assigns, including
            // selectedTypeOfSensor and typeOfBucketEnum, is already set when it runs.
            AddControlsAndCreateObjects();
        }
        /// <summary>
        /// Same setup as the first constructor; only ClassCreatedBy differs. The unused bool sits
        /// second so that (form, bool, store, bool) cannot clash with (form, store, bool) in
        /// overload resolution.
        /// </summary>
        internal NewSensorWizard_Step4_CalibrateForm(MainMenuForm mainMenuFormIncoming, bool bDummyBoolUsedToSeparateConstructors, NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStoreIncoming, bool bDisconnectSensorsIncoming)
        {
            ClassCreatedBy = enumClassCreatedBySensorCalibrationWindow.Constructor1b_newSensorWizard_Step3b_CalibrationValueExistsForm;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            newSensorWizard_TemporaryStore = newSensorWizard_TemporaryStoreIncoming;
            bDisconnectSensors = bDisconnectSensorsIncoming;
            selectedTypeOfSensor = newSensorWizard_TemporaryStore.SensorType;
            typeOfBucketEnum = mainMenuForm.ex.ReadTypeOfBucket(mainMenuForm.ex.ReadCurrentBucket());
            AddControlsAndCreateObjects();
        }
        /// <summary>
        /// Entry from the enter-sensor screen. The sensor type is passed in directly and no wizard
        /// store is given, so newSensorWizard_TemporaryStore stays null on this route.
        /// </summary>
        internal NewSensorWizard_Step4_CalibrateForm(MainMenuForm mainMenuFormIncoming, Sensor.SerialPortIO.enumTypeOfSensor selectedTypeOfSensorIncoming, MainMenu.Settings.SensorSettings.EnterSensor.EnterSensorForm enterSensorFormIncoming, bool bDisconnectSensorsIncoming)
        {
            ClassCreatedBy = enumClassCreatedBySensorCalibrationWindow.Constructor2_EnterSensorForm;
            
            InitializeComponent();
            // Prints only when bDEBUG is true; none of these constructors sets it.
            if (bDEBUG) { Console.WriteLine("CalibrateForm: Constructor#2 entered"); }

            mainMenuForm = mainMenuFormIncoming;
            selectedTypeOfSensor = selectedTypeOfSensorIncoming;

            // The calling form is disposed only after this form's controls are built by
            // InitializeComponent; a null argument is allowed and simply skipped.
            if (enterSensorFormIncoming != null)
            {
                enterSensorFormIncoming.Dispose();
            }
            bDisconnectSensors = bDisconnectSensorsIncoming;
            typeOfBucketEnum = mainMenuForm.ex.ReadTypeOfBucket(mainMenuForm.ex.ReadCurrentBucket());
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Entry from digging warnings when the sensor was not added. The two dummy bools give a
        /// signature distinct from the other store-taking constructors, and the digging window name
        /// is kept.
        /// </summary>
        internal NewSensorWizard_Step4_CalibrateForm(MainMenuForm mainMenuFormIncoming, NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors2, bool bDummyBoolUsedToSeparateConstructors3, string sDiggingWindowToEnterIncoming, bool bDisconnectSensorsIncoming)
        {
            ClassCreatedBy = enumClassCreatedBySensorCalibrationWindow.Constructor3_DiggingWarningsForm_SensorNotAdded;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            newSensorWizard_TemporaryStore = newSensorWizard_TemporaryStoreIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            bDisconnectSensors = bDisconnectSensorsIncoming;
            typeOfBucketEnum = mainMenuForm.ex.ReadTypeOfBucket(mainMenuForm.ex.ReadCurrentBucket());
            // Read from the store, so the store argument must not be null; all assignments here
            // come before AddControlsAndCreateObjects.
            selectedTypeOfSensor = newSensorWizard_TemporaryStore.SensorType;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Harvester mode returns false without reading stored settings; otherwise the ArticBoom
        /// flag saved for the current excavator is returned.
        /// </summary>
        private bool DoesMachineHaveArticBoom()
        {
            if (UsefulBoolMethods.IsHarvester(mainMenuForm.gpsOrRegularModeEnum))
            {
                return false;
            }
            return mainMenuForm.ex.ReadArticBoomBool(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm);
        }

        /// <summary>
        /// Entry straight from a digging warning. A fresh wizard store is built, and the warning
        /// text is compared in order against each known warning string in ex to pick the sensor
        /// type and name; the first match wins. If none matches, the store keeps its own initial
        /// SensorType and SensorName, and that type is what selectedTypeOfSensor receives below.
        /// </summary>
        internal NewSensorWizard_Step4_CalibrateForm(MainMenuForm mainMenuFormIncoming, string sWarningFromDiggingWarningsFormIncoming, string sDiggingWindowToEnterIncoming, bool bDisconnectSensorsIncoming)
        {
            ClassCreatedBy = enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            sWarningFromDiggingWarningsForm = sWarningFromDiggingWarningsFormIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            bDisconnectSensors = bDisconnectSensorsIncoming;

            newSensorWizard_TemporaryStore = new NewSensorWizard_TemporaryStore();
            // String == compares contents, so the warning must equal the ex string exactly,
            // including case and spacing.
            if (sWarningFromDiggingWarningsForm == mainMenuForm.ex.ArmSensorNotCalibrated)
            {
                newSensorWizard_TemporaryStore.SensorType = Sensor.SerialPortIO.enumTypeOfSensor.ArmSensor;
                newSensorWizard_TemporaryStore.SensorName = mainMenuForm.ex.ArmSensorString;
            }
            else if (sWarningFromDiggingWarningsForm == mainMenuForm.ex.ArmLaserSensorNotCalibrated)
            {
                newSensorWizard_TemporaryStore.SensorType = Sensor.SerialPortIO.enumTypeOfSensor.ArmLaserSensor;
                newSensorWizard_TemporaryStore.SensorName = mainMenuForm.ex.ArmLaserSensorString;

            }
            else if (sWarningFromDiggingWarningsForm == mainMenuForm.ex.BoomSensorNotCalibrated)
            {
                newSensorWizard_TemporaryStore.SensorType = Sensor.SerialPortIO.enumTypeOfSensor.BoomSensor;
                newSensorWizard_TemporaryStore.SensorName = mainMenuForm.ex.BoomSensorString;

            }
            else if (sWarningFromDiggingWarningsForm == mainMenuForm.ex.TiltBucketSensorNotCalibrated)
            {
                newSensorWizard_TemporaryStore.SensorType = Sensor.SerialPortIO.enumTypeOfSensor.TiltBucketSensor;
                newSensorWizard_TemporaryStore.SensorName = mainMenuForm.ex.TiltBucketSensorString;

            }
            else if (sWarningFromDiggingWarningsForm == mainMenuForm.ex.ArticBoomSensorNotCalibrated)
            {
                newSensorWizard_TemporaryStore.SensorType = Sensor.SerialPortIO.enumTypeOfSensor.ArticBoomSensor;
                newSensorWizard_TemporaryStore.SensorName = mainMenuForm.ex.ArticBoomSensorString;

            }
            else if (sWarningFromDiggingWarningsForm == mainMenuForm.ex.BucketSensorNotCalibrated)
            {
                newSensorWizard_TemporaryStore.SensorType = Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor;
                newSensorWizard_TemporaryStore.SensorName = mainMenuForm.ex.BucketSensorString;

            }
            else if (sWarningFromDiggingWarningsForm == mainMenuForm.ex.PitchRollCompassSensorNotCalibrated)
            {
                // Example: a pitch-roll-compass warning in GPS mode ends with
                // PitchRoll_FOR_CALIBRATION_USE_ONLY as the type while the name stays the
                // pitch-roll-compass string; in any other mode the type stays
                // PitchRollCompassSensor.
                newSensorWizard_TemporaryStore.SensorType = Sensor.SerialPortIO.enumTypeOfSensor.PitchRollCompassSensor;
                if (UsefulBoolMethods.IsGPSMode(mainMenuForm.gpsOrRegularModeEnum))
                {
                    newSensorWizard_TemporaryStore.SensorType = Sensor.SerialPortIO.enumTypeOfSensor.PitchRoll_FOR_CALIBRATION_USE_ONLY;
                }
                newSensorWizard_TemporaryStore.SensorName = mainMenuForm.ex.PitchRollCompassSensorString;
            }
            else if (sWarningFromDiggingWarningsForm == mainMenuForm.ex.PitchRollSensorNotCalibrated)
            {
                newSensorWizard_TemporaryStore.SensorType = Sensor.SerialPortIO.enumTypeOfSensor.PitchRollSensor;
                newSensorWizard_TemporaryStore.SensorName = mainMenuForm.ex.PitchRollSensorString;
            }
            else if (mainMenuForm.ex.BucketNotCalibrated == sWarningFromDiggingWarningsForm)
            {
                
                // && stops early, so the bucket sensor placement is read only when the static
                // MainMenuForm flag is true; with the flag false the bucket-calibration type is
                // chosen without that read.
                if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket && mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                {
                    newSensorWizard_TemporaryStore.SensorType = Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket; 
                    // On both bucket branches the stored name is the warning text itself, not a
                    // sensor name string; only the type differs.
                    newSensorWizard_TemporaryStore.SensorName = mainMenuForm.ex.BucketNotCalibrated;
                }
                else 
                {
                    newSensorWizard_TemporaryStore.SensorType = Sensor.SerialPortIO.enumTypeOfSensor.BucketSensor_BucketCalibration;
                    newSensorWizard_TemporaryStore.SensorName = mainMenuForm.ex.BucketNotCalibrated;
                }
            }
            else if (mainMenuForm.ex.SetLengthBucketSensorAngleBucketTilt == sWarningFromDiggingWarningsForm)
            {
                // Here too the stored name is the warning text.
                newSensorWizard_TemporaryStore.SensorType = Sensor.SerialPortIO.enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection;
                newSensorWizard_TemporaryStore.SensorName = mainMenuForm.ex.SetLengthBucketSensorAngleBucketTilt;
            }
            // Taken from the store after the branches above, so it reflects the GPS-mode override
            // and the placement check.
            selectedTypeOfSensor = newSensorWizard_TemporaryStore.SensorType;
            typeOfBucketEnum = mainMenuForm.ex.ReadTypeOfBucket(mainMenuForm.ex.ReadCurrentBucket());


            AddControlsAndCreateObjects();
        }
        /// <summary>
        /// Entry from the bucket wizard's width step. The bucket type comes from the wizard store,
        /// the bucket being built, rather than from the saved current bucket, so the store argument
        /// must not be null.
        /// </summary>
        internal NewSensorWizard_Step4_CalibrateForm(MainMenuForm mainMenuFormIncoming, Sensor.SerialPortIO.enumTypeOfSensor selectedTypeOfSensorIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, bool bDisconnectSensorsIncoming)
        {
            ClassCreatedBy = enumClassCreatedBySensorCalibrationWindow.Constructor51_NewBucketWizard_Step4_WidthForm;
            InitializeComponent();
            if (bDEBUG) { Console.WriteLine("CalibrateForm: Constructor51_NewBucketWizard_Step4_WidthForm entered"); }
            mainMenuForm = mainMenuFormIncoming;
            selectedTypeOfSensor = selectedTypeOfSensorIncoming;
            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            bDisconnectSensors = bDisconnectSensorsIncoming;
            typeOfBucketEnum = newBucketWizard_TemporaryStoreIncoming.BucketType;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Entry from the bucket wizard summary. The dummy bool keeps this signature apart from the
        /// width-step one, and the incoming list index is kept in
        /// iNewBucketWizardSummarySelectedIndex.
        /// </summary>
        internal NewSensorWizard_Step4_CalibrateForm(MainMenuForm mainMenuFormIncoming, Sensor.SerialPortIO.enumTypeOfSensor selectedTypeOfSensorIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors, bool bDisconnectSensorsIncoming, int iSelectedIndexIncoming)
        {
            ClassCreatedBy = enumClassCreatedBySensorCalibrationWindow.Constructor52_NewBucketWizard_Summary;
            InitializeComponent();
            iNewBucketWizardSummarySelectedIndex = iSelectedIndexIncoming;
            if (bDEBUG) { Console.WriteLine("CalibrateForm: Constructor52_NewBucketWizard_Summary entered"); }
            mainMenuForm = mainMenuFormIncoming;
            selectedTypeOfSensor = selectedTypeOfSensorIncoming;
            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            bDisconnectSensors = bDisconnectSensorsIncoming;
            typeOfBucketEnum = newBucketWizard_TemporaryStoreIncoming.BucketType;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Summary entry reached through a digging warning: like the summary constructor, but with
        /// the digging window name in place of the dummy bool.
        /// </summary>
        internal NewSensorWizard_Step4_CalibrateForm(MainMenuForm mainMenuFormIncoming, Sensor.SerialPortIO.enumTypeOfSensor selectedTypeOfSensorIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, string sDiggingWindowToEnterIncoming, bool bDisconnectSensorsIncoming, int iSelectedIndexIncoming)
        {
            ClassCreatedBy = enumClassCreatedBySensorCalibrationWindow.Constructor522_NewBucketWizard_Summary_via_DiggingWarning;
            InitializeComponent();
            mainMenuForm = mainMenuFormIncoming;
            if (bDEBUG) { Console.WriteLine("CalibrateForm: Constructor522_NewBucketWizard_Summary_via_DiggingWarning entered"); }
            iNewBucketWizardSummarySelectedIndex = iSelectedIndexIncoming;
            selectedTypeOfSensor = selectedTypeOfSensorIncoming;
            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            bDisconnectSensors = bDisconnectSensorsIncoming;
            typeOfBucketEnum = newBucketWizard_TemporaryStoreIncoming.BucketType;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Entry from the enter-bucket screen. The bucket type is read for the named bucket rather
        /// than the current one, and both list box indices are stored as given.
        /// </summary>
        internal NewSensorWizard_Step4_CalibrateForm(MainMenuForm mainMenuFormIncoming, Sensor.SerialPortIO.enumTypeOfSensor selectedTypeOfSensorIncoming, string sExcavatorOwningBucketIncoming, string sNameOfSelectedBucketIncoming, int iBucketDetailsListBoxSelectedIndexIncoming, int iAvailableBucketsListBoxSelectedIndexIncoming, bool bDisconnectSensorsIncoming)
        {
            ClassCreatedBy = enumClassCreatedBySensorCalibrationWindow.Constructor53_EnterBucketForm;
            InitializeComponent();
            if (bDEBUG) { Console.WriteLine("CalibrateForm: Constructor5.3_EnterBucketForm entered"); }
            mainMenuForm = mainMenuFormIncoming;
            selectedTypeOfSensor = selectedTypeOfSensorIncoming;
            sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            sNameOfSelectedBucket = sNameOfSelectedBucketIncoming;
            iBucketDetailsListBoxSelectedIndex = iBucketDetailsListBoxSelectedIndexIncoming;
            iAvailableBucketsListBoxSelectedIndex = iAvailableBucketsListBoxSelectedIndexIncoming;
            // sNameOfSelectedBucket is assigned a few lines earlier; this lookup depends on that
            // order.
            typeOfBucketEnum = mainMenuForm.ex.ReadTypeOfBucket(sNameOfSelectedBucket);

            bDisconnectSensors = bDisconnectSensorsIncoming;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Adjustable bucket settings entry: like the enter-bucket route, but both list indices are
        /// set to 0 and bDisconnectSensors is forced to false rather than taken from the caller.
        /// </summary>
        internal NewSensorWizard_Step4_CalibrateForm(MainMenuForm mainMenuFormIncoming, Sensor.SerialPortIO.enumTypeOfSensor selectedTypeOfSensorIncoming, string sExcavatorOwningBucketIncoming, string sNameOfSelectedBucketIncoming)
        {
            ClassCreatedBy = enumClassCreatedBySensorCalibrationWindow.AdjustableBucketSettingsForm;
            InitializeComponent();
            if (bDEBUG) { Console.WriteLine("CalibrateForm: Constructor5.3_EnterBucketForm entered"); }
            mainMenuForm = mainMenuFormIncoming;
            selectedTypeOfSensor = selectedTypeOfSensorIncoming;
            sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            sNameOfSelectedBucket = sNameOfSelectedBucketIncoming;
            iBucketDetailsListBoxSelectedIndex = 0;
            iAvailableBucketsListBoxSelectedIndex = 0;
            typeOfBucketEnum = mainMenuForm.ex.ReadTypeOfBucket(sNameOfSelectedBucket);

            bDisconnectSensors = false;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Width-step entry reached through a digging warning. The dummy bool keeps this (form,
        /// type, store, bool, string, bool) signature apart from the summary one, whose last three
        /// parameters are bool, bool and int.
        /// </summary>
        internal NewSensorWizard_Step4_CalibrateForm(MainMenuForm mainMenuFormIncoming, Sensor.SerialPortIO.enumTypeOfSensor selectedTypeOfSensorIncoming, NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming, bool bDummyBoolUsedToSeparateConstructors, string sDiggingWindowToEnterIncoming, bool bDisconnectSensorsIncoming)
        {
            ClassCreatedBy = enumClassCreatedBySensorCalibrationWindow.Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning;
            InitializeComponent();
            if (bDEBUG) { Console.WriteLine("CalibrateForm: Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning entered"); }
            mainMenuForm = mainMenuFormIncoming;
            selectedTypeOfSensor = selectedTypeOfSensorIncoming;
            newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            bDisconnectSensors = bDisconnectSensorsIncoming;
            typeOfBucketEnum = newBucketWizard_TemporaryStoreIncoming.BucketType;
            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Compass verification entry, the only route that sets TypeOfPlot; for every other caller
        /// plotting stays NONE_DO_NOT_PLOT.
        /// </summary>
        internal NewSensorWizard_Step4_CalibrateForm(MainMenuForm mainMenuFormIncoming, Sensor.SerialPortIO.enumTypeOfSensor selectedTypeOfSensorIncoming, bool bDisconnectSensorsIncoming, enumTypeOfPlot typeOfPlotIncoming)
        {
            ClassCreatedBy = enumClassCreatedBySensorCalibrationWindow.Constructor6_PrepareCompassVerificationForm;
            InitializeComponent();
            TypeOfPlot = typeOfPlotIncoming;
            mainMenuForm = mainMenuFormIncoming;
            selectedTypeOfSensor = selectedTypeOfSensorIncoming;
            typeOfBucketEnum = mainMenuForm.ex.ReadTypeOfBucket(mainMenuForm.ex.ReadCurrentBucket());
            bDisconnectSensors = bDisconnectSensorsIncoming;
            AddControlsAndCreateObjects();
        }
        /// <summary>
        /// Troubleshoot wizard entry. The list index and test number are stored, and mainMenuForm
        /// is assigned before the bucket lookup below because that lookup goes through
        /// mainMenuForm.ex.
        /// </summary>
        internal NewSensorWizard_Step4_CalibrateForm(MainMenuForm mainMenuFormIncoming, int iSelectedIndexIncoming, Sensor.SerialPortIO.enumTypeOfSensor selectedTypeOfSensorIncoming, bool bDisconnectSensorsIncoming, int iTestNumberTroubleShootIncoming)
        {
            ClassCreatedBy = enumClassCreatedBySensorCalibrationWindow.Constructor7_TroubleShootWizard;
            InitializeComponent();
            iSelectedIndexFromTroubleShoot = iSelectedIndexIncoming;
            selectedTypeOfSensor = selectedTypeOfSensorIncoming;
            bDisconnectSensors = bDisconnectSensorsIncoming;
            iTestNumberTroubleShoot = iTestNumberTroubleShootIncoming;
            mainMenuForm = mainMenuFormIncoming;
            typeOfBucketEnum = mainMenuForm.ex.ReadTypeOfBucket(mainMenuForm.ex.ReadCurrentBucket());
            AddControlsAndCreateObjects();
        }
    }
}
