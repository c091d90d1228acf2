
/*
 * Holds one bucket's measurements as plain strings together with its calibration record, as a
 * value type that is copied on assignment.
 */
namespace ZalriVia.DataMigration.Structures
{
    public struct BucketMeasurements
    {
        public string BucketName;
        public string BucketType;
        public string WebLength;
        public string BucketFrontLength;
        public string BucketWidth;
        public string BucketTiltToBucketBoltLength;
        public string BucketTiltToBucketTipLength;
        public BucketCalibrations Calibrations;
    }
}
