/*
 * Provides the fixed key, marker, mode and file-name strings used for excavator settings, and
 * loads the two hashtable files those settings live in. The constructor and ReLoad both run
 * InitializeHashtableCode. It first loads ZalriVia_Settings.dat into settingsHash, or creates that
 * file with defaults. It then reads the current excavator name, turns it into a file name and ID,
 * and loads that excavator's file into hashtableForCurrentExvacator, or creates it with defaults.
 * Along the way the installed excavator, sensor and bucket name arrays are cached in fields. The
 * result is reported through a static success flag passed by ref and the two OK properties, never
 * by an exception, so callers check those after constructing or reloading.
 */
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using ZalriVia.Business.Entities;
using ZalriVia.Business.Kinematics;
using ZalriVia.Common.Utilities.FileUtilities;
using ZalriVia.Geodesy;
using ZalriVia.Common.Logging;
using TorlaLin.Forms;
using TorlaLin.Forms.MainMenu;
using TorlaLin.ReadWriteClasses;
using UnityFx.Async;

namespace ZalriVia.ReadWriteClasses
{
    /// <summary>
    /// Summary description for ExcavatorSettingsIO.
    /// </summary>
    public partial class ExcavatorSettingsIO
    {
        /// <summary>
        /// Public and writable, unlike the readonly filter values below, so any holder of the
        /// instance can switch it at run time.
        /// </summary>
        public bool bLengthMeasurement = true;
        /// <summary>
        /// Readonly fields are fixed when the instance is built and keep their value for the life
        /// of the object.
        /// </summary>
        public readonly float fFilterConstantCalibration = 1f;

        /// <summary>
        /// Initial values come in pairs of a maximum variation and a filter constant; the next pair
        /// keeps separate values for the compass.
        /// </summary>
        public readonly float fMaxVariationInitialValue = 2000f;
        public readonly float fFilterConstantInitialValue = 0.05f;

        public readonly float fMaxVariationCompassInitialValue =  0.34906584f;
        public readonly float fFilterConstantInitialValueCompass = 0.1f;

        public TorlaLin.Forms.MainMenu.MainMenuForm mainMenuForm;

        public object sStringThatHasNoUse = "";

        public ZalriVia.MeasuringUnit MeasuringUnit;       // this is used read form the settings file
        private object[] objKeysFirstTimeDiggingSettingsCheck;
        private object[] objValuesFirstTimeDiggingSettingsCheck;
        private int iFirstTimeDiggingSettingsCounter;
        private const string sAntennaTypeEnum = "sAntennaTypeEnum";
        /// <summary>
        /// Each sub-path begins with a backslash and points into the ZalriVia_Update folder; the
        /// getters below return them unchanged, so callers prepend a base folder themselves.
        /// </summary>
        private const string sZalriViaExeSubPath = "\\ZalriVia_Update\\ZalriVia.exe";
        private const string sZalriViaProgramUpdateAssistantExeSubPath = "\\ZalriVia_Update\\ZalriViaProgramUpdateAssistant.exe";
        private const string sOpenNETCFDllSubPath = "\\ZalriVia_Update\\OpenNETCF.dll";
        private const string sCalriLioDllSubPath = "\\ZalriVia_Update\\dll";

        /// <summary>
        /// These caps size the preallocated name arrays below: 20 excavator slots and 20 bucket
        /// slots.
        /// </summary>
        private const int iMaxAllowableNumberOfMachines = 20;
        private const int iMaxAllowableNumberOfBuckets = 20;
        
        /// <summary>
        /// Both sensor counts are returned together by NumberOfPossibleSensors.
        /// </summary>
        private const int iNumberOfPossibleSensors = 8;
        private const int iMaxNumberOfSensorsInChain = 6;
        private const float fDiggingMeterEqualsPixels = 30f;
        
        private const int iDiggingBeltRoationPoint_X = 550;
        private const int iDiggingBeltRoationPoint_Y = 300;
        
        private const int iDiggingBucketTipRotation_X = 300;
        private const int iDiggingBucketTipRotation_Y = 300;
                
        private const int iDiggingExcavatorModelNumber = 0;
        
        /// <summary>
        /// Sentinel values share the -10000 magnitude across float and int, with a matching marker
        /// string; the float and string forms are public so other classes can compare returned
        /// values against them.
        /// </summary>
        private const bool bErrorEventTriggered = false;
        public const float fErrorEventTriggered = -10000.0F;
        private const int iErrorEventTriggered = -10000;
        public const string sErrorEventTriggered = "ErrorEventTriggered";

        /// <summary>
        /// Public, writable pixel coordinates with no range checks; they hold whatever the last
        /// caller stored.
        /// </summary>
        public int mousePixelPosition_X;
        public int mousePixelPosition_Y;
        
        
        /// <summary>
        /// Assigned only at the end of a successful excavator load, so a failed ReLoad leaves the
        /// previous file name in place.
        /// </summary>
        string sVALUE_DPS_CurrentExcavatorFileName;
        int iSensor_DPS_ArrayIndexNumber;

        /// <summary>
        /// The loader assigns this only when settingsHash has a CurrentExcavator entry, and it is
        /// the name handed to GetExcavatorFileNameAndIDnumber.
        /// </summary>
        public string sVALUE_DPS_CurrentExcavator;
        /// <summary>
        /// Preallocated defaults of 20, 8 and 20 empty slots. A successful load swaps each one for
        /// the array read from file, so afterwards their length is whatever was stored, not these
        /// caps.
        /// </summary>
        string[] saVALUE_DPS_NameAndNumberOfAllInstalledExcavators = new string[iMaxAllowableNumberOfMachines];
        string[] saVALUE_DPS_NameOfAllInstalledSensors = new string[iNumberOfPossibleSensors];
        string[] saVALUE_NameAndNumberOfAllBuckets = new string[iMaxAllowableNumberOfBuckets];

        /// <summary>
        /// Sensor type names; the getters below return these exact strings, so anything compared
        /// against them must match case and spelling.
        /// </summary>
        private const string sCoordinatorSensorString = "Coordinator";
        private const string sPitchRollCompassSensorString = "PitchRollCompassSensor";
        private const string sPitchRollSensorString = "PitchRollSensor";
        private const string sBoomSensorString = "BoomSensor";
        private const string sCompassSensorString = "CompassSensor";
        private const string sArmSensorString = "ArmSensor";
        private const string sArmLaserSensorString = "ArmLaserSensor";
        private const string sBucketSensorString = "BucketSensor";
        private const string sArticArmSensorString = "ArticArmSensor";
        private const string sArticBoomSensorString = "ArticBoomSensor";
        private const string sTiltBucketSensorString = "TiltBucketSensor";

        /// <summary>
        /// Status marker strings; each one is reached through a getter further down that returns it
        /// unchanged.
        /// </summary>
        private const string sNoExcavatorInstalled = "NoExcavatorInstalled";
        private const string sBucketNotCalibrated = "BucketNotCalibrated";
        private const string sSetLengthBucketTiltToBucketBolt = "SetLengthBucketTiltToBucketBolt";
        private const string sSetLengthBucketTiltToBucketTip = "SetLengthBucketTiltToBucketTip";
        private const string sSetLengthBucketSensorAngleBucketTilt ="SetLengthBucketSensorAngleBucketTilt";
        /// <summary>
        /// Public constants like this one can be read straight from the type, while the private
        /// ones are reachable only through their getters.
        /// </summary>
        public const string sSetTiltSensorDirectionSet = "sSetTiltSensorDirectionSet";
        private const string sSetBucketBottomCalibrated = "SetBucketBottomCalibrated";
        private const string sFirstAntenna1LengthNotSet = "FirstAntenna1LengthNotSet";
        private const string sDateTimeNotSet = "DateTimeNotSet";
        private const string sNoPositionSystemInstalled = "NoPositionSystemInstalled";
        public const string sAskIfAutoDialNtrip = "sAskIfAutoDialNtrip";
        private const string sNoCorrectionSetupSet = "NoCorrectionSetupSet";
        private const string sNoProjectionSet = "NoProjectionSet";
        private const string sSecondAntenna1LengthNotSet = "SecondAntenna1LengthNotSet";
        private const string sThirdAntenna1LengthNotSet = "ThirdAntenna1LengthNotSet";
        private const string sFirstAntenna2LengthNotSet = "FirstAntenna2LengthNotSet";
        private const string sSecondAntenna2LengthNotSet = "SecondAntenna2LengthNotSet";
        private const string sThirdAntenna2LengthNotSet = "ThirdAntenna2LengthNotSet";
        private const string sNoExcavatorDataExists = "NoExcavatorDataExists";
        private const string sNoBucketDataExists = "NoBucketDataExists";
        private const string sTurnHeightAlarmOff = "TurnHeightAlarmOff";
        private const string sHeightAlarmHeight = "HeightAlarmHeight";
        private const string sHeightAlarmHeightFromArm = "HeightAlarmHeightFromArm";
        private const string sHeightAlarmFirstBoomLength = "HeightAlarmFirstBoomLength";
        private const string sHeightAlarmSecondBoomLength = "HeightAlarmSecondBoomLength";
        private const string sHeightAlarmArticBoomLength = "HeightAlarmArticBoomLength";

        private const string sNoBucketExists = "NoBucketExists";
        private const string sSetDistanceFromBucketBack = "SetDistanceFromBucketBack";
        private const string sNoBuFrontLengthValue = "NoBuFrontLengthValue";
        private const string sNoWebLengthValue = "NoWebLengthValue";
        private const string sNoBuWidthLengthValue = "NoBuWidthLengthValue";

        private const string sPitchRollSensorNotCalibrated = "PitchRollSensorNotCalibrated";
        private const string sPitchRollCompassSensorNotCalibrated = "PitchRollCompassSensorNotCalibrated";

        /// <summary>
        /// The stored text differs from the member name here and in the next constant, so any match
        /// against them must use the constant, not a string spelled like the identifier.
        /// </summary>
        public const string InternalPitchRollSensorNotCalibrated = "publicPitchRollSensorNotCalibrated";

        public const string AskInternalPitchRollSensorDirectionNotCalibrated = "AskpublicPitchRollSensorDirectionNotCalibrated";

        public const string GNSSLogoFacingNotSet = "GNSSLogoFacingNotSet";
        public const string GNSSConnectorFacingNotSet = "GNSSConnectorFacingNotSet";
        public const string GNSSTemporarilyMounted = "GNSSTemporarilyMounted";

        public const string PermanentlyInstalledBuiltInSensorForm = "PermanentlyInstalledBuiltInSensorForm";

        private const string sBoomSensorNotCalibrated = "BoomSensorNotCalibrated";
        private const string sTiltBucketSensorNotCalibrated = "TiltBucketSensorNotCalibrated";
        private const string sSetPlacementTiltSensor = "SetPlacementTiltSensor";
        private const string sArticBoomSensorNotCalibrated = "ArticBoomSensorNotCalibrated";
        private const string sArmSensorNotCalibrated = "ArmSensorNotCalibrated";
        private const string sArmLaserSensorNotCalibrated = "ArmLaserSensorNotCalibrated";
        private const string sFirstArmLaserLengthNotSet = "FirstArmLaserLengthNotSet";
        private const string sSecondArmLaserLengthNotSet = "SecondArmLaserLengthNotSet";
        private const string sArmLaserLengthsNotSet = "ArmLaserLengthsNotSet";
        private const string sArticArmSensorNotCalibrated = "ArticArmSensorNotCalibrated";
        private const string sBucketSensorNotCalibrated = "BucketSensorNotCalibrated";
        private const string sNoBoomSensorInSystem = "NoBoomSensorInSystem";
        private const string sNoArticBoomSensorInSystem = "NoArticBoomSensorInSystem";
        private const string sNoArmSensorInSystem = "NoArmSensorInSystem";
        private const string sNoArticArmSensorInSystem = "NoArticArmSensorInSystem";
        private const string sNoBucketSensorInSystem = "NoBucketSensorInSystem";

        /// <summary>
        /// Placeholder excavator name. It is written as CurrentExcavator, as the first installed
        /// excavator, and as the excavator name of any excavator table built from defaults.
        /// </summary>
        internal const string sTemporaryExcavatorNameString = "TemporaryExcavatorNameAlexTesterGLI678543";

        /// <summary>
        /// Table read from ZalriVia_Settings.dat; the excavator table below is loaded only after
        /// this one succeeds and yields a current excavator.
        /// </summary>
        private Hashtable settingsHash;
        /// <summary>
        /// Table for the current excavator's own file; it is replaced by a default table whenever
        /// that file is missing or GetHashtable returns null for it.
        /// </summary>
        private Hashtable hashtableForCurrentExvacator;
        /// <summary>
        /// Filled by reference by GetExcavatorFileNameAndIDnumber, together with the file name.
        /// </summary>
        private int iExcavatorIDnumber;
        private int iBucketIDnumber;

        /// <summary>
        /// Computed once per instance from StartupPaths.ZalriViaFolder; the trailing backslash lets
        /// a file or folder name be appended directly.
        /// </summary>
        public String GetProjectsFolderPath { get; } = $"{ZalriVia.Common.Utilities.FileUtilities.StartupPaths.ZalriViaFolder}\\Startup\\Priderio\\Data\\";
        public readonly String BucketSensorPlacementControlArm = "BucketSensorPlacementControlArm";
        public readonly String BucketSensorPlacementDirectlyOnBucket = "BucketSensorPlacementDirectlyOnBucket";

        /// <summary>
        /// Unlike the constants above, these markers are writable public fields, so their value can
        /// change per instance.
        /// </summary>
        public String TwoDNotChecked = "TwoDNotChecked";
        public String sRadiusCheckedNotSet = "sRadiusCheckedNotSet";
        public String sCoordinateControlledNotSet = "sCoordinateControlledNotSet";
        public String sRotationSensorNotCalibrated = "sRotationSensorNotCalibrated";

        /// <summary>
        /// Direction labels exposed through SensorDirectionNormal and SensorDirectionReverse.
        /// </summary>
        private string sSensorDirectionNormal = "Normal";
        private string sSensorDirectionReverse = "Reverse";

        /// <summary>
        /// The update sub-path getters return their constants unchanged, leading backslash
        /// included.
        /// </summary>
        public string GetZalriViaExeSubPath
        {
            get
            {
                return sZalriViaExeSubPath;
            }
        }

        public string GetZalriViaProgramUpdateAssistantExeSubPath
        {
            get
            {
                return sZalriViaProgramUpdateAssistantExeSubPath;
            }
        }

        public string GetOpenNETCFDllSubPath
        {
            get
            {
                return sOpenNETCFDllSubPath;
            }
        }

        public string GetCalriLioDllSubPath
        {
            get
            {
                return sCalriLioDllSubPath;
            }
        }

        /// <summary>
        /// These expose the caps that sized the excavator and bucket name arrays when the instance
        /// was built.
        /// </summary>
        public int MaxAllowableNumberOfMachines
        {
            get
            {
                return iMaxAllowableNumberOfMachines;
            }
        }

        public int MaxAllowableNumberOfBuckets
        {
            get
            {
                return iMaxAllowableNumberOfBuckets;
            }
        }

        /// <summary>
        /// Returns a new two-element array on each call: index 0 is the number of possible sensors
        /// and index 1 the maximum in a chain, which gives {8, 6}.
        /// </summary>
        public int[] NumberOfPossibleSensors()
        {
            return new int[] { iNumberOfPossibleSensors, iMaxNumberOfSensorsInChain };
        }

        /// <summary>
        /// Each sensor getter returns its private constant, so every spelling is kept in one place.
        /// </summary>
        public string CoordinatorSensorString
        {
            get{
                return sCoordinatorSensorString;
            }
        }
        public string PitchRollCompassSensorString
        {
            get{
                return sPitchRollCompassSensorString;
            }
        }
        public string PitchRollSensorString
        {
            get{
                return sPitchRollSensorString;
            }
        }
        public string BoomSensorString
        {
            get{
                return sBoomSensorString;
            }
        }
        
        public string CompassSensorString
        {
            get{
                return sCompassSensorString;
            }
        }
        
        public string ArmSensorString
        {
            get{
                return sArmSensorString;
            }
        }
        public string ArmLaserSensorString
        {
            get
            {
                return sArmLaserSensorString;
            }
        }
        public string BucketSensorString
        {
            get{
                return sBucketSensorString;
            }
        }

        public string ArticArmSensorString
        {
            get
            {
                return sArticArmSensorString;
            }
        }
        
        public string ArticBoomSensorString
        {
            get
            {
                return sArticBoomSensorString;
            }
        }
        
        public string TiltBucketSensorString
        {
            get{
                return sTiltBucketSensorString;
            }
        }

        /// <summary>
        /// Digging mode names are literals inside each getter rather than constants, so each value
        /// appears only in its getter.
        /// </summary>
        public string DiggingModeLevelDigging
        {
            get{
                return "LevelDigging";
            }
        }
       
        public string DiggingModeTrenchDigging
        {
            get{
                return "TrenchDigging";
            }
        }

        public string DiggingModeSingleGradeDigging
        {
            get{
                return "SingleGradeDigging";
            }
        }

        public string DiggingModeDualGradeDigging
        {
            get{
                return "DualGradeDigging";
            }
        }
        
        public string DiggingModeProfileDigging
        {
            get{
                return "ProfileDigging";
            }
        }

		public string DiggingModeCanalDigging
        {
		    get{
                return "CanalDigging";
            }
        }

        public string DiggingModeWallDigging
        {
            get{
                return "WallDigging";
            }
        }

        public string DiggingModeBucketDefinedDigging
        {
            get{
                return "BucketDefinedDigging";
            }
        }
        
        /// <summary>
        /// Unlike the other modes, this value keeps the DiggingMode prefix: it returns
        /// DiggingModeTrenchWithOffset, while DiggingModeTrenchDigging returns TrenchDigging.
        /// </summary>
        public string DiggingModeTrenchWithOffset
        {
            get{
                return "DiggingModeTrenchWithOffset";
            }
        }

        /// <summary>
        /// Reference mode labels, fixed literals like the digging modes.
        /// </summary>
        public string DiggingReferenceModeLaser
        {
            get{
                return "ReferenceLaser";
            }
        }
        
        public string DiggingReferenceModeBucket
        {
            get{
                return "ReferenceBucket";
            }
        }

        /// <summary>
        /// Display option labels; each getter returns a fixed literal.
        /// </summary>
        public string DiggingSettingsFocusExcavatorString
        {
            get
            {
                return "FocusExcavator";
            }
        }

        public string DiggingSettingsFocusBucketString
        {
            get
            {
                return "FocusBucket";
            }
        }
        
        public string DiggingSettingsChangeColorOnlyBucketString
        {
            get
            {
                return "ChangeColorOnlyBucket";
            }
        }
        public string DiggingSettingsChangeColorNotAtAllString
        {
            get
            {
                return "ChangeColorNotAtAll";
            }
        }
        public string DiggingSettingsChangeColorWholeExcavatorString
        {
            get
            {
                return "ChangeColorWholeExcavator";
            }
        }
        /// <summary>
        /// These two return their own property names as values.
        /// </summary>
        public string DiggingSettingsNormalScreen
        {
            get
            {
                return "DiggingSettingsNormalScreen";
            }
        }
        public string DiggingSettingsSplitScreen
        {
            get
            {
                return "DiggingSettingsSplitScreen";
            }
        }
        
        public string DiggingSettingsChangeBackGroundColorString
        {
            get
            {
                return "ChangeBackGroundColor";
            }
        }

        public string DiggingSettingsDoNotChangeBackGroundColorString
        {
            get
            {
                return "DoNotChangeBackGroundColor";
            }
        }
        
        /// <summary>
        /// The getters from here down expose the private status markers declared above, one
        /// property per constant.
        /// </summary>
        public string NoExcavatorInstalled
        {
            get
            {
                return sNoExcavatorInstalled;
            }
        }
        
        public string BucketNotCalibrated
        {
            get
            {
                return sBucketNotCalibrated;
            }
        }
        
        public string SetLengthBucketTiltToBucketBolt
        {
            get{
                return sSetLengthBucketTiltToBucketBolt;
            }
        }
        public string SetLengthBucketTiltToBucketTip
        {
            get{
                return sSetLengthBucketTiltToBucketTip;
            }
        }
        public string SetLengthBucketSensorAngleBucketTilt
        {
            get
            {
                return sSetLengthBucketSensorAngleBucketTilt;
            }
        }
        public string SetBucketBottomCalibrated
        {
            get
            {
                return sSetBucketBottomCalibrated;
            }
        }
        public string FirstAntenna1LengthNotSet
        {
            get
            {
                return sFirstAntenna1LengthNotSet;
            }
        }
        public string DateTimeNotSet
        {
            get
            {
                return sDateTimeNotSet;
            }
        }
        public string NoPositionSystemInstalled
        {
            get
            {
                return sNoPositionSystemInstalled;
            }
        }

        public string NoCorrectionSetupSet
        {
            get
            {
                return sNoCorrectionSetupSet;
            }
        }
        
        public string NoProjectionSet
        {
            get
            {
                return sNoProjectionSet;
            }
        }

        public string SecondAntenna1LengthNotSet
        {
            get
            {
                return sSecondAntenna1LengthNotSet;
            }
        }
        public string ThirdAntenna1LengthNotSet
        {
            get
            {
                return sThirdAntenna1LengthNotSet;
            }
        }
        public string FirstAntenna2LengthNotSet
        {
            get
            {
                return sFirstAntenna2LengthNotSet;
            }
        }
        public string SecondAntenna2LengthNotSet
        {
            get
            {
                return sSecondAntenna2LengthNotSet;
            }
        }
        public string ThirdAntenna2LengthNotSet
        {
            get
            {
                return sThirdAntenna2LengthNotSet;
            }
        }
        public string NoExcavatorDataExists
        {
            get
            {
                return sNoExcavatorDataExists;
            }
        }
        public string NoBucketDataExists
        {
            get
            {
                return sNoBucketDataExists;
            }
        }

        public string TurnHeightAlarmOff
        {
            get
            {
                return sTurnHeightAlarmOff;
            }
        }
        public string HeightAlarmHeight
        {
            get
            {
                return sHeightAlarmHeight;
            }
        }

        public string HeightAlarmHeightFromArm
        {
            get
            {
                return sHeightAlarmHeightFromArm;
            }
        }
        public string HeightAlarmFirstBoomLength
        {
            get
            {
                return sHeightAlarmFirstBoomLength;
            }
        }
        public string HeightAlarmSecondBoomLength
        {
            get
            {
                return sHeightAlarmSecondBoomLength;
            }
        }
        public string HeightAlarmArticBoomLength
        {
            get
            {
                return sHeightAlarmArticBoomLength;
            }
        }      
        public string NoBucketExists
        {
            get
            {
                return sNoBucketExists;
            }
        }
        public string SetDistanceFromBucketBack
        {
            get
            {
                return sSetDistanceFromBucketBack;
            }
        }
        public string NoBuFrontLengthValue
        {
            get
            {
                return sNoBuFrontLengthValue;
            }
        }
        public string NoWebLengthValue
        {
            get
            {
                return sNoWebLengthValue;
            }
        }
        public string NoBuWidthLengthValue
        {
            get
            {
                return sNoBuWidthLengthValue;
            }
        }
        public string PitchRollSensorNotCalibrated
        {
            get
            {
                return sPitchRollSensorNotCalibrated;
            }
        }
        public string PitchRollCompassSensorNotCalibrated
        {
            get
            {
                return sPitchRollCompassSensorNotCalibrated;
            }
        }
        public string BoomSensorNotCalibrated
        {
            get
            {
                return sBoomSensorNotCalibrated;
            }
        }
        public string TiltBucketSensorNotCalibrated
        {
            get
            {
                return sTiltBucketSensorNotCalibrated;
            }
        }  
        public string SetPlacementTiltSensor
        {
            get
            {
                return sSetPlacementTiltSensor;
            }
        }  
        public string ArticBoomSensorNotCalibrated
        {
            get
            {
                return sArticBoomSensorNotCalibrated;
            }
        }  
        public string ArmSensorNotCalibrated
        {
            get
            {
                return sArmSensorNotCalibrated;
            }
        }
        public string ArmLaserSensorNotCalibrated
        {
            get
            {
                return sArmLaserSensorNotCalibrated;
            }
        }
        public string FirstArmLaserLengthNotSet
        {
            get
            {
                return sFirstArmLaserLengthNotSet;
            }
        }
        public string SecondArmLaserLengthNotSet
        {
            get
            {
                return sSecondArmLaserLengthNotSet;
            }
        }
        public string ArmLaserLengthsNotSet
        {
            get
            {
                return sArmLaserLengthsNotSet;
            }
        }
        public string ArticArmSensorNotCalibrated
        {
            get
            {
                return sArticArmSensorNotCalibrated;
            }
        }
        public string BucketSensorNotCalibrated
        {
            get
            {
                return sBucketSensorNotCalibrated;
            }
        }
        public string NoBoomSensorInSystem
        {
            get
            {
                return sNoBoomSensorInSystem;
            }
        }
        public string NoArticBoomSensorInSystem
        {
            get
            {
                return sNoArticBoomSensorInSystem;
            }
        }
        public string NoArmSensorInSystem
        {
            get
            {
                return sNoArmSensorInSystem;
            }
        }
        public string NoArticArmSensorInSystem
        {
            get
            {
                return sNoArticArmSensorInSystem;
            }
        }
        public string NoBucketSensorInSystem
        {
            get
            {
                return sNoBucketSensorInSystem;
            }
        }
        /// <summary>
        /// Gives public access to the internal placeholder name, so code outside the assembly can
        /// recognise the placeholder excavator.
        /// </summary>
        public string TemporaryExcavatorNameString
        {
            get
            {
                return sTemporaryExcavatorNameString;
            }
        }
        public string SensorDirectionNormal
        {
            get
            {
                return sSensorDirectionNormal;
            }
        }
        public string SensorDirectionReverse
        {
            get
            {
                return sSensorDirectionReverse;
            }
        }
        
        /// <summary>
        /// Loading starts at construction, and the result goes to the shared success flag, not to
        /// an exception. A failed load still gives a usable instance, so callers should check
        /// ZalriViaSettingsDatOK and CurrentExcavatorHashtableOK.
        /// </summary>
        public ExcavatorSettingsIO()
        {
            // The flag is a static field passed by ref, so every instance writes its load result
            // into the same storage, and a later construction or ReLoad replaces the earlier
            // result.
            this.InitializeHashtableCode(ref ExcavatorSettingsIO.bOperationSuccessful);
        }
        
        /// <summary>
        /// Re-runs the whole load on this instance. File contents replace settingsHash,
        /// hashtableForCurrentExvacator and the cached name arrays, and a file that is missing by
        /// now is recreated with defaults.
        /// </summary>
        public void ReLoad()
        {
            this.InitializeHashtableCode(ref bOperationSuccessful);            
        }
        
        private const int iNrOfSensorLogEntriesBeforeStoringToDisk = 3;
        bool bSensorLog_MarkStartOfNewLogSequence = false;

        public bool ProgramHasBeenRestarted
        {
            get;
            set;
        }

        /// <summary>
        /// Covers only the settings file step: it is set from the flag right after
        /// ZalriVia_Settings.dat is stored or read.
        /// </summary>
        public bool ZalriViaSettingsDatOK
        {
            get;
            set;
        }

        /// <summary>
        /// Assigned only on paths that reach the excavator file; if the settings step fails or the
        /// current excavator cannot be resolved, it keeps its earlier value.
        /// </summary>
        public bool CurrentExcavatorHashtableOK
        {
            get;
            set;
        }

        string[] sSensorLogEntries = new string[0];
        string sSensorLog_Message = "";
        string sSensorLog_AssemblyVersion = "";
        
        private const int iMaxNumberOfDeletedSensorsToStoreOnDisk = 5;
        string sEnableCompassFileName= "bEnableCompass";



        #region ZalriVia / DigPorter Path versions

        /// <summary>
        /// This is the same folder InitializeHashtableCode uses for every file it checks, reads or
        /// creates.
        /// </summary>
        public string GetTopLevelFolderPath
        {
            get
            {
                return TorlaLin.ReadWriteClasses.HashTableHandler.ZalriViaFolderPath;
            }
        }

        /// <summary>
        /// Settings file for the whole program, kept in the ZalriVia folder. It holds the current
        /// excavator and the installed machine and sensor lists.
        /// </summary>
        public string ZalriViaSettingsFileName
        {
            // A bare file name; InitializeHashtableCode appends it to
            // HashTableHandler.ZalriViaFolderPath.
            get
            {
                return "ZalriVia_Settings.dat";
            }
        }

        /// <summary>
        /// Fixed file names for excavator slots one through eight; like the settings file, they are
        /// bare names with no folder.
        /// </summary>
        public string Excavator1FileName
        {
            get
            {
                return "Excavator1.dat";
            }
        }

        public string Excavator2FileName
        {
            get
            {
                return "Excavator2.dat";
            }
        }
 
        public string Excavator3FileName
        {
            get
            {
                return "Excavator3.dat";
            }
        }
                
        public string Excavator4FileName
        {
            get
            {
                return "Excavator4.dat";
            }
        }
        
        public string Excavator5FileName
        {
            get
            {
                return "Excavator5.dat";
            }
        }
        
        public string Excavator6FileName
        {
            get
            {
                return "Excavator6.dat";
            }
        }
        
        public string Excavator7FileName
        {
            get
            {
                return "Excavator7.dat";
            }
        }
        
        public string Excavator8FileName
        {
            get
            {
                return "Excavator8.dat";
            }
        }

        /// <summary>
        /// Key string for the MadgwickBeta value, kept as one constant so every read and write uses
        /// the same spelling.
        /// </summary>
        private const string _madgwickBetaKey = "MadgwickBeta";
        
        /// <summary>
        /// Loads ZalriVia_Settings.dat, or creates it with defaults on first start, then loads the
        /// file of the current excavator, or creates it with defaults. The flag passed by ref ends
        /// true only when both tables load and the current excavator's table has the bucket list
        /// key. Every failure path sets it false and returns, and any exception is caught and turns
        /// into false, so callers must check the flag rather than expect a throw.
        /// </summary>
        private void InitializeHashtableCode(ref bool bOperationSuccessful)
        {
            try
            {
                string sFileName = "";
                // CreateDirectory does nothing when the folder already exists, so this ensures the
                // File.Exists checks and any store below work against an existing folder.
                System.IO.Directory.CreateDirectory(HashTableHandler.ZalriViaFolderPath);
                
                // Starts true before the settings step; the calls below take it by ref, and every
                // failing branch sets it false before returning.
                bOperationSuccessful = true;
            
                // GO TO DEFAULT SETTINGS
                {
                    // The file name is appended to the folder path with no separator added, so the
                    // folder path must already end in one.
                    if (System.IO.File.Exists(HashTableHandler.ZalriViaFolderPath + ZalriViaSettingsFileName) == false)
                    {
                        // First start: a fresh table gets defaults of metres, English, an empty
                        // exception list, the first-time flag set true, the placeholder excavator
                        // and the installed lists.
                        settingsHash = new Hashtable();
                        settingsHash.Add("CurrentExcavator", sTemporaryExcavatorNameString);

                        settingsHash.Add("DiggingMeasuringUnit.txt", ZalriVia.MeasuringUnit.Meters);
                        MeasuringUnit1 = ZalriVia.MeasuringUnit.Meters;

                        // Language and unit defaults are stored as enum values, not as strings.
                        settingsHash.Add("DiggingLanguage.txt", AvailableLanguages.English);
                        settingsHash.Add("DiggingUnhandledExceptions.txt", new string[]{});
                        settingsHash.Add("DiggingFirstTimeEver.txt", true);
                        

                        // Slot 0 gets the placeholder so the installed list contains the current
                        // excavator, and the other 19 slots stay null. The table holds a reference
                        // to this array, not a copy, and the same goes for the sensor array below.
                        saVALUE_DPS_NameAndNumberOfAllInstalledExcavators[0] = sTemporaryExcavatorNameString;
                        settingsHash.Add("NameAndNumberOfAllInstalledExcavators", saVALUE_DPS_NameAndNumberOfAllInstalledExcavators);
                        
                        settingsHash.Add("NameOfAllInstalledSensors", saVALUE_DPS_NameOfAllInstalledSensors);
                        
                        // The defaults are written out at once; whatever StoreHashtable leaves in
                        // the flag becomes ZalriViaSettingsDatOK.
                        this.StoreHashtable(settingsHash, ZalriViaSettingsFileName, ref bOperationSuccessful);
                        
                        ZalriViaSettingsDatOK = bOperationSuccessful;
                        // MeasuringUnit is refreshed from ReadMeasuringUnit on both branches,
                        // after settingsHash has been assigned.
                        MeasuringUnit = ReadMeasuringUnit();
                    }
                    else
                    {
                        // Existing file: the table is read back, and the flag carries the outcome
                        // of that read.
                        settingsHash = this.GetHashtable(ZalriViaSettingsFileName, ref bOperationSuccessful);
                        ZalriViaSettingsDatOK = bOperationSuccessful;
                        MeasuringUnit = ReadMeasuringUnit();
                    }
                }

                // The excavator step runs only if the settings step succeeded; otherwise the
                // method ends with the flag false.
                if (bOperationSuccessful == true)
                {
                    if (settingsHash.Contains("CurrentExcavator"))
                    {
                        sVALUE_DPS_CurrentExcavator = ZalriVia_ConvertClass.ToString(settingsHash["CurrentExcavator"]);                      
                        

                        // Console output only when DebuggingToggler.bDEBUG_InitHash is true; the
                        // debug blocks never change the flag or the loaded tables.
                        if (DebuggingToggler.bDEBUG_InitHash == true)
                        {
                            Console.WriteLine("\nInitializeHashtableCode(): sVALUE_DPS_CurrentExcavator = " + sVALUE_DPS_CurrentExcavator);
                        }

                        if (settingsHash.Contains("NameAndNumberOfAllInstalledExcavators"))
                        {
                            // A stored value that is not a string array makes this cast throw, and
                            // the catch below turns that into a false flag.
                            saVALUE_DPS_NameAndNumberOfAllInstalledExcavators = (string[])settingsHash["NameAndNumberOfAllInstalledExcavators"];
                            
                            if (DebuggingToggler.bDEBUG_InitHash)
                            {
                                if (saVALUE_DPS_NameAndNumberOfAllInstalledExcavators == null)
                                {
                                    Console.WriteLine("\nInitializeHashtableCode() set 'saVALUE_DPS_NameAndNumberOfAllInstalledExcavators' = null");
                                }
                                else
                                {
                                    Console.WriteLine("\nInitializeHashtableCode() set 'saVALUE_DPS_NameAndNumberOfAllInstalledExcavators' unlike null");
                                }
                            }

                            // Overwrites the flag with the lookup result. On success, sFileName
                            // and iExcavatorIDnumber have been filled by reference; on failure,
                            // control goes to the branch that still refreshes the sensor list.
                            bOperationSuccessful = GetExcavatorFileNameAndIDnumber(sVALUE_DPS_CurrentExcavator, ref sFileName, ref iExcavatorIDnumber);                            
                            
                            if (bOperationSuccessful == true)
                            {
                                if (DebuggingToggler.bDEBUG_InitHash == true)
                                {
                                    Console.WriteLine("\nInitializeHashtableCode(): GetExcavatorFileNameAndIDnumber() successful. iExcavatorIDnumber = " + iExcavatorIDnumber.ToString());
                                }

                                // A missing excavator file is created from defaults, which also
                                // leaves hashtableForCurrentExvacator non-null for the bucket
                                // check below.
                                if (System.IO.File.Exists(HashTableHandler.ZalriViaFolderPath + sFileName) == false)
                                {
                                    if (DebuggingToggler.bDEBUG_InitHash == true)
                                    {
                                        Console.WriteLine("\nInitializeHashtableCode(): 'ExcavatorX.dat' does not exist. Creating 'hashtableForCurrentExvacator' with default settings. 'sFileName' =" + sFileName);
                                    }
                                    
                                    CreateAndStoreHashTableForCurrentExcavatorWithDefaultSettings(sFileName, ref bOperationSuccessful);
                                    CurrentExcavatorHashtableOK = bOperationSuccessful;
                                }
                                else
                                {
                                    if (DebuggingToggler.bDEBUG_InitHash == true)
                                    {
                                        Console.WriteLine("\nInitializeHashtableCode(): Retrieving 'hashtableForCurrentExvacator' from fileMetaData =" + HashTableHandler.ZalriViaFolderPath + sFileName);
                                    }
                                    
                                    
                                    // When GetHashtable returns null, a default table takes its
                                    // place and is stored under the same file name, so the flag
                                    // then reflects that store rather than the read.
                                    hashtableForCurrentExvacator = this.GetHashtable(sFileName, ref bOperationSuccessful);
                                    if (hashtableForCurrentExvacator == null)
                                    {
                                        CreateAndStoreHashTableForCurrentExcavatorWithDefaultSettings(sFileName, ref bOperationSuccessful);
                                    }

                                    // CurrentExcavatorHashtableOK is updated here and also
                                    // when the file was created from scratch above.
                                    CurrentExcavatorHashtableOK = bOperationSuccessful;
                                }

                                // From here on the flag reflects the excavator file step; a false
                                // value stops the method before any cached name changes.
                                if(bOperationSuccessful == true)
                                {
                                    // The file name is remembered only now, so it always refers to
                                    // a table that was loaded or stored.
                                    sVALUE_DPS_CurrentExcavatorFileName = sFileName;                                
                                    
                                    if(settingsHash.Contains("NameOfAllInstalledSensors"))
                                    {
                                        // Same cast rule as the excavator list: a wrong type
                                        // throws and ends in a false flag.
                                        saVALUE_DPS_NameOfAllInstalledSensors = (string[])settingsHash["NameOfAllInstalledSensors"];
                                        if (DebuggingToggler.bDEBUG_InitHash == true)
                                        {
                                            Console.WriteLine("\nInitializeHashtableCode(): 'saVALUE_DPS_NameOfAllInstalledSensors' updated .-.");
                                        }
                                        
                                        
                                        /* LOAD NUMBER OF ALL BUCKETS */
                                        
                                        
                                        if(hashtableForCurrentExvacator.Contains(HashtableKeyConstants.sKEY_NameAndNumberOfAllBuckets))
                                        {
                                            // Success needs only the bucket key to be present: a
                                            // null stored array still ends the method true, and
                                            // the field then holds null. A default excavator table
                                            // always has this key, so a freshly created file
                                            // passes this check.
                                            saVALUE_NameAndNumberOfAllBuckets = (string[])hashtableForCurrentExvacator[HashtableKeyConstants.sKEY_NameAndNumberOfAllBuckets];
                                            
                                            if (DebuggingToggler.bDEBUG_InitHash)
                                            {
                                                if (saVALUE_NameAndNumberOfAllBuckets == null)
                                                {
                                                    Console.WriteLine("\nInitializeHashtableCode() set 'saVALUE_NameAndNumberOfAllBuckets = null'. Returning 'true' anyway.");
                                                }
                                                else
                                                {
                                                    Console.WriteLine("\nInitializeHashtableCode() completed successfully. Returning 'true'");
                                                }
                                            }
                                            
                                            bOperationSuccessful = true;
                                            return;
                                        }
                                        else
                                        {
                                            if (DebuggingToggler.bDEBUG_InitHash == true)
                                            {
                                                Console.WriteLine("\nInitializeHashtableCode(): 'sKEY_NameAndNumberOfAllBuckets' does not exist in 'hashtableForCurrentExvacator'");
                                            }
                                            
                                            // A loaded excavator table without the bucket key
                                            // fails the whole load, even though
                                            // CurrentExcavatorHashtableOK was already set true
                                            // above.
                                            bOperationSuccessful = false;
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        if (DebuggingToggler.bDEBUG_InitHash == true)
                                        {
                                            Console.WriteLine("\nInitializeHashtableCode(): 'sKEY_DPS_NameOfAllInstalledSensors' does not exist in 'settingsHash'");
                                        }
                                        
                                        bOperationSuccessful = false;
                                        return;
                                    }
                                }
                                else
                                {
                                    bOperationSuccessful = false;
                                    return;
                                }
                            }
                            else
                            {
                                if (DebuggingToggler.bDEBUG_InitHash == true)
                                {
                                    Console.WriteLine("\nInitializeHashtableCode(): ¤ ¤ 'sVALUE_DPS_CurrentExcavator' does not exist in 'saVALUE_DPS_NameAndNumberOfAllInstalledExcavators' => No Excavators installed");
                                }

                                if (DebuggingToggler.bDEBUG_InitHash == true)
                                {
                                    Console.WriteLine("\nInitializeHashtableCode(): ¤ ¤ Trying to update 'saVALUE_DPS_NameOfAllInstalledSensors' anyway... ");
                                }
                                
                                // The sensor list is still refreshed when the current excavator
                                // cannot be resolved, so callers keep a current sensor list even
                                // though the flag ends false.
                                if (settingsHash.Contains("NameOfAllInstalledSensors"))
                                {
                                    if (DebuggingToggler.bDEBUG_InitHash == true)
                                    {
                                        Console.WriteLine("\nInitializeHashtableCode(): ¤ ¤ settingsHash.Contains(sKEY_DPS_NameOfAllInstalledSensors)");
                                    }
                                    saVALUE_DPS_NameOfAllInstalledSensors = (string[])settingsHash["NameOfAllInstalledSensors"];
                                }
                                else if (DebuggingToggler.bDEBUG_InitHash == true)
                                {
                                    Console.WriteLine("\nInitializeHashtableCode(): ¤ ¤ 'sKEY_DPS_NameOfAllInstalledSensors' does not exist in 'settingsHash'");
                                }
                                
                                bOperationSuccessful = false;
                                return;
                            }                            
                        }
                        else
                        {
                            // Reached when settingsHash has CurrentExcavator but no installed
                            // excavator list.
                            if (DebuggingToggler.bDEBUG_InitHash == true)
                            {
                                Console.WriteLine("\nInitializeHashtableCode(): The Key does not exist this is an Excepiton");
                            }
                            
                            bOperationSuccessful = false;
                            return;
                        }
                    }
                    else
                    {
                        // Reached when settingsHash has no CurrentExcavator key at all.
                        if (DebuggingToggler.bDEBUG_InitHash == true)
                        {
                            Console.WriteLine("\nInitializeHashtableCode(): The Key does not exist this is an Excepiton");
                        }
                        
                        bOperationSuccessful = false;
                        return;
                    }
                }
                else
                {
                    if (DebuggingToggler.bDEBUG_InitHash == true)
                    {
                        Console.WriteLine("\nInitializeHashtableCode(): Exception retrieving 'settingsHash'");
                    }
                    
                    // On this path neither the excavator table nor any cached name array is
                    // touched.
                    bOperationSuccessful = false;
                }
            }
            catch (Exception e)
            {
                // Any exception thrown above, such as an invalid cast or an exception from the
                // file calls, ends here and only sets the flag false; details reach the console
                // only when the debug toggle is on.
                if (DebuggingToggler.bDEBUG_InitHash == true)
                {
                    Console.WriteLine("\nInitializeHashtableCode(): Exception");                
                    Console.WriteLine(e.ToString());
                }
                e.ToString();
                
                bOperationSuccessful = false;
            }
        }

        /// <summary>
        /// Builds the smallest excavator table the loader accepts: the placeholder name, plus the
        /// bucket list under the exact key that InitializeHashtableCode checks.
        /// </summary>
        private void CreateAndStoreHashTableForCurrentExcavatorWithDefaultSettings(string sFileName, ref bool bOperationSuccessful)
        {
            // The field is replaced before storing, so it is non-null afterwards even if
            // StoreHashtable fails.
            hashtableForCurrentExvacator = new Hashtable();
            hashtableForCurrentExvacator.Add(HashtableKeyConstants.sKEY_ExcavatorName_whose_VALUE_is_string, sTemporaryExcavatorNameString);
            // The bucket array is whatever the field holds at call time: 20 empty slots on first
            // construction, or the array kept from an earlier load on ReLoad.
            hashtableForCurrentExvacator.Add(HashtableKeyConstants.sKEY_NameAndNumberOfAllBuckets, saVALUE_NameAndNumberOfAllBuckets);

            // The store outcome is the only thing written to the flag, so callers read it to learn
            // whether the default table was stored.
            this.StoreHashtable(hashtableForCurrentExvacator, sFileName, ref bOperationSuccessful);
        }

        #endregion

        private string sKEY_BucketName;
    }
}
