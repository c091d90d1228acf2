/*
 * Declares compile-time constants: text names for settings, calibration values, files and folders,
 * plus one integer. There is no state and there are no methods, and each member is an independent
 * literal. Folder values end in a backslash, so a file name value can be appended to one directly
 * to form a relative path. Because C# copies a const value into every assembly that references it,
 * a changed value takes effect elsewhere only after those assemblies are rebuilt. Callers receive
 * the value, not the identifier, and a number of values differ from their identifiers, so read
 * each literal before relying on it.
 */
using System;

namespace ZalriVia.ReadWriteClasses
{
    /// <summary>
    /// where all the filenames are stored
    /// </summary>
    public static class FileInputOutputConstants
    {
        /// <summary>
        /// Six position names whose values repeat their identifiers exactly, with no s prefix and
        /// no extension. Because value and identifier match, renaming one without the other changes
        /// the text callers receive while everything still compiles, so treat them as two separate
        /// things when editing.
        /// </summary>
        public const string BoomPosition = "BoomPosition";
        public const string ArmPosition = "ArmPosition";
        public const string BucketPosition = "BucketPosition";
        public const string PitchRollPosition = "PitchRollPosition";
        public const string TiltBucketPosition = "TiltBucketPosition";
        public const string ArticBoomPosition = "ArticBoomPosition";



        /// <summary>
        /// The s-prefixed style starts here: most values repeat the identifier, leading s included,
        /// and carry no file extension. Several later members break that pattern, so each literal
        /// has to be checked on its own rather than inferred from its identifier.
        /// </summary>
        public const string sHarvesterArmLengthWhenCalibrating = "sHarvesterArmLengthWhenCalibrating";
        public const string sBuiltInSensorDirectionCalibrated = "sBuiltInSensorDirectionCalibrated";
        public const string sHarvesterSylinderLengthToTheSide = "sHarvesterSylinderLengthToTheSide";
        public const string sHarvesterSylinderLengthStraightForward = "sHarvesterSylinderLengthStraightForward";
        public const string sHarvesterDistanceToSylinderLengthToTheSide = "sHarvesterDistanceToSylinderLengthToTheSide";
        public const string sHarvesterDistanceToSylinderLengthStraightForward = "sHarvesterDistanceToSylinderLengthStraightForward";
        public const string sShowTextDXF = "sShowTextDXF";
        /// <summary>
        /// The three direction-calibration entries differ only in their trailing axis letter, X, Y
        /// or Z, in both identifier and value. Another axis entry would follow the same form to
        /// stay parallel with them.
        /// </summary>
        public const string sDirectionCalibratonAccX = "sDirectionCalibratonAccX";
        public const string sDirectionCalibratonAccY = "sDirectionCalibratonAccY";
        public const string sDirectionCalibratonAccZ = "sDirectionCalibratonAccZ";
        public const string sUseBuiltInPitchAndRoll = "sUseBuiltInPitchAndRoll";

        public const string sDistanceAntennasFileName = "sDistanceAntennasFileName";
        public const string sSensorNumberOfTimesToAverageBoomSensorFileName = "sSensorNumberOfTimesToAverageBoomSensorFileName";
        /// <summary>
        /// The value does not match the identifier: where the identifier says Internal, the literal
        /// says public, so the text is sSensorNumberOfTimesToAveragepublicPitchRollSensorFileName.
        /// A search of stored data or logs for the identifier's wording will not find it, so search
        /// for the literal.
        /// </summary>
        public const string sSensorNumberOfTimesToAverageInternalPitchRollSensorFileName = "sSensorNumberOfTimesToAveragepublicPitchRollSensorFileName";

        /// <summary>
        /// Plural and without the s prefix. It is a separate string from sCoordinateChecknames and
        /// from the CoordinateCheck_ names further down, even though they share a stem.
        /// </summary>
        public const string CoordinateChecks = "CoordinateChecks";

        /// <summary>
        /// Harvester ADC and arm entries: max, forward, sideways and min ADC, an angle table,
        /// arm-out angle and length, and a written ADC value. Each value is identical to its
        /// identifier.
        /// </summary>
        public const string sHarvesterMaxAdc = "sHarvesterMaxAdc";
        public const string sHarvesterForwardAdc = "sHarvesterForwardAdc";
        public const string sHarvesterSidewaysAdc = "sHarvesterSidewaysAdc";
        public const string sHarvesterAngleAdcTable = "sHarvesterAngleAdcTable";
        public const string sHarvesterMinAdc = "sHarvesterMinAdc";
        public const string sHarvesterAngleArmOut = "sHarvesterAngleArmOut";
        public const string sHarvesterLengthArmOut = "sHarvesterLengthArmOut";
        public const string sHarvesterAngleWrittenAdc = "sHarvesterAngleWrittenAdc";
        /// <summary>
        /// From here through sGNSSConnectorDirectionSet, each value inserts Read after the leading
        /// s. For example, sBuiltInSensorCalibrated stores as sReadBuiltInSensorCalibrated, so
        /// building such a name by hand from the identifier gives different text from the constant.
        /// </summary>
        public const string sBuiltInSensorCalibrated = "sReadBuiltInSensorCalibrated";
        public const string sGNSSTemporarilyMounted = "sReadGNSSTemporarilyMounted";
        public const string sGNSSTemporarilyMountedSet = "sReadGNSSTemporarilyMountedSet";
        public const string sGNSSAutoDialNtripSet = "sReadGNSSAutoDialNtripSet";
        public const string sGNSSLogoDirectionSet = "sReadGNSSLogoDirectionSet";
        public const string sGNSSConnectorDirectionSet = "sReadGNSSConnectorDirectionSet";

        /// <summary>
        /// These internal-sensor entries make two changes in their values: Read is inserted after
        /// s, and Internal becomes public. For example, sGyroXInternalSensorCalibration yields
        /// sReadGyroXpublicSensorCalibration.
        /// </summary>
        public const string sDirectionNormalInternalSensorPitch = "sReadDirectionNormalpublicSensorPitch";
        public const string sDirectionNormalInternalSensorRoll = "sReadDirectionNormalpublicSensorRoll";
        public const string sFirstAccXInternalSensorCalibration = "sReadFirstAccXpublicSensorCalibration";
        public const string sSecondAccXInternalSensorCalibration = "sReadSecondAccXpublicSensorCalibration";
        public const string sFirstAccZInternalSensorCalibration = "sReadFirstAccZpublicSensorCalibration";
        public const string sSecondAccZInternalSensorCalibration = "sReadSecondAccZpublicSensorCalibration";
        public const string sGyroXInternalSensorCalibration = "sReadGyroXpublicSensorCalibration";
        public const string sGyroZInternalSensorCalibration = "sReadGyroZpublicSensorCalibration";
        public const string sPitchAxisInternalSensor = "sReadPitchAxispublicSensor";
        public const string sLogoFacingInternalSensor = "sReadLogoFacingpublicSensor";
        public const string sConnectorsFacingInternalSensor = "sReadConnectorsFacingpublicSensor";
        /// <summary>
        /// Sits among the internal-sensor entries but follows neither of their changes. It has no s
        /// prefix, and its value equals the identifier.
        /// </summary>
        public const string WS17ArrowDirection = "WS17ArrowDirection";

        /// <summary>
        /// Roll-axis and Y-axis counterparts of the internal-sensor entries before
        /// WS17ArrowDirection. Their values use the same sRead prefix and replace Internal with
        /// public, for example sReadGyroYpublicSensorCalibration.
        /// </summary>
        public const string sRollAxisInternalSensor = "sReadRollAxispublicSensor";
        public const string sGyroYInternalSensorCalibration = "sReadGyroYpublicSensorCalibration";
        public const string sFirstAccYInternalSensorCalibration = "sReadFirstAccYpublicSensorCalibration";
        public const string sSecondAccYInternalSensorCalibration = "sReadSecondAccYpublicSensorCalibration";
        /// <summary>
        /// Two harvester COM port settings names, one for the ADC and one for the new arm sensor.
        /// Both values equal their identifiers.
        /// </summary>
        public const string sHarvesterComPortSettingsADCFileName = "sHarvesterComPortSettingsADCFileName";
        public const string sHarvesterComPortSettingsNewArmSensorFileName = "sHarvesterComPortSettingsNewArmSensorFileName";
        public const string PreferedAngleCalculation = "PreferedAngleCalculation";
        public const string sHelmertOnLocalCoordinates = "sHelmertOnLocalCoordinates";
        public const string sCoordinateControlledSetFileName = "sCoordinateControlledSetFileName";
        public const string sRadiusCheckedFileName = "sRadiusCheckedFileName";
        public const string sTiltSensorDirectionSetFileName = "sTiltSensorDirectionSetFileName";
        public const string sTopViewRotation = "sTopViewRotation";
        public const string sCoordinateControlledBucket = "sCoordinateControlledBucket";
        public const string sCoordinateControlledMachine = "sCoordinateControlledMachine";
        public const string sNavigationSystemIDOnDPOffice = "sNavigationSystemIDOnDPOffice";
        public const string sLastTimeBenchmarkRemindedFileName = "sLastTimeBenchmarkRemindedFileName";
        public const string sLastTimeDocumentationSyncedFileName = "sLastTimeDocumentationSyncedFileName";

        /// <summary>
        /// The Show...Button names drop the s prefix, and their values equal their identifiers.
        /// ShowStoreButton, a fifth member of this family, is declared separately a few lines
        /// below.
        /// </summary>
        public const string ShowLastInfoButton = "ShowLastInfoButton";
        public const string ShowAutoStoreButton = "ShowAutoStoreButton";
        public const string ShowAlignButton = "ShowAlignButton";
        public const string ShowZoomButton = "ShowZoomButton";

        public const string sBucketOffsetDrainPlowBottom = "sBucketOffsetDrainPlowBottom";
        public const string sBladeDistanceBetweenBooms = "sBladeDistanceBetweenBooms";
        /// <summary>
        /// Part of the sLast...CurrentFileName family, whose other members cover doser, harvester
        /// and wheel loader, and back hoe, dredger and excavator, in two later groups. All of them
        /// use the identifier as value with no extension.
        /// </summary>
        public const string sLastDrainPlowCurrentFileName = "sLastDrainPlowCurrentFileName";

        public const string ShowStoreButton = "ShowStoreButton";
        /// <summary>
        /// A recently-changed entry plus old and new serial names. These are separate strings from
        /// sCoordinatorSerialStored and sCoordinatorSerialNumber further down, even though the
        /// stems overlap.
        /// </summary>
        public const string sCoordinatorRecentlyChanged = "sCoordinatorRecentlyChanged";
        public const string sOldCoordinatorSerial = "sOldCoordinatorSerial";
        public const string sNewCoordinatorSerial = "sNewCoordinatorSerial";
        public const string sAntennaTypeDatabasename = "sAntennaTypeDatabasename";

        /// <summary>
        /// Horizontal adjustments use three names: one ending in FileName, a plural names entry and
        /// a Current entry. The vertical block below has the same shape, as do sXYZnames with
        /// sCurrentXYZ and sHelmertnames with sCurrentHelmert, so a new kind fits best if it copies
        /// it.
        /// </summary>
        public const string sHorizontalAdjustMentFileName = "sHorizontalAdjustMentFileName";
        public const string sHorizontalAdjustmentnames = "sHorizontalAdjustmentnames";
        public const string sCurrentHorizontalAdjustment = "sCurrentHorizontalAdjustment";

        public const string sVerticalAdjustMentFileName = "sVerticalAdjustMentFileName";
        public const string sVerticalAdjustmentnames = "sVerticalAdjustmentnames";
        public const string sCurrentVerticalAdjustment = "sCurrentVerticalAdjustment";
        /// <summary>
        /// The New suffix is part of the literal. This class declares no
        /// sAngleDifferenceSetFileName without it.
        /// </summary>
        public const string sAngleDifferenceSetFileNameNew = "sAngleDifferenceSetFileNameNew";
        /// <summary>
        /// Arm extension entries: a names entry and a lengths entry, then a current file and an
        /// active entry. AsMeasuredArmExtension further down is a separate string without the s
        /// prefix.
        /// </summary>
        public const string sArmExtensionNames = "sArmExtensionNames";
        public const string sArmExtensionLengths = "sArmExtensionLengths";

        public const string sCurrentArmExtensionFileName = "sCurrentArmExtensionFileName";
        public const string sExtendableArmActiveFileName = "sExtendableArmActiveFileName";

        #region sensor raw values start test
        /// <summary>
        /// Entries in this region start with a lower-case letter and have no s prefix, unlike most
        /// of the class. The values still equal the identifiers, so the case in each literal is
        /// exactly as written.
        /// </summary>
        public const string radiusCheckLogX = "radiusCheckLogX";
        public const string radiusCheckLogY = "radiusCheckLogY";
        public const string radiusCheckLogZ = "radiusCheckLogZ";
        public const string radiusCheckLogFixQuality = "radiusCheckLogFixQuality";
        public const string lastTwentyNMEAS = "lastTwentyNMEAS";
        /// <summary>
        /// These compass X, Y and Z arrays are separate from the numbered sensor X and Y arrays in
        /// the TestMethods region below. The two sets differ by suffix: Compass versus SensorOne to
        /// SensorSix.
        /// </summary>
        public const string floatArrayXCompass = "floatArrayXCompass";
        public const string floatArrayYCompass = "floatArrayYCompass";
        public const string floatArrayZCompass = "floatArrayZCompass";
        #endregion

        public const string sRotateMap = "sRotateMap";
        public const string sRotateTextDXF = "sRotateTextDXF";
        public const string sDrawGrades = "sDrawGrades";
        public const string sDistanceTopViewThreeD = "sDistanceTopViewThreeD";

        public const string sGPSLogFileName = "sGPSLogFileName";
        public const string sGlonassOrGPSFileName = "sGlonassOrGPSFileName";
        public const string AsMeasuredArmExtension = "AsMeasuredArmExtension";

        /// <summary>
        /// SystemLogs and RadiusCheckLogs have no trailing backslash, unlike the values in the
        /// Folders region. If either is joined to a file name, the joining code has to supply the
        /// separator.
        /// </summary>
        public const string SystemLogs = "SystemLogs";
        public const string RadiusCheckLogs = "RadiusCheckLogs";

#region TestMethods
        /// <summary>
        /// RotationSensors and sLog open the test region. The twelve array names that follow pair
        /// an X entry and a Y entry for each of sensors One through Six.
        /// </summary>
        public const string RotationSensors = "RotationSensors";
        public const string sLog = "sLog";
        public const string floatArrayXSensorOne = "floatArrayXSensorOne";
        public const string floatArrayYSensorOne = "floatArrayYSensorOne";
        public const string floatArrayXSensorTwo = "floatArrayXSensorTwo";
        public const string floatArrayYSensorTwo = "floatArrayYSensorTwo";
        public const string floatArrayXSensorThree = "floatArrayXSensorThree";
        public const string floatArrayYSensorThree = "floatArrayYSensorThree";
        public const string floatArrayXSensorFour = "floatArrayXSensorFour";
        public const string floatArrayYSensorFour = "floatArrayYSensorFour";
        public const string floatArrayXSensorFive = "floatArrayXSensorFive";
        public const string floatArrayYSensorFive = "floatArrayYSensorFive";
        public const string floatArrayXSensorSix = "floatArrayXSensorSix";
        public const string floatArrayYSensorSix = "floatArrayYSensorSix";
 #endregion

        public const string sIgnoreGNSSReceiver = "sIgnoreGNSSReceiver";


        #region kinematics2
        /// <summary>
        /// The only member of the class that is not a string. As a const int it cannot be assigned
        /// at run time, so changing it means editing this declaration.
        /// </summary>
        public const int iNumberOfTimesToAverageInitialValue = 10;
        /// <summary>
        /// Its value bears no relation to its identifier. The literal can only be reached through
        /// this constant, and a search for the identifier's words in stored data will not find it.
        /// </summary>
        public const string sBelrobexImpossibleName = "123_ebeddgeggeg_xyzas";
        #endregion kinematics2

        /// <summary>
        /// A third harvester COM port settings name, without the ADC or NewArmSensor part of the
        /// two declared earlier. It is a distinct string from both.
        /// </summary>
        public const string sHarvesterComPortSettingsFileName = "sHarvesterComPortSettingsFileName";

        public const string sHarvesterBucketSensorRollFileName = "sHarvesterBucketSensorRollFileName";
        public const string sHarvesterBucketSensorPitchFileName = "sHarvesterBucketSensorPitchFileName";

        /// <summary>
        /// The declarations from here to sCellularSettingsUpdated put the literal on a second line.
        /// The line break is outside the quotes, so each value is still one unbroken string equal
        /// to its identifier.
        /// </summary>
        public const string sOffsetFromMiddleOfTrenchToSideOfTrench =
    "sOffsetFromMiddleOfTrenchToSideOfTrench";

        public const string sHeightTrenchBottomToTrenchSide =
    "sHeightTrenchBottomToTrenchSide";

        public const string sTrenchOffsetDiggingSettingsFolderName =
    "sTrenchOffsetDiggingSettingsFolderName";

        public const string sStandardAngleAdjustedBecauseOfSlewWheel =
    "sStandardAngleAdjustedBecauseOfSlewWheel";

        public const string sCellularSettingsUpdated =
    "sCellularSettingsUpdated";

        public const string sAzimuthAtCentre = "sAzimuthAtCentre";
        public const string sAngleFromRectifiedSkewGrid = "sAngleFromRectifiedSkewGrid";


        public const string sAutomaticDocumentationToUSB = "sAutomaticDocumentationToUSB";

        /// <summary>
        /// Mount point entries for the current point, its IP address and its port. sMountPointNames
        /// just below and sMountPointDescription later share the same stem but are separate
        /// strings.
        /// </summary>
        public const string sCurrentMountPoint = "sCurrentMountPoint";
        public const string sMountPointIpAdress = "sMountPointIpAdress";
        public const string sMountPointPort = "sMountPointPort";

        public const string sRadioChannels = "sRadioChannels";

        /// <summary>
        /// The value is sMountPoints, shorter than the identifier. It differs from the value of
        /// sMountPoint, among the generic connection names further down, only by the final s.
        /// </summary>
        public const string sMountPointNames = "sMountPoints";
        public const string sSIMPin = "sSIMPin";

        public const string sCoordinatorSerialStored = "sCoordinatorSerialStored";
        public const string sCoordinatorSerialNumber = "sCoordinatorSerialNumber";

        /// <summary>
        /// Scale factors and middle compensation each come as X, Y and Z triples whose values equal
        /// their identifiers. Together with the offsets below, that makes nine per-axis names, each
        /// ending in its axis letter.
        /// </summary>
        public const string sScaleFactorX = "sScaleFactorX";
        public const string sScaleFactorY = "sScaleFactorY";
        public const string sScaleFactorZ = "sScaleFactorZ";

        public const string sMiddleCompensationX = "sMiddleCompensationX";
        public const string sMiddleCompensationY = "sMiddleCompensationY";
        public const string sMiddleCompensationZ = "sMiddleCompensationZ";

        public const string sNewCompassValues = "sNewCompassValues";

        /// <summary>
        /// Per-axis offsets, also X, Y and Z. sOffsetZAxisCompass, declared later, is a different
        /// string and not part of this triple.
        /// </summary>
        public const string sOffsetX = "sOffsetX";
        public const string sOffsetY = "sOffsetY";
        public const string sOffsetZ = "sOffsetZ";
        public const string sCompassCalibratedNewMethodFileName = "sCompassCalibratedNewMethodFileName";

        /// <summary>
        /// Calibration-value names for a series of sensor positions. Each value repeats its
        /// identifier, except the first ninety-degree entry below.
        /// </summary>
        public const string sLastNintyDegreeRotationCalValues = "sLastNintyDegreeRotationCalValues";
        public const string sParallellOtherWayCalValues = "sParallellOtherWayCalValues";

        /// <summary>
        /// The value begins with sWrite rather than plain s, so the text is
        /// sWriteFirstNintyDegreeRotationCalValues. Its partner sLastNintyDegreeRotationCalValues
        /// above has no Write.
        /// </summary>
        public const string sFirstNintyDegreeRotationCalValues = "sWriteFirstNintyDegreeRotationCalValues";
        public const string sParallellBeltFirstPointDegreesCalValues = "sParallellBeltFirstPointDegreesCalValues";
        public const string sRotateSensor360DegreesCalValues = "sRotateSensor360DegreesCalValues";
        public const string sTopOfBracketUpsideDownCalValues = "sTopOfBracketUpsideDownCalValues";
        public const string sTopOfBracketNormalCalValues = "sTopOfBracketNormalCalValues";

        public const string sshowpoints = "sshowpoints";

        public const string sShowLineBucketView = "sShowLineBucketView";

        public const string sFirstStandardParallell = "sFirstStandardParallell";
        public const string sSecondStandardParallell = "sSecondStandardParallell";


        public const string sJoyStickID = "sJoyStickID";
        public const string sJoyStickLeft = "sJoyStickLeft";

        /// <summary>
        /// sOriginEast has no north counterpart with the s prefix in this class. NorthOrigin, in
        /// the projection group, is a different string without the prefix.
        /// </summary>
        public const string sOriginEast = "sOriginEast";
        public const string sBelgianX = "sBelgianX";
        public const string sBelgianY = "sBelgianY";
        public const string sLastDoserCurrentFileName = "sLastDoserCurrentFileName";
        public const string sLastHarvesterCurrentFileName = "sLastHarvesterCurrentFileName";
        public const string sLastWheelLoaderCurrentFileName = "sLastWheelLoaderCurrentFileName";

        /// <summary>
        /// Radio channel entries: ID, frequency, protocol, spacing, forward message and number.
        /// sradioProtocol keeps a lower-case r after the prefix in both identifier and value, so
        /// the text is not sRadioProtocol.
        /// </summary>
        public const string sID = "sID";
        public const string sChannelFrequency = "sChannelFrequency";
        public const string sradioProtocol = "sradioProtocol";
        public const string sChannelSpacing = "sChannelSpacing";
        public const string sForwardMessage = "sForwardMessage";
        public const string sChannelNumber = "sChannelNumber";

        public const string sMountPointDescription = "sMountPointDescription";
        public const string sCorrectionFormat = "sCorrectionFormat";
        public const string sElevationMask = "sElevationMask";
        public const string sAutoDial = "sAutoDial";
        public const string sGPSUpdateFrequencyFileName = "sGPSUpdateFrequencyFileName";
        public const string sGPSUpdateCorrectionSignalFileName = "sGPSUpdateCorrectionSignalFileName";
        /// <summary>
        /// These two constants, like the password and user name entries below, contain only their
        /// own names as text. No credential value is declared anywhere in this class.
        /// </summary>
        public const string sAPNPassword = "sAPNPassword";
        public const string sAPNUserName = "sAPNUserName";

        public const string sZoomAdjustMentFileName = "sZoomAdjustMentFileName";

        /// <summary>
        /// The XYZ_ names use an underscore and no s prefix, as do the CoordinateCheck_,
        /// HelmertSevenPoint_ and helmert2D_ groups further down. All four groups include northing
        /// and easting entries.
        /// </summary>
        public const string XYZ_northing = "XYZ_northing";
        public const string XYZ_easting = "XYZ_easting";
        public const string XYZ_height = "XYZ_height";

        public const string sComPortName = "sComPortName";

        public const string sSensorFilterToUseFileName = "sSensorFilterToUseFileName";

        /// <summary>
        /// Generic connection names for APN, IP address, mount point, password, port and user name.
        /// Each value equals its identifier.
        /// </summary>
        public const string sApn = "sApn";
        public const string sIpAdress = "sIpAdress";
        public const string sMountPoint = "sMountPoint";
        public const string sPassword = "sPassword";
        public const string sPortName = "sPortName";
        public const string sUserName = "sUserName";

        public const string sAuthorization = "sAuthorization";

        public const string sXYZnames = "sXYZnames";
        public const string sCurrentXYZ = "sCurrentXYZ";

        public const string sCoordinateChecknames = "sCoordinateChecknames";
        public const string sJoySticknames = "sJoySticknames";

        public const string sSharedGPSDiggingSettingsFolderNames = "sSharedGPSDiggingSettingsFolderNames";

        /// <summary>
        /// Digging display options. sAutomaticViewChange, sShowLineInfo2D and
        /// sShowTriangleUnderExcavator lack the sDiggingShow stem but sit in the same group, and
        /// every value equals its identifier.
        /// </summary>
        public const string sDiggingShowTargetArrow = "sDiggingShowTargetArrow";
        public const string sDiggingShowBucketHeight = "sDiggingShowBucketHeight";
        public const string sDiggingShowBucketView = "sDiggingShowBucketView";
        public const string sDiggingShowBucketLength = "sDiggingShowBucketLength";
        public const string sDiggingShowHeightAboveSea = "sDiggingShowHeightAboveSea";
        public const string sDiggingShowFlakeInfo = "sDiggingShowFlakeInfo";
        public const string sAutomaticViewChange = "sAutomaticViewChange";
        public const string sShowLineInfo2D = "sShowLineInfo2D";
        public const string sShowTriangleUnderExcavator = "sShowTriangleUnderExcavator";


        /// <summary>
        /// The four CoordinateCheck_ names add a type entry to northing, easting and height. The
        /// XYZ_ group above has no type entry.
        /// </summary>
        public const string CoordinateCheck_northing = "CoordinateCheck_northing";
        public const string CoordinateCheck_easting = "CoordinateCheck_easting";
        public const string CoordinateCheck_height = "CoordinateCheck_height";
        public const string CoordinateCheck_type = "CoordinateCheck_type";

        public const string sPitchRollFilterFileName = "sPitchRollFilterFileName";

        /// <summary>
        /// Starts in lower case and has no s prefix. It is a separate string from Ellipsoid in the
        /// projection group.
        /// </summary>
        public const string helmertEllipsoid = "helmertEllipsoid";

        /// <summary>
        /// Navigation setup entries for the current setup and for all setups.
        /// sNavigationSetupFileName, declared later, is a third, separate string.
        /// </summary>
        public const string sCurrentNavigationSetupFileName = "sCurrentNavigationSetupFileName";
        public const string sAllNavigationSetupsFileName = "sAllNavigationSetupsFileName";
        /// <summary>
        /// The value differs from the identifier and mixes digits and an asterisk into the word.
        /// Any comparison against it depends on every character, so copy it exactly.
        /// </summary>
        public const string ProjectionEnding = "Projecti5*onEnd3ing1"; //just a string that should not be in any other file
        /// <summary>
        /// Projection parameter names follow. Apart from sProjectionnames, none has an s prefix,
        /// and each value equals its identifier.
        /// </summary>
        public const string sProjectionnames = "sProjectionnames";
        public const string CentralMeridian = "CentralMeridian";
        public const string FalseEasting = "FalseEasting";
        public const string FalseNorth = "FalseNorth";
        public const string k0 = "k0";
        public const string NorthOrigin = "NorthOrigin";
        public const string Ellipsoid = "Ellipsoid";
        public const string TypeOfProjection = "TypeOfProjection";

        /// <summary>
        /// Seven HelmertSevenPoint_ names: three axis entries, three rot_ axis entries and one
        /// scale.
        /// </summary>
        public const string HelmertSevenPoint_northing = "HelmertSevenPoint_northing";
        public const string HelmertSevenPoint_easting = "HelmertSevenPoint_easting";
        public const string HelmertSevenPoint_height = "HelmertSevenPoint_height";
        public const string HelmertSevenPoint_rot_northing = "HelmertSevenPoint_rot_northing";
        public const string HelmertSevenPoint_rot_easting = "HelmertSevenPoint_rot_easting";
        public const string HelmertSevenPoint_rot_height = "HelmertSevenPoint_rot_height";
        public const string HelmertSevenPoint_scale = "HelmertSevenPoint_scale";

        /// <summary>
        /// Geoid grid description names: column count, start, stop and delta distance in longitude
        /// and latitude. sNumberOfRowsGeoidFileName is declared apart from these, and
        /// sValuesToIgnoreLastRowNorwayFileName sits between the two stop entries.
        /// </summary>
        public const string sNumberOfColumnsGeoidFileName = "sNumberOfColumnsGeoidFileName";
        public const string sStartLongitudeGeoidFileName = "sStartLongitudeGeoidFileName";
        public const string sStartLatitudeGeoidFileName = "sStartLatitudeGeoidFileName";
        public const string sDeltaDistanceLongitudeGeoidFileName = "sDeltaDistanceLongitudeGeoidFileName";
        public const string sDeltaDistanceLatitudeGeoidFileName = "sDeltaDistanceLatitudeGeoidFileName";
        public const string sStopLongitudeGeoidFileName = "sStopLongitudeGeoidFileName";
        public const string sValuesToIgnoreLastRowNorwayFileName = "sValuesToIgnoreLastRowNorwayFileName";
        public const string sStopLatitudeGeoidFileName = "sStopLatitudeGeoidFileName";

        /// <summary>
        /// sTypeOfHelmert comes before four helmert2D_ names: northing, easting, rotation and
        /// scale. That is four entries, against the seven HelmertSevenPoint_ names above.
        /// </summary>
        public const string sTypeOfHelmert = "sTypeOfHelmert";
        public const string helmert2D_northing = "helmert2D_northing";
        public const string helmert2D_easting = "helmert2D_easting";
        public const string helmert2D_rotation = "helmert2D_rotation";
        public const string helmert2D_scale = "helmert2D_scale";
        public const string sHelmertnames = "sHelmertnames";
        public const string sCurrentHelmert = "sCurrentHelmert";
        /// <summary>
        /// Short generic names for rows, columns, latitude, longitude and height. Longer names such
        /// as sNumberOfRowsGeoidFileName contain the same words, so only exact equality tells them
        /// apart.
        /// </summary>
        public const string sRows = "sRows";
        public const string sColumns = "sColumns";
        public const string sNumberOfRowsGeoidFileName = "sNumberOfRowsGeoidFileName";
        public const string sLatitude = "sLatitude";
        public const string sLongitude = "sLongitude";
        public const string sHeight = "sHeight";

        /// <summary>
        /// Six machine-type strings, for dredger, harvester, wheel loader, doser, drain plow and
        /// back hoe. Each is built from s, the machine name and #@¤String. The ¤ is outside ASCII,
        /// so this source file must stay in an encoding that can represent it, or the values
        /// change.
        /// </summary>
        public const string sDredgerString = "sDredger#@¤String";
        public const string sHarvesterString = "sHarvester#@¤String";
        public const string sWheelLoaderString = "sWheelLoader#@¤String";
        public const string sDoserString = "sDoser#@¤String";
        public const string sDrainPlowString = "sDrainPlow#@¤String";
        public const string sBackHoeString = "sBackHoe#@¤String";
        /// <summary>
        /// The only value that starts with a dot, so it is an extension. Appending it to a base
        /// name gives a complete file name without adding another separator.
        /// </summary>
        public const string sGeoidFileEnding = ".geoid";
        /// <summary>
        /// Eight NotSet names: boom offsets for each axis, link, control X and Y, ctrl and web
        /// length. Each value equals its identifier.
        /// </summary>
        public const string sBoomOff_ZNotSet = "sBoomOff_ZNotSet";
        public const string sBoomOff_YNotSet = "sBoomOff_YNotSet";
        public const string sBoomOff_XNotSet = "sBoomOff_XNotSet";
        public const string sLinkNotSet = "sLinkNotSet";
        public const string sControl_YNotSet = "sControl_YNotSet";
        public const string sControl_XNotSet = "sControl_XNotSet";
        public const string sCtrlNotSet = "sCtrlNotSet";
        public const string sWebLengthNotSet = "sWebLengthNotSet";
        public const string sNavigationSetupFileName = "sNavigationSetupFileName";

        /// <summary>
        /// Bucket bottom calibration names: a calibrated entry, bucket and arm sensor angles, and
        /// the offset between BuBot and BuFront. These are separate strings from the
        /// sBucketCalibration_ file names ending in .txt further down.
        /// </summary>
        public const string sBucketBottomCalibratedBoolFileName = "sBucketBottomCalibratedBoolFileName";
        public const string sBucketBottomCalibration_BucketSensorAngleFileName = "sBucketBottomCalibration_BucketSensorAngleFileName";
        public const string sBucketBottomCalibration_ArmSensorAngleFileName = "sBucketBottomCalibration_ArmSensorAngleFileName";
        public const string sBucketBottomCalibration_OffsetBetweenBuBotBuFront = "sBucketBottomCalibration_OffsetBetweenBuBotBuFront";

        /// <summary>
        /// Back hoe, dredger and excavator complete the sLast...CurrentFileName family started
        /// earlier. None of them has an extension.
        /// </summary>
        public const string sLastBackHoeCurrentFileName = "sLastBackHoeCurrentFileName";
        public const string sLastDredgerCurrentFileName = "sLastDredgerCurrentFileName";
        public const string sLastExcavatorCurrentFileName = "sLastExcavatorCurrentFileName";

        /// <summary>
        /// Acceptance limits for position quality, heading quality and HDOP, named alongside
        /// projection, geoid, local transformation and correction type. Each value equals its
        /// identifier.
        /// </summary>
        public const string sMaxAcceptable_PositionQuality = "sMaxAcceptable_PositionQuality";
        public const string sProjection = "sProjection";
        public const string sGeoid = "sGeoid";
        public const string sLocalTransformation = "sLocalTransformation";
        public const string sMaxAcceptable_HeadingQualSec = "sMaxAcceptable_HeadingQualSec";
        public const string sMaxAcceptable_HDOP = "sMaxAcceptable_HDOP";
        public const string sTypeOfCorrection = "sTypeOfCorrection";
        public const string sSensorNumberOfTimesToAverageFileName = "sSensorNumberOfTimesToAverageFileName";
        public const string sReadHeightDataGrid = "sReadHeightDataGrid";

        /// <summary>
        /// These address and port names are separate strings from the generic sIpAdress and
        /// sPortName above. The literal sIpAdress is a prefix of the first one, so prefix matching
        /// would not tell them apart.
        /// </summary>
        public const string sIpAdressZaltetro = "sIpAdressZaltetro";
        public const string sPortZaltetro = "sPortZaltetro";

        /// <summary>
        /// Position system names: the current one here, all systems at sAllPositionSystemsFileName
        /// further down, and the per-system fields in the PositionSystem region.
        /// </summary>
        public const string sShowReferenceHeightFileName = "sShowReferenceHeightFileName";
        public const string sPositionSystemFileName = "sPositionSystemFileName";
        public const string sCurrentPositionSystemFileName = "sCurrentPositionSystemFileName";
        public const string sUseothersidefromexcavatorasreference = "sUseothersidefromexcavatorasreference";
        public const string sOffsetZAxisCompass = "sOffsetZAxisCompass";

        public const string sReadfPartOfBucketFrontBelowTiltAxisLengthFileName = "sReadfPartOfBucketFrontBelowTiltAxisLengthFileName";
        public const string sReferenceHeightsWhenUseHeightsFileName = "sReferenceHeightsWhenUseHeightsFileName";
        public const string sDiggingHeightsWhenUseHeightsFileName = "sDiggingHeightsWhenUseHeightsFileName";
        public const string sRefHeightsWhenUseHeightsAdjustmentFileName = "sRefHeightsWhenUseHeightsAdjustmentFileName";
        /// <summary>
        /// The only value in this group that includes .txt, while its neighbours hold bare names. A
        /// caller appending .txt to it would get sUseHeightsFileName.txt.txt.
        /// </summary>
        public const string sUseHeightsFileName = "sUseHeightsFileName.txt";

        /// <summary>
        /// Neither value matches its identifier, and neither has an s prefix: the first holds
        /// NoPathToReturnItsOver, the second NoExistToReturnItsOver. The two literals differ only
        /// in their second word, so comparisons against them should go through these constants.
        /// </summary>
        public const string sNoPathToReturn = "NoPathToReturnItsOver";
        public const string sNoPathExistsBucketNotThereYet = "NoExistToReturnItsOver";
        public const string sTurned180BoolFileName = "sTurned180BoolFileName";
        public const string sAllPositionSystemsFileName = "sAllPositionSystemsFileName";

        #region Folders
        /// <summary>
        /// Each folder value ends in an escaped backslash, so the string ends in a single backslash
        /// and a file name can follow directly. For example, sBucketFolderName followed by
        /// sCurrentBucketFileName gives Buckets\CurrentBucket.txt. ExcavatorData and
        /// DiggingSettings are private, so other classes cannot name them through this class.
        /// </summary>
        public const string sSensorFolderName = "Sensors\\";
        private const string sExcavatorDataFolderName = "ExcavatorData\\";
        public const string sBucketFolderName = "Buckets\\";
        public const string sCurrentBucketFileName = "CurrentBucket.txt";
        private const string sDiggingSettingsFolderName = "DiggingSettings\\";
        /// <summary>
        /// Nine folders: one each for level, single grade, dual grade, trench, profile, canal, wall
        /// and bucket-defined digging, plus a shared one. sTrenchOffsetDiggingSettingsFolderName
        /// and sSharedGPSDiggingSettingsFolderNames earlier have no trailing backslash.
        /// </summary>
        public const string sLevelDiggingSettingsFolderName = "LevelDiggingSettings\\";
        public const string sSingleGradeDiggingSettingsFolderName = "SingleGradeDiggingSettings\\";
        public const string sDualGradeDiggingSettingsFolderName = "DualGradeDiggingSettings\\";
        public const string sTrenchDiggingSettingsFolderName = "TrenchDiggingSettings\\";
        public const string sProfileDiggingSettingsFolderName = "ProfileDiggingSettings\\";
        public const string sCanalDiggingSettingsFolderName = "CanalDiggingSettings\\";
        public const string sWallDiggingSettingsFolderName = "WallDiggingSettings\\";
        public const string sBucketDefinedDiggingSettingsFolderName = "BucketDefinedDiggingSettings\\";
        public const string sSharedDiggingSettingsFolderName = "SharedDiggingSettings\\";

        #endregion
        #region PositionSystem
        /// <summary>
        /// Position system field values drop the FileName suffix and carry no extension, so
        /// sBaudRateFileName yields sBaudRate. sComPortsUSedFileName is private to this class.
        /// </summary>
        public const string sBrandPositionSystemFileName = "sBrandPositionSystem";
        public const string sPositionSystemNameFileName = "sPositionSystemName";
        public const string sTypeOfNMEAFileName = "sTypeOfNMEA";
        private const string sComPortsUSedFileName = "sComPortsUSed";
        public const string sBaudRateFileName = "sBaudRate";
        public const string sDataBitsFileName = "sDataBits";
        public const string sParityFileName = "sParity";
        public const string sStopBitsFileName = "sStopBits";
        public const string sTypeOfPositionSystemFileName = "sTypeOfPositionSystem";
        #endregion
        #region FileName
        /// <summary>
        /// From here, most values are file names ending in .txt that drop the s prefix and the
        /// FileName suffix, as in BoomLength.txt. A few keep the full identifier plus .txt, and a
        /// few near ScreenBrightness have no extension at all.
        /// </summary>
        public const string sLookAtVectorFileNameX = "LookAtVectorX.txt";
        public const string sLookAtVectorFileNameY = "LookAtVectorY.txt";
        public const string sLookAtVectorFileNameZ = "LookAtVectorZ.txt";
        public const string sBoomLengthFileName = "BoomLength.txt";
        public const string sArmLengthFileName = "ArmLength.txt";

        public const string sLaserSensor_FirstDistanceFileName = "LaserSensor_FirstDistance.txt";
        public const string sLaserSensor_SecondDistanceFileName = "LaserSensor_SecondDistance.txt";
        public const string sSecondLaserSensorDistancesSet_FileName = "SecondLaserSensor_DistancesSet.txt";
        public const string sFirstLaserSensorDistancesSet_FileName = "FirstLaserSensor_DistancesSet.txt";

        /// <summary>
        /// Boom offsets for each axis with no antenna qualifier. Antenna-specific versions follow
        /// below, giving three separate sets of X, Y and Z boom offset files.
        /// </summary>
        public const string sBoomOff_XLengthFileName = "BoomOff_XLength.txt";
        public const string sBoomOff_YLengthFileName = "BoomOff_YLength.txt";
        public const string sBoomOff_ZLengthFileName = "BoomOff_ZLength.txt";
        public const string sArticBoomLengthFileName = "ArticBoomLength.txt";
        public const string sArticArmLengthFileName = "ArticArmLength.txt";
        public const string sArticBoomBoolFileName = "ArticBoomBool.txt";
        public const string sBoolDredgeActiveFileName = "BoolDredgeActive.txt";
        public const string sControl_X_SetFileName = "Control_X_Set.txt";
        public const string sReadBucketSensorPlacementAndDirection_SetFileName = "ReadBucketSensorPlacementAndDirection_Set.txt";
        public const string sArticArmBoolFileName = "ArticArmBool.txt";
        /// <summary>
        /// Three private names tied to calculating Control X and Control Y, reachable only from
        /// inside this class.
        /// </summary>
        private const string sControlArmAngleWhenCalcuContXContYFileName = "ControlArmAngleWhenCalcuContXContY.txt";
        private const string sArmAngleWhenCalcuContXContYFileName = "ArmAngleWhenCalcuContXContY.txt";
        private const string sLengthHelpLineWhenCalcuContXContYFileName = "LengthHelpLineWhenCalcuContXContY.txt";
        public const string sContXContYCalibratedBoolFileName = "ContXContYCalibratedBool.txt";

        /// <summary>
        /// Antenna 1 values end in _GPS rather than Antenna1, so sBoomOff_XLength_Antenna1_FileName
        /// yields BoomOff_XLength_GPS.txt. The Antenna 2 values do say Antenna2.
        /// </summary>
        public const string sBoomOff_XLength_Antenna1_FileName = "BoomOff_XLength_GPS.txt";
        public const string sBoomOff_YLength_Antenna1_FileName = "BoomOff_YLength_GPS.txt";
        public const string sBoomOff_ZLength_Antenna1_FileName = "BoomOff_ZLength_GPS.txt";
        public const string sBoomOff_XLength_Antenna2_FileName = "BoomOff_XLength_Antenna2.txt";
        public const string sBoomOff_YLength_Antenna2_FileName = "BoomOff_YLength_Antenna2.txt";
        public const string sBoomOff_ZLength_Antenna2_FileName = "BoomOff_ZLength_Antenna2.txt";
        public const string sMode_FileName = "ModeFileName.txt";
        /// <summary>
        /// These four keep the whole identifier, s prefix and _FileName included, and add .txt.
        /// BoomLength.txt above drops both.
        /// </summary>
        public const string sDiggingWindowColor_FileName = "sDiggingWindowColor_FileName.txt";
        public const string sLengthReferencePoint_FileName = "sLengthReferencePoint_FileName.txt";
        public const string s_PartOfBucket_FileName = "s_PartOfBucket_FileName.txt";
        public const string s_DistanceExcavator_FileName = "s_DistanceExcavator_FileName.txt";

        public const string sCalvezaOrZalriViaFormLocation_FileName = "sCalvezaOrZalriViaFormLocation_FileName.txt";
        public const string sTiltSensorCalibrationValuesFileName = "sTiltSensorCalibrationValuesFileName.txt";
        public const string sHeightFromArmHeightAlarmLengthFileName = "sHeightFromArmHeightAlarmLengthFileName.txt";
        public const string sHeightFromArticBoomHeightAlarmLengthFileName = "sHeightFromArticBoomHeightAlarmLengthFileName.txt";
        public const string sHeightAlarmHeightLengthFileName = "sHeightAlarmHeightLengthFileName.txt";
        /// <summary>
        /// Unlike its three neighbours, this value drops the s prefix and the FileName suffix: it
        /// is DistanceFromBucketHeightAlarmLength.txt.
        /// </summary>
        public const string sDistanceFromBucketHeightAlarmLengthFileName = "DistanceFromBucketHeightAlarmLength.txt";
        public const string sWebLengthFileName = "WebLength.txt";
        public const string sBucketSensorPlacementFileName = "BucketSensorPlacement.txt";
        public const string sTypeOfBucketFileName = "TypeOfBucket.txt";
        public const string sCtrlLengthFileName = "CtrlLength.txt";
        public const string sLinkLengthFileName = "LinkLength.txt";
        private const string sCtrlBoltToBucketBoltLengthFileName = "CtrlBoltToBucketBoltLength.txt";
        public const string sUpperArmBoltToCtrlArm_LengthFileName = "UpperArmBoltToCtrlArm_Length.txt";
        public const string sLowerArmBoltToCtrlArm_LengthFileName = "LowerArmBoltToCtrlArm_Length.txt";
        public const string sControl_XFileName = "Control_X.txt";
        public const string sBuFrontLengthFileName = "BuFrontLength.txt";
        public const string sBuWidthLengthFileName = "BuWidthLength.txt";
        /// <summary>
        /// Bucket calibration file names ending in .txt. They share words with the extensionless
        /// sBucketBottomCalibration_ names earlier, but none shares a value with them.
        /// </summary>
        public const string sBuBucketCalibrationOffsetLengthFileName = "BuBucketCalibrationOffsetLength.txt";
        public const string sBucketCalibration_BucketSensorAngleFileName = "BucketCalibrationBucketSensorAngle.txt";
        public const string sBucketCalibration_ArmSensorAngleFileName = "BucketCalibrationArmSensorAngle.txt";
        public const string sBucketSensorAngleBucketTiltFileName = "BucketSensorAngleBucketTilt.txt";
        public const string sTiltAxisCalibratedFileName = "TiltAxisCalibrated.txt";
        private const string sTiltSensorOffsetFileName = "TiltSensorOffset.txt";
        public const string sTiltSensorDirectionFileName = "TiltSensorDirection.txt";
        public const string sTiltSensorCalibratedFileName = "TiltSensorCalibrated.txt";
        public const string sArmSensorAngleBucketTiltFileName = "ArmSensorAngleBucketTilt.txt";
        public const string sLengthBucketTiltToBucketTipFileName = "LengthBucketTiltToBucketTip.txt";
        public const string sLengthBucketTiltToBucketBoltFileName = "LengthBucketTiltToBucketBolt.txt";
        public const string sBucketCalibratedBoolFileName = "BucketCalibratedBool.txt";
        public const string sPlacementTiltSensorFileName = "sPlacementTiltSensorFileName.txt";
        public const string sSensorSerialFileName = "SerialNumber.txt";
        public const string sSensorSerial_AsStringFileName = "SerialNumber_AsString.txt";
        public const string sSensorDirectionFileName = "Direction.txt";
        public const string sPitchOffsetFileName = "PitchOffset.txt";
        public const string sRollOffsetFileName = "RollOffset.txt";
        public const string sBoolPitchOffsetSetFileName = "BoolPitchOffsetSet.txt";
        public const string sBoolRollOffsetSetFileName = "BoolRollOffsetSet.txt";
        /// <summary>
        /// Max variation and minimum new value filter constant names exist for sensor, compass and
        /// pitch-roll. The pitch-roll pair is private.
        /// </summary>
        public const string sSensorMaxVariationFileName = "SensorMaxVariation.txt";
        public const string sSensorMinimumNewValueFilterConstantFileName = "SensorMinimumNewValueFilterConstant.txt";
        public const string sCompassMaxVariationFileName = "CompassMaxVariation.txt";
        public const string sCompassMinimumNewValueFilterConstantFileName = "CompassMinimumNewValueFilterConstant.txt";
        private const string sPitchRollMaxVariationFileName = "PitchRollMaxVariation.txt";
        private const string sPitchRollMinimumNewValueFilterConstantFileName = "PitchRollMinimumNewValueFilterConstant.txt";

        /// <summary>
        /// ScreenBrightness, BucketSensorInfo, TiltSensorInfo and the two Localizer names sit in
        /// the FileName region but have no extension and no s prefix. Their values equal their
        /// identifiers.
        /// </summary>
        public const string ScreenBrightness = "ScreenBrightness";

        public const string BucketSensorInfo = "BucketSensorInfo";
        public const string TiltSensorInfo = "TiltSensorInfo";


        public const string LocalizerCountryCode = "LocalizerCountryCode";
        public const string LocalizerSpatialReferenceId = "LocalizerSpatialReferenceId";

        /// <summary>
        /// Compass offsets and scale factors for X and Y only, with no Z file named here. This
        /// contrasts with the X, Y, Z triples of s-prefixed names earlier.
        /// </summary>
        public const string sCompass_X_OffsetFileName = "CompassXOffset.txt";
        public const string sCompass_Y_OffsetFileName = "CompassYOffset.txt";
        public const string sCompass_X_ScaleFactorFileName = "CompassXScaleFactor.txt";
        public const string sCompass_Y_ScaleFactorFileName = "CompassYScaleFactor.txt";
        public const string sBoolCompassCalibratedFileName = "BoolCompassCalibrated.txt";

        /// <summary>
        /// Short generic values, Offset.txt and Calibrated.txt. No other constant in this class has
        /// either value.
        /// </summary>
        public const string sStandardAngleSensorOffsetFileName = "Offset.txt";
        public const string sStandardAngleSensorCalibratedFileName = "Calibrated.txt";
        public const string sSensorIsNumberXInTheChainFileName = "SensorIsNumberXInTheChain.txt";

        /// <summary>
        /// RefPoint_X.txt, RefPoint_Y.txt and RefPoint_Z.txt are also the values of the private
        /// sRefPoint_ constants further down. Both sets of identifiers therefore yield the same
        /// three file names.
        /// </summary>
        public const string sRef_XPointFileName = "RefPoint_X.txt";
        public const string sRef_YPointFileName = "RefPoint_Y.txt";
        public const string sRef_ZPointFileName = "RefPoint_Z.txt";
        public const string sDiggingModeFileName = "DiggingMode.txt";
        /// <summary>
        /// Private. sReferenceModeFileName near the end of the region is a different value,
        /// sReferenceModeFileName.txt.
        /// </summary>
        private const string sDiggingReferenceModeFileName = "DiggingReferenceMode.txt";

        public const string sDiggingHeightFileName = "DiggingHeight.txt";
        /// <summary>
        /// The Grade X and Grade Z values are shortened to GradeXConstant.txt and
        /// GradeZConstant.txt, without the Digging word.
        /// </summary>
        public const string sDiggingGradeXConstantFileName = "GradeXConstant.txt";
        /// <summary>
        /// Canal and wall floor lengths both take the value GradeZSecondSlopeConstant.txt, which
        /// matches neither identifier. Within any single folder, the two identifiers therefore
        /// address the same file.
        /// </summary>
        public const string sCanalFloorLengthConstantFileName = "GradeZSecondSlopeConstant.txt";
        public const string sWallFloorLengthConstantFileName = "GradeZSecondSlopeConstant.txt";
        public const string sDiggingGradeZConstantFileName = "GradeZConstant.txt";
        public const string sDiggingTrenchWidthFileName = "TrenchWidth.txt";
        public const string sDiggingTrenchWallSteepPercentFileName = "TrenchWallSteepPercent.txt";
        public const string sDiggingCompassDirectionFileName = "CompassDirection.txt";
        public const string sDiggingDistProfileStartProfileFloor = "DistProfileStartProfileFloor.txt";
        public const string sReferenceHeightOverBeltRotPointFileName = "ReferenceHeightOverBeltRotPoint.txt";
        public const string sDiggingDepthCalculatedFileName = "DiggingDepthCalculated.txt";

        public const string sDiggingConstantDFileName = "ConstantD.txt";
        public const string sDiggingFocusFileName = "DiggingFocus.txt";
        public const string sDiggingMeterEqualsPixelsFileName = "DiggingMeterEqualsPixels.txt";
        public const string sBeltRoationPoint_X_FileName = "BeltRoationPoint_X.txt";
        public const string sBeltRoationPoint_Y_FileName = "BeltRoationPoint_Y.txt";
        public const string sExcavatorModelNumber_FileName = "ExcavatorModelNumber.txt";
        public const string sBucketTipRotation_X_FileName = "BucketTipRotation_X.txt";
        public const string sBucketTipRotation_Y_FileName = "BucketTipRotation_Y.txt";
        public const string sDiggingChangeColorFileName = "DiggingChangeColor.txt";
        public const string sSoundSettingFileName = "SoundSetting.txt";
        /// <summary>
        /// The value keeps the s prefix and FileName, unlike its neighbours, which drop both.
        /// </summary>
        public const string sDiggingTypeOfScreenFileName = "sDiggingTypeOfScreenFileName.txt";
        private const string sDiggingChangeBackGroundColorFileName = "DiggingChangeBackGroundColor.txt";


        /// <summary>
        /// Start-up, reference point, first-time and digging-settings entries, each stored as a
        /// file name ending in Bool.txt.
        /// </summary>
        public const string sFirstTimeSinceStartUpBoolFileName = "FirstTimeSinceStartUpBool.txt";
        public const string sReferencePointSetBoolFileName = "ReferencePointSetBool.txt";
        public const string sFirstTimeEverBoolFileName = "FirstTimeEverBool.txt";
        public const string sDiggingSettingsSetBoolFileName = "DiggingSettingsSetBool.txt";
        public const string sGradeVariatonAllowedTiltFileName = "sGradeVariatonAllowedTiltFileName.txt";
        /// <summary>
        /// Private, with the same values as sRef_XPointFileName, sRef_YPointFileName and
        /// sRef_ZPointFileName.
        /// </summary>
        private const string sRefPoint_XFileName = "RefPoint_X.txt";
        private const string sRefPoint_YFileName = "RefPoint_Y.txt";
        private const string sRefPoint_ZFileName = "RefPoint_Z.txt";

        public const string sShowGradeInfoBoolFileName = "sShowGradeInfoBoolFileName.txt";
        public const string sShowBucketArrowBoolFileName = "sShowBucketArrowBoolFileName.txt";
        public const string sShowGradeBucketBoolFileName = "sShowGradeBucketBoolFileName.txt";
        /// <summary>
        /// These show entries mix two forms. Some keep the full identifier with .txt, while
        /// ShowTargetArrow.txt, ShowTopView.txt, ShowBucketView.txt, ShowDiggingHeight.txt and
        /// ShowDiggingLength.txt drop both the s prefix and BoolFileName.
        /// </summary>
        public const string sShowTargetArrowBoolFileName = "ShowTargetArrow.txt";
        public const string sShowTopViewBoolFileName = "ShowTopView.txt";
        /// <summary>
        /// The value is spelled UseHeigthWarningBool.txt, with the h and t swapped relative to the
        /// identifier. Copy it from this literal rather than retyping it from the identifier.
        /// </summary>
        public const string sUseHeightWarningBoolFileName = "UseHeigthWarningBool.txt";
        public const string sVariationCalibrationDoneBoolFileName = "sVariationCalibrationDoneBoolFileName.txt";
        public const string sShowBucketViewBoolFileName = "ShowBucketView.txt";
        public const string sShowDiggingHeightBoolFileName = "ShowDiggingHeight.txt";
        public const string sShowDiggingLengthBoolFileName = "ShowDiggingLength.txt";
        public const string sShowFlakeNumberBoolFileName = "sShowFlakeNumberBoolFileName.txt";
        public const string sBucketAngleWhenDredgingFileName = "sBucketAngleWhenDredgingFileName.txt";
        /// <summary>
        /// ToleranceFileName.txt keeps FileName but drops the s, a third form alongside the two
        /// above.
        /// </summary>
        public const string sToleranceFileName = "ToleranceFileName.txt";
        public const string sReferenceModeFileName = "sReferenceModeFileName.txt";

        /// <summary>
        /// Ten trouble-shoot entries: a done file and a failed file for each of the first through
        /// fifth tests. All end in .txt, without Bool in the value.
        /// </summary>
        public const string sFirstTroubleShootTestDoneBoolFileName = "FirstTroubleShootTestDone.txt";
        public const string sSecondTroubleShootTestDoneBoolFileName = "SecondTroubleShootTestDone.txt";
        public const string sThirdTroubleShootTestDoneBoolFileName = "ThirdTroubleShootTestDone.txt";
        public const string sFourthTroubleShootTestDoneBoolFileName = "FourthTroubleShootTestDone.txt";
        public const string sFifthTroubleShootTestDoneBoolFileName = "FifthTroubleShootTestDone.txt";
        public const string sFirstTroubleShootTestFailedBoolFileName = "FirstTroubleShootTestFailed.txt";
        public const string sSecondTroubleShootTestFailedBoolFileName = "SecondTroubleShootTestFailed.txt";
        public const string sThirdTroubleShootTestFailedBoolFileName = "ThirdTroubleShootTestFailed.txt";
        public const string sFourthTroubleShootTestFailedBoolFileName = "FourthTroubleShootTestFailed.txt";
        public const string sFifthTroubleShootTestFailedBoolFileName = "FifthTroubleShootTestFailed.txt";
        public const string sExcavatorAndBucketVerifiedBoolFileName = "ExcavatorAndBucketVerified.txt";
        public const string sSensorDirectionTestDoneBoolFileName = "SensorDirectionTestDone.txt";
        /// <summary>
        /// sIgnorePitchAndRoll_FileName and sCompassIncludedFileName are public. The tilt sensor,
        /// laser and bucket-sensor-on-bucket entries after them are private.
        /// </summary>
        public const string sIgnorePitchAndRoll_FileName = "IgnorePitchAndRoll.txt";
        public const string sCompassIncludedFileName = "CompassIncluded.txt";
        private const string sTiltSensorIncludedFileName = "TiltSensorIncluded.txt";
        private const string sLaserIncludedFileName = "LaserIncluded.txt";
        private const string sBucketSensorDirectlyOnBucketFileName = "BucketSensorDirectlyOnBucket.txt";
        #endregion FileName
        #region Excavator files
        /// <summary>
        /// Twenty slot names, Excavator1.dat to Excavator20.dat, the only .dat values in the class.
        /// They are separate constants, not a collection, so picking one by number needs explicit
        /// mapping code, and a twenty-first slot needs a new constant.
        /// </summary>
        public const string sExcavator1FileName = "Excavator1.dat";
        public const string sExcavator2FileName = "Excavator2.dat";
        public const string sExcavator3FileName = "Excavator3.dat";
        public const string sExcavator4FileName = "Excavator4.dat";
        public const string sExcavator5FileName = "Excavator5.dat";
        public const string sExcavator6FileName = "Excavator6.dat";
        public const string sExcavator7FileName = "Excavator7.dat";
        public const string sExcavator8FileName = "Excavator8.dat";
        public const string sExcavator9FileName = "Excavator9.dat";
        public const string sExcavator10FileName = "Excavator10.dat";
        public const string sExcavator11FileName = "Excavator11.dat";
        public const string sExcavator12FileName = "Excavator12.dat";
        public const string sExcavator13FileName = "Excavator13.dat";
        public const string sExcavator14FileName = "Excavator14.dat";
        public const string sExcavator15FileName = "Excavator15.dat";
        public const string sExcavator16FileName = "Excavator16.dat";
        public const string sExcavator17FileName = "Excavator17.dat";
        public const string sExcavator18FileName = "Excavator18.dat";
        public const string sExcavator19FileName = "Excavator19.dat";
        public const string sExcavator20FileName = "Excavator20.dat";
        #endregion Excavator files
    }
}
