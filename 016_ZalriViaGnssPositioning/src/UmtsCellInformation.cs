using System;
using System.Diagnostics.CodeAnalysis;

namespace ZalriVia.GnssPositioning
{
    /// <summary>
    /// Information about cell.
    /// </summary>
    /// <remarks>
    /// This class is immutable.
    /// </remarks>
    public struct UmtsCellInformation : IEquatable<UmtsCellInformation>, IComparable<UmtsCellInformation>
    {
        /// <summary>
        /// The fields are readonly, so a value never changes after construction.
        /// </summary>
        private readonly UmtsNetworkRadioAccessTechnology networkAccessTechnology;
        private readonly uint frequency;
        private readonly UmtsNetworkIdentity network;
        private readonly ushort locationAreaCode;
        private readonly int cellId;

        /// <summary>
        /// The country and network codes are stored together as one UmtsNetworkIdentity.
        /// </summary>
        internal UmtsCellInformation(UmtsNetworkRadioAccessTechnology networkAccessTechnology, uint frequency, string mobileCountryCode, string mobileNetworkCode, ushort locationAreaCode, int cellId)
        {
            this.networkAccessTechnology = networkAccessTechnology;
            this.frequency = frequency;
            this.network = new UmtsNetworkIdentity(mobileCountryCode, mobileNetworkCode);
            this.locationAreaCode = locationAreaCode;
            this.cellId = cellId;
        }

        /// <summary>
        /// Gets a network access technology.
        /// </summary>
        public UmtsNetworkRadioAccessTechnology NetworkAccessTechnology
        {
            get
            {
                return networkAccessTechnology;
            }
        }

        /// <summary>
        /// Gets a frequency.
        /// </summary>
        public long Frequency
        {
            // Widens the uint to long, so every stored frequency fits.
            get
            {
                return this.frequency;
            }
        }

        /// <summary>
        /// Network identity.
        /// </summary>
        public UmtsNetworkIdentity Network
        {
            get
            {
                return this.network;
            }
        }

        /// <summary>
        /// Returns the location area code.
        /// </summary>
        /// <value>The location area code.</value>
        public int LocationAreaCode
        {
            // Always within 0 to 65535, since the stored value is a ushort.
            get
            {
                return locationAreaCode;
            }
        }

        /// <summary>
        /// Returns a cell ID.
        /// </summary>
        /// <value>The cell id.</value>
        public int CellId
        {
            get
            {
                return this.cellId;
            }
        }

        /// <summary>
        /// Equality operator.
        /// </summary>
        public static bool operator ==(UmtsCellInformation left, UmtsCellInformation right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Not equal operator.
        /// </summary>
        public static bool operator !=(UmtsCellInformation left, UmtsCellInformation right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Less operator.
        /// </summary>
        public static bool operator <(UmtsCellInformation left, UmtsCellInformation right)
        {
            return left.CompareTo(right) < 0;
        }

        /// <summary>
        /// Greater operator.
        /// </summary>
        public static bool operator >(UmtsCellInformation left, UmtsCellInformation right)
        {
            return left.CompareTo(right) > 0;
        }

        /// <summary>
        /// Checks if this value is equal to <paramref name="obj"/>.
        /// </summary>
        public override bool Equals(object obj)
        {
            // False for null and for any other type.
            if (!(obj is UmtsCellInformation))
                return false;
            return this.Equals((UmtsCellInformation)obj);
        }

        /// <summary>
        /// Checks if this value is equal to <paramref name="other"/>.
        /// </summary>
        public bool Equals(UmtsCellInformation other)
        {
            // All five fields take part, the same set GetHashCode combines.
            return this.networkAccessTechnology == other.networkAccessTechnology &&
                   this.frequency == other.frequency &&
                   this.network == other.network &&
                   this.locationAreaCode == other.locationAreaCode &&
                   this.cellId == other.cellId;
        }

        /// <summary>
        /// Orders by network, then access technology, location area code and cell id. Frequency
        /// takes no part in the order.
        /// </summary>
        public int CompareTo(UmtsCellInformation other)
        {
            int result = this.network.CompareTo(other.network);
            if (result != 0)
                return result;

            result = this.networkAccessTechnology.CompareTo(other.networkAccessTechnology);
            if (result != 0)
                return result;

            result = this.locationAreaCode.CompareTo(other.locationAreaCode);
            if (result != 0)
                return result;

            result = this.cellId.CompareTo(other.cellId);
            return result;
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        public override int GetHashCode()
        {
            // Combines the same fields as Equals, so equal values get equal hash codes.
            return networkAccessTechnology.GetHashCode() ^ frequency.GetHashCode() ^ network.GetHashCode() ^ locationAreaCode.GetHashCode() ^ cellId.GetHashCode();
        }

        [ExcludeFromCodeCoverage]
        public override string ToString()
        {
            // Gives country code, network code, location area code and cell id, separated by
            // spaces.
            return this.network.MobileCountryCode + " " + this.network.MobileNetworkCode + " " + this.locationAreaCode + " " + this.cellId;
        }
    }
}
