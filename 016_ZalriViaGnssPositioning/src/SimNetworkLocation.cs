/*
 * Value type for a cellular location area. It pairs a network identity built from country and
 * network codes with a 16-bit location area code, and compares by value on both parts.
 */
using System;

namespace ZalriVia.GnssPositioning
{
    public readonly struct SimNetworkLocation : IEquatable<SimNetworkLocation>
    {
        private readonly ushort locationAreaCode;

        internal SimNetworkLocation(string mobileCountryCode, string mobileNetworkCode, ushort locationAreaCode)
        {
            Network = new CellularNetworkIdentity(mobileCountryCode, mobileNetworkCode);
            this.locationAreaCode = locationAreaCode;
        }

        public CellularNetworkIdentity Network { get; }

        /// <summary>
        /// Widened from ushort, so the value always lies between 0 and 65535.
        /// </summary>
        public int LocationAreaCode => locationAreaCode;

        public static bool operator ==(SimNetworkLocation left, SimNetworkLocation right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(SimNetworkLocation left, SimNetworkLocation right)
        {
            return !left.Equals(right);
        }

        public override bool Equals(object obj)
        {
            return obj is SimNetworkLocation && Equals((SimNetworkLocation)obj);
        }

        public bool Equals(SimNetworkLocation other)
        {
            return Network.Equals(other.Network) && locationAreaCode.Equals(other.locationAreaCode);
        }

        public override int GetHashCode()
        {
            // XOR of both hashes, so equal locations always give equal hashes.
            return Network.GetHashCode() ^ locationAreaCode.GetHashCode();
        }

        public override string ToString()
        {
            // Prints the country code, network code and decimal area code, separated by single
            // spaces.
            return Network.MobileCountryCode + " " + Network.MobileNetworkCode + " " + locationAreaCode;
        }
    }
}
