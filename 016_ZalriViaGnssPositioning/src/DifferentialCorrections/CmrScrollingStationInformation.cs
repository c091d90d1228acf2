/*
 * Holds the contents of a CMR message numbered 9. It carries the same id, status flags, motion
 * state, station id strings and nested long name record as the type-2 struct, and adds receiver
 * and antenna type strings, a Cartesian reference antenna phase center, a topocentric offset and a
 * position accuracy value. Values are set once through the internal constructor and only read
 * through getters afterwards. Equals compares all fourteen fields, GetHashCode XORs their hashes,
 * and ToString shows only the id.
 */
namespace ZalriVia.GnssPositioning.DifferentialCorrections
{
    using System;

    /// <summary>
    /// Represents a CMR Message 9 message.
    /// </summary>
    public struct CmrScrollingStationInformation : ICmrMessage, IEquatable<CmrScrollingStationInformation>
    {
        /// <summary>
        /// This is the same id field as in the type-2 struct. It is the only field ToString shows
        /// and the first one Equals checks.
        /// </summary>
        private byte referenczenlaLorId;

        private bool batteryLow;
        
        private bool memoryLow;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification = "L2 is proper GNSS terminology.")]
        private bool l2Enabled;

        private CmrMotionState motionState;

        private string receiverType;

        private string antennaType;

        /// <summary>
        /// Equals compares this with CoordinatesCartesian's == operator, so equality of this
        /// message depends on how that type defines equality.
        /// </summary>
        private CoordinatesCartesian referenceAntennaPhaseCenter;

        /// <summary>
        /// The offset is stored as given. Its unit is whatever the CoordinatesTopocentric
        /// constructor set, and both of that type's constructors set meters.
        /// </summary>
        private CoordinatesTopocentric offset;

        private CmrPositionCoordinateAccuracy positionCoordinateAccuracy;

        private string shortStationId;

        private string cogoCode;

        private string longStationId;

        private CmrLongStationNameInformation longStationNameInformation;

        /// <summary>
        /// The fourteen arguments map one to one onto the fields in the same order. Nothing is
        /// validated, so a null string or a default coordinate is stored as given.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification = "L2 is proper GNSS terminology.")]
        internal CmrScrollingStationInformation(
            byte referenczenlaLorId,
            bool batteryLow,
            bool memoryLow,
            bool l2Enabled,
            CmrMotionState motionState,
            string receiverType,
            string antennaType,
            CoordinatesCartesian referenceAntennaPhaseCenter,
            CoordinatesTopocentric offset,
            CmrPositionCoordinateAccuracy positionCoordinateAccuracy,
            string shortStationId,
            string cogoCode,
            string longStationId,
            CmrLongStationNameInformation longStationNameInformation)
        {
            this.referenczenlaLorId = referenczenlaLorId;
            this.batteryLow = batteryLow;
            this.memoryLow = memoryLow;
            this.l2Enabled = l2Enabled;
            this.motionState = motionState;
            this.receiverType = receiverType;
            this.antennaType = antennaType;
            this.referenceAntennaPhaseCenter = referenceAntennaPhaseCenter;
            this.offset = offset;
            this.positionCoordinateAccuracy = positionCoordinateAccuracy;
            this.shortStationId = shortStationId;
            this.cogoCode = cogoCode;
            this.longStationId = longStationId;
            this.longStationNameInformation = longStationNameInformation;
        }

        /// <summary>
        /// The value is fixed at 9 by the type, so a default value also reports 9.
        /// </summary>
        public byte MessageNumber
        {
            get { return 9; }
        }

        public byte ReferenczenlaLorId
        {
            get { return this.referenczenlaLorId; }
        }

        public bool BatteryLow
        {
            get { return this.batteryLow; }
        }

        public bool MemoryLow
        {
            get { return this.memoryLow; }
        }

        public bool L2Enabled
        {
            get { return this.l2Enabled; }
        }

        public CmrMotionState MotionState
        {
            get { return this.motionState; }
        }

        public string ReceiverType
        {
            get { return this.receiverType; }
        }
        
        public string AntennaType
        {
            get { return this.antennaType; }
        }

        public CoordinatesCartesian ReferenceAntennaPhaseCenter
        {
            get { return this.referenceAntennaPhaseCenter; }
        }

        public CoordinatesTopocentric Offset
        {
            get { return this.offset; }
        }

        public CmrPositionCoordinateAccuracy PositionCoordinateAccuracy
        {
            get { return this.positionCoordinateAccuracy; }
        }

        public string ShortStationId
        {
            get { return this.shortStationId; }
        }

        public string CogoCode
        {
            get { return this.cogoCode; }
        }

        public string LongStationId
        {
            get { return this.longStationId; }
        }

        public CmrLongStationNameInformation LongStationNameInformation
        {
            get { return this.longStationNameInformation; }
        }

        public static bool operator ==(CmrScrollingStationInformation left, CmrScrollingStationInformation right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(CmrScrollingStationInformation left, CmrScrollingStationInformation right)
        {
            return !left.Equals(right);
        }

        public override bool Equals(object obj)
        {
            return obj is CmrScrollingStationInformation ?
                this.Equals((CmrScrollingStationInformation)(obj)) :
                false;
        }

        /// <summary>
        /// Every one of the fourteen fields must match. The offset check goes through
        /// CoordinatesTopocentric.Equals, which tests up with double.Equals. So offsets (1, 2, NaN)
        /// and (1, 2, NaN) are equal, while (1, 2, 0) and (1, 2, NaN) are not.
        /// </summary>
        public bool Equals(CmrScrollingStationInformation other)
        {
            return
                this.referenczenlaLorId == other.referenczenlaLorId &&
                this.batteryLow == other.batteryLow &&
                this.memoryLow == other.memoryLow &&
                this.l2Enabled == other.l2Enabled &&
                this.motionState == other.motionState &&
                this.receiverType == other.receiverType &&
                this.antennaType == other.antennaType &&
                this.referenceAntennaPhaseCenter == other.referenceAntennaPhaseCenter &&
                this.offset == other.offset &&
                this.positionCoordinateAccuracy == other.positionCoordinateAccuracy &&
                this.shortStationId == other.shortStationId &&
                this.cogoCode == other.cogoCode &&
                this.longStationId == other.longStationId &&
                this.longStationNameInformation == other.longStationNameInformation;
        }

        /// <summary>
        /// XOR of the fourteen field hashes, so the order of the terms does not change the result.
        /// Two fields with equal hashes cancel: receiverType and antennaType holding the same
        /// string contribute zero together, the same as if both hashes were zero.
        /// </summary>
        public override int GetHashCode()
        {
            return
                this.referenczenlaLorId.GetHashCode() ^
                this.batteryLow.GetHashCode() ^
                this.memoryLow.GetHashCode() ^
                this.l2Enabled.GetHashCode() ^
                this.motionState.GetHashCode() ^
                this.receiverType.GetHashCode() ^
                this.antennaType.GetHashCode() ^
                this.referenceAntennaPhaseCenter.GetHashCode() ^
                this.offset.GetHashCode() ^
                this.positionCoordinateAccuracy.GetHashCode() ^
                this.shortStationId.GetHashCode() ^
                this.cogoCode.GetHashCode() ^
                this.longStationId.GetHashCode() ^
                this.longStationNameInformation.GetHashCode();
        }

        /// <summary>
        /// Returns a pretty <see cref="string"/> representation of this
        /// message.
        /// </summary>
        /// <returns>
        /// A <see cref="string"/> describing the message.
        /// </returns>
        public override string ToString()
        {
            // Only the id appears, so id 12 prints ID=12. The receiver, antenna and coordinates
            // are left out, so this text cannot tell two messages with the same id apart.
            return "ID=" + this.referenczenlaLorId;
        }
    }
}
