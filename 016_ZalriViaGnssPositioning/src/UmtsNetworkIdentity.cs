/*
 * Identifies a mobile network by its country code and network code strings, with value equality,
 * hashing and an ordering that sorts by country first and network second. Both fields may be null,
 * as in a default instance, and every member handles that case.
 */
using System;

namespace ZalriVia.GnssPositioning
{
    public struct UmtsNetworkIdentity : IEquatable<UmtsNetworkIdentity>, IComparable<UmtsNetworkIdentity>
    {
        private readonly string mobileCountryCode;
        private readonly string mobileNetworkCode;

        public UmtsNetworkIdentity(string mobileCountryCode, string mobileNetworkCode)
        {
            this.mobileCountryCode = mobileCountryCode;
            this.mobileNetworkCode = mobileNetworkCode;
        }

        public string MobileCountryCode { get { return this.mobileCountryCode; } }

        public string MobileNetworkCode { get { return this.mobileNetworkCode; } }

        public static bool operator ==(UmtsNetworkIdentity left, UmtsNetworkIdentity right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(UmtsNetworkIdentity left, UmtsNetworkIdentity right)
        {
            return !left.Equals(right);
        }

        public static bool operator <(UmtsNetworkIdentity left, UmtsNetworkIdentity right)
        {
            return left.CompareTo(right) < 0;
        }

        public static bool operator >(UmtsNetworkIdentity left, UmtsNetworkIdentity right)
        {
            return left.CompareTo(right) > 0;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is UmtsNetworkIdentity)) return false; else return this.Equals((UmtsNetworkIdentity)obj);
        }

        public bool Equals(UmtsNetworkIdentity other)
        {
            // String == compares ordinally and is case-sensitive, so this agrees with CompareTo
            // returning zero, including when both codes are null.
            return this.mobileCountryCode == other.mobileCountryCode && this.mobileNetworkCode == other.mobileNetworkCode;
        }

        public int CompareTo(UmtsNetworkIdentity other)
        {
            // The country code decides first, and the network code only breaks ties. Ordinal
            // comparison orders by character code, and a null code sorts before any string.
            int r = string.Compare(this.mobileCountryCode, other.mobileCountryCode, StringComparison.Ordinal);
            if (r != 0) return r;
            r = string.Compare(this.mobileNetworkCode, other.mobileNetworkCode, StringComparison.Ordinal);
            return r;
        }

        public override int GetHashCode()
        {
            // Null codes hash as zero, which matches Equals treating two nulls as equal.
            return (this.mobileCountryCode == null ? 0 : this.mobileCountryCode.GetHashCode()) ^ (mobileNetworkCode == null ? 0 : mobileNetworkCode.GetHashCode());
        }

        public override string ToString()
        {
            // The parts are joined with no separator, so "123" and "45" give "12345". A null part
            // adds nothing.
            return mobileCountryCode + mobileNetworkCode;
        }
    }
}
