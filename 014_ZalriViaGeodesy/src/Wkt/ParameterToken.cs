/*
 * Wraps one PARAMETER element of parsed WKT and reads its arguments only when asked: argument 0 is
 * the parameter name, argument 1 the numeric value and argument 2 an optional nested unit element.
 * Each property goes back to the stored node through GetNode and parses what it needs again, so
 * nothing is cached and repeated reads repeat the work. Parameter maps the many spellings of a
 * name onto one CoordinateOperationParameter value, and Name turns that value back into a display
 * name, so the two stay consistent with each other.
 */
using System;
using System.Diagnostics;
using System.Globalization;

namespace ZalriVia.Geodesy.Wkt
{
    /// <summary>
    /// A parameter value token, containing name, value, and optionally a unit of measurement 
    /// and/or identifiers
    /// </summary>
    public sealed class ParameterToken : TokenBase
    {
        /// <summary>
        /// Accepts only an element whose keyword is the parameter keyword; any other element is
        /// rejected with TokenNotFoundException, so every instance holds a parameter node.
        /// </summary>
        internal ParameterToken(WktElement y) : base(y)
        {
            if (y.Keyword() != WktConsts.Parameter)
            {
                throw new TokenNotFoundException(WktConsts.Parameter);
            }
        }

        /// <summary>
        /// Gets the parameter value
        /// </summary>
        public double Value
        {
            get
            {
                double value;
                // Argument 1 is read with invariant culture and NumberStyles.Float, which accepts
                // a decimal point, sign and exponent but not a thousands separator. For example
                // "0.9996" gives 0.9996, while "1,5" or a missing second argument gives NaN rather
                // than an exception.
                return this.GetNode().Arguments().Length > 1 && double.TryParse(this.GetNode().Arguments()[1],
                            NumberStyles.Float,
                            CultureInfo.InvariantCulture, out value)
                    ? value
                    : double.NaN;
            }
        }

        /// <summary>
        /// Gets the unit of measure of the parameter value
        /// </summary>
        public IUnitToken Unit
        {
            get
            {
                // Fewer than three arguments means no unit was written, so null is returned and
                // callers must allow for a value without a unit.
                if (this.GetNode().Arguments().Length < 3)
                {
                    return null;
                }

                // The third argument is parsed as a nested element and its keyword picks the
                // concrete unit type. Each branch parses the same argument again to build its
                // token, and any keyword other than the three listed yields null rather than an
                // error.
                var unitToken = WktParser.ParseElement(this.GetNode().Arguments()[2]);

                switch(unitToken.Keyword())
                {
                    case WktConsts.AngleUnit: return new AngleUnitToken(WktParser.ParseElement(this.GetNode().Arguments()[2]));
                    case WktConsts.LengthUnit: return new LengthUnitToken(WktParser.ParseElement(this.GetNode().Arguments()[2]));
                    case WktConsts.ScaleUnit: return new ScaleUnitToken(WktParser.ParseElement(this.GetNode().Arguments()[2]));
                    default: return null;
                }
            }
        }

        /// <summary>
        /// Gets the <see cref="CoordinateOperationParameter"/> this parameter identifies
        /// </summary>
        public CoordinateOperationParameter Parameter
        {
            get
            {
                // With no arguments at all there is no name to match, so the result is Unknown
                // instead of an index error.
                if (this.GetNode().Arguments().Length < 1)
                {
                    return CoordinateOperationParameter.Unknown;
                }

                // The name is normalised before matching: surrounding quotes and spaces are
                // trimmed, letters are upper-cased with invariant rules and underscores become
                // spaces. For example "scale_factor" becomes SCALE FACTOR and maps to
                // ScaleFactorAtNaturalOrigin. Trimming runs before the underscore replacement, so
                // a leading or trailing underscore turns into a space that stays in the string.
                switch (this.GetNode().Arguments()[0].Trim('\"', ' ').ToUpperInvariant().Replace('_', ' '))
                {
                    // Several cases share one result, so that full descriptive names, shorter
                    // aliases, and both the centre and center spellings resolve to the same
                    // parameter.
                    case "LATITUDE OF NATURAL ORIGIN":
                    case "LATITUDE OF ORIGIN":
                        return CoordinateOperationParameter.LatitudeOfNaturalOrigin;
                    case "LONGITUDE OF NATURAL ORIGIN":
                    case "LONGITUDE OF NATURAL CENTRE":
                    case "LONGITUDE OF ORIGIN":
                        return CoordinateOperationParameter.LongitudeOfNaturalOrigin;
                    case "SCALE FACTOR AT NATURAL ORIGIN":
                    case "SCALE FACTOR":
                        return CoordinateOperationParameter.ScaleFactorAtNaturalOrigin;
                    case "FALSE EASTING":
                        return CoordinateOperationParameter.FalseEasting;
                    case "FALSE NORTHING":
                        return CoordinateOperationParameter.FalseNorthing;
                    case "LATITUDE OF PROJECTION CENTRE":
                    case "LATITUDE OF PROJECTION CENTER":
                    case "LATITUDE OF CENTER":
                        return CoordinateOperationParameter.LatitudeOfProjectionCenter;
                    case "LONGITUDE OF PROJECTION CENTRE":
                    case "LONGITUDE OF PROJECTION CENTER":
                    case "LONGITUDE OF CENTER":
                        return CoordinateOperationParameter.LongitudeOfProjectionCenter;
                    case "AZIMUTH OF INITIAL LINE":
                    case "AZIMUTH":
                        return CoordinateOperationParameter.AzimuthOfInitialLine;
                    case "ANGLE FROM RECTIFIED TO SKEW GRID":
                    case "RECTIFIED GRID ANGLE":
                        return CoordinateOperationParameter.AngleFromRectifiedToSkewGrid;
                    case "SCALE FACTOR ON INITIAL LINE":
                        return CoordinateOperationParameter.ScaleFactorOnInitialLine;
                    case "EASTING AT PROJECTION CENTRE":
                    case "EASTING AT PROJECTION CENTER":
                        return CoordinateOperationParameter.EastingAtProjectionCenter;
                    case "NORTHING AT PROJECTION CENTRE":
                    case "NORTHING AT PROJECTION CENTER":
                        return CoordinateOperationParameter.NorthingAtProjectionCenter;
                    case "LATITUDE OF FALSE ORIGIN":
                        return CoordinateOperationParameter.LatitudeOfFalseOrigin;
                    case "LONGITUDE OF FALSE ORIGIN":
                        return CoordinateOperationParameter.LongitudeOfFalseOrigin;
                    case "LATITUDE OF 1ST STANDARD PARALLEL":
                    case "LATITUDE OF 1ST STANDARD PARALLEL (LCC)":
                        return CoordinateOperationParameter.LatitudeOfFirstStandardParallel;
                    case "LATITUDE OF 2ND STANDARD PARALLEL":
                    case "LATITUDE OF 2ND STANDARD PARALLEL (LCC)":
                        return CoordinateOperationParameter.LatitudeOfSecondStandardParallel;
                    case "EASTING AT FALSE ORIGIN":
                        return CoordinateOperationParameter.EastingAtFalseOrigin;
                    case "NORTHING AT FALSE ORIGIN":
                        return CoordinateOperationParameter.NorthingAtFalseOrigin;
                    case "ELLIPSOID/GEOIDAL UNDULATION":
                    case "VERTICAL OFFSET":
                        return CoordinateOperationParameter.VerticalOffset;
                    // Hyphenated, spaced and abbreviated forms such as DX each need their own
                    // case, because the normalising step leaves hyphens in place.
                    case "X-AXIS TRANSLATION":
                    case "X AXIS TRANSLATION":
                    case "DX":
                        return CoordinateOperationParameter.XAxisTranslation;
                    case "Y-AXIS TRANSLATION":
                    case "Y AXIS TRANSLATION":
                    case "DY":
                        return CoordinateOperationParameter.YAxisTranslation;
                    case "Z-AXIS TRANSLATION":
                    case "Z AXIS TRANSLATION":
                    case "DZ":
                        return CoordinateOperationParameter.ZAxisTranslation;
                    case "X-AXIS ROTATION":
                    case "X AXIS ROTATION":
                        return CoordinateOperationParameter.XAxisRotation;
                    case "Y-AXIS ROTATION":
                    case "Y AXIS ROTATION":
                        return CoordinateOperationParameter.YAxisRotation;
                    case "Z-AXIS ROTATION":
                    case "Z AXIS ROTATION":
                        return CoordinateOperationParameter.ZAxisRotation;
                    case "SCALE DIFFERENCE":
                    case "DS":
                        return CoordinateOperationParameter.ScaleDifference;
                    case "ORDINATE 1 OF EVALUATION POINT":
                        return CoordinateOperationParameter.Ordinate1OfEvaluationPoint;
                    case "ORDINATE 2 OF EVALUATION POINT":
                        return CoordinateOperationParameter.Ordinate2OfEvaluationPoint;
                    case "LATITUDE AND LONGITUDE DIFFERENCE FILE":
                        return CoordinateOperationParameter.LatitudeAndLongitudeDifferenceFile;
                    case "LATITUDE DIFFERENCE FILE":
                        return CoordinateOperationParameter.LatitudeDifferenceFile;
                    case "LONGITUDE DIFFERENCE FILE":
                        return CoordinateOperationParameter.LongitudeDifferenceFile;
                    case "ORDINATE 3 OF EVALUATION POINT":
                        return CoordinateOperationParameter.Ordinate3OfEvaluationPoint;
                    case "LATITUDE OF PSEUDO STANDARD PARALLEL":
                        return CoordinateOperationParameter.LatitudeOfPseudoStandardParallel;
                    case "ZONE WIDTH":
                        return CoordinateOperationParameter.ZoneWidth;
                    case "ELLIPSOID SCALING FACTOR":
                        return CoordinateOperationParameter.EllipsoidScalingFactor;
                    // Any name not listed, including a different spelling, yields Unknown. The
                    // numeric value can still be read through Value.
                    default:
                        return CoordinateOperationParameter.Unknown;
                }
            }
        }

        /// <summary>
        /// Unknown parameters get the shared resource text. Every other value is looked up in
        /// CoordinateOperationParameterInformation.Names, which relies on that table holding an
        /// entry for each value the switch can return.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Collapsed)]
        internal override string Name => this.Parameter == CoordinateOperationParameter.Unknown
            ? Resources.UnknownParameter : CoordinateOperationParameterInformation.Names[this.Parameter];
    }
}
