using System;
using System.Collections.ObjectModel;

namespace ZalriVia.GnssPositioning.DifferentialCorrections
{
    /// <summary>
    /// Represents a base message for a RTCM v3 MSM message type.
    /// </summary>
    public struct Rtcm3MultipleSignalMessage : IRtcm3Message, IEquatable<Rtcm3MultipleSignalMessage>
    {
        private int messageNumber;
        private int referenczenlaLorId;
        private int epochTime;
        private bool multipleMessage;
        private Rtcm3ClockSteeringIndicator clockSteering;
        private Rtcm3ExternalClockIndicator externalClock;
        private bool gnssDivergenceFreeSmoothing;
        private Rtcm3GnssSmoothingInterval gnssSmoothingInterval;
        private Collection<byte> gnssSatelliteIds;
        private Collection<byte> gnssSignals;

        internal Rtcm3MultipleSignalMessage(int messageNumber, int referenczenlaLorid, int epochTime, bool multipleMessage, 
            Rtcm3ClockSteeringIndicator clockSteering, Rtcm3ExternalClockIndicator externalClock, bool gnssDivergenceFreeSmoothing, Rtcm3GnssSmoothingInterval gnssSmoothingInterval, 
            Collection<byte> gnssSatelliteIds, Collection<byte> gnssSignals)
        {
            this.messageNumber = messageNumber;
            this.referenczenlaLorId = referenczenlaLorid;
            this.epochTime = epochTime;
            this.multipleMessage = multipleMessage;
            this.clockSteering = clockSteering;
            this.externalClock = externalClock;
            this.gnssDivergenceFreeSmoothing = gnssDivergenceFreeSmoothing;
            this.gnssSmoothingInterval = gnssSmoothingInterval;
            // Both collections are stored by reference; the read-only properties wrap them without
            // copying, so changes by the caller are visible.
            this.gnssSatelliteIds = gnssSatelliteIds;
            this.gnssSignals = gnssSignals;
        }

        /// <summary>
        /// Gets a value which identifies this message number.
        /// </summary>
        public int MessageNumber
        {
            get { return messageNumber; }
        }

        /// <summary>
        /// The constellation follows from the message number: the MSM range 1071-1077 is GPS,
        /// 1081-1087 GLONASS, 1091-1097 Galileo, 1111-1117 QZSS and 1121-1127 BeiDou; any other
        /// number gives Unknown.
        /// </summary>
        public GnssConstellation Constellation
        {
            get
            {
                switch(this.messageNumber)
                {
                    case 1071:
                    case 1072:
                    case 1073:
                    case 1074:
                    case 1075:
                    case 1076:
                    case 1077:
                        return GnssConstellation.Gps;
                    case 1081:
                    case 1082:
                    case 1083:
                    case 1084:
                    case 1085:
                    case 1086:
                    case 1087:
                        return GnssConstellation.Glonass;
                    case 1091:
                    case 1092:
                    case 1093:
                    case 1094:
                    case 1095:
                    case 1096:
                    case 1097:
                        return GnssConstellation.Galileo;
                    case 1111:
                    case 1112:
                    case 1113:
                    case 1114:
                    case 1115:
                    case 1116:
                    case 1117:
                        return GnssConstellation.Qzss;
                    case 1121:
                    case 1122:
                    case 1123:
                    case 1124:
                    case 1125:
                    case 1126:
                    case 1127:
                        return GnssConstellation.BeiDou;
                    default:
                        return GnssConstellation.Unknown;
                }
            }
        }

        /// <summary>
        /// Gets a value which is the ID of the reference station.
        /// </summary>
        public int ReferenczenlaLorId
        {
            get { return this.referenczenlaLorId; }
        }

        /// <summary>
        /// Gets a value which is the GNSS epoch time.
        /// </summary>
        public int EpochTime
        {
            get { return this.epochTime; }
        }

        /// <summary>
        /// Gets a value indicating whether there is more RTCM data coming (message chaining).
        /// </summary>
        public bool MultipleMessage
        {
            get { return this.multipleMessage; }
        }

        /// <summary>
        /// Gets a value which is this reference station's clock steering indicator.
        /// </summary>
        public Rtcm3ClockSteeringIndicator ClockSteering
        {
            get { return this.clockSteering; }
        }

        /// <summary>
        /// Gets a value indicating the use of an external clock.
        /// </summary>
        public Rtcm3ExternalClockIndicator ExternalClock
        {
            get { return this.externalClock; }
        }

        /// <summary>
        /// Gets a value indicating whether carrier-smoothed code measurements are using the technique of divergence free smoothing.
        /// </summary>
        public bool GnssDivergenceFreeSmoothing
        {
            get { return this.gnssDivergenceFreeSmoothing; }
        }

        /// <summary>
        /// Gets a value indicating the smoothing interval for the carrier-smooth pseudoranges for this GNSS system.
        /// </summary>
        public Rtcm3GnssSmoothingInterval GnssSmoothingInterval
        {
            get { return this.gnssSmoothingInterval; }
        }

        /// <summary>
        /// Gets a list of the satellite IDs that are included in this message.
        /// </summary>
        public ReadOnlyCollection<byte> GnssSatelliteIds
        {
            // A new wrapper is made on each get and throws if the stored collection is null, as in
            // a default-constructed value.
            get { return new ReadOnlyCollection<byte>(this.gnssSatelliteIds); }
        }

        /// <summary>
        /// Gets a list of the signals that are included in this message.
        /// </summary>
        public ReadOnlyCollection<byte> GnssSignals
        {
            get { return new ReadOnlyCollection<byte>(this.gnssSignals); }
        }

        public static bool operator ==(Rtcm3MultipleSignalMessage left, Rtcm3MultipleSignalMessage right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(Rtcm3MultipleSignalMessage left, Rtcm3MultipleSignalMessage right)
        {
            return !left.Equals(right);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is Rtcm3MultipleSignalMessage)) return false;
            return this.Equals((Rtcm3MultipleSignalMessage)obj);
        }

        public bool Equals(Rtcm3MultipleSignalMessage other)
        {
            return this.messageNumber == other.messageNumber &&
                this.referenczenlaLorId == other.referenczenlaLorId &&
                this.epochTime == other.epochTime &&
                this.multipleMessage == other.multipleMessage &&
                this.clockSteering == other.clockSteering &&
                this.externalClock == other.externalClock &&
                this.gnssDivergenceFreeSmoothing == other.gnssDivergenceFreeSmoothing &&
                this.gnssSmoothingInterval == other.gnssSmoothingInterval &&
                this.gnssSatelliteIds == other.gnssSatelliteIds &&
                this.gnssSignals == other.gnssSignals;
        }

        public override int GetHashCode()
        {
            // XOR of the fields keeps equal values hashing alike, but the collection hashes are by
            // reference and a null collection makes this throw.
            return this.messageNumber.GetHashCode() ^ this.referenczenlaLorId.GetHashCode()  ^ this.epochTime.GetHashCode() ^ 
                this.multipleMessage.GetHashCode() ^ this.clockSteering.GetHashCode() ^ this.externalClock.GetHashCode() ^
                this.gnssDivergenceFreeSmoothing.GetHashCode() ^ this.gnssSmoothingInterval.GetHashCode() ^ this.gnssSatelliteIds.GetHashCode() ^ this.gnssSignals.GetHashCode();
        }

        public override string ToString()
        {
            // Only the reference station ID is shown, so different messages from one station print
            // the same.
            return "ID=" + this.referenczenlaLorId;
        }
    }
}
