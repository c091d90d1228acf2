/*
 * Sets up the sensor calibration window, which many screens can open: the sensor and bucket
 * wizards, the digging warnings, bucket settings, compass verification and troubleshooting. Each
 * constructor first records its caller in ClassCreatedBy and then calls InitializeComponent. It
 * then keeps the main menu form and whatever context that caller supplies, such as temporary
 * wizard stores, bucket names, list indices or the digging window name. Next it fixes the sensor
 * type and bucket type. Every constructor ends with AddControlsAndCreateObjects, after all of its
 * fields are assigned. The remaining fields are calibration state: sample buffers, offsets,
 * readings and plot ranges, with arrays starting empty rather than null.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using ZalriVia;
using TorlaLin;
using TorlaLin.Controls;
using TorlaLin.Sensor;
using System.Drawing.Drawing2D;
using TorlaLin.Forms.MainMenu;
using TorlaLin.Enums;
using ZalriVia.MachineSensors;
using Microsoft.DirectX;
using Microsoft.DirectX.Direct3D;
using ZalriVia.MainMenu.Settings.SensorSettings.NewSensorWizard;

namespace TorlaLin.Forms.Sensor.NewSensorWizard
{
    public partial class NewSensorWizard_Step4_CalibrateForm : ZalriViaForm
    {
        /// <summary>
        /// Identifies which caller opened the form. Each constructor stores one of these values in
        /// ClassCreatedBy as its very first step, so the value is set before anything else in the
        /// constructor runs. The number in each name matches the constructor comments below; for
        /// example, Constructor522 is set by the constructor marked 5.2.2.
        /// </summary>
        public enum enumClassCreatedBySensorCalibrationWindow
        {
            Constructor1a_newSensorWizard_Step3a_CalibrateYesNoForm,
            Constructor1b_newSensorWizard_Step3b_CalibrationValueExistsForm,
            Constructor2_EnterSensorForm,
            Constructor3_DiggingWarningsForm_SensorNotAdded,
            Constructor4_DirectlyAccessedFrom_DiggingWarningsForm,
            Constructor51_NewBucketWizard_Step4_WidthForm,
            Constructor52_NewBucketWizard_Summary,
            Constructor522_NewBucketWizard_Summary_via_DiggingWarning,
            Constructor53_EnterBucketForm,
            Constructor6_PrepareCompassVerificationForm,
            Constructor7_TroubleShootWizard,
            Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning,
            AdjustableBucketSettingsForm,
            /// <summary>
            /// Opened from the main menu (LengthBoomBladeSideDoserWithRoof goes on to the new-bucket summary from there).
            /// </summary>
            Constructor0_MainMenuForm
        };

        /// <summary>
        /// Console switches. When bDEBUG is true, several constructors write an entry line to the
        /// console. No constructor here assigns either flag, so both start as false.
        /// </summary>
        private bool bDEBUG;
        private bool bDEBUG_SCV;

        /// <summary>
        /// Drawing state kept with the form; a Bitmap holds unmanaged resources, so whoever
        /// replaces it must dispose the old one.
        /// </summary>
        private Bitmap MessageBitmap;
        private Rectangle ModePictureRectangle;

        private bool bStartedCalculating;

        private ZalriVia.TypeOfBucketEnum typeOfBucketEnum;
        private int iTestNumberTroubleShoot;

        private System.Windows.Forms.Timer windowsFormsTimer;
        private NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStore;
        private string sExcavatorOwningBucket;
        private string sNameOfSelectedBucket;
        private int iBucketDetailsListBoxSelectedIndex;
        private int iAvailableBucketsListBoxSelectedIndex;
        private ZalriVia.MainMenu.Settings.BucketSettings.NewBucket.NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStore;
        private string sDiggingWindowToEnter;

        private TorlaLin.Controls.PictureBoxButton BackButton;
        private TorlaLin.Controls.PictureBoxButton CalibrateButton;
        private TorlaLin.Controls.PictureBoxButton DetailsButton;

        private TorlaLin.Sensor.enumTypeOfSensor selectedTypeOfSensor;
        private string sWarningFromDiggingWarningsForm;

        /// <summary>
        /// Starts as NONE_DO_NOT_PLOT. Only the compass verification constructor (6) replaces it,
        /// using the plot type its caller passes in.
        /// </summary>
        private ZalriVia.MainMenu.Settings.SensorSettings.enumTypeOfPlot TypeOfPlot = ZalriVia.MainMenu.Settings.SensorSettings.enumTypeOfPlot.NONE_DO_NOT_PLOT;

        /// <summary>
        /// Assigned once per instance, before InitializeComponent, in every constructor.
        /// </summary>
        private enumClassCreatedBySensorCalibrationWindow ClassCreatedBy;
        private int iSelectedIndexFromTroubleShoot;

        /// <summary>
        /// The compass component arrays start as empty arrays rather than null. A Length check
        /// therefore reads 0 before any data is stored, instead of throwing.
        /// </summary>
        double[] daComp_X = new double[0];
        double[] daComp_Y = new double[0];
        double[] daComp_Z = new double[0];

        float fPrimarySensorAngleOffset_Median;
        float fSecondarySensorAngleOffset_Median;

        /// <summary>
        /// The plotting buffers also start empty, so a loop over them does nothing until values are
        /// placed in them.
        /// </summary>
        float[] fX_RawValue_ForPlotting = new float[0];
        float[] fY_RawValue_ForPlotting = new float[0];
        float[] fX_CalibratedValue_ForPlotting = new float[0];
        float[] fY_CalibratedValue_ForPlotting = new float[0];

        /// <summary>
        /// The plot range bounds default to 0, so they describe an empty range until set.
        /// </summary>
        float fX_MIN;
        float fX_MAX;

        float fY_MIN;
        float fY_MAX;

        int iSampleLimit = 70;
        int iNewSensorDataKickInValue = 30;

        /// <summary>
        /// One enum holds both the illustration steps and the per-sensor states. Values are
        /// numbered in declaration order, so Illustration1 is 0 and is the default value of any
        /// field of this type.
        /// </summary>
        enum enumIllustrationDisplayedIs
        {
            // The steps come first: a new form starts at Illustration1, as the pieces that step through them expect.
            Illustration1,
            Illustration2,
            Illustration3,
            Illustration4,
            Illustration5,
            EMPTY_CASE_FOR_SWITCH_LOOP_EXIT,
            NOTHING,
            ARM_SENSOR,
            ARMLASER_SENSOR,
            BOOM_SENSOR,
            BUCKET_SENSOR,
            TILTBUCKET_SENSOR,
            ARTIC_SENSOR,
            COMPASS_SENSOR,
            PITCH_ROLL_SENSOR,
            PITCHROLL_FOR_CALIBRATION_USE_ONLY,
            PITCHROLL_COMPASS_SENSOR
        };


        private const int iMaxNumberOfSamples = 1200;

        /// <summary>
        /// Each angle series has a non-generic ArrayList next to a float array. Items read back
        /// from an ArrayList are object, so they need a cast to float before arithmetic.
        /// </summary>
        private ArrayList PrimarySensorAngleArrayList;
        private float[] fPrimarySensorAngleArray;
        private ArrayList SecondarySensorAngleArrayList;
        private float[] fSecondarySensorAngleArray;
        private ArrayList RollSensorAngleArrayList;
        private float[] fRollSensorAngleArray;
        private ArrayList PitchSensorAngleArrayList;
        private float[] fPitchSensorAngleArray;
        /// <summary>
        /// Starts at zero for each instance; every opening of the window runs a constructor, so
        /// counts never carry over from an earlier form.
        /// </summary>
        private int iSampleCounter = 0;
        private int iNewSensorDataCounter;

        bool bBackGroundDrawn = false;

        float fDEBUG_SensorAngle;
        int iDEBUG_Counter1;


        private enumTypeOfButtonPressed TypeOfButtonPressed;

        /// <summary>
        /// Taken from the caller in every constructor except the AdjustableBucketSettingsForm one,
        /// which forces it to false.
        /// </summary>
        private bool bDisconnectSensors;

        private bool bSerialPortSupervisorIsDisposed = false;

        private bool bCoordinatorConnectionConfirmed;
        private bool bSensorIsDisabled;

        private int iNewBucketWizardSummarySelectedIndex;
        bool bSkipSetStopSensor;

        private bool bSensorDataLoggingComplete;

        float fTempCompass_X;
        float fTempCompass_Y;
        float fTempCompass_Z;
        float fRollAtZeroDeg;
        float fPitchAtZeroDeg;
        float fRollAt180Deg;
        float fPitchAt180Deg;
        float fTempRoll_Median;
        float fTempPitch_Median;
        int iNumberOfTimesCompassDataReceived;
        float fPrimarySensorAngleOffset;
        float fSecondarySensorAngleOffset;
        float fTempPitch;
        float fTempRoll;
        bool bRepaintingBackground;

        bool bCalibrateButtonPreviousl_Pressed;

        // Required designer variable.
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor 1a reads SensorType from the wizard's temporary store straight away, so the
        /// store passed in must not be null. The bucket type comes from the current bucket recorded
        /// behind mainMenuForm.ex.
        /// </summary>
        public NewSensorWizard_Step4_CalibrateForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming,
                                                    NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStoreIncoming,
                                                    bool bDisconnectSensorsIncoming)
        {
            // This is ArmBoomAndCompassSensorForm (1a)
            this.ClassCreatedBy = enumClassCreatedBySensorCalibrationWindow.Constructor1a_newSensorWizard_Step3a_CalibrateYesNoForm;

            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;
            this.newSensorWizard_TemporaryStore = newSensorWizard_TemporaryStoreIncoming;
            this.bDisconnectSensors = bDisconnectSensorsIncoming;

            this.selectedTypeOfSensor = newSensorWizard_TemporaryStore.SensorType;

            // Reads the current bucket name and then that bucket's type through mainMenuForm.ex.
            // This only works because mainMenuForm is assigned a few lines above.
            this.typeOfBucketEnum = mainMenuForm.ex.ReadTypeOfBucket(mainMenuForm.ex.ReadCurrentBucket());

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Same setup as 1a. The bool between the main menu form and the store is never read; it
        /// only gives this overload its own parameter list, and passing it is how a caller selects
        /// 1b.
        /// </summary>
        public NewSensorWizard_Step4_CalibrateForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming,
                                                    bool bDummyBoolUsedToSeparateConstructors,
                                                    NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStoreIncoming,
                                                    bool bDisconnectSensorsIncoming)
        {
            // This is SensorFormWithData (accessed via newSensorWizardStep2Form)  (1b)
            this.ClassCreatedBy = enumClassCreatedBySensorCalibrationWindow.Constructor1b_newSensorWizard_Step3b_CalibrationValueExistsForm;

            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;
            this.newSensorWizard_TemporaryStore = newSensorWizard_TemporaryStoreIncoming;
            this.bDisconnectSensors = bDisconnectSensorsIncoming;

            this.selectedTypeOfSensor = newSensorWizard_TemporaryStore.SensorType;

            this.typeOfBucketEnum = mainMenuForm.ex.ReadTypeOfBucket(mainMenuForm.ex.ReadCurrentBucket());

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Constructor 2 takes the sensor type directly and never assigns
        /// newSensorWizard_TemporaryStore, unlike the wizard constructors. The entry form passed in
        /// is disposed here; null is accepted and skipped.
        /// </summary>
        public NewSensorWizard_Step4_CalibrateForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming,
                                                    TorlaLin.Sensor.enumTypeOfSensor selectedTypeOfSensorIncoming,
                                                    TorlaLin.Forms.Sensor.EnterSensor.EnterSensorForm enterSensorFormIncoming,
                                                    bool bDisconnectSensorsIncoming)
        {
            // This is EnterSensorForm (2)
            this.ClassCreatedBy = enumClassCreatedBySensorCalibrationWindow.Constructor2_EnterSensorForm;

            InitializeComponent();

            if (bDEBUG == true)
            {
                Console.WriteLine("CalibrateForm: Constructor#2 entered");
            }

            this.mainMenuForm = mainMenuFormIncoming;

            this.selectedTypeOfSensor = selectedTypeOfSensorIncoming;

            // If enterSensorFormIncoming has been given here and not disposed yet, dispose of it.
            if (enterSensorFormIncoming != null)
            {
                enterSensorFormIncoming.Dispose();
            }

            // The disconnect choice is stored before AddControlsAndCreateObjects runs, as in every
            // constructor that receives it.
            this.bDisconnectSensors = bDisconnectSensorsIncoming;

            this.typeOfBucketEnum = mainMenuForm.ex.ReadTypeOfBucket(mainMenuForm.ex.ReadCurrentBucket());

            AddControlsAndCreateObjects();
        }

        // Constructor Type of 3
        public NewSensorWizard_Step4_CalibrateForm(
            TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming,
            NewSensorWizard_TemporaryStore newSensorWizard_TemporaryStoreIncoming,
            bool bDummyBoolUsedToSeparateConstructors2,
            bool bDummyBoolUsedToSeparateConstructors3,
            string sDiggingWindowToEnterIncoming,
            bool bDisconnectSensorsIncoming)
        {
            // This is DiggingWarningsForm  (3)
            this.ClassCreatedBy = enumClassCreatedBySensorCalibrationWindow.Constructor3_DiggingWarningsForm_SensorNotAdded;

            // Constructor 3 receives the wizard store plus the name of a digging window. Both
            // extra bools are never read and serve only to separate this overload from the others.
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;

            this.newSensorWizard_TemporaryStore = newSensorWizard_TemporaryStoreIncoming;

            this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            this.bDisconnectSensors = bDisconnectSensorsIncoming;

            this.typeOfBucketEnum = mainMenuForm.ex.ReadTypeOfBucket(mainMenuForm.ex.ReadCurrentBucket());

            // Here the sensor type is copied after the bucket type is read. Neither value depends
            // on the other, so this order has no effect.
            this.selectedTypeOfSensor = newSensorWizard_TemporaryStore.SensorType;

            AddControlsAndCreateObjects();
        }

        /// <summary>
        /// Returns false for harvester modes without reading any stored setting. For other modes it
        /// returns the ArticBoom flag stored for the current excavator.
        /// </summary>
        private bool DoesMachineHaveArticBoom()
        {
            if (UsefulBoolMethods.IsHarvester(mainMenuForm.SelectedMode) == true)
            {
                return false;
            }
            else
            {
                return mainMenuForm.ex.ReadArticBoomBool(mainMenuForm.ex.GetCurrentExcavatorName, mainMenuForm);
            }
        }

        // This Constructor type of 4 - CalibrateForm constructor 4
        public NewSensorWizard_Step4_CalibrateForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming,
                                                    string sWarningFromDiggingWarningsFormIncoming,
                                                    string sDiggingWindowToEnterIncoming,
                                                    bool bDisconnectSensorsIncoming)
        {
            // This is DiggingWarningsForm (4)
            this.ClassCreatedBy = enumClassCreatedBySensorCalibrationWindow.Constructor4_DirectlyAccessedFrom_DiggingWarningsForm;

            // Constructor 4 gets only a warning text and builds its own temporary store from it.
            // Code that reads newSensorWizard_TemporaryStore then finds it set, just as on the
            // paths that pass a store in.
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;

            this.sWarningFromDiggingWarningsForm = sWarningFromDiggingWarningsFormIncoming;

            this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;
            this.bDisconnectSensors = bDisconnectSensorsIncoming;

            this.newSensorWizard_TemporaryStore = new NewSensorWizard_TemporaryStore();

            // Fill the newSensorWizard_TemporaryStore from the warning so that it is consistent with
            // the constructors that are given a newSensorWizard_TemporaryStore
            if (sWarningFromDiggingWarningsForm == mainMenuForm.ex.ArmSensorNotCalibrated)
            {
                newSensorWizard_TemporaryStore.SensorType = enumTypeOfSensor.ArmSensor;
                newSensorWizard_TemporaryStore.SensorName = mainMenuForm.ex.ArmSensorString;
            }
            else if (sWarningFromDiggingWarningsForm == mainMenuForm.ex.ArmLaserSensorNotCalibrated)
            {
                newSensorWizard_TemporaryStore.SensorType = enumTypeOfSensor.ArmLaserSensor;
                newSensorWizard_TemporaryStore.SensorName = mainMenuForm.ex.ArmLaserSensorString;
            }
            else if (sWarningFromDiggingWarningsForm == mainMenuForm.ex.BoomSensorNotCalibrated)
            {
                newSensorWizard_TemporaryStore.SensorType = enumTypeOfSensor.BoomSensor;
                newSensorWizard_TemporaryStore.SensorName = mainMenuForm.ex.BoomSensorString;
            }
            else if (sWarningFromDiggingWarningsForm == mainMenuForm.ex.TiltBucketSensorNotCalibrated)
            {
                newSensorWizard_TemporaryStore.SensorType = enumTypeOfSensor.TiltBucketSensor;
                newSensorWizard_TemporaryStore.SensorName = mainMenuForm.ex.TiltBucketSensorString;
            }
            else if (sWarningFromDiggingWarningsForm == mainMenuForm.ex.ArticBoomSensorNotCalibrated)
            {
                newSensorWizard_TemporaryStore.SensorType = enumTypeOfSensor.ArticBoomSensor;
                newSensorWizard_TemporaryStore.SensorName = mainMenuForm.ex.ArticBoomSensorString;
            }
            else if (sWarningFromDiggingWarningsForm == mainMenuForm.ex.BucketSensorNotCalibrated)
            {
                newSensorWizard_TemporaryStore.SensorType = enumTypeOfSensor.BucketSensor;
                newSensorWizard_TemporaryStore.SensorName = mainMenuForm.ex.BucketSensorString;
            }
            else if (sWarningFromDiggingWarningsForm == mainMenuForm.ex.PitchRollCompassSensorNotCalibrated)
            {
                newSensorWizard_TemporaryStore.SensorType = enumTypeOfSensor.PitchRollCompassSensor;
                // In GPS modes, the PitchRollCompass warning is handled as the calibration-only
                // pitch/roll type. The stored name stays the PitchRollCompass sensor string either
                // way.
                if (UsefulBoolMethods.IsGPSMode(mainMenuForm.SelectedMode))
                {
                    newSensorWizard_TemporaryStore.SensorType = enumTypeOfSensor.PitchRoll_FOR_CALIBRATION_USE_ONLY;
                }
                newSensorWizard_TemporaryStore.SensorName = mainMenuForm.ex.PitchRollCompassSensorString;
            }
            else if (sWarningFromDiggingWarningsForm == mainMenuForm.ex.PitchRollSensorNotCalibrated)
            {
                newSensorWizard_TemporaryStore.SensorType = enumTypeOfSensor.PitchRollSensor;
                newSensorWizard_TemporaryStore.SensorName = mainMenuForm.ex.PitchRollSensorString;
            }
            else if (mainMenuForm.ex.BucketNotCalibrated == sWarningFromDiggingWarningsForm)
            {
                // The directly-on-bucket variant is chosen only when both conditions hold: the
                // static MainMenuForm option is true, and the excavator's stored placement equals
                // the directly-on-bucket value. If either fails, the type falls to
                // BucketSensor_BucketCalibration. Both branches store the warning text itself as
                // the name.
                if (MainMenuForm.bGiveOppurtunityForBucketSensorDirectlyOnBucket == true &&
                    mainMenuForm.ex.ReadBucketSensorPlacement(mainMenuForm.ex.GetCurrentExcavatorName, true) == mainMenuForm.ex.BucketSensorPlacementDirectlyOnBucket)
                {
                    newSensorWizard_TemporaryStore.SensorType = enumTypeOfSensor.BucketSensor_WhenDirectlyOnBucket;
                    newSensorWizard_TemporaryStore.SensorName = mainMenuForm.ex.BucketNotCalibrated;
                }
                else
                {
                    newSensorWizard_TemporaryStore.SensorType = enumTypeOfSensor.BucketSensor_BucketCalibration;
                    newSensorWizard_TemporaryStore.SensorName = mainMenuForm.ex.BucketNotCalibrated;
                }
            }
            else if (mainMenuForm.ex.SetLengthBucketSensorAngleBucketTilt == sWarningFromDiggingWarningsForm)
            {
                // As in the bucket branch, SensorName is set to the warning text rather than a
                // sensor name string.
                newSensorWizard_TemporaryStore.SensorType = enumTypeOfSensor.TiltBucketSensor_CalibrateTiltRotationAxisDirection;
                newSensorWizard_TemporaryStore.SensorName = mainMenuForm.ex.SetLengthBucketSensorAngleBucketTilt;
            }

            // Copied only after the whole chain has run, so it reflects the GPS substitution made
            // above.
            selectedTypeOfSensor = newSensorWizard_TemporaryStore.SensorType;

            this.typeOfBucketEnum = mainMenuForm.ex.ReadTypeOfBucket(mainMenuForm.ex.ReadCurrentBucket());

            AddControlsAndCreateObjects();
        }

        //  This Constructor type of 51
        public NewSensorWizard_Step4_CalibrateForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming,
                                                    TorlaLin.Sensor.enumTypeOfSensor selectedTypeOfSensorIncoming,
                                                    ZalriVia.MainMenu.Settings.BucketSettings.NewBucket.NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming,
                                                    bool bDisconnectSensorsIncoming)
        {
            // This is NewBucketWizard_Step4_WidthForm  (5.1)
            this.ClassCreatedBy = enumClassCreatedBySensorCalibrationWindow.Constructor51_NewBucketWizard_Step4_WidthForm;

            // Constructor 51 comes from the bucket wizard. It keeps the bucket wizard store and
            // leaves newSensorWizard_TemporaryStore unassigned.
            InitializeComponent();

            if (this.bDEBUG == true)
            {
                Console.WriteLine("CalibrateForm: Constructor51_NewBucketWizard_Step4_WidthForm entered");
            }

            this.mainMenuForm = mainMenuFormIncoming;

            this.selectedTypeOfSensor = selectedTypeOfSensorIncoming;
            this.newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;

            this.bDisconnectSensors = bDisconnectSensorsIncoming;

            // On the bucket wizard paths (51, 52, 522, 54), the bucket type comes from the
            // incoming store rather than from the current bucket, so that store must not be null.
            typeOfBucketEnum = newBucketWizard_TemporaryStoreIncoming.BucketType;

            AddControlsAndCreateObjects();
        }

        //  This Constructor type of 52
        public NewSensorWizard_Step4_CalibrateForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming,
                                                    TorlaLin.Sensor.enumTypeOfSensor selectedTypeOfSensorIncoming,
                                                    ZalriVia.MainMenu.Settings.BucketSettings.NewBucket.NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming,
                                                    bool bDummyBoolUsedToSeparateConstructors,
                                                    bool bDisconnectSensorsIncoming,
                                                    int iSelectedIndexIncoming)
        {
            // This is NewBucketWizard_Summary  (5.2)
            this.ClassCreatedBy = enumClassCreatedBySensorCalibrationWindow.Constructor52_NewBucketWizard_Summary;

            // Constructor 52 differs from 51 in two ways: an unread dummy bool, and the summary
            // list index it keeps.
            InitializeComponent();

            // The summary's selected index, stored exactly as passed, with no range check.
            this.iNewBucketWizardSummarySelectedIndex = iSelectedIndexIncoming;

            if (this.bDEBUG == true)
            {
                Console.WriteLine("CalibrateForm: Constructor52_NewBucketWizard_Summary entered");
            }

            this.mainMenuForm = mainMenuFormIncoming;

            this.selectedTypeOfSensor = selectedTypeOfSensorIncoming;
            this.newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;

            this.bDisconnectSensors = bDisconnectSensorsIncoming;

            typeOfBucketEnum = newBucketWizard_TemporaryStoreIncoming.BucketType;

            AddControlsAndCreateObjects();
        }

        //  This Constructor type of 522
        public NewSensorWizard_Step4_CalibrateForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming,
                                                    TorlaLin.Sensor.enumTypeOfSensor selectedTypeOfSensorIncoming,
                                                    ZalriVia.MainMenu.Settings.BucketSettings.NewBucket.NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming,
                                                    string sDiggingWindowToEnterIncoming,
                                                    bool bDisconnectSensorsIncoming,
                                                    int iSelectedIndexIncoming)
        {
            // This is NewBucketWizard_Summary called directly from the digging warning  (5.2.2)
            this.ClassCreatedBy = enumClassCreatedBySensorCalibrationWindow.Constructor522_NewBucketWizard_Summary_via_DiggingWarning;

            // Constructor 522 differs from 52 by taking a digging window name where 52 takes its
            // dummy bool, and that name is stored. Here mainMenuForm is assigned before the
            // console check, which does not use it.
            InitializeComponent();

            this.mainMenuForm = mainMenuFormIncoming;

            if (this.bDEBUG == true)
            {
                Console.WriteLine("CalibrateForm: Constructor522_NewBucketWizard_Summary_via_DiggingWarning entered");
            }

            this.iNewBucketWizardSummarySelectedIndex = iSelectedIndexIncoming;

            this.selectedTypeOfSensor = selectedTypeOfSensorIncoming;
            this.newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

            this.bDisconnectSensors = bDisconnectSensorsIncoming;

            typeOfBucketEnum = newBucketWizard_TemporaryStoreIncoming.BucketType;

            AddControlsAndCreateObjects();
        }

        //  This Constructor type of 53
        public NewSensorWizard_Step4_CalibrateForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming,
                                                    TorlaLin.Sensor.enumTypeOfSensor selectedTypeOfSensorIncoming,
                                                    string sExcavatorOwningBucketIncoming,
                                                    string sNameOfSelectedBucketIncoming,
                                                    int iBucketDetailsListBoxSelectedIndexIncoming,
                                                    int iAvailableBucketsListBoxSelectedIndexIncoming,
                                                    bool bDisconnectSensorsIncoming)
        {
            // This is EnterBucketForm (5.3)
            this.ClassCreatedBy = enumClassCreatedBySensorCalibrationWindow.Constructor53_EnterBucketForm;

            // Constructor 53 keeps the owning excavator, the bucket name and both list indices
            // from the caller, with no range checks on the indices.
            InitializeComponent();

            if (this.bDEBUG == true)
            {
                Console.WriteLine("CalibrateForm: Constructor5.3_EnterBucketForm entered");
            }

            this.mainMenuForm = mainMenuFormIncoming;

            this.selectedTypeOfSensor = selectedTypeOfSensorIncoming;

            this.sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            this.sNameOfSelectedBucket = sNameOfSelectedBucketIncoming;

            this.iBucketDetailsListBoxSelectedIndex = iBucketDetailsListBoxSelectedIndexIncoming;

            this.iAvailableBucketsListBoxSelectedIndex = iAvailableBucketsListBoxSelectedIndexIncoming;

            // Reads the type of the named bucket rather than the current one, so
            // sNameOfSelectedBucket must be assigned first, as it is above.
            this.typeOfBucketEnum = mainMenuForm.ex.ReadTypeOfBucket(sNameOfSelectedBucket);

            this.bDisconnectSensors = bDisconnectSensorsIncoming;

            AddControlsAndCreateObjects();
        }

        //  This Constructor type of AdjustableBucketSettingsForm
        public NewSensorWizard_Step4_CalibrateForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming,
                                                    TorlaLin.Sensor.enumTypeOfSensor selectedTypeOfSensorIncoming,
                                                    string sExcavatorOwningBucketIncoming,
                                                    string sNameOfSelectedBucketIncoming)
        {
            // On this path no disconnect flag or list indices are passed. Both indices are fixed
            // at 0, and the disconnect flag is forced to false whatever the caller's state.
            this.ClassCreatedBy = enumClassCreatedBySensorCalibrationWindow.AdjustableBucketSettingsForm;

            InitializeComponent();

            if (this.bDEBUG == true)
            {
                Console.WriteLine("CalibrateForm: Constructor5.3_EnterBucketForm entered");
            }

            this.mainMenuForm = mainMenuFormIncoming;

            this.selectedTypeOfSensor = selectedTypeOfSensorIncoming;

            this.sExcavatorOwningBucket = sExcavatorOwningBucketIncoming;
            this.sNameOfSelectedBucket = sNameOfSelectedBucketIncoming;

            this.iBucketDetailsListBoxSelectedIndex = 0;

            this.iAvailableBucketsListBoxSelectedIndex = 0;

            this.typeOfBucketEnum = mainMenuForm.ex.ReadTypeOfBucket(sNameOfSelectedBucket);

            this.bDisconnectSensors = false;

            AddControlsAndCreateObjects();
        }

        //  This Constructor type of 54
        public NewSensorWizard_Step4_CalibrateForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming,
                                                    TorlaLin.Sensor.enumTypeOfSensor selectedTypeOfSensorIncoming,
                                                    ZalriVia.MainMenu.Settings.BucketSettings.NewBucket.NewBucketWizard_TemporaryStore newBucketWizard_TemporaryStoreIncoming,
                                                    bool bDummyBoolUsedToSeparateConstructors,
                                                    string sDiggingWindowToEnterIncoming,
                                                    bool bDisconnectSensorsIncoming)
        {
            // This is NewBucketWizard_Step4_WidthForm called directly from the digging warning  (5.4)
            this.ClassCreatedBy = enumClassCreatedBySensorCalibrationWindow.Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning;

            // Constructor 54 keeps the bucket store and the digging window name, like 522, but no
            // selected index. Its dummy bool is never read.
            InitializeComponent();

            if (this.bDEBUG == true)
            {
                Console.WriteLine("CalibrateForm: Constructor54_NewBucketWizard_Step4_WidthForm_via_DiggingWarning entered");
            }

            this.mainMenuForm = mainMenuFormIncoming;

            this.selectedTypeOfSensor = selectedTypeOfSensorIncoming;
            this.newBucketWizard_TemporaryStore = newBucketWizard_TemporaryStoreIncoming;
            this.sDiggingWindowToEnter = sDiggingWindowToEnterIncoming;

            this.bDisconnectSensors = bDisconnectSensorsIncoming;

            this.typeOfBucketEnum = newBucketWizard_TemporaryStoreIncoming.BucketType;

            AddControlsAndCreateObjects();
        }

        //  This is the Constructor type of 6
        public NewSensorWizard_Step4_CalibrateForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming,
                                                    TorlaLin.Sensor.enumTypeOfSensor selectedTypeOfSensorIncoming,
                                                    bool bDisconnectSensorsIncoming,
                                                    ZalriVia.MainMenu.Settings.SensorSettings.enumTypeOfPlot typeOfPlotIncoming)
        {
            // This is PrepareCompassVerificationForm (6)
            this.ClassCreatedBy = enumClassCreatedBySensorCalibrationWindow.Constructor6_PrepareCompassVerificationForm;

            // Constructor 6 comes from compass verification and is the only constructor that sets
            // TypeOfPlot. It keeps no temporary store and no bucket names.
            InitializeComponent();

            this.TypeOfPlot = typeOfPlotIncoming;

            this.mainMenuForm = mainMenuFormIncoming;

            this.selectedTypeOfSensor = selectedTypeOfSensorIncoming;

            this.typeOfBucketEnum = mainMenuForm.ex.ReadTypeOfBucket(mainMenuForm.ex.ReadCurrentBucket());

            this.bDisconnectSensors = bDisconnectSensorsIncoming;

            AddControlsAndCreateObjects();
        }

        // Docking Angle Tester Test
        // Constructor type of 7
        public NewSensorWizard_Step4_CalibrateForm(TorlaLin.Forms.MainMenu.MainMenuForm mainMenuFormIncoming,
                                                    int iSelectedIndexIncoming,
                                                    TorlaLin.Sensor.enumTypeOfSensor selectedTypeOfSensorIncoming,
                                                    bool bDisconnectSensorsIncoming,
                                                    int iTestNumberTroubleShootIncoming)
        {
            // TroubleShootWizard (7)
            this.ClassCreatedBy = enumClassCreatedBySensorCalibrationWindow.Constructor7_TroubleShootWizard;

            // Constructor 7 keeps the troubleshoot list index and test number exactly as passed.
            // Unlike the other constructors, it assigns mainMenuForm after these plain fields.
            // That is still early enough, since only the bucket type read below uses mainMenuForm.
            InitializeComponent();
            // Add any constructor code after InitializeComponent call

            this.iSelectedIndexFromTroubleShoot = iSelectedIndexIncoming;

            this.selectedTypeOfSensor = selectedTypeOfSensorIncoming;
            this.bDisconnectSensors = bDisconnectSensorsIncoming;

            this.iTestNumberTroubleShoot = iTestNumberTroubleShootIncoming;

            this.mainMenuForm = mainMenuFormIncoming;

            // As on most paths, the bucket type is that of the current bucket, read through
            // mainMenuForm.ex.
            this.typeOfBucketEnum = mainMenuForm.ex.ReadTypeOfBucket(mainMenuForm.ex.ReadCurrentBucket());

            AddControlsAndCreateObjects();
        }
    }
}
