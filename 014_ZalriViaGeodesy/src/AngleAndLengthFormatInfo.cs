/*
 * Turns geographic points, spherical coordinates and geodesic, orthodrome and loxodrome values
 * into labelled text, serving as both the format provider and the custom formatter that
 * string.Format calls back into. It keeps four inner formatters: one general angle formatter, one
 * each for the latitude and longitude axes, and one for lengths. Format splits the format string
 * into an angle part and a length part, then sends each field to the matching inner formatter. The
 * property setters never change an inner formatter in place; each one builds a replacement from
 * the old formatter's other settings, so unit, fraction and culture stay in step across all four.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Text;
#pragma warning disable 618
namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Provides angle and length formatting for culture-specific of numeric values.
    /// </summary>
    public sealed class AngleAndLengthFormatInfo : IFormatProvider, ICustomFormatter
    {
        /// <summary>
        /// Formats latitude values of a GeographicPoint; rebuilt together with the other two angle
        /// formatters whenever AngleUnit or Culture is set.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private AngleFormatInfo angleLatFormatInfo;

        /// <summary>
        /// Longitude counterpart of the latitude formatter, used only for
        /// GeographicPoint.Longitude.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private AngleFormatInfo angleLonFormatInfo;

        /// <summary>
        /// Formats axis-free angles such as azimuth, reverse azimuth and elevation, and backs the
        /// AngleUnit and Culture getters.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private AngleFormatInfo angleFormatInfo;

        /// <summary>
        /// Formats altitude, depth, radius and path lengths; its Unit, Fraction and Culture back
        /// the LengthUnit, Fraction and Culture properties.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private LengthFormatInfo lengthFormatInfo;

        /// <summary>
        /// Initializes a new instance of the <see cref="AngleAndLengthFormatInfo"/>.
        /// </summary>
        /// <param name="angleUnit">The angle unit used for angle values.</param>
        /// <param name="lengthUnit">The length unit used for length values.</param>
        /// <param name="fraction">The value indicates whether using fraction or decimal for length values.</param>
        /// <param name="culture">The culture information used for. Specific <c>null</c> to use current culture information.</param>
        /// <summary>
        /// Lengths are shown in meters, as decimals.
        /// </summary>
        public AngleAndLengthFormatInfo(AngleUnit angleUnit, CultureInfo culture) : this(angleUnit, LengthUnit.Meter, false, culture)
        {
        }

        /// <summary>
        /// Builds all four inner formatters from the same arguments, so they start out agreeing on
        /// unit and culture.
        /// </summary>
        public AngleAndLengthFormatInfo(AngleUnit angleUnit, LengthUnit lengthUnit, bool fraction, CultureInfo culture)
        {
            this.angleFormatInfo = new AngleFormatInfo(angleUnit, culture);
            this.angleLatFormatInfo = new AngleFormatInfo(angleUnit, GeographicAxis.Latitude, culture);
            this.angleLonFormatInfo = new AngleFormatInfo(angleUnit, GeographicAxis.Longitude, culture);
            this.lengthFormatInfo = new LengthFormatInfo(lengthUnit, fraction, culture);
        }

        /// <summary>
        /// Gets or sets the angle unit which specified in <see cref="AngleUnit"/>.
        /// </summary>
        public AngleUnit AngleUnit
        {
            get => this.angleFormatInfo.Unit;
            set
            {
                // The general formatter is replaced first, and the latitude and longitude
                // formatters then read their culture from it, so all three angle formatters share
                // one culture.
                this.angleFormatInfo = new AngleFormatInfo(value, this.angleFormatInfo.Culture);
                this.angleLatFormatInfo = new AngleFormatInfo(value, GeographicAxis.Latitude, this.angleFormatInfo.Culture);
                this.angleLonFormatInfo = new AngleFormatInfo(value, GeographicAxis.Longitude, this.angleFormatInfo.Culture);
            }
        }

        /// <summary>
        /// Gets or sets the length unit which specified in <see cref="LengthUnit"/>.
        /// </summary>
        public LengthUnit LengthUnit
        {
            get => this.lengthFormatInfo.Unit;
            // Keeps the current fraction and culture and swaps only the unit.
            set { this.lengthFormatInfo = new LengthFormatInfo(value, this.lengthFormatInfo.Fraction, this.lengthFormatInfo.Culture); }
        }

        /// <summary>
        /// Gets or sets whether using fraction or decimal for length values.
        /// </summary>
        public bool Fraction
        {
            get => this.lengthFormatInfo.Fraction;
            set { this.lengthFormatInfo = new LengthFormatInfo(this.lengthFormatInfo.Unit, value, this.lengthFormatInfo.Culture); }
        }

        /// <summary>
        /// Gets or sets the infomation of culture.
        /// </summary>
        public CultureInfo Culture
        {
            get => this.angleFormatInfo.Culture;
            set
            {
                // Each angle formatter keeps its own unit, and the length formatter keeps its unit
                // and fraction; only the culture changes in all four.
                this.angleFormatInfo = new AngleFormatInfo(this.angleFormatInfo.Unit, value);
                this.angleLatFormatInfo = new AngleFormatInfo(this.angleLatFormatInfo.Unit, GeographicAxis.Latitude, value);
                this.angleLonFormatInfo = new AngleFormatInfo(this.angleLonFormatInfo.Unit, GeographicAxis.Longitude, value);
                this.lengthFormatInfo = new LengthFormatInfo(this.lengthFormatInfo.Unit, lengthFormatInfo.Fraction, value);
            }
        }

        /// <summary>
        /// Builds the text in a StringBuilder and returns it, or returns null when it declines to
        /// format.
        /// </summary>
        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            if (arg == null) throw new ArgumentNullException(nameof(arg));
            // The class does not override Equals, so this is a reference check: only calls that
            // pass this very instance as the provider are handled, and any other provider gets
            // null back.
            if (Equals(formatProvider) == false) return null;
            // An empty or blank format falls back to "M:L", meaning an angle part of "M" and a
            // length part of "L".
            if (string.IsNullOrWhiteSpace(format)) format = "M:L";

            // The first colon-separated part is used for every angle and the second for lengths;
            // any parts after the second are ignored.
            var fmts = format.Split(new[] { ':' });

            string angleLatFmt, angleLonFmt, angleFmt, lengthFmt;
            switch (fmts.Length)
            {
                // A single part such as "D" is applied to both angles and lengths.
                case 1:
                    angleLatFmt = angleLonFmt = angleFmt = fmts[0];
                    lengthFmt = fmts[0];
                    break;
                default:
                    angleLatFmt = angleLonFmt = angleFmt = fmts[0];
                    lengthFmt = fmts[1];
                    break;
            }

            var sb = new StringBuilder();

            // Picks the output layout from the runtime type of the argument.
            switch (arg)
            {
                case GeographicPoint point:
                    // Latitude and longitude are written in the order that LongitudeFirst selects,
                    // each through its own axis formatter.
                    if (point.LongitudeFirst == false)
                    {
                        sb.Append("Latitude:");
                        sb.Append(string.Format(this.angleLatFormatInfo, "{0:" + angleLatFmt + "}", point.Latitude));
                        sb.Append(" Longitude:");
                        sb.Append(string.Format(this.angleLonFormatInfo, "{0:" + angleLonFmt + "}", point.Longitude));
                    }
                    else
                    {
                        sb.Append("Longitude:");
                        sb.Append(string.Format(this.angleLonFormatInfo, "{0:" + angleLonFmt + "}", point.Longitude));
                        sb.Append(" Latitude:");
                        sb.Append(string.Format(this.angleLatFormatInfo, "{0:" + angleLatFmt + "}", point.Latitude));
                    }
                    // A NaN altitude means the point has none, so the text ends after the two
                    // angles.
                    if (double.IsNaN(point.Altitude)) return sb.ToString();
                    sb.Append(point.AltitudeIsDepth ? " Depth:" : " Altitude:");
                    // A depth is printed as the negated altitude: an altitude of -25 with
                    // AltitudeIsDepth set is written as "Depth:" followed by 25 formatted as a
                    // length.
                    sb.Append(string.Format(this.lengthFormatInfo, "{0:" + lengthFmt + "}", point.AltitudeIsDepth ? -point.Altitude : point.Altitude));
                    return sb.ToString();
                case SphericalCoordinates sph:
                    sb.Append("Radius ");
                    sb.AppendFormat(this.lengthFormatInfo, "{0:" + lengthFmt + "}", sph.Radius);
                    // Elevation is written before azimuth only when it is not NaN; the azimuth is
                    // written in both branches.
                    if(double.IsNaN(sph.Elevation) == false)
                    {
                        sb.Append(" Elevation ");
                        sb.AppendFormat(this.angleFormatInfo, "{0:" + angleFmt + "}", sph.Elevation);
                        sb.Append(" Azimuth ");
                        sb.AppendFormat(this.angleFormatInfo, "{0:" + angleFmt + "}", sph.Azimuth);
                    }
                    else
                    {
                        sb.Append(" Azimuth ");
                        sb.AppendFormat(this.angleFormatInfo, "{0:" + angleFmt + "}", sph.Azimuth);
                    }
                    return sb.ToString();
                case Geodesic geodesic:
                    sb.Append("Length ");
                    sb.AppendFormat(this.lengthFormatInfo, "{0:" + lengthFmt + "}", geodesic.Length);
                    // A zero-length geodesic stops after its length, so no azimuths or elevation
                    // follow.
                    if (geodesic.Length == 0) return sb.ToString();
                    sb.Append(" Azimuth ");
                    sb.AppendFormat(this.angleFormatInfo, "{0:" + angleFmt + "}", geodesic.Azimuth);
                    sb.Append(" ReverseAzimuth ");
                    sb.AppendFormat(this.angleFormatInfo, "{0:" + angleFmt + "}", geodesic.ReverseAzimuth);
                    if (double.IsNaN(geodesic.Elevation)) return sb.ToString();
                    sb.Append(" Elevation ");
                    sb.AppendFormat(this.angleFormatInfo, "{0:" + angleFmt + "}", geodesic.Elevation);
                    return sb.ToString();
                // Uses the same layout and stopping rules as the geodesic case.
                case Orthodrome orthodrome:
                    sb.Append("Length ");
                    sb.AppendFormat(this.lengthFormatInfo, "{0:" + lengthFmt + "}", orthodrome.Length);
                    if (orthodrome.Length == 0) return sb.ToString();
                    sb.Append(" Azimuth ");
                    sb.AppendFormat(this.angleFormatInfo, "{0:" + angleFmt + "}", orthodrome.Azimuth);
                    sb.Append(" ReverseAzimuth ");
                    sb.AppendFormat(this.angleFormatInfo, "{0:" + angleFmt + "}", orthodrome.ReverseAzimuth);
                    if (double.IsNaN(orthodrome.Elevation)) return sb.ToString();
                    sb.Append(" Elevation ");
                    sb.AppendFormat(this.angleFormatInfo, "{0:" + angleFmt + "}", orthodrome.Elevation);
                    return sb.ToString();
                // Like the geodesic case, but with no reverse azimuth written.
                case Loxodrome loxodrome:
                    sb.Append("Length ");
                    sb.AppendFormat(this.lengthFormatInfo, "{0:" + lengthFmt + "}", loxodrome.Length);
                    if (loxodrome.Length == 0) return sb.ToString();
                    sb.Append(" Azimuth ");
                    sb.AppendFormat(this.angleFormatInfo, "{0:" + angleFmt + "}", loxodrome.Azimuth);
                    if (double.IsNaN(loxodrome.Elevation)) return sb.ToString();
                    sb.Append(" Elevation ");
                    sb.AppendFormat(this.angleFormatInfo, "{0:" + angleFmt + "}", loxodrome.Elevation);
                    return sb.ToString();
                default:
                    // Types not listed above fall back to their own ToString, and the format
                    // string is ignored for them.
                    return (arg).ToString();
            }
        }

        /// <summary>
        /// A null type throws; this instance is returned only when ICustomFormatter is requested,
        /// and null is returned for any other type.
        /// </summary>
        public object GetFormat(Type formatType)
        {
            if (formatType == null) throw new ArgumentNullException(nameof(formatType));
            return formatType == typeof(ICustomFormatter) ? this : null;
        }
    }
}
