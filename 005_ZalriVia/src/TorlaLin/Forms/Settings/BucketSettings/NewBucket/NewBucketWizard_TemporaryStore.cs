using TorlaLin.Enums;

namespace TorlaLin.Forms.Settings.BucketSettings.NewBucket
{
    /// <summary>
    /// This class provides a space to temporarily store user values for a new bucket to be saved into the ZalriVia program.
    /// </summary>
    public class NewBucketWizard_TemporaryStore
    {
        /// <summary>
        /// Starts false, and nothing in this class sets it. Any wizard step that moves backward has
        /// to set and clear it itself.
        /// </summary>
        public bool bGoingBack = false;

        /// <summary>
        /// Text entries start empty rather than null. A step that reads a value the operator has
        /// not reached yet gets an empty string, not a null reference.
        /// </summary>
        private string sNameOfExcavatorOwningBucket = "";
        private string sBucketName = "";
        /// <summary>
        /// Lengths and width are stored as the text the operator typed. Nothing here parses or
        /// range-checks them, so whoever reads them must do the conversion.
        /// </summary>
        private string sLengthWeb = "";
        private string sLengthFront = "";
        /// <summary>
        /// Angles start at 0 and both calibration flags start at false. A calibration that was
        /// never finished therefore reads as unsuccessful.
        /// </summary>
        private float sBucketSensorAngleBucketTilt = 0f;
        private float sArmSensorAngleBucketTilt = 0f;
        private string sLengthBucketTiltToBucketTip = "";
        private string sLengthBucketTiltToBucketBolt = "";
        private string sBucketWidth = "";
        private float fBucketCalibration_BucketAngle = 0f;
        private float fBucketCalibration_ArmAngle = 0f;
        private bool bBucketCalibration_Successful = false;
        private bool bTiltAxisCalibration_Successful = false;
        /// <summary>
        /// A new store assumes HeightTiltBucket until a step assigns BucketType.
        /// </summary>
        private TypeOfBucketEnum enumTypeOfBucket = TypeOfBucketEnum.HeightTiltBucket;

        /// <summary>
        /// None of the setters validate, so a caller can replace an empty-string default with null.
        /// </summary>
        public string NameOfExcavatorOwningBucket
        {
            get { return sNameOfExcavatorOwningBucket; }
            set { sNameOfExcavatorOwningBucket = value; }
        }

        /// <summary>
        /// The custom name of the excavator bucket.
        /// </summary>
        public string BucketName
        {
            get { return sBucketName; }
            set { sBucketName = value; }
        }

        /// <summary>
        /// The length of the excavator bucket from the Pivot Axis to the tip of the Bucket, measured along the face (Web) of the Bucket.
        /// </summary>
        public string LengthWeb
        {
            get { return sLengthWeb; }
            set { sLengthWeb = value; }
        }

        /// <summary>
        /// The length of the excavator bucket from the Pivot Axis to the tip of the Bucket, measured along the back (Front) of the Bucket.
        /// </summary>
        public string LengthFront
        {
            get { return sLengthFront; }
            set { sLengthFront = value; }
        }

        /// <summary>
        /// This is the essential value describing the angle of the Bucket, when recorded using the Bucket Sensor. It is only used with HeightTilt Excavators.
        /// </summary>
        public float BucketSensorAngleBucketTilt
        {
            get { return sBucketSensorAngleBucketTilt; }
            set { sBucketSensorAngleBucketTilt = value; }
        }

        /// <summary>
        /// This is the essential value describing the angle of the Bucket, when recorded using the Arm Sensor. It is only used with StickTilt Excavators.
        /// </summary>
        public float ArmSensorAngleBucketTilt
        {
            get { return sArmSensorAngleBucketTilt; }
            set { sArmSensorAngleBucketTilt = value; }
        }

        /// <summary>
        /// This is one of the essential values describing the geometry of the Bucket, when it is attached to the machine. It is only used with HeightTilt Excavators.
        /// </summary>
        public string LengthBucketTiltToBucketTip
        {
            get { return sLengthBucketTiltToBucketTip; }
            set { sLengthBucketTiltToBucketTip = value; }
        }

        /// <summary>
        /// This is one of the essential values describing the geometry of the Bucket, when it is attached to the machine. It is only used with HeightTilt Excavators.
        /// </summary>
        public string LengthBucketTiltToBucketBolt
        {
            get { return sLengthBucketTiltToBucketBolt; }
            set { sLengthBucketTiltToBucketBolt = value; }
        }

        /// <summary>
        /// This is the width of the bucket, as defined by the length of its Pivot Axis.
        /// </summary>
        public string BucketWidth
        {
            get { return sBucketWidth; }
            set { sBucketWidth = value; }
        }

        /// <summary>
        /// The calibration angles and success flags are set separately. Storing an angle never
        /// changes BucketCalibration_Successful or TiltAxisCalibration_Successful.
        /// </summary>
        public float BucketCalibration_BucketAngle
        {
            get { return fBucketCalibration_BucketAngle; }
            set { fBucketCalibration_BucketAngle = value; }
        }

        public float BucketCalibration_ArmAngle
        {
            get { return fBucketCalibration_ArmAngle; }
            set { fBucketCalibration_ArmAngle = value; }
        }

        public bool BucketCalibration_Successful
        {
            get { return bBucketCalibration_Successful; }
            set { bBucketCalibration_Successful = value; }
        }

        public bool TiltAxisCalibration_Successful
        {
            get { return bTiltAxisCalibration_Successful; }
            set { bTiltAxisCalibration_Successful = value; }
        }

        public TypeOfBucketEnum BucketType
        {
            get { return enumTypeOfBucket; }
            set { enumTypeOfBucket = value; }
        }
    }
}
