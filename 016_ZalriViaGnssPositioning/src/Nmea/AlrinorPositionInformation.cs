/*
 * Wraps the comma-separated fields of one position sentence and decodes each value on demand, so
 * every property read parses the stored strings again. A field that fails to parse gives a
 * fallback instead of an exception: Unknown, DateTime.MinValue, TimeSpan.Zero, NaN or null. The
 * antenna decides where the coordinate block starts, and the position format decides how that
 * block is read. Equality compares the format and the identity of the field array.
 */
using System;
using System.Globalization;
using ZalriVia.Geodesy;

namespace ZalriVia.GnssPositioning.Nmea
{
    /// <summary>
    /// Decoded contents of a Alrinor proprietary NMEA position packet.
    /// </summary>
    public readonly struct AlrinorPositionInformation : IEquatable<AlrinorPositionInformation>
    {
        readonly GnssRoverAntenna antenna;
        readonly AlrinorPositionFormat positionFormat;
        /// <summary>
        /// Index layout: 0 solution type, 1 time, 2 date, 3 latency, 4 to 6 error estimates, then
        /// the coordinates at the antenna-dependent offset. Every property reads its index
        /// directly, so the array must be long enough for the index being read.
        /// </summary>
        readonly string[] nmeaFields;

        /// <summary>
        /// Keeps a reference to the caller's array, so later changes to that array show through
        /// every property.
        /// </summary>
        internal AlrinorPositionInformation(GnssRoverAntenna antenna, AlrinorPositionFormat positionFormat,
            string[] nmeaFields)
        {
            this.antenna = antenna;
            this.positionFormat = positionFormat;
            this.nmeaFields = nmeaFields;
        }

        public AlrinorSolutionType SolutionType
        {
            get
            {
                // Any text that is not a whole number from 0 to 255 becomes Unknown. A number in
                // range is cast even if no enum member has that value.
                if (byte.TryParse(nmeaFields[0], NumberStyles.Integer, CultureInfo.InvariantCulture, out byte result))
                    return (AlrinorSolutionType)result;
                return AlrinorSolutionType.Unknown;
            }
        }

        public DateTime Timestamp
        {
            get
            {
                // Time and date are joined with a literal comma that the format string matches, so
                // "123519.5" in the time field parses as 12:35:19.5. More than three fractional
                // digits, or an empty field, makes the parse fail. The styles make the result's
                // Kind Utc with no local-time shift.
                if (!DateTime.TryParseExact($"{nmeaFields[1]},{nmeaFields[2]}", "HHmmss.FFF','ddMMyy",
                    CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal,
                    out DateTime r))
                    return DateTime.MinValue;
                return r;
            }
        }

        public TimeSpan Latency
        {
            get
            {
                if (!int.TryParse(nmeaFields[3], NumberStyles.Integer, CultureInfo.InvariantCulture,
                    out int latency))
                    return TimeSpan.Zero;
                // The field is a whole number of milliseconds. A negative value is kept and gives
                // a negative span.
                return TimeSpan.FromMilliseconds(latency);
            }
        }

        public TopocentricPoint Quality
        {
            get
            {
                // Horizontal error
                if (!double.TryParse(nmeaFields[4], NumberStyles.Number, CultureInfo.InvariantCulture, out double xy))
                    xy = double.NaN;

                // Vertical error
                if (!double.TryParse(nmeaFields[5], NumberStyles.Number, CultureInfo.InvariantCulture, out double z))
                    z = double.NaN;

                // Azimuth error
                if (!double.TryParse(nmeaFields[6], NumberStyles.Number, CultureInfo.InvariantCulture, out double a))
                    a = double.NaN;

                // The vertical error is passed first, then the horizontal error, then the azimuth
                // error. Any error that does not parse is NaN.
                return new TopocentricPoint(z, xy, a);
            }
        }

        public IPoint Position
        {
            get
            {
                // For the main antenna, the coordinates start at index 10 instead of 7, so
                // three extra fields come before them. HeightType uses the same shift.
                int offset = antenna == GnssRoverAntenna.Main ? 10 : 7;
                switch (positionFormat)
                {
                    case AlrinorPositionFormat.WgsCartesian:
                    case AlrinorPositionFormat.LocalCartesian:
                    {
                        // X coordinate
                        if (!double.TryParse(nmeaFields[offset], NumberStyles.Number, CultureInfo.InvariantCulture,
                            out double x))
                            x = double.NaN;

                        // Y coordinate
                        if (!double.TryParse(nmeaFields[offset + 1], NumberStyles.Number, CultureInfo.InvariantCulture,
                            out double y))
                            y = double.NaN;

                        // Z coordinate
                        if (!double.TryParse(nmeaFields[offset + 2], NumberStyles.Number, CultureInfo.InvariantCulture,
                            out double z))
                            z = double.NaN;

                        // Both cartesian formats produce the same point type, so the result does
                        // not show whether the axes were WGS or local.
                        return new GeocentricPoint(x, y, z);
                    }

                    case AlrinorPositionFormat.WgsGeodetic:
                    case AlrinorPositionFormat.LocalGeodetic:
                    {
                        // Latitude
                        string @field = nmeaFields[offset].TrimStart('+', '-');
                        // Checking the length before Substring and the indexing below avoids an
                        // out-of-range exception on short or empty fields. Too-short text gives a
                        // null position instead.
                        if (@field.Length < 2)
                            return null;
                        // The sign is read from the untrimmed text, because TrimStart has already
                        // removed it from the copy being parsed.
                        bool negative = nmeaFields[offset][0] == '-';
                        // NumberStyles.None accepts digits only. The first two characters are
                        // degrees and the rest are minutes.
                        if (!byte.TryParse(@field.Substring(0, 2), NumberStyles.None, CultureInfo.InvariantCulture,
                            out byte degree))
                            return null;
                        if (!double.TryParse(@field.Remove(0, 2), NumberStyles.Float, CultureInfo.InvariantCulture,
                            out double minute))
                            return null;
                        // Example: "-4807.038" gives 48 degrees and 7.038 minutes. That is 48 +
                        // 7.038/60 = 48.1173, negated to -48.1173.
                        double latitude = (degree + minute / 60d) * (negative ? -1 : 1);

                        // Longitude
                        @field = nmeaFields[offset + 1].TrimStart('+', '-');
                        // Longitude uses three degree digits, so "01131.000" gives 11 + 31/60 =
                        // 11.51667.
                        if (@field.Length < 3)
                            return null;
                        negative = nmeaFields[offset + 1][0] == '-';
                        if (!byte.TryParse(@field.Substring(0, 3), NumberStyles.None, CultureInfo.InvariantCulture,
                            out degree))
                            return null;
                        if (!double.TryParse(@field.Remove(0, 3), NumberStyles.Float, CultureInfo.InvariantCulture,
                            out minute))
                            return null;
                        double longitude = (degree + minute / 60d) * (negative ? -1 : 1);

                        // Height
                        if (!float.TryParse(nmeaFields[offset + 2], NumberStyles.Float, CultureInfo.InvariantCulture,
                            out float height))
                            height = float.NaN;

                        return new GeographicPoint(latitude, longitude, height);
                    }

                    case AlrinorPositionFormat.LocalGrid:
                    {
                        // East coordinate
                        if (!double.TryParse(nmeaFields[offset], NumberStyles.Number, CultureInfo.InvariantCulture,
                            out double x))
                            x = double.NaN;

                        // North coordinate
                        if (!double.TryParse(nmeaFields[offset + 1], NumberStyles.Number, CultureInfo.InvariantCulture,
                            out double y))
                            y = double.NaN;

                        // Height
                        if (!double.TryParse(nmeaFields[offset + 2], NumberStyles.Number, CultureInfo.InvariantCulture,
                            out double z))
                            z = double.NaN;

                        // North is passed before east, the reverse of the field order.
                        return new TopocentricPoint(y, x, z);
                    }

                    default:
                        return null;
                }
            }
        }

        public HeightReference HeightType
        {
            get
            {
                // This index is the field right after the three coordinates, moved by the same
                // antenna shift as Position.
                int offset = antenna == GnssRoverAntenna.Main ? 13 : 10;
                // Only LocalGrid positions carry this flag. An empty field is caught before its
                // first character is read.
                if (positionFormat != AlrinorPositionFormat.LocalGrid || nmeaFields[offset].Length == 0)
                    return HeightReference.Unknown;
                switch (nmeaFields[offset][0])
                {
                    case '0':
                        return HeightReference.Ellipsoid;
                    case '1':
                        return HeightReference.Geoid;
                    default:
                        return HeightReference.Unknown;
                }
            }
        }

        public static bool operator ==(AlrinorPositionInformation left, AlrinorPositionInformation right) =>
            left.Equals(right);

        public static bool operator !=(AlrinorPositionInformation left, AlrinorPositionInformation right) =>
            !left.Equals(right);

        public override bool Equals(object obj) => obj is AlrinorPositionInformation && Equals(
                                                       (AlrinorPositionInformation)obj);

        /// <summary>
        /// Array Equals compares references, so two packets with identical text in separate arrays
        /// are unequal.
        /// </summary>
        public bool Equals(AlrinorPositionInformation other) => positionFormat.Equals(other.positionFormat) &&
                                                              nmeaFields.Equals(other.nmeaFields);

        /// <summary>
        /// Combines the same two values Equals compares, so equal instances hash alike.
        /// </summary>
        public override int GetHashCode() => positionFormat.GetHashCode() ^ nmeaFields.GetHashCode();
    }
}
