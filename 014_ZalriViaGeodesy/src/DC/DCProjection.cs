/*
 * Wraps one fixed-width text line and reads projection settings from it only when asked: each
 * property cuts a set character range out of the stored string and converts it. The constructor
 * parses nothing, so a short or malformed line fails only when the property reading those columns
 * is called. The projection kind comes from the single character at index 4, and the numeric
 * fields follow as 16-character columns starting at index 5, parsed with the invariant culture so
 * a period is always the decimal separator. Equality and hashing use the raw line, so two values
 * are equal only when their text matches exactly.
 */
namespace ZalriVia.Geodesy.DC
{
    using System;
    using System.Diagnostics;
    using System.Globalization;

    /// <summary>
    /// The DigCon projection information.
    /// </summary>
    public readonly struct DCProjection : IDCLine, IEquatable<DCProjection>
    {
        /// <summary>
        /// The only state; every property reads from this string, and an empty string makes Exists
        /// return false.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string line;

        /// <summary>
        /// Stores the line as given, with no length or content checks, and only code in this
        /// assembly can create one.
        /// </summary>
        internal DCProjection(string line)
        {
            this.line = line;
        }

        /// <summary>
        /// Gets the projection's derivation.
        /// </summary>
        public string Derivation => DCFile.GetDerivation(this.line.Substring(2, 2)) !;

        /// <summary>
        /// Gets a value indicating whether the projection exists or not.
        /// </summary>
        public bool Exists => this.line.Length > 0;

        /// <summary>
        /// Gets the type of projection.
        /// </summary>
        public Projection TypeOfProjection
        {
            get
            {
                // Index 4 holds a one-character code: '1' to '9', then ASCII ':' to '@', then 'A'
                // to 'H', which maps 24 codes. A line shorter than five characters throws here.
                switch (this.line[4])
                {
                    case '1':
                        return Projection.NoProjection;
                    case '2':
                        return Projection.Plane;
                    case '3':
                        return Projection.TransverseMercator;
                    case '4':
                        return Projection.Mercator;
                    case '5':
                        return Projection.LambertConformalConic1Parallel;
                    case '6':
                        return Projection.LambertConformalConic2Parallel;
                    case '7':
                        return Projection.NewZealandMapGrid;
                    case '8':
                        return Projection.RectifiedSkewOrthomorphic;
                    case '9':
                        return Projection.CassiniSoldner;
                    case ':':
                        return Projection.ObliqueStereographic;
                    case ';':
                        return Projection.RDStereographic;
                    case '<':
                        return Projection.UpsNorth;
                    case '=':
                        return Projection.UpsSouth;
                    case '>':
                        return Projection.ScaleOnlyProjection;
                    case '?':
                        return Projection.ObliqueMercatorAngle;
                    case '@':
                        return Projection.ObliqueConformalCylindrical;
                    case 'A':
                        return Projection.PolarStereographic;
                    case 'B':
                        return Projection.AlbersEqualAreaConic;
                    case 'C':
                        return Projection.Krovak;
                    case 'D':
                        return Projection.UnitedKingdomNationalGrid;
                    case 'E':
                        return Projection.Denmark;
                    case 'F':
                        return Projection.HungarianEov;
                    case 'G':
                        return Projection.StereographicDouble;
                    case 'H':
                        return Projection.ProjectionGrid;
                    // Any other character, including a space, gives NoProjection, the same result
                    // as '1', so callers cannot tell an unknown code from an explicit one.
                    default:
                        return Projection.NoProjection;
                }
            }
        }

        /// <summary>
        /// Gets the latitude.
        /// </summary>
        public double Latitude => double.Parse(this.line.Substring(5, 16).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);

        /// <summary>
        /// Gets the longitude.
        /// </summary>
        public double Longitude => double.Parse(this.line.Substring(21, 16).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);

        /// <summary>
        /// Gets the origin height.
        /// </summary>
        public double OriginHeight
        {
            get
            {
                // Columns 37 to 52 hold the origin height. For example, sixteen spaces trim to an
                // empty string and give NaN, while "  12.5" gives 12.5.
                var value = this.line.Substring(37, 16).Trim();
                // The blank check makes an empty field mean "not set". Latitude, Longitude,
                // OriginNorth and OriginEast have no such check, so a blank field there makes
                // double.Parse throw.
                return value.Length == 0 ? double.NaN : double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Gets the origin north.
        /// </summary>
        public double OriginNorth => double.Parse(this.line.Substring(53, 16).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);

        /// <summary>
        /// Gets the origin east.
        /// </summary>
        public double OriginEast => double.Parse(this.line.Substring(69, 16).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);

        /// <summary>
        /// Gets the origin elevation.
        /// </summary>
        public double OriginElevation
        {
            get
            {
                var value = this.line.Substring(85, 16).Trim();
                return value.Length == 0 ? double.NaN : double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Gets the scale factor.
        /// </summary>
        public double ScaleFactor
        {
            get
            {
                // Columns 101 to 116; a blank scale factor gives NaN rather than 1, so callers
                // must handle NaN themselves.
                var value = this.line.Substring(101, 16).Trim();
                return value.Length == 0 ? double.NaN : double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Gets the latitude of an initial point, the lowest latitude or the southernmost latitude.
        /// </summary>
        public double Orientation1
        {
            get
            {
                // Columns 117 to 132; the summary lists what this angle stands for in different
                // projection types.
                var value = this.line.Substring(117, 16).Trim();
                return value.Length == 0 ? double.NaN : double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Gets the latitude of an final point, the highest latitude or the northernmost latitude.
        /// </summary>
        public double Orientation2
        {
            get
            {
                // Columns 133 to 148 are the last field, so the line needs at least 149 characters
                // or Substring throws.
                var value = this.line.Substring(133, 16).Trim();
                return value.Length == 0 ? double.NaN : double.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
        }

        public static bool operator ==(DCProjection left, DCProjection right) => left.Equals(right);

        public static bool operator !=(DCProjection left, DCProjection right) => !left.Equals(right);

        public override bool Equals(object? obj) => obj is DCProjection projection && this.Equals(projection);

        /// <summary>
        /// Ordinal comparison ignores culture, so only text that matches character for character
        /// counts as equal.
        /// </summary>
        public bool Equals(DCProjection other) => this.line.Equals(other.line, StringComparison.Ordinal);

        /// <summary>
        /// Hashes the same string that Equals compares, so equal values always give equal hash
        /// codes.
        /// </summary>
        public override int GetHashCode() => this.line.GetHashCode();
    }
}
