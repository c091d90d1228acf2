using System;

namespace ZalriVia.GnssPositioning.Cmr
{
    /// <summary>
    /// Proprietary naming details of a base station. Two values are equal only when all four fields
    /// match.
    /// </summary>
    public struct CmrLongStationNameInformation : IEquatable<CmrLongStationNameInformation>
    {
        private string stationName;
        private string code;
        private BasePositionMode basePositionMode;
        private BasePositionPoint basePositionPoint;
        
        internal CmrLongStationNameInformation(string stationName, string code, BasePositionMode basePositionMode, BasePositionPoint basePositionPoint)
        {
            this.stationName = stationName;
            this.code = code;
            this.basePositionMode = basePositionMode;
            this.basePositionPoint = basePositionPoint;
        }

        /// <summary>
        /// Gets the name of the base station
        /// </summary>
        public string StationName => this.stationName;

        /// <summary>
        /// Gets the COGO code of the base station.
        /// </summary>
        public string Code => this.code;

        /// <summary>
        /// Gets the default base station position computation mode.
        /// </summary>
        public BasePositionMode BasePositionMode => this.basePositionMode;

        /// <summary>
        /// Gets the default base station position computation base point.
        /// </summary>
        public BasePositionPoint BasePositionPoint => this.basePositionPoint;

        public static bool operator ==(CmrLongStationNameInformation left, CmrLongStationNameInformation right) => left.Equals(right);

        public static bool operator !=(CmrLongStationNameInformation left, CmrLongStationNameInformation right) => !left.Equals(right);

        /// <summary>
        /// A null obj or one of another type fails the is check and returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is CmrLongStationNameInformation))
                return false;

            return this.Equals((CmrLongStationNameInformation)obj);
        }

        /// <summary>
        /// String == compares content ordinally and treats two nulls as equal, so null names and
        /// codes still compare here.
        /// </summary>
        public bool Equals(CmrLongStationNameInformation other)
            => this.stationName == other.stationName &&
            this.code == other.code &&
            this.basePositionMode == other.basePositionMode &&
            this.basePositionPoint == other.basePositionPoint;

        /// <summary>
        /// Like Equals, this accepts null stationName and code, as a default value has both
        /// null.
        /// </summary>
        public override int GetHashCode() => (this.stationName?.GetHashCode() ?? 0) ^ (this.code?.GetHashCode() ?? 0) ^ this.basePositionMode.GetHashCode() ^ this.basePositionPoint.GetHashCode();

        /// <summary>
        /// Uses the station name rather than a number. A null name prints as "ID=".
        /// </summary>
        public override string ToString()
        {
            return "ID=" + this.stationName;
        }
    }
}
