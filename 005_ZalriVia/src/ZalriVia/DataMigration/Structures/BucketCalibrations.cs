/*
 * Holds bucket, tilt-axis, tilt-sensor and bucket-bottom calibration values for data migration.
 * Angles, placement and direction are kept as strings, while two booleans mark whether the tilt
 * sensor and the bucket bottom were calibrated.
 */
using System;

namespace ZalriVia.DataMigration.Structures
{
    public struct BucketCalibrations
    {
        public String ArmSensorAngleBucketCalibration;
        public String BucketSensorAngleBucketCalibration;
        public String ArmSensorAngleBucketTiltAxisCalibration;
        public String BucketSensorAngleBucketTiltAxisCalibration;
        public String TiltSensorPlacement;
        public Boolean TiltSensorCalibrated;
        public String TiltSensorCalibrationAngle;
        public String TiltSensorDirection;
        public Boolean BucketBottomCalibrated;
        public String ArmSensorAngleBucketBottomCalibration;
        public String BucketSensorAngleBucketBottomCalibration;
    }
}
