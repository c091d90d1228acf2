/*
 * Records, for each sensor, whether it has been calibrated; the boom, articulated boom and arm
 * sensors also keep a calibration angle and direction as strings.
 */
namespace ZalriVia.DataMigration.Structures
{
    public struct SensorCalibrations
    {
        public bool BoomSensorCalibrated;
        public string BoomSensorCalibrationAngle;
        public string BoomSensorDirection;
        public bool ArticBoomSensorCalibrated;
        public string ArticBoomSensorCalibrationAngle;
        public string ArticBoomSensorDirection;
        public bool ArmSensorCalibrated;
        public string ArmSensorCalibrationAngle;
        public string ArmSensorDirection;
        /// <summary>
        /// The articulated arm, bucket and pitch-roll sensors keep only a calibration flag.
        /// </summary>
        public bool ArticArmSensorCalibrated;
        public bool BucketSensorCalibrated;
        public bool PitchRollSensorCalibrated;
    }
}
