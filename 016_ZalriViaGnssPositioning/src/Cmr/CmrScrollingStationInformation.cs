/*
 * Carries the fields of one station-information message as an immutable value: the internal
 * constructor stores every field, and read-only properties return them unchanged. The message
 * number is fixed at 9, whatever the field values are. Equality covers all fourteen fields: the ==
 * and != operators and Equals(object) all route to the typed Equals, and the hash combines the
 * same fields. So two instances built from equal arguments compare equal and hash alike. ToString
 * shows only the identifier.
 */
namespace ZalriVia.GnssPositioning.Cmr
{
    using System;
    using ZalriVia.Geodesy;

    public struct CmrScrollingStationInformation : ICmrMessage, IEquatable<CmrScrollingStationInformation>
    {
        /// <summary>
        /// The fields are readonly and are set only in the constructor, so a constructed instance
        /// never changes. A default instance leaves the string fields null.
        /// </summary>
        private readonly byte referenczenlaLorId;
        private readonly bool batteryLow;
        private readonly bool memoryLow;
        private readonly bool l2Enabled;
        private readonly MotionState motionState;
        private readonly string receiverType;
        private readonly string antennaType;
        private readonly GeocentricPoint referenceAntennaPhaseCenter;
        private readonly TopocentricPoint offset;
        private readonly PositionCoordinateAccuracy positionCoordinateAccuracy;
        private readonly string shortStationId;
        private readonly string cogoCode;
        private readonly string longStationId;
        private readonly CmrLongStationNameInformation longStationNameInformation;

        /// <summary>
        /// Each argument is stored as given, with no checks on range, null or string length, so
        /// callers must pass the values they want to be kept.
        /// </summary>
        internal CmrScrollingStationInformation(
            byte referenczenlaLorId,
            bool batteryLow,
            bool memoryLow,
            bool l2Enabled,
            MotionState motionState,
            string receiverType,
            string antennaType,
            GeocentricPoint referenceAntennaPhaseCenter,
            TopocentricPoint offset,
            PositionCoordinateAccuracy positionCoordinateAccuracy,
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
        /// Constant for every instance, so it identifies the message kind and not any particular
        /// message.
        /// </summary>
        public byte MessageNumber 
            => 9;

        public byte ReferenczenlaLorId 
            => referenczenlaLorId;

        public bool BatteryLow 
            => batteryLow;

        public bool MemoryLow 
            => memoryLow;

        public bool L2Enabled 
            => l2Enabled;

        public MotionState MotionState 
            => motionState;

        public string ReceiverType 
            => receiverType;

        public string AntennaType 
            => antennaType;

        public GeocentricPoint ReferenceAntennaPhaseCenter 
            => referenceAntennaPhaseCenter;

        public TopocentricPoint Offset 
            => offset;

        public PositionCoordinateAccuracy PositionCoordinateAccuracy 
            => positionCoordinateAccuracy;

        public string ShortStationId 
            => shortStationId;

        public string CogoCode 
            => cogoCode;

        public string LongStationId 
            => longStationId;

        public CmrLongStationNameInformation LongStationNameInformation 
            => longStationNameInformation;

        /// <summary>
        /// Delegates to the typed Equals, so == gives the same result as Equals and compares every
        /// field rather than only the identifier.
        /// </summary>
        public static bool operator ==(CmrScrollingStationInformation left, CmrScrollingStationInformation right)
            => left.Equals(right);

        public static bool operator !=(CmrScrollingStationInformation left, CmrScrollingStationInformation right)
            => !left.Equals(right);
        
        /// <summary>
        /// A null argument, or an object that is not this struct type, returns false. A boxed
        /// instance is unboxed and then compared field by field.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is CmrScrollingStationInformation message)
            {
                return this.Equals(message);
            }
            return false;
        }

        public bool Equals(CmrScrollingStationInformation other)
        {
            // Strings compare by value with ordinal ==, so two separately built but identical
            // names are equal. The point, offset, accuracy and long-name fields use their own ==
            // operators. The && chain stops at the first field that differs.
            return this.referenczenlaLorId == other.referenczenlaLorId
                && this.batteryLow == other.batteryLow
                && this.memoryLow == other.memoryLow
                && this.l2Enabled == other.l2Enabled
                && this.motionState == other.motionState
                && this.receiverType == other.receiverType
                && this.antennaType == other.antennaType
                && this.referenceAntennaPhaseCenter == other.referenceAntennaPhaseCenter
                && this.offset == other.offset
                && this.positionCoordinateAccuracy == other.positionCoordinateAccuracy
                && this.shortStationId == other.shortStationId
                && this.cogoCode == other.cogoCode
                && this.longStationId == other.longStationId
                && this.longStationNameInformation == other.longStationNameInformation;
        }

        public override int GetHashCode()
        {
            // XOR-combines the hash of every field that Equals compares. Equal instances therefore
            // always produce the same hash, as dictionaries and hash sets require. String hashes
            // are value-based, consistent with the string == used in Equals.
            return this.referenczenlaLorId.GetHashCode()
                ^ this.batteryLow.GetHashCode()
                ^ this.memoryLow.GetHashCode()
                ^ this.l2Enabled.GetHashCode()
                ^ this.motionState.GetHashCode()
                ^ this.receiverType.GetHashCode()
                ^ this.antennaType.GetHashCode()
                ^ this.referenceAntennaPhaseCenter.GetHashCode()
                ^ this.offset.GetHashCode()
                ^ this.positionCoordinateAccuracy.GetHashCode()
                ^ this.shortStationId.GetHashCode()
                ^ this.cogoCode.GetHashCode()
                ^ this.longStationId.GetHashCode()
                ^ this.longStationNameInformation.GetHashCode();
        }

        /// <summary>
        /// Only the identifier is shown. For example, an identifier of 12 gives "ID=12", so two
        /// unequal messages can print the same text.
        /// </summary>
        public override string ToString() => "ID=" + this.referenczenlaLorId;
    }
}
