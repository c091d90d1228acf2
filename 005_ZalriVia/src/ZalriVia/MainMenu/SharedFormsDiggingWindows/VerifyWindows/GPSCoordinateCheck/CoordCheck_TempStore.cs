/*
 * Holds the inputs and results of a GPS coordinate check as plain get/set properties, with no
 * logic, validation or copying. One instance can therefore be passed between the steps of the
 * check, and each step reads what an earlier one stored. Before any assignment, EstimateRadius is
 * true, EstimatedRadiusOfCircle is -1.0f, both match flags and all three reuse flags are false,
 * NMEAlog is an empty array and MeasurementStruct is null.
 */
using IxraVo.CircleCalculations;
using IxraVo.Vector;

namespace ZalriVia.MainMenu.SharedFormsDiggingWindows.VerifyWindows.GPSCoordinateCheck
{
    /// <summary>
    /// Only the parameterless constructor exists, so every value comes from the field initializers
    /// until a caller sets it.
    /// </summary>
    internal class CoordCheck_TempStore
    {
        /********************************PRIVATE MEMBERS***********************************/
        private int iNrOfReferencePoints;
        private float fLengthGPSrod;
        private bool bUsePreviousReferencePoints;
        private bool bUsePreviousNMEAlog;
        private bool bUsePreviousBucketMeasurements;
        /// <summary>
        /// True by default. It changes only when a caller sets EstimateRadius to false.
        /// </summary>
        private bool bEstimateRadius = true;
        /// <summary>
        /// Stays at -1.0f until a caller assigns EstimatedRadiusOfCircle.
        /// </summary>
        private float fEstimatedRadiusOfCircle = -1.0f;
        /// <summary>
        /// Has no initializer, so MeasurementStruct returns null until it is set, and indexing it
        /// before then throws.
        /// </summary>
        private ExcavatorPositionStruct[] zalriviaMeasurementStruct;

        private bool bNMEAlogOnDiskAndGPSantennaPositionMatches = false;
        /// <summary>
        /// Starts empty rather than null, so NMEAlog.Length is 0 before any log is stored.
        /// Assigning null through the setter would remove that guarantee.
        /// </summary>
        private string[] saNMEAlog = new string[] { };

        private bool bBucketMeasOnDiskAndSlewCenterMatches = false;
        /// <summary>
        /// Each instance constructs its own starting values for both circle centers when it is
        /// created.
        /// </summary>
        private dVector3 dvCircleCenterBasedOnEstimatedRadius = new dVector3();
        private dVector3 dvCircleCenterBasedOnKnownRadius = new dVector3();






        /********************************GET/SET/ EVENTS***********************************/
        //////////////////IN
        internal int NrOfReferencePoints
        {
            get
            {
                return this.iNrOfReferencePoints;
            }
            set
            {
                this.iNrOfReferencePoints = value;
            }
        }

        internal float LengthGPSrod
        {
            get
            {
                return this.fLengthGPSrod;
            }
            set
            {
                this.fLengthGPSrod = value;
            }
        }
        internal bool UsePreviousReferencePoints
        {
            get
            {
                return this.bUsePreviousReferencePoints;
            }
            set
            {
                this.bUsePreviousReferencePoints = value;
            }
        }
        internal bool UsePreviousNMEAlog
        {
            get
            {
                return this.bUsePreviousNMEAlog;
            }
            set
            {
                this.bUsePreviousNMEAlog = value;
            }
        }
        /// <summary>
        /// This property reads and writes its own field, separate from UsePreviousNMEAlog.
        /// </summary>
        internal bool UsePreviousBucketMeasurements
        {
            get
            {
                return this.bUsePreviousBucketMeasurements;
            }
            set
            {
                this.bUsePreviousBucketMeasurements = value;
            }
        }


        /// <summary>
        /// The setter keeps the caller's array reference, so later changes to that array's elements
        /// show through this property.
        /// </summary>
        internal ExcavatorPositionStruct[] MeasurementStruct
        {
            get
            {
                return this.zalriviaMeasurementStruct;
            }
            set
            {
                this.zalriviaMeasurementStruct = value;
            }
        }
        internal bool NMEAlogOnDiskAndGPSantennaPositionMatches
        {
            get
            {
                return this.bNMEAlogOnDiskAndGPSantennaPositionMatches;
            }
            set
            {
                this.bNMEAlogOnDiskAndGPSantennaPositionMatches = value;
            }
        }
        //////////////////OUT
        internal bool EstimateRadius
        {
            get
            {
                return this.bEstimateRadius;
            }
            set
            {
                this.bEstimateRadius = value;
            }
        }
        internal float EstimatedRadiusOfCircle
        {
            get
            {
                return this.fEstimatedRadiusOfCircle;
            }
            set
            {
                this.fEstimatedRadiusOfCircle = value;
            }
        }
        internal bool BucketMeasOnDiskAndSlewCenterMatches
        {
            get
            {
                return this.bBucketMeasOnDiskAndSlewCenterMatches;
            }
            set
            {
                this.bBucketMeasOnDiskAndSlewCenterMatches = value;
            }
        }
        /// <summary>
        /// Stored and returned by reference like MeasurementStruct, so callers that read NMEAlog
        /// share the array held here.
        /// </summary>
        internal string[] NMEAlog
        {
            get
            {
                return this.saNMEAlog;
            }
            set
            {
                this.saNMEAlog = value;
            }
        }
        internal dVector3 CircleCenterBasedOnEstimatedRadius
        {
            get
            {
                return this.dvCircleCenterBasedOnEstimatedRadius;
            }
            set
            {
                this.dvCircleCenterBasedOnEstimatedRadius = value;
            }
        }
        internal dVector3 CircleCenterBasedOnKnownRadius
        {
            get
            {
                return this.dvCircleCenterBasedOnKnownRadius;
            }
            set
            {
                this.dvCircleCenterBasedOnKnownRadius = value;
            }
        }
        /********************************CONSTRUCTOR***********************************/
        internal CoordCheck_TempStore()
        {
        }
    }
}
