namespace ZalriVia.GnssPositioning
{
    /// <summary>
    /// Provides satellite information for the sky plot.
    /// </summary>
    public readonly struct SkyPlotInformation
    {
        /// <summary>
        /// For a satellite with a known position. Located is always true.
        /// </summary>
        internal SkyPlotInformation(byte satelliteVehicleId, float azimuth, float elevation, GnssConstellation constellation)
        {
            SatelliteVehicleId = satelliteVehicleId;
            Azimuth = azimuth;
            Elevation = elevation;
            Constellation = constellation;
            Located = true;
        }

        /// <summary>
        /// For a satellite without a position. Azimuth and elevation are 0, so if located is true
        /// the satellite plots on the horizon at azimuth 0.
        /// </summary>
        internal SkyPlotInformation(byte satelliteVehicleId, bool located, GnssConstellation constellation)
        {
            SatelliteVehicleId = satelliteVehicleId;
            Azimuth = 0;
            Elevation = 0;
            Constellation = constellation;
            Located = located;
        }

        /// <summary>
        /// Gets the satellite vehicle ID.
        /// </summary>
        /// <value>
        /// A satellite vehicle ID.
        /// </value>
        public byte SatelliteVehicleId { get; }

        /// <summary>
        /// Gets the azimuth.
        /// </summary>
        /// <value>
        /// Azimuth in decimal degrees.
        /// </value>
        public float Azimuth { get; }

        /// <summary>
        /// Gets the elevation.
        /// </summary>
        /// <value>
        /// Elevation in decimal degrees.
        /// </value>
        public float Elevation { get; }

        /// <summary>
        /// Gets a value indicating whether the satellite has been located.
        /// </summary>
        /// <value>
        /// True if the satellite has been located; otherwise, false.
        /// </value>
        public bool Located { get; }

        /// <summary>
        /// Gets the constellation.
        /// </summary>
        /// <value>
        /// A GNSS constellation.
        /// </value>
        public GnssConstellation Constellation { get; }

        /// <summary>
        /// Two SkyPlotInformation instances are the same if they have same SatelliteVehicleId, Azimuth, Elevation, Located, and Constellation values.
        /// </summary>
        /// <param name="left">An instance to test equality.</param>
        /// <param name="right">An instance to test equality.</param>
        /// <returns>
        /// true if <paramref name="left"/> and <paramref name="right"/> are same; otherwise, false.
        /// </returns>
        public static bool operator ==(SkyPlotInformation left, SkyPlotInformation right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Two SkyPlotInformations instance are not the same if they do not have all the same SatelliteVehicleId, Azimuth, Elevation, Located, and Constellation values.
        /// </summary>
        /// <param name="left">An instance to test inequality.</param>
        /// <param name="right">An instance to test inequality.</param>
        /// <returns>
        /// true if <paramref name="left"/> and <paramref name="right"/> are not same; otherwise, false.
        /// </returns>
        public static bool operator !=(SkyPlotInformation left, SkyPlotInformation right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Two SkyPlotInformation instance are the same if they have same SatelliteVehicleId, Azimuth, Elevation, Located, and Constellation values.
        /// </summary>
        /// <param name="obj">SkyPlotInformation to test equality.</param>
        /// <returns>
        /// true if <paramref name="obj"/> is a SkyPlotInformation that has the same SatelliteVehicleId, Azimuth, Elevation, Located, and Constellation values as this instance; otherwise, false. If <paramref name="obj"/> is null or is not an instance of SkyPlotInformation, the method returns false.
        /// </returns>
        public override bool Equals(object obj)
        {
            return obj is SkyPlotInformation && Equals((SkyPlotInformation)obj);
        }

        /// <summary>
        /// Two SkyPlotInformation instance are the same if they have same SatelliteVehicleId, Azimuth, Elevation, Located, and Constellation values.
        /// </summary>
        /// <param name="other">SkyPlotInformation to test equality.</param>
        /// <returns>
        /// true if <paramref name="other"/> has the same SatelliteVehicleId, Azimuth, Elevation, Located, and Constellation values as this instance; otherwise, false.
        /// </returns>
        public bool Equals(SkyPlotInformation other)
        {
            // float.Equals treats NaN as equal to NaN, unlike ==. Two instances with NaN angles
            // therefore still compare equal.
            return SatelliteVehicleId == other.SatelliteVehicleId
                && Azimuth.Equals(other.Azimuth)
                && Elevation.Equals(other.Elevation)
                && Constellation == other.Constellation
                && Located == other.Located;
        }

        /// <summary>
        /// Gets a hash function for this type.
        /// </summary>
        /// <returns>
        /// A hash code for the current SkyPlotInformation.
        /// </returns>
        public override int GetHashCode()
        {
            // XOR of the same fields Equals compares, so equal instances always get equal hash
            // codes.
            return SatelliteVehicleId.GetHashCode() ^ Azimuth.GetHashCode() ^ Elevation.GetHashCode() ^ Constellation.GetHashCode() ^ Located.GetHashCode();
        }
    }
}
