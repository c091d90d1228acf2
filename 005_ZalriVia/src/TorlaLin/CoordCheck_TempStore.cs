/*
 * Holds the in-memory state of a coordinate check: reference point count, GPS rod length, flags
 * for reusing earlier reference points, the NMEA log or bucket measurements, the measured
 * excavator positions and two circle centres. It has no behaviour of its own, and callers read and
 * write the properties directly.
 */
using ZalriVia.Business.Kinematics;
using TorlaLin.Structs;

namespace TorlaLin
{
    public class CoordCheck_TempStore
    {
        public int NrOfReferencePoints
        { get; set; }

        public float LengthGPSrod
        { get; set; }

        public bool UsePreviousReferencePoints
        { get; set; }

        public bool UsePreviousNMEAlog
        { get; set; }

        public bool UsePreviousBucketMeasurements
        { get; set; }

        public ExcavatorPositionStruct[] MeasurementStruct
        { get; set; }

        /// <summary>
        /// Starts as an empty array, not null, so readers can take Length or loop over it without a
        /// null check.
        /// </summary>
        public string[] NMEAlog
        { get; set; } = new string[0];

        public bool NMEAlogOnDiskAndGPSantennaPositionMatches
        { get; set; } = false; // It is practical to init false

        public bool BucketMeasOnDiskAndSlewCenterMatches
        { get; set; } = false; // It is practical to init false

        public dVector3 CircleCenterBasedOnEstimatedRadius
        { get; set; }

        public dVector3 CircleCenterBasedOnKnownRadius
        { get; set; }

        public bool EstimateRadius
        { get; set; } = true;

        /// <summary>
        /// Starts at -1, which no real radius can equal, so an unset value can be told apart from a
        /// stored estimate.
        /// </summary>
        public float EstimatedRadiusOfCircle
        { get; set; } = -1;
    }
}
