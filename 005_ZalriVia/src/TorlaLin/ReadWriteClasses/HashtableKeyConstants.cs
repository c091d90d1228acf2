/*
 * Holds the string keys that other code uses to read and write values in hashtables, grouped by
 * region into app settings and DPS settings. Every member is a string; most are public
 * compile-time constants, two are private, and two are public static fields. Because the keys are
 * matched by exact string value, editing a value means data saved under the old string will no
 * longer be found under the new one. Values that must share one hashtable need to stay distinct,
 * or one entry would overwrite another.
 */
namespace TorlaLin.ReadWriteClasses
{
    /// <summary>
    /// Contains all key constants used to read and write to hashtables used by different objects
    /// </summary>
    public static class HashtableKeyConstants
    {
        #region App Related Settings
        //Changes made to system? (Should they be backed up?)
        public const string sKEY_DPS_DiggingChangesMadeToSystemThatShouldBeBackedupFileName = "sKEY_DPS_DiggingChangesMadeToSystemThatShouldBeBackedupFileName";


        //ZalriVia Office Password OR Install Code field stored in clear text
        public const string sKEY_DPS_DiggingDPOfficePasswordFileName = "sKEY_DPS_DiggingDPOfficePasswordFileName";

        //ZalriVia Office Username OR Sensor Code field stored in clear text
        public const string sKEY_DPS_DiggingDPOfficeUsernameFileName = "sKEY_DPS_DiggingDPOfficeUsernameFileName";

        //ZalriVia Office connection setting
        public const string sKEY_DPS_DiggingDPOfficeAutoConnectFileName = "sKEY_DPS_DiggingDPOfficeAutoConnectFileName";

        //Is the Kuura Client on?
        public const string sKEY_DPS_DiggingKuuraClientFileName = "sKEY_DPS_DiggingKuuraClientFileName";

        /// <summary>
        /// In this region each value repeats its field name exactly. Renaming the field with a
        /// refactoring tool leaves the stored key unchanged unless the string literal is edited to
        /// match.
        /// </summary>
        public const string sKEY_DPS_DiggingShowExcavatorIn3DFileName = "sKEY_DPS_DiggingShowExcavatorIn3DFileName";

        /// <summary>
        /// The laser reference type and high contrast keys follow the same rule as the keys above:
        /// the value is identical to the field name.
        /// </summary>
        public const string sKEY_DPS_DiggingTypeOfLaserReferenceFileName = "sKEY_DPS_DiggingTypeOfLaserReferenceFileName";
        public const string sKEY_DPS_DiggingHighContrastFileName = "sKEY_DPS_DiggingHighContrastFileName";

        // Settings for Great Britain
        public const string sKEY_DPS_GridArrayGreatBritain = "sKEY_DPS_GridArrayGreatBritain";
        /// <summary>
        /// This is paired with the grid array key above. The pair differs only by the Current or
        /// GridArray part of the name, a pattern repeated for the X/Y entry keys and the per-axis
        /// keys below.
        /// </summary>
        public const string sKEY_DPS_CurrentGridGreatBritain = "sKEY_DPS_CurrentGridGreatBritain";

        // Settings for X/Y entry
        public const string sKEY_DPS_GridArrayXY = "sKEY_DPS_GridArrayXY";
        /// <summary>
        /// This mirrors the Great Britain pair, with one array key and one current key for X/Y
        /// entry.
        /// </summary>
        public const string sKEY_DPS_CurrentGridXY = "sKEY_DPS_CurrentGridXY";

        // Settings for Dual Boom Hydraulic tilt
        public const string sKEY_DPS_DiggingTiltCompensationFileName = "sKEY_DPS_DiggingTiltCompensationFileName";

        // Settings for User Coord Sys
        public const string sKEY_DPS_CurrentGridX = "sKEY_DPS_CurrentGridX";
        /// <summary>
        /// X, Y and Z each get a Current and a GridArray key, six keys in all, and every value
        /// equals its field name.
        /// </summary>
        public const string sKEY_DPS_CurrentGridY = "sKEY_DPS_CurrentGridY";
        public const string sKEY_DPS_CurrentGridZ = "sKEY_DPS_CurrentGridZ";
        public const string sKEY_DPS_GridArrayX = "sKEY_DPS_GridArrayX";
        public const string sKEY_DPS_GridArrayY = "sKEY_DPS_GridArrayY";
        public const string sKEY_DPS_GridArrayZ = "sKEY_DPS_GridArrayZ";
        /// <summary>
        /// Unlike the per-axis keys above it, the geoid key has only a Current form and no matching
        /// GridArray key.
        /// </summary>
        public const string sKEY_DPS_CurrentGeoid = "sKEY_DPS_CurrentGeoid";

        //ZalriVia License Code field stored in clear text
        public const string sKEY_DPS_DiggingLicenseCodeFileName = "sKEY_DPS_DiggingLicenseCodeFileName";

        /// <summary>
        /// Each key from here to the end of the region again uses its own field name as its value.
        /// </summary>
        public const string sKEY_DPS_DiggingNoNMEATimeSinceComputerFileName = "sKEY_DPS_DiggingNoNMEATimeSinceComputerFileName";

        public const string sKEY_DPS_DiggingDateTimeSetFileName = "sKEY_DPS_DiggingDateTimeSetFileName";
        /// <summary>
        /// This key and the one below it belong to the same group as the date and time key, all
        /// stored under their own names.
        /// </summary>
        public const string sKEY_DPS_DiggingAssemblyVersionBeforeUpgradingFileName = "sKEY_DPS_DiggingAssemblyVersionBeforeUpgradingFileName";
        public const string sKEY_DPS_DiggingTryingToUpdateProgramFileName = "sKEY_DPS_DiggingTryingToUpdateProgramFileName";
        #endregion

        #region DPS Settings
        /// <summary>
        /// AccSensorSN Settings
        /// </summary>
        private const string sKEY_DPS_SensorSerialNumber = "SensorSerialNumber";

        //Which (named) exacavator is the current one? sKEY_ExcavatorName_whose_VALUE_is_string is the value
        public const string sKEY_DPS_CurrentExcavator = "CurrentExcavator";
        /// <summary>
        /// From this region on, values no longer repeat the field name. For example, this field
        /// maps to the shorter string NameAndNumberOfAllInstalledExcavators without the sKEY_DPS_
        /// prefix.
        /// </summary>
        public const string sKEY_DPS_NameAndNumberOfAllInstalledExcavators = "NameAndNumberOfAllInstalledExcavators";

        /// <summary>
        /// The value is the field name with the sKEY_DPS_ prefix dropped, the same pattern as the
        /// excavator keys above.
        /// </summary>
        public const string sKEY_DPS_NameOfAllInstalledSensors = "NameOfAllInstalledSensors";

        /// <summary>
        /// The measuring unit and language values end in .txt, so they read as file names rather
        /// than plain key words.
        /// </summary>
        public const string sKEY_DPS_DiggingMeasuringUnitFileName = "DiggingMeasuringUnit.txt";
        public const string sKEY_DPS_DiggingLanguageFileName = "DiggingLanguage.txt";

        /// <summary>
        /// Although it sits in the DPS region, this key keeps the app-region style, with a value
        /// equal to its field name.
        /// </summary>
        public const string sKEY_DPS_DiggingCountryFileName = "sKEY_DPS_DiggingCountryFileName";


        /// <summary>
        /// The unhandled exceptions and first-time values also end in .txt, like the measuring unit
        /// and language keys.
        /// </summary>
        public const string sKEY_DPS_DiggingUnhandledExceptionsFileName = "DiggingUnhandledExceptions.txt";

        public const string sKEY_DPS_DiggingFirstTimeEverFileName = "DiggingFirstTimeEver.txt";

        #region Sensors RF & Temperature Offset
        /// <summary>
        /// The temperature offset value ends in .txt, while the radio frequency keys that follow do
        /// not.
        /// </summary>
        public const string sKEY_DPS_SensorTempratureOFFSET = "TemperatureOFFSET.txt";
        /// <summary>
        /// Sensors 0 through 6 each have an Original and a Temp frequency key, fourteen keys in
        /// all. The Original field maps to a value ending in _FREQ, with no "Original" in the
        /// string.
        /// </summary>
        public const string sKEY_DPS_EEPROM_Sensor0_Original_RF = "EEPROM_Sensor0_FREQ";
        public const string sKEY_DPS_EEPROM_Sensor0_Temp_RF = "EEPROM_Sensor0_Temp_FREQ";

        public const string sKEY_DPS_EEPROM_Sensor1_Original_RF = "EEPROM_Sensor1_FREQ";
        public const string sKEY_DPS_EEPROM_Sensor1_Temp_RF = "EEPROM_Sensor1_Temp_FREQ";

        public const string sKEY_DPS_EEPROM_Sensor2_Original_RF = "EEPROM_Sensor2_FREQ";
        public const string sKEY_DPS_EEPROM_Sensor2_Temp_RF = "EEPROM_Sensor2_Temp_FREQ";

        public const string sKEY_DPS_EEPROM_Sensor3_Original_RF = "EEPROM_Sensor3_FREQ";
        public const string sKEY_DPS_EEPROM_Sensor3_Temp_RF = "EEPROM_Sensor3_Temp_FREQ";

        public const string sKEY_DPS_EEPROM_Sensor4_Original_RF = "EEPROM_Sensor4_FREQ";
        public const string sKEY_DPS_EEPROM_Sensor4_Temp_RF = "EEPROM_Sensor4_Temp_FREQ";

        public const string sKEY_DPS_EEPROM_Sensor5_Original_RF = "EEPROM_Sensor5_FREQ";
        public const string sKEY_DPS_EEPROM_Sensor5_Temp_RF = "EEPROM_Sensor5_Temp_FREQ";

        public const string sKEY_DPS_EEPROM_Sensor6_Original_RF = "EEPROM_Sensor6_FREQ";
        public const string sKEY_DPS_EEPROM_Sensor6_Temp_RF = "EEPROM_Sensor6_Temp_FREQ";

        /// <summary>
        /// This value, PrevRadioChannel, shares no wording with the field name, so a search for the
        /// value will not turn up this field.
        /// </summary>
        public const string sKEY_DPS_PREVIOUSLY_USED_RF = "PrevRadioChannel";

        #endregion

        #region Sensors software settings
        //EEPROM software settings, CurrentSensor is the name of the sensor.
        public const string sKEY_DPS_SensorSoftwareSettings = "SensorSWsettings";

        /// <summary>
        /// The stored-flag keys cover sensors 1 through 6 only. No sensor 0 key exists here, unlike
        /// the frequency and firmware series.
        /// </summary>
        public const string sKEY_DPS_EEPROM_AccCalibration_Sensor1_Stored = "AccCalibration_Sensor1_Stored";
        public const string sKEY_DPS_EEPROM_AccCalibration_Sensor2_Stored = "AccCalibration_Sensor2_Stored";
        public const string sKEY_DPS_EEPROM_AccCalibration_Sensor3_Stored = "AccCalibration_Sensor3_Stored";
        public const string sKEY_DPS_EEPROM_AccCalibration_Sensor4_Stored = "AccCalibration_Sensor4_Stored";
        public const string sKEY_DPS_EEPROM_AccCalibration_Sensor5_Stored = "AccCalibration_Sensor5_Stored";
        public const string sKEY_DPS_EEPROM_AccCalibration_Sensor6_Stored = "AccCalibration_Sensor6_Stored";

        /// <summary>
        /// As with the stored flags, the calibration value keys run from sensor 1 to sensor 6.
        /// </summary>
        public const string sKEY_DPS_EEPROM_AccCalibrationValues_Sensor1 = "AccCalibrationValues_Sensor1";
        public const string sKEY_DPS_EEPROM_AccCalibrationValues_Sensor2 = "AccCalibrationValues_Sensor2";
        public const string sKEY_DPS_EEPROM_AccCalibrationValues_Sensor3 = "AccCalibrationValues_Sensor3";
        public const string sKEY_DPS_EEPROM_AccCalibrationValues_Sensor4 = "AccCalibrationValues_Sensor4";
        public const string sKEY_DPS_EEPROM_AccCalibrationValues_Sensor5 = "AccCalibrationValues_Sensor5";
        public const string sKEY_DPS_EEPROM_AccCalibrationValues_Sensor6 = "AccCalibrationValues_Sensor6";

        /// <summary>
        /// Battery voltage keys also start at sensor 1 and stop at sensor 6.
        /// </summary>
        public const string sKEY_DPS_BatteryVoltage_Sensor1 = "BatteryVoltage_Sensor1";
        public const string sKEY_DPS_BatteryVoltage_Sensor2 = "BatteryVoltage_Sensor2";
        public const string sKEY_DPS_BatteryVoltage_Sensor3 = "BatteryVoltage_Sensor3";
        public const string sKEY_DPS_BatteryVoltage_Sensor4 = "BatteryVoltage_Sensor4";
        public const string sKEY_DPS_BatteryVoltage_Sensor5 = "BatteryVoltage_Sensor5";
        public const string sKEY_DPS_BatteryVoltage_Sensor6 = "BatteryVoltage_Sensor6";

        /// <summary>
        /// Firmware version keys cover sensors 0 through 6, seven keys, matching the range of the
        /// frequency keys rather than the calibration keys.
        /// </summary>
        public const string sKEY_DPS_FirmwareVersion_Sensor0 = "FirmwareVersion_Sensor0";
        public const string sKEY_DPS_FirmwareVersion_Sensor1 = "FirmwareVersion_Sensor1";
        public const string sKEY_DPS_FirmwareVersion_Sensor2 = "FirmwareVersion_Sensor2";
        public const string sKEY_DPS_FirmwareVersion_Sensor3 = "FirmwareVersion_Sensor3";
        public const string sKEY_DPS_FirmwareVersion_Sensor4 = "FirmwareVersion_Sensor4";
        public const string sKEY_DPS_FirmwareVersion_Sensor5 = "FirmwareVersion_Sensor5";
        public const string sKEY_DPS_FirmwareVersion_Sensor6 = "FirmwareVersion_Sensor6";

        /// <summary>
        /// Only sensors 3 and 6 have a disabled key. No equivalent exists for the other sensor
        /// numbers.
        /// </summary>
        public const string sKEY_DPS_Sensor3_Disabled = "Sensor3_Disabled";
        public const string sKEY_DPS_Sensor6_Disabled = "Sensor6_Disabled";

        /// <summary>
        /// The value OriginalAdrOK is much shorter than the field name.
        /// </summary>
        public const string sKEY_DPS_AllOriginalSensorAdrOK = "OriginalAdrOK";

        #endregion

        #region One Touch Referencing
        /// <summary>
        /// Both one-touch keys, and the auto-dial key below, keep the b prefix inside the stored
        /// string as well as in the field name.
        /// </summary>
        public const string sKEY_DPS_bOneTouchReferencing = "bOneTouchReferencing";
        public const string sKEY_DPS_bOneTouchLengthReferencing = "bOneTouchLengthReferencing";
        #endregion
        public const string sKEY_DPS_bAutoDialGPS = "bAutoDialGPS";

        /// <summary>
        /// Being private, this key can only be referenced inside this class, unlike the public keys
        /// around it. Its value is the generic word TotalNumber.
        /// </summary>
        private const string sKEY_TotalNumberOfUnhandeledExceptions = "TotalNumber";

        //Bucket Numbers
        public const string sKEY_BucketNr1 = "BucketNr1";
        /// <summary>
        /// The bucket keys run from BucketNr1 to BucketNr20, twenty in total. The class offers no
        /// way to form one from an index, so any further bucket slot needs another constant.
        /// </summary>
        public const string sKEY_BucketNr2 = "BucketNr2";
        public const string sKEY_BucketNr3 = "BucketNr3";
        public const string sKEY_BucketNr4 = "BucketNr4";
        public const string sKEY_BucketNr5 = "BucketNr5";
        public const string sKEY_BucketNr6 = "BucketNr6";
        public const string sKEY_BucketNr7 = "BucketNr7";
        public const string sKEY_BucketNr8 = "BucketNr8";
        public const string sKEY_BucketNr9 = "BucketNr9";
        public const string sKEY_BucketNr10 = "BucketNr10";
        public const string sKEY_BucketNr11 = "BucketNr11";
        public const string sKEY_BucketNr12 = "BucketNr12";
        public const string sKEY_BucketNr13 = "BucketNr13";
        public const string sKEY_BucketNr14 = "BucketNr14";
        public const string sKEY_BucketNr15 = "BucketNr15";
        public const string sKEY_BucketNr16 = "BucketNr16";
        public const string sKEY_BucketNr17 = "BucketNr17";
        public const string sKEY_BucketNr18 = "BucketNr18";
        public const string sKEY_BucketNr19 = "BucketNr19";
        public const string sKEY_BucketNr20 = "BucketNr20";

        /// <summary>
        /// The serial number and sensor type keys for a recently deleted sensor are stored as
        /// separate values.
        /// </summary>
        public const string sKEY_DPS_RecentlyDeleted_SensorSN = "RecentlyDeleted_SensorSN";
        public const string sKEY_DPS_RecentlyDeleted_SensorType = "RecentlyDeleted_SensorType";

        /// <summary>
        /// There are five antenna point keys, P01 to P05, with a zero-padded two-digit suffix.
        /// </summary>
        public const string sKEY_DPS_GNSSAntenna_P01 = "GNSSAntennaP01";
        public const string sKEY_DPS_GNSSAntenna_P02 = "GNSSAntennaP02";
        public const string sKEY_DPS_GNSSAntenna_P03 = "GNSSAntennaP03";
        public const string sKEY_DPS_GNSSAntenna_P04 = "GNSSAntennaP04";
        public const string sKEY_DPS_GNSSAntenna_P05 = "GNSSAntennaP05";
        /// <summary>
        /// This is the only count key among the point series. Its value, GNSSAntennaNr, drops the
        /// word RefPointsOnDisk from the field name.
        /// </summary>
        public const string sKEY_DPS_GNSSAntenna_NrOfRefPointsOnDisk = "GNSSAntennaNr";

        /// <summary>
        /// Bucket tip points also run from P01 to P05, but no count key for them appears in this
        /// class.
        /// </summary>
        public const string sKEY_DPS_BucketTip_P01 = "BucketTipP01";
        public const string sKEY_DPS_BucketTip_P02 = "BucketTipP02";
        public const string sKEY_DPS_BucketTip_P03 = "BucketTipP03";
        public const string sKEY_DPS_BucketTip_P04 = "BucketTipP04";
        public const string sKEY_DPS_BucketTip_P05 = "BucketTipP05";

        /// <summary>
        /// The value is a file name ending in .dat, in contrast to the .txt values above.
        /// </summary>
        public const string sZalriViaSettingsFileName = "ZalriVia_Settings.dat";

        /// <summary>
        /// This member and the next are static fields, not const. Their values can be reassigned at
        /// run time, and callers read them at run time rather than having the value compiled in as
        /// they do for the const keys.
        /// </summary>
        public static string sKEY_NameAndNumberOfAllBuckets = "NameAndNumberOfAllBuckets";
        /// <summary>
        /// The current excavator key above refers to this key by name in its own comment. The value
        /// ExcavatorName is shorter than the field name.
        /// </summary>
        public static string sKEY_ExcavatorName_whose_VALUE_is_string = "ExcavatorName";

        #endregion





    }
}
