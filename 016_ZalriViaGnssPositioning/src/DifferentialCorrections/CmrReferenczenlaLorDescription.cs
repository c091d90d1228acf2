/*
 * Holds the contents of a CMR message numbered 2: an id byte, battery, memory and L2 flags, an
 * epoch time, a motion state, short and long station id strings, a cogo code string, and a nested
 * long station name record. The internal constructor sets all ten fields once and the getters only
 * read them. Equals compares all ten fields and GetHashCode XORs their hashes, so the two stay
 * consistent for equal values. ToString shows only the id.
 */
namespace ZalriVia.GnssPositioning.DifferentialCorrections
{
    using System;

    /// <summary>
    /// Represents a CMR Message 2 message.
    /// </summary>
    public struct CmrReferenczenlaLorDescription : ICmrMessage, IEquatable<CmrReferenczenlaLorDescription>
    {
        private byte referenczenlaLorId;
        
        private bool batteryLow;
        
        private bool memoryLow;
        
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification = "L2 is proper GNSS terminology.")]
        private bool l2Enabled;

        /// <summary>
        /// Equals compares this with ==, which for TimeSpan means equal tick counts, so two epochs
        /// that differ by a single tick make the messages unequal.
        /// </summary>
        private TimeSpan epochTime;
        
        private CmrMotionState motionState;

        private string shortStationId;

        private string cogoCode;

        private string longStationId;

        /// <summary>
        /// This is a nested record, and Equals compares it through its == operator. That operator
        /// checks station name, code, mode and point, so equality of this message extends field by
        /// field into it.
        /// </summary>
        private CmrLongStationNameInformation longStationNameInformation;

        /// <summary>
        /// Each argument is assigned to its field unchanged. Nothing is checked or normalised, so a
        /// null string passed by the caller is stored as null.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1305:FieldNamesMustNotUseHungarianNotation", Justification = "L2 is proper GNSS terminology.")]
        internal CmrReferenczenlaLorDescription(
            byte referenczenlaLorId,
            bool batteryLow,
            bool memoryLow,
            bool l2Enabled,
            TimeSpan epochTime,
            CmrMotionState motionState,
            string shortStationId,
            string cogoCode,
            string longStationId,
            CmrLongStationNameInformation longStationNameInformation)
        {
            this.referenczenlaLorId = referenczenlaLorId;
            this.batteryLow = batteryLow;
            this.memoryLow = memoryLow;
            this.l2Enabled = l2Enabled;
            this.epochTime = epochTime;
            this.motionState = motionState;
            this.shortStationId = shortStationId;
            this.cogoCode = cogoCode;
            this.longStationId = longStationId;
            this.longStationNameInformation = longStationNameInformation;
        }

        /// <summary>
        /// The value is fixed by the type rather than stored, so every value, default included,
        /// reports 2. The type-9 struct in this namespace reports 9 in the same way.
        /// </summary>
        public byte MessageNumber
        {
            get { return 2; }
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

        public TimeSpan EpochTime
        {
            get { return this.epochTime; }
        }
        
        public CmrMotionState MotionState
        {
            get { return this.motionState; }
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

        public static bool operator ==(CmrReferenczenlaLorDescription left, CmrReferenczenlaLorDescription right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(CmrReferenczenlaLorDescription left, CmrReferenczenlaLorDescription right)
        {
            return !left.Equals(right);
        }

        public override bool Equals(object obj)
        {
            return obj is CmrReferenczenlaLorDescription ?
                this.Equals((CmrReferenczenlaLorDescription)(obj)) :
                false;
        }

        /// <summary>
        /// All ten fields must match. The id and the three bool flags are compared first, so a
        /// cheap mismatch ends the check before the string and nested comparisons run.
        /// </summary>
        public bool Equals(CmrReferenczenlaLorDescription other)
        {
            return
                this.referenczenlaLorId == other.referenczenlaLorId &&
                this.batteryLow == other.batteryLow &&
                this.memoryLow == other.memoryLow &&
                this.l2Enabled == other.l2Enabled &&
                this.epochTime == other.epochTime &&
                this.motionState == other.motionState &&
                this.shortStationId == other.shortStationId &&
                this.cogoCode == other.cogoCode &&
                this.longStationId == other.longStationId &&
                this.longStationNameInformation == other.longStationNameInformation;
        }

        /// <summary>
        /// XOR of the ten field hashes. Fields with matching hashes cancel: batteryLow and
        /// memoryLow both true give 1 ^ 1 = 0, the same contribution as both false. Such values can
        /// share a hash, and only Equals separates them.
        /// </summary>
        public override int GetHashCode()
        {
            return
                this.referenczenlaLorId.GetHashCode() ^
                this.batteryLow.GetHashCode() ^
                this.memoryLow.GetHashCode() ^
                this.l2Enabled.GetHashCode() ^
                this.epochTime.GetHashCode() ^
                this.motionState.GetHashCode() ^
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
            // Only the id is shown, so an id of 7 prints ID=7. Messages with the same id but other
            // differences print alike.
            return "ID=" + this.referenczenlaLorId;
        }
    }
}
