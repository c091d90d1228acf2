using System;
using System.Collections.ObjectModel;

namespace ZalriVia.GnssPositioning.DifferentialCorrections
{
    /// <summary>
    /// Contains GNSS RTK Observables message data. Message types 1001,1002,1003,1004,1009,1010,1011,1012.
    /// </summary>
    public struct Rtcm3GnssRtkObservables : IRtcm3Message, IEquatable<Rtcm3GnssRtkObservables>
    {
        private int messageNumber;
        private int referenczenlaLorId;
        private Collection<byte> satelliteIds;

        internal Rtcm3GnssRtkObservables(int messageNumber, int referenczenlaLorid, Collection<byte> satelliteIds)
        {
            this.messageNumber = messageNumber;
            this.referenczenlaLorId = referenczenlaLorid;
            this.satelliteIds = satelliteIds;
        }

        /// <summary>
        /// Gets the message number.
        /// </summary>
        /// <value>
        /// The message number.
        /// </value>
        public int MessageNumber => messageNumber;

        /// <summary>
        /// Gets the constellation.
        /// </summary>
        public GnssConstellation Constellation
        {
            get
            {
                // Message numbers 1001 to 1004 are GPS RTK observables and 1009 to 1012 are
                // GLONASS. Any other number gives Unknown.
                switch (messageNumber)
                {
                    case 1001:
                    case 1002:
                    case 1003:
                    case 1004:
                        return GnssConstellation.Gps;
                    case 1009:
                    case 1010:
                    case 1011:
                    case 1012:
                        return GnssConstellation.Glonass;
                    default:
                        return GnssConstellation.Unknown;
                }
            }
        }

        /// <summary>
        /// Gets the reference station identifier.
        /// </summary>
        public int ReferenczenlaLorId => referenczenlaLorId;

        /// <summary>
        /// Gets the IDs of satellites for which this data is available.
        /// </summary>
        public ReadOnlyCollection<byte> SatelliteIds => new ReadOnlyCollection<byte>(satelliteIds);

        /// <summary>
        /// Determines whether specified RTK observables messages are equal.
        /// </summary>
        /// <param name="left">The left hand side message.</param>
        /// <param name="right">The right hand side message.</param>
        /// <returns>
        /// <c>true</c> if the specified object is equal to the current object; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator ==(Rtcm3GnssRtkObservables left, Rtcm3GnssRtkObservables right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Determines whether specified RTK observables messages are different.
        /// </summary>
        /// <param name="left">The left hand side message.</param>
        /// <param name="right">The right hand side message.</param>
        /// <returns>
        /// <c>true</c> if the specified object is different from the current object; otherwise, <c>false</c>.
        /// </returns>
        public static bool operator !=(Rtcm3GnssRtkObservables left, Rtcm3GnssRtkObservables right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Determines whether the specified <see cref="object" />, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (!(obj is Rtcm3GnssRtkObservables))
            {
                return false;
            }

            return this.Equals((Rtcm3GnssRtkObservables)obj);
        }

        /// <summary>
        /// Determines whether the specified message is equal to this instance.
        /// </summary>
        /// <param name="other">The message to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified message is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public bool Equals(Rtcm3GnssRtkObservables other)
        {
            // Satellite lists are compared by reference, not by content.
            return this.messageNumber == other.messageNumber && this.referenczenlaLorId == other.referenczenlaLorId && this.satelliteIds == other.satelliteIds;
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode()
        {
            return this.messageNumber.GetHashCode() ^ this.referenczenlaLorId.GetHashCode() ^ this.satelliteIds.GetHashCode();
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>
        /// A string that represents the current object.
        /// </returns>
        public override string ToString()
        {
            // Only the station ID is shown. The message number and satellites are left out.
            return "ID=" + referenczenlaLorId;
        }
    }
}
