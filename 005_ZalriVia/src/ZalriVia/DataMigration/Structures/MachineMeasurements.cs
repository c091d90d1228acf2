/*
 * Groups a machine's geometry values, stored as strings, with its antenna, bucket and
 * sensor-calibration records in one value type.
 */
namespace ZalriVia.DataMigration.Structures
{
    public struct MachineMeasurements
    {
        public string MachineName;
        public string MachineType;
        public string BucketSensorPlacement;

        public string BoomLength;
        /// <summary>
        /// The articulated flag sits beside its length string, but nothing here ties the two
        /// together, so the length may be set while the flag is false.
        /// </summary>
        public bool ArticBoom;
        public string ArticBoomLength;
        public string ArmLength;
        public bool ArticArm;
        public string ArticArmLength;
        public string ControlArmLength;
        public string BucketBoltControlArmBoltLength;
        public string ArmAxisControlArmBoltLength;
        public string LinkLength;

        public string RollLength;
        public string HeightToBoomPin;
        public string PitchLength;
        public AntennaMeasurements AntennaMeasurements;
        public BucketMeasurements BucketMeasurements;
        public SensorCalibrations SensorCalibrations;
    }
}
