namespace ZalriVia.GnssPositioning
{
    using System;

    /// <summary>
    /// Represents a specific location in a UMTS network by identification of it's
    /// mobile network, area and cell identity.
    /// </summary>
    public struct UmtsNetworkLocation : IEquatable<UmtsNetworkLocation>
    {
        private readonly UmtsNetworkIdentity network;
        private readonly ushort locationAreaCode;

        /// <summary>
        /// Country and network codes stay strings so leading zeros remain, e.g. network "01" is not
        /// the same as "1".
        /// </summary>
        internal UmtsNetworkLocation(string mobileCountryCode, string mobileNetworkCode, ushort locationAreaCode)
        {
            this.network = new UmtsNetworkIdentity(mobileCountryCode, mobileNetworkCode);
            this.locationAreaCode = locationAreaCode;
        }

        /// <summary>
        /// Gets the mobile network the instance is associated with.
        /// </summary>
        public UmtsNetworkIdentity Network
        {
            get
            {
                return this.network;
            }
        }

        /// <summary>
        /// Gets the localization area where the cell identity is unique.
        /// </summary>
        /// <remarks>
        /// <para>
        /// The servicing node will store this value in the mobile subscriber's (roaming) registry.
        /// If the cell identity alone is responsible for location, then the checking of this value
        /// is skipped.</para>
        /// </remarks>
        public int LocationAreaCode
        {
            // The code is stored as ushort and widened to int, so its range is 0 to 65535.
            get
            {
                return this.locationAreaCode;
            }
        }

        /// <summary>
        /// Determines whether two specified instances are equal.
        /// </summary>
        /// <param name="left">The first object.</param>
        /// <param name="right">The second object.</param>
        /// <returns><c>true</c> if <paramref name="left"/> and <paramref name="right"/> represent the same value,
        /// otherwise <c>false</c>.</returns>
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Usage",
            "CA2231:OverloadOperatorEqualsOnOverridingValueTypeEquals",
            Justification = "Implementation is identical to Equals().")]
        public static bool operator ==(UmtsNetworkLocation left, UmtsNetworkLocation right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Determines whether two specified instances are not equal.
        /// </summary>
        /// <param name="left">The first object.</param>
        /// <param name="right">The second object.</param>
        /// <returns><c>true</c> if <paramref name="left"/> and <paramref name="right"/> represent different values, 
        /// otherwise <c>false</c>.</returns>
        public static bool operator !=(UmtsNetworkLocation left, UmtsNetworkLocation right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Determines whether this instance is equal to a specified object.
        /// </summary>
        /// <param name="obj">The object to compare with this instance.</param>
        /// <returns><c>true</c> if this instance is equal to <paramref name="obj"/>, otherwise <c>false</c>.</returns>
        public override bool Equals(object obj)
        {
            if (!(obj is UmtsNetworkLocation))
            {
                return false;
            }

            return this.Equals((UmtsNetworkLocation)obj);
        }

        /// <summary>
        /// Determines whether this instance is equal to a specified object.
        /// </summary>
        /// <param name="other">The object to compare with this instance.</param>
        /// <returns><c>true</c> if this instance is equal to <paramref name="other"/>, otherwise <c>false</c>.</returns>
        public bool Equals(UmtsNetworkLocation other)
        {
            // Relies on the == operator of UmtsNetworkIdentity, so equality follows whatever that
            // type defines.
            return this.network == other.network && this.locationAreaCode == other.locationAreaCode;
        }

        /// <summary>
        /// Returns the hash code of this instance.
        /// </summary>
        /// <returns>A 32-bit signed integer hash code.</returns>
        public override int GetHashCode()
        {
            // An XOR hash; equal instances always get equal hashes, since both parts come from
            // fields compared in Equals.
            return this.network.GetHashCode() ^ this.locationAreaCode.GetHashCode();
        }

        /// <summary>
        /// Converts this instance to its equivalent string representation.
        /// </summary>
        /// <returns>A string describing this instance.</returns>
        public override string ToString()
        {
            // Fields are separated by spaces, e.g. country "240", network "01" and area 5 give
            // "240 01 5".
            return this.network.MobileCountryCode + " " + this.network.MobileNetworkCode + " " + this.locationAreaCode;
        }
    }
}
