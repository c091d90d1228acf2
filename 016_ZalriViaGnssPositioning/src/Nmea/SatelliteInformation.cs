using System;

namespace ZalriVia.GnssPositioning.Nmea
{
    /// <summary>
    /// Structure to organize information reported for satelit
    /// </summary>
    public readonly struct SatelliteInformation : IEquatable<SatelliteInformation>
    {
        /// <summary>
        /// Only this assembly can create instances. Values are stored as given, and the ranges in
        /// the property comments are not checked here.
        /// </summary>
        internal SatelliteInformation(
            byte satelliteIdNumber,
            byte elevation,
            short azimuth,
            byte signalToNoiseRatio)
        {
            SatelliteIdNumber = satelliteIdNumber;
            Elevation = elevation;
            // Azimuth is a short because 359 does not fit in a byte, whose maximum is 255.
            Azimuth = azimuth;
            SignalToNoiseRatio = signalToNoiseRatio;
        }

        /// <summary>
        /// Gets satellite Id number
        /// </summary>
        public byte SatelliteIdNumber { get; }

        /// <summary>
        /// Gets elevation, degrees (00 to 90)
        /// </summary>
        public byte Elevation { get; }

        /// <summary>
        /// Gets azimuth, True (000 to 359)
        /// </summary>
        public short Azimuth { get; }

        /// <summary>
        /// Gets signal to noise ratio, dB (0 to 99)
        /// </summary>
        public byte SignalToNoiseRatio { get; }

        /// <summary>
        /// Check 2 objects for equality
        /// </summary>
        public static bool operator ==(SatelliteInformation left, SatelliteInformation right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Check 2 objects for not equality
        /// </summary>
        public static bool operator !=(SatelliteInformation left, SatelliteInformation right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Check object for equality
        /// </summary>
        public override bool Equals(object obj)
        {
            // Null or any other type gives false.
            return obj is SatelliteInformation information && Equals(information);
        }

        /// <summary>
        /// Check objects for equality
        /// </summary>
        public bool Equals(SatelliteInformation other)
        {
            return
                SatelliteIdNumber.Equals(other.SatelliteIdNumber) &&
                Elevation.Equals(other.Elevation) &&
                Azimuth.Equals(other.Azimuth) &&
                SignalToNoiseRatio.Equals(other.SignalToNoiseRatio);
        }

        /// <summary>
        /// Gets a hash code for the object
        /// </summary>
        public override int GetHashCode()
        {
            // XOR lets different reports share a hash, e.g. elevation 30 with SNR 40 and elevation
            // 40 with SNR 30; Equals still tells them apart. Equal reports always give equal
            // hashes.
            return
                SatelliteIdNumber.GetHashCode() ^
                Elevation.GetHashCode() ^
                Azimuth.GetHashCode() ^
                SignalToNoiseRatio.GetHashCode();
        }
    }
}
