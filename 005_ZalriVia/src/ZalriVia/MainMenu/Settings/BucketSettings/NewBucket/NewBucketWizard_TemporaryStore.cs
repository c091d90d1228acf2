/*
 * Holds the values for one bucket being defined, without checking or converting them. These are
 * the owner and name, the lengths and width as raw text, two sensor tilt angles and two
 * calibration angles as floats, two calibration success flags, a going-back flag and a bucket
 * type. Every property only reads or writes its backing field, so callers can set values in any
 * order and read back exactly what they stored. Nothing here is parsed, validated or saved.
 */
namespace ZalriVia.MainMenu.Settings.BucketSettings.NewBucket
{
    public class NewBucketWizard_TemporaryStore
    {
        /// <summary>
        /// The text fields start as empty strings, so a getter called before any set returns ""
        /// rather than null.
        /// </summary>
        private string sNameOfExcavatorOwningBucket = "";
        private string sBucketName = "";
        /// <summary>
        /// Lengths are kept as the text supplied. Converting them to numbers, and handling text
        /// that is not a number, is left to whoever reads them.
        /// </summary>
        private string sLengthWeb = "";
        private string sLengthFront = "";
        /// <summary>
        /// This is a float despite the prefix its name shares with the text fields. It is 0 until
        /// set, so an unset angle looks the same as a real reading of 0.
        /// </summary>
        private float sBucketSensorAngleBucketTilt = 0;
        private float sArmSensorAngleBucketTilt = 0;
        private string sLengthBucketTiltToBucketTip = "";
        private string sLengthBucketTiltToBucketBolt = "";
        private string sBucketWidth = "";

        /// <summary>
        /// The calibration angles also stay at 0 until a caller stores a value.
        /// </summary>
        private float fBucketCalibration_BucketAngle = 0;
        private float fBucketCalibration_ArmAngle = 0;
        
        /// <summary>
        /// Both flags are false until set, so a calibration that never ran reads as not successful.
        /// </summary>
        private bool bBucketCalibration_Successful;
        private bool bTiltAxisCalibration_Successful;

        /// <summary>
        /// This is a plain internal field with no property, read and written directly, and false by
        /// default.
        /// </summary>
        internal bool bGoingBack;
        /// <summary>
        /// Until it is set, this holds the enum's zero value.
        /// </summary>
        private TypeOfBucketEnum enumTypeOfBucket;


        /// <summary>
        /// Does nothing; all starting values come from the field initializers and defaults.
        /// </summary>
        internal NewBucketWizard_TemporaryStore()
        {
        }


        internal string NameOfExcavatorOwningBucket
        {
            get
            {
                return sNameOfExcavatorOwningBucket;
            }
            set
            {
                sNameOfExcavatorOwningBucket = value;
            }

        }

        internal string BucketName
        {
            get
            {
                return sBucketName;
            }
            set
            {
                sBucketName = value;
            }

        }

        /// <summary>
        /// Like the other length properties, this stores and returns the string unchanged,
        /// including empty or non-numeric text.
        /// </summary>
        internal string LengthWeb
        {
            get
            {
                return sLengthWeb;
            }

            set
            {
                sLengthWeb = value;
            }
        }

        internal string LengthFront
        {
            get
            {
                return sLengthFront;
            }

            set
            {
                sLengthFront = value;
            }
        }

        internal float BucketSensorAngleBucketTilt
        {
            get { return sBucketSensorAngleBucketTilt; }
            set { sBucketSensorAngleBucketTilt = value; }
        }

        internal float ArmSensorAngleBucketTilt
        {
            get { return sArmSensorAngleBucketTilt; }
            set { sArmSensorAngleBucketTilt = value; }
        }

        internal string LengthBucketTiltToBucketTip
        {
            get
            {
                return sLengthBucketTiltToBucketTip;
            }

            set
            {
                sLengthBucketTiltToBucketTip = value;
            }
        }

        internal string LengthBucketTiltToBucketBolt
        {
            get
            {
                return sLengthBucketTiltToBucketBolt;
            }

            set
            {
                sLengthBucketTiltToBucketBolt = value;
            }
        }

        internal string BucketWidth
        {
            get
            {
                return sBucketWidth;
            }

            set
            {
                sBucketWidth = value;
            }
        }

        internal float BucketCalibration_BucketAngle
        {
            get { return fBucketCalibration_BucketAngle; }
            set { fBucketCalibration_BucketAngle = value; }
        }

        internal float BucketCalibration_ArmAngle
        {
            get { return fBucketCalibration_ArmAngle; }
            set { fBucketCalibration_ArmAngle = value; }
        }
        internal bool BucketCalibration_Successful
        {
            get { return bBucketCalibration_Successful; }
            set { bBucketCalibration_Successful = value; }
        }
        internal bool TiltAxisCalibration_Successful
        {
            get { return bTiltAxisCalibration_Successful; }
            set { bTiltAxisCalibration_Successful = value; }
        }

        internal TypeOfBucketEnum BucketType
        {
            get { return enumTypeOfBucket; }
            set { enumTypeOfBucket = value; }
        }

    }
}
