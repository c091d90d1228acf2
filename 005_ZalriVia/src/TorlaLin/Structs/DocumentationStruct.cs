/*
 * Holds one documented point: a bucket position with its timestamp, machine, bucket, code and
 * remark text, plus GPS fix details, heading, projection settings and project name. Some values
 * are public fields and others sit in private fields behind plain get/set properties, and none of
 * the accessors checks or converts anything. Because it is a struct, it is copied on assignment,
 * so changing a property on a copy taken from a list or array leaves the stored element unchanged.
 */
using System;
using TorlaLin.Enums;
using ZalriVia.Business.Kinematics;
using ZalriVia.Business.Entities.CodeList;

namespace TorlaLin.Structs
{
    public struct DocumentationStruct
    {
        /// <summary>
        /// Heading and its quality are kept side by side but not tied together here; setting one
        /// leaves the other as it was.
        /// </summary>
        double heading;

        public dVector3 dBucketPos;
        public DateTime dateTimePointStored;

        public string sMachineUsed;
        public string sBucketUsed;

        public string sCalculationCode;

        public string sRemark;

        public string GPS_FixQuality;
        public string sTypeOfNmea;

        /// <summary>
        /// Longitude, latitude, ellipsoidal height and time since last correction are kept as
        /// strings, so any parsing or formatting is left to the caller; in a default instance they
        /// are null.
        /// </summary>
        string longitude;
        string latitude;
        string ellipsoidalHeight;
        /// <summary>
        /// Numeric fix details are zero in a default instance, and that zero cannot be told apart
        /// from a measured zero.
        /// </summary>
        int numberOfSatellites;
        float dop;
        string timeSinceLastCorrection;
        int elevationMask;

        string projectName;

        HeadingStatusEnum headingQuality;

        TypeOfDocumentation typeOfDocumentation;

        int lineNumber;

        public string sProjection;
        public string sHelmertTransformation;
        public string sXYZShift;
        public string sGeoide;
        public string sCode;

        public double Heading
        {
            get { return heading; }
            set { heading = value; }
        }

        public HeadingStatusEnum HeadingQuality
        {
            get { return headingQuality; }
            set { headingQuality = value; }
        }

        public string ProjectName
        {
            get { return projectName; }
            set { projectName = value; }
        }

        public int ElevationMask
        {
            get
            {
                return elevationMask;
            }

            set
            {
                elevationMask = value;
            }
        }

        public string TimeSinceLastCorrection
        {
            get
            {
                return timeSinceLastCorrection;
            }

            set
            {
                timeSinceLastCorrection = value;
            }
        }

        public float Dop
        {
            get
            {
                return dop;
            }

            set
            {
                dop = value;
            }
        }

        public int NumberOfSatellites
        {
            get
            {
                return numberOfSatellites;
            }

            set
            {
                numberOfSatellites = value;
            }
        }

        public TypeOfDocumentation TypeOfDocumentation
        {
            get
            {
                return typeOfDocumentation;
            }

            set
            {
                typeOfDocumentation = value;
            }
        }

        public int LineNumber
        {
            get
            {
                return lineNumber;
            }

            set
            {
                lineNumber = value;
            }
        }

        public string EllipsoidalHeight
        {
            get
            {
                return ellipsoidalHeight;
            }

            set
            {
                ellipsoidalHeight = value;
            }
        }

        public string Latitude
        {
            get
            {
                return latitude;
            }

            set
            {
                latitude = value;
            }
        }

        public string Longitude
        {
            get
            {
                return longitude;
            }

            set
            {
                longitude = value;
            }
        }

        /// <summary>
        /// This is the only auto-property; unlike the members above, it has no named backing field.
        /// </summary>
        public string Category { get; set; }
    }
}
