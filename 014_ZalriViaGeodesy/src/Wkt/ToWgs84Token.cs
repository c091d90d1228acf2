/*
 * Reads a TOWGS84 element as a seven-value datum shift and turns it into geocentric transformation
 * parameters. The constructor checks the keyword, and Parameters parses the arguments again each
 * time it is read. Name is empty, so this token carries no name of its own.
 */
using System.Diagnostics.CodeAnalysis;

namespace ZalriVia.Geodesy.Wkt
{
    /// <summary>
    /// Information related to conversion from/to WGS84
    /// </summary>
    public sealed class ToWgs84Token : TokenBase
    {
        /// <summary>
        /// Any element without the ToWgs84 keyword is rejected with TokenNotFoundException.
        /// </summary>
        internal ToWgs84Token(WktElement y) : base(y)
        {
            if (y.Keyword() != WktConsts.ToWgs84)
            {
                throw new TokenNotFoundException(WktConsts.ToWgs84);
            }
        }

        /// <summary>
        /// Gets the parameters to convert to WGS84
        /// </summary>
        public GeographicTransformations.GeocentricTransformationParameters Parameters
        {
            get
            {
                // Arguments 0 to 6 must all exist and parse as invariant-culture numbers. The &&
                // chain stops at the first failure, and any arguments past the seventh are
                // ignored.
                if (this.GetNode().Arguments().Length > 6
                    && double.TryParse(this.GetNode().Arguments()[0], System.Globalization.NumberStyles.Float,
                                    System.Globalization.CultureInfo.InvariantCulture,
                                    out var arg0)
                    && double.TryParse(this.GetNode().Arguments()[1], System.Globalization.NumberStyles.Float,
                                    System.Globalization.CultureInfo.InvariantCulture,
                                    out var arg1)
                    && double.TryParse(this.GetNode().Arguments()[2], System.Globalization.NumberStyles.Float,
                                    System.Globalization.CultureInfo.InvariantCulture,
                                    out var arg2)
                    && double.TryParse(this.GetNode().Arguments()[3], System.Globalization.NumberStyles.Float,
                                    System.Globalization.CultureInfo.InvariantCulture,
                                    out var arg3)
                    && double.TryParse(this.GetNode().Arguments()[4], System.Globalization.NumberStyles.Float,
                                    System.Globalization.CultureInfo.InvariantCulture,
                                    out var arg4)
                    && double.TryParse(this.GetNode().Arguments()[5], System.Globalization.NumberStyles.Float,
                                    System.Globalization.CultureInfo.InvariantCulture,
                                    out var arg5)
                    && double.TryParse(this.GetNode().Arguments()[6], System.Globalization.NumberStyles.Float,
                                    System.Globalization.CultureInfo.InvariantCulture,
                                    out var arg6))
                {
                    // The order is fixed: three translations, three rotations read as arc-seconds,
                    // then a scale in parts per million. For example 1,2,3,0.1,0.2,0.3,5 gives a
                    // shift of (1,2,3), rotations of 0.1, 0.2 and 0.3 arc-seconds and a scale of 5
                    // ppm, with an empty string as the name.
                    return new GeographicTransformations.GeocentricTransformationParameters(
                        new GeocentricPoint(arg0, arg1, arg2),
                        new GeocentricRotation(arg3, arg4, arg5, AngleUnit.ArcSecond),
                        new ScaleFactor(arg6, ScaleFactorUnit.PartsPerMillion), string.Empty);
                }
                // Fewer than seven arguments, or any value that does not parse, gives the type's
                // default instead of an exception, so callers must check for it.
                return default;
            }
        }

        /// <summary>
        /// Gets the name of the conversion
        /// </summary>
        internal override string Name => string.Empty;
    }
}
