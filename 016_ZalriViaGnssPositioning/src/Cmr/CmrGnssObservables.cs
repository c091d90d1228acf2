using System;
using System.Collections.Generic;

namespace ZalriVia.GnssPositioning.Cmr
{
    /// <summary>
    /// Decoded observation message for one epoch from one reference station. All fields compare by
    /// value except the satellite list, which compares by reference.
    /// </summary>
    public struct CmrGnssObservables : ICmrMessage, IEquatable<CmrGnssObservables>
    {
        private byte messageNumber;
        private byte referenczenlaLorId;
        private TimeSpan epochTime;
        private bool validClockBias;
        private TimeSpan clockOffset;
        private ICollection<byte> satelliteIds;
        
        /// <summary>
        /// The constructor is internal, so code outside this assembly only gets default values. A
        /// default value has a null satellite list and message number 0, and therefore reports Gps.
        /// </summary>
        internal CmrGnssObservables(byte messageNumber, byte referenczenlaLorid, TimeSpan epochTime, bool validClockBias, TimeSpan clockOffset, ICollection<byte> satelliteIds)
        {
            this.messageNumber = messageNumber;
            this.referenczenlaLorId = referenczenlaLorid;
            this.epochTime = epochTime;
            this.validClockBias = validClockBias;
            this.clockOffset = clockOffset;
            this.satelliteIds = satelliteIds;
        }

        public byte MessageNumber => this.messageNumber;

        /// <summary>
        /// The constellation is derived from the stored message number, not stored on its own.
        /// Message 0 gives Gps, 3 gives Glonass, and any other number gives Unknown.
        /// </summary>
        public GnssConstellation Constellation
        {
            get
            {
                switch (this.messageNumber)
                {
                    case 0:
                        // GPS satellites measurements
                        return GnssConstellation.Gps;

                    case 3:
                        // GLONASS satellites measurements
                        return GnssConstellation.Glonass;

                    default:
                        // unknown satellite navigation system measurements
                        return GnssConstellation.Unknown;
                }
            }
        }

        /// <summary>
        /// Gets a reference station ID for this observation. This parameter can be used in a
        /// CmrDecoder to select observations from a certain base station.
        /// </summary>
        /// <returns>
        /// An integer value IDENTIFYING the base station that made these observations.
        /// </returns>
        public byte ReferenczenlaLorId => this.referenczenlaLorId;
        
        /// <summary>
        /// Gets the time used to compute the observable data.
        /// </summary>
        /// <returns>
        /// A TimeSpan representing the GPS time of the observations.
        /// </returns>
        public TimeSpan EpochTime => this.epochTime;

        /// <summary>
        /// Gets a value indicating whether ClockOffset is valid.
        /// </summary>
        /// <returns>
        /// True if ClockOffset is valid, false otherwise.
        /// </returns>
        public bool ValidClockBias => this.validClockBias;

        /// <summary>
        /// Gets the offset of the GPS clock.
        /// </summary>
        /// <returns>
        /// A TimeSpan value that represents the offset.
        /// </returns>
        public TimeSpan ClockOffset => this.clockOffset;

        /// <summary>
        /// Gets a collection that contains the ID numbers of satellites received
        /// by the base 
        /// </summary>
        public ICollection<byte> SatelliteIds => this.satelliteIds;

        public static bool operator ==(CmrGnssObservables left, CmrGnssObservables right) => left.Equals(right);

        public static bool operator !=(CmrGnssObservables left, CmrGnssObservables right) => !left.Equals(right);

        public override bool Equals(object obj)
        {
            // obj is CmrGnssObservables is false for null and for other types, so both return
            // false before the unboxing cast.
            if (!(obj is CmrGnssObservables))
                return false;

            return this.Equals((CmrGnssObservables)obj);
        }

        /// <summary>
        /// satelliteIds compares by reference. Two messages holding different collections with the
        /// same IDs are not equal, and so is the same collection reused.
        /// </summary>
        public bool Equals(CmrGnssObservables other)
            => this.messageNumber == other.messageNumber &&
            this.referenczenlaLorId == other.referenczenlaLorId &&
            this.epochTime == other.epochTime &&
            this.validClockBias == other.validClockBias &&
            this.clockOffset == other.clockOffset &&
            ReferenceEquals(this.satelliteIds, other.satelliteIds);

        /// <summary>
        /// A null satellite list hashes as 0. Because of XOR, equal sub-hashes cancel, which
        /// only adds collisions; Equals still decides.
        /// </summary>
        public override int GetHashCode()
            => this.messageNumber.GetHashCode() ^
            this.referenczenlaLorId.GetHashCode() ^
            this.epochTime.GetHashCode() ^
            this.validClockBias.GetHashCode() ^
            this.clockOffset.GetHashCode() ^
            (this.satelliteIds?.GetHashCode() ?? 0);

        /// <summary>
        /// Only the station ID is printed, so two unequal messages can look identical.
        /// </summary>
        public override string ToString()
        {
            return "ID=" + this.referenczenlaLorId.ToString();
        }
    }
}
