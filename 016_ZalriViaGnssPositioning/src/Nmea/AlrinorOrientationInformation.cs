using System;
using System.Globalization;

namespace ZalriVia.GnssPositioning.Nmea
{
    /// <summary>
    /// Represents the Alrinor AT4xx orientation information (i.e. $PTTK,ATT)
    /// </summary>
    public readonly struct AlrinorOrientationInformation : IEquatable<AlrinorOrientationInformation>
    {
        private readonly AlrinorPositionFormat positionFormat;

        private readonly string[] nmeaFields;

        /// <summary>
        /// This builds a value with five null fields, so every property fails to parse and returns
        /// its fallback.
        /// </summary>
        internal AlrinorOrientationInformation(AlrinorPositionFormat positionFormat)
        {
            this.positionFormat = positionFormat;
            this.nmeaFields = new string[5];
        }

        internal AlrinorOrientationInformation(AlrinorPositionFormat positionFormat,
            string[] nmeaFields)
        {
            this.positionFormat = positionFormat;
            this.nmeaFields = nmeaFields;
        }

        /// <summary>
        /// Gets timestamp (in UTC). 
        /// </summary>
        public DateTime Timestamp
        {
            get
            {
                // A default instance has no array at all. Returning default here gives the same
                // value as MinValue.
                if (nmeaFields is null) return default(DateTime);

                // The time and date fields are joined with a comma so that one exact format reads
                // both, and the quoted comma matches it literally. Fractional seconds are
                // optional: "123456.5" reads as 12:34:56.500. A null field becomes empty text and
                // fails, giving MinValue.
                if (!DateTime.TryParseExact($"{nmeaFields[0]},{nmeaFields[1]}", "HHmmss.FFF','ddMMyy",
                    CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal,
                    out var timestamp))
                    return DateTime.MinValue;

                return timestamp;
            }
        }

        /// <summary>
        /// Gets the time difference between the timestamp of a sentence 
        /// and the time it was available in the instrument
        /// </summary>
        public TimeSpan Latency
        {
            get
            {
                if (nmeaFields is null) return default(TimeSpan);

                // NumberStyles.Integer allows a sign and surrounding spaces but no decimal point.
                // "250" gives 250 ms, while "2.5" fails and gives zero.
                if (!int.TryParse(nmeaFields[2], NumberStyles.Integer,
                    CultureInfo.InvariantCulture, out var latency))
                    return default(TimeSpan);

                return TimeSpan.FromMilliseconds(latency);
            }
        }

        /// <summary>
        /// Gets the orientation in degrees, clockwise from grid north
        /// </summary>
        public float Orientation
        {
            get
            {
                // NaN rather than zero marks a missing heading, since 0 is a valid heading.
                if (nmeaFields is null) return float.NaN;

                if (!float.TryParse(nmeaFields[3], NumberStyles.Float,
                   CultureInfo.InvariantCulture, out var orientation))
                    return float.NaN;

                return orientation;
            }
        }

        /// <summary>
        /// Gets the maximum RMS deviation of poses collected by inertial positioning system
        /// </summary>
        public float Quality
        {
            get
            {
                // A missing or unreadable quality gives NaN, so it never shows up as a zero
                // deviation.
                if (nmeaFields is null) return float.NaN;

                if (!float.TryParse(nmeaFields[4], NumberStyles.Float,
                    CultureInfo.InvariantCulture, out var quality))
                    return float.NaN;

                return quality;
            }
        }

        /// <summary>
        /// Implements the == operator
        /// </summary>
        public static bool operator ==(AlrinorOrientationInformation left, AlrinorOrientationInformation right) => left.Equals(right);

        /// <summary>
        /// Implements the != operator
        /// </summary>
        public static bool operator !=(AlrinorOrientationInformation left, AlrinorOrientationInformation right) => !left.Equals(right);

        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="obj">The object to compare with the current instance.</param>
        /// <returns>True if obj and this instance are the same type and represent the same value; otherwise, false.</returns>
        public override bool Equals(object obj) => obj is AlrinorOrientationInformation variableProperty && Equals(variableProperty);

        /// <summary>
        /// Returns a value indicating whether the value of this instance is equal to the value of the specified AlrinorOrientationInformation instance.
        /// </summary>
        /// <param name="other">The AlrinorOrientationInformation to compare with this instance.</param>
        public bool Equals(AlrinorOrientationInformation other) => 
            positionFormat.Equals(other.positionFormat) &&
            Equals(nmeaFields, other.nmeaFields);

        /// <summary>
        /// Returns the hash code for this instance
        /// </summary>
        public override int GetHashCode() => positionFormat.GetHashCode() ^ (nmeaFields?.GetHashCode() ?? 0);

    }
}
