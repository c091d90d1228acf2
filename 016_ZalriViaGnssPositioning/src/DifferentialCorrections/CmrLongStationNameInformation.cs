/*
 * Holds the station name, code, base position mode and base position point of a CMR long station
 * name record. The internal constructor sets all four once and the getters only read them, so a
 * value never changes after creation. Equality compares the four fields, the hash XORs their
 * hashes, and ToString shows only the station name. Both CMR message structs in this namespace
 * keep one of these as a field, and their own Equals compares it through this type's == operator.
 */
namespace ZalriVia.GnssPositioning.DifferentialCorrections
{
    using System;

    /// <summary>
    /// Represents six 80-bit GPS chunks of CMR message Type 2.
    /// </summary>
    public struct CmrLongStationNameInformation : IEquatable<CmrLongStationNameInformation>
    {
        private string stationName;
        
        private string code;
        
        private CmrBasePositionMode basePositionMode;
        private CmrBasePositionPoint basePositionPoint;

        /// <summary>
        /// Only code inside the assembly can call this constructor. Anywhere else a value comes
        /// from default, where both strings are null and both enum fields hold their zero value.
        /// </summary>
        internal CmrLongStationNameInformation(
            string stationName,
            string code,
            CmrBasePositionMode basePositionMode,
            CmrBasePositionPoint basePositionPoint)
        {
            this.stationName = stationName;
            this.code = code;
            this.basePositionMode = basePositionMode;
            this.basePositionPoint = basePositionPoint;
        }

        public string StationName
        {
            get { return this.stationName; }
        }

        public string Code
        {
            get { return this.code; }
        }

        public CmrBasePositionMode BasePositionMode
        {
            get { return this.basePositionMode; }
        }

        public CmrBasePositionPoint BasePositionPoint
        {
            get { return this.basePositionPoint; }
        }

        public static bool operator ==(CmrLongStationNameInformation left, CmrLongStationNameInformation right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(CmrLongStationNameInformation left, CmrLongStationNameInformation right)
        {
            return !left.Equals(right);
        }

        public override bool Equals(object obj)
        {
            return obj is CmrLongStationNameInformation ?
                this.Equals((CmrLongStationNameInformation)(obj)) :
                false;
        }

        /// <summary>
        /// Strings compare with ordinal ==, so case matters and two nulls count as equal. Every
        /// field must match for a true result; the checks run in declaration order and stop at the
        /// first mismatch.
        /// </summary>
        public bool Equals(CmrLongStationNameInformation other)
        {
            return
                this.stationName == other.stationName &&
                this.code == other.code &&
                this.basePositionMode == other.basePositionMode &&
                this.basePositionPoint == other.basePositionPoint;
        }

        public override int GetHashCode()
        {
            return
                this.stationName.GetHashCode() ^
                this.code.GetHashCode() ^
                this.basePositionMode.GetHashCode() ^
                this.basePositionPoint.GetHashCode();
        }

        /// <summary>
        /// Returns a pretty <see cref="string"/> representation of this
        /// station name information.
        /// </summary>
        /// <returns>
        /// A <see cref="string"/> describing the station name information.
        /// </returns>
        public override string ToString()
        {
            // Only the station name appears: a name of ABC gives ID=ABC, and two values that
            // differ in code or base position print alike. A null name gives just ID=.
            return "ID=" + this.stationName;
        }
    }
}
