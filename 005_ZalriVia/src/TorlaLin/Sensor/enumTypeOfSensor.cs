namespace TorlaLin.Sensor
{
    /// <summary>
    /// Type of sensor.
    /// </summary>
    [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum enumTypeOfSensor 
    {
        /// <summary>
        /// Compass_ for calibration_ use only.
        /// </summary>
        Compass_FOR_CALIBRATION_USE_ONLY = 0,
        /// <summary>
        /// Compass_ for verification_ use only.
        /// </summary>
        Compass_FOR_VERIFICATION_USE_ONLY,
        /// <summary>
        /// Pitch roll_ for calibration_ use only.
        /// </summary>
        PitchRoll_FOR_CALIBRATION_USE_ONLY,
        /// <summary>
        /// Pitch roll compass sensor.
        /// </summary>
        PitchRollCompassSensor,
        /// <summary>
        /// Pitch roll sensor.
        /// </summary>
        PitchRollSensor,
        /// <summary>
        /// Boom sensor.
        /// </summary>
        BoomSensor,
        /// <summary>
        /// Arm sensor.
        /// </summary>
        ArmSensor,
        /// <summary>
        /// Arm laser sensor.
        /// </summary>
        ArmLaserSensor,
        /// <summary>
        /// Bucket sensor.
        /// </summary>
        BucketSensor,
        /// <summary>
        /// Bucket sensor_ bucket calibration.
        /// </summary>
        BucketSensor_BucketCalibration,
        /// <summary>
        /// Bucket sensor_ when directly on bucket.
        /// </summary>
        BucketSensor_WhenDirectlyOnBucket,
        /// <summary>
        /// Artic boom sensor.
        /// </summary>
        ArticBoomSensor,
        /// <summary>
        /// Artic arm sensor.
        /// </summary>
        ArticArmSensor,
        /// <summary>
        /// Tilt bucket sensor.
        /// </summary>
        TiltBucketSensor,
        /// <summary>
        /// Tilt bucket sensor_ calibrate tilt rotation axis direction.
        /// </summary>
        TiltBucketSensor_CalibrateTiltRotationAxisDirection,
        /// <summary>
        /// NOT_ installed s o_ exit.
        /// </summary>
        NOT_INSTALLED_SO_EXIT,
        /// <summary>
        /// Cutter head rotation.
        /// </summary>
        CutterHeadRotation,
        // Sensor choices the calibration wizard also names: the GNSS compass, the MEMS comparisons,
        // the calibration check, and none chosen yet.
        GpsCompass,
        MEMSvsPendulum,
        MEMSvsMEMS,
        CheckCalibration_TestComparison,
        NONE
    }
}
