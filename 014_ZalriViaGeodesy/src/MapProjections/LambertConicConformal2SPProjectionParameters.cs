/*
 * Holds the values of a two-standard-parallel Lambert conic conformal projection: the false
 * origin, both standard parallels as Double, an easting/northing offset, and an ellipsoid scaling
 * factor that is NaN when unused. Whether that factor is NaN decides SupportedMethods, which the
 * projection's constructor checks, and whether Parameters lists a seventh entry. Both shorter
 * constructors funnel into the full one with a NaN factor. Equality and hashing cover every value
 * except the id, and every ToString overload formats the Parameters collection.
 */
using System;
using System.Diagnostics;
using System.Globalization;

namespace ZalriVia.Geodesy.MapProjections
{
    public readonly struct LambertConicConformal2SPProjectionParameters : ICoordinateOperationParameters, IFormattable, IEquatable<LambertConicConformal2SPProjectionParameters>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly String m_SpatialReferenceID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly GeographicPoint m_FalseOrigin;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly Double m_LatitudeOfFirstStandardParallel;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly Double m_LatitudeOfSecondStandardParallel;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly TopocentricPoint m_Offset;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly Double m_EllipsoidScalingFactor;

        /// <summary>
        /// Angles and the scale factor are stored as their Double values. A NaN scaling factor
        /// marks the plain or Belgian form, and any number marks the Michigan form. The id defaults
        /// to the empty string, but a default-constructed struct leaves it null.
        /// </summary>
        public LambertConicConformal2SPProjectionParameters(GeographicPoint falseOrigin, Angle latitudeOfFirstStandardParallel, Angle latitudeOfSecondStandardParallel, TopocentricPoint offset, ScaleFactor ellipsoidScalingFactor, String spatialReferenceId = "")
        {
            m_FalseOrigin = falseOrigin;
            m_LatitudeOfFirstStandardParallel = (Double)latitudeOfFirstStandardParallel;
            m_LatitudeOfSecondStandardParallel = (Double)latitudeOfSecondStandardParallel;
            m_Offset = offset;
            m_EllipsoidScalingFactor = (Double)ellipsoidScalingFactor;
            m_SpatialReferenceID = spatialReferenceId;
        }

        /// <summary>
        /// A set without ellipsoid scaling (NaN: the plain and Belgian variants).
        /// </summary>
        public LambertConicConformal2SPProjectionParameters(GeographicPoint falseOrigin, Angle latitudeOfFirstStandardParallel, Angle latitudeOfSecondStandardParallel, TopocentricPoint offset, String spatialReferenceId = "")
            : this(falseOrigin, latitudeOfFirstStandardParallel, latitudeOfSecondStandardParallel, offset, new ScaleFactor(Double.NaN), spatialReferenceId)
        {
        }

        /// <summary>
        /// The set from the values the coordinate operation factory hands on (a localisation file):
        /// radians and metres, in the order of <see cref="Parameters"/>.
        /// </summary>
        [CoordinateOperationMethod(CoordinateOperationMethod.LambertConicConformal2SP)]
        [CoordinateOperationMethod(CoordinateOperationMethod.LambertConicConformal2SPBelgium)]
        [CoordinateOperationParameter(0, CoordinateOperationParameter.LatitudeOfFalseOrigin)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.LongitudeOfFalseOrigin)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.LatitudeOfFirstStandardParallel)]
        [CoordinateOperationParameter(3, CoordinateOperationParameter.LatitudeOfSecondStandardParallel)]
        [CoordinateOperationParameter(4, CoordinateOperationParameter.EastingAtFalseOrigin)]
        [CoordinateOperationParameter(5, CoordinateOperationParameter.NorthingAtFalseOrigin)]
        [CoordinateOperationParameter(6, CoordinateOperationParameter.SpatialReferenceId)]
        internal LambertConicConformal2SPProjectionParameters(double latitudeOfFalseOrigin, double longitudeOfFalseOrigin, double latitudeOfFirstStandardParallel, double latitudeOfSecondStandardParallel, double eastingAtFalseOrigin, double northingAtFalseOrigin, string spatialReferenceId)
            : this(new GeographicPoint(latitudeOfFalseOrigin, longitudeOfFalseOrigin), latitudeOfFirstStandardParallel, latitudeOfSecondStandardParallel, new TopocentricPoint(eastingAtFalseOrigin, northingAtFalseOrigin), spatialReferenceId)
        {
        }

        public String SpatialReferenceId
        {
            get { return m_SpatialReferenceID; }
        }

        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                // A new collection is built on each get. It always starts with six entries in the
                // same order as the factory constructor's indexes 0 to 5: false origin latitude
                // and longitude, the two parallels, then the offset's easting and northing.
                var l_Parameters = new CoordinateOperationParameterCollection
                {
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeOfFalseOrigin, FalseOrigin.Latitude),
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.LongitudeOfFalseOrigin, FalseOrigin.Longitude),
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeOfFirstStandardParallel, LatitudeOfFirstStandardParallel),
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeOfSecondStandardParallel, LatitudeOfSecondStandardParallel),
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.EastingAtFalseOrigin, LocalOrigin.Easting),
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.NorthingAtFalseOrigin, LocalOrigin.Northing)
                };

                // The scaling factor is added as a seventh entry only when it is a number. Sets
                // built by the two shorter constructors therefore list six entries.
                if (!Double.IsNaN(EllipsoidScalingFactor))
                    l_Parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.EllipsoidScalingFactor, EllipsoidScalingFactor));

                return l_Parameters;
            }
        }

        internal GeographicPoint FalseOrigin
        {
            get { return m_FalseOrigin; }
        }

        internal Double LatitudeOfFirstStandardParallel
        {
            get { return m_LatitudeOfFirstStandardParallel; }
        }

        internal Double LatitudeOfSecondStandardParallel
        {
            get { return m_LatitudeOfSecondStandardParallel; }
        }

        internal TopocentricPoint LocalOrigin
        {
            get { return m_Offset; }
        }

        internal Double EllipsoidScalingFactor
        {
            get { return m_EllipsoidScalingFactor; }
        }

        /// <summary>
        /// Drives the projection constructor's method check. A NaN factor allows plain and Belgian,
        /// while any number, even 1.0, allows only Michigan. This means the factory constructor,
        /// which always passes NaN, can only yield the methods listed in its attributes.
        /// </summary>
        internal CoordinateOperationMethod[] SupportedMethods
        {
            get
            {
                var l_Methods = double.IsNaN(EllipsoidScalingFactor) ?
                    new[] { CoordinateOperationMethod.LambertConicConformal2SP, CoordinateOperationMethod.LambertConicConformal2SPBelgium } :
                    new[] { CoordinateOperationMethod.LambertConicConformal2SPMichigan };

                return l_Methods;
            }
        }

        public static Boolean operator ==(LambertConicConformal2SPProjectionParameters left, LambertConicConformal2SPProjectionParameters right)
        {
            return left.Equals(right);
        }

        public static Boolean operator !=(LambertConicConformal2SPProjectionParameters left, LambertConicConformal2SPProjectionParameters right)
        {
            return !left.Equals(right);
        }

        public override Boolean Equals(Object obj)
        {
            return obj is LambertConicConformal2SPProjectionParameters &&
                Equals((LambertConicConformal2SPProjectionParameters)obj);
        }

        /// <summary>
        /// All five values are compared with each type's own Equals. Double.Equals treats two NaN
        /// scaling factors as equal, so two plain sets with the same other values match even though
        /// NaN == NaN is false.
        /// </summary>
        public Boolean Equals(LambertConicConformal2SPProjectionParameters other)
        {
            return FalseOrigin.Equals(other.FalseOrigin) &&
                   LatitudeOfFirstStandardParallel.Equals(other.LatitudeOfFirstStandardParallel) &&
                   LatitudeOfSecondStandardParallel.Equals(other.LatitudeOfSecondStandardParallel) &&
                   LocalOrigin.Equals(other.LocalOrigin) &&
                   EllipsoidScalingFactor.Equals(other.EllipsoidScalingFactor);
        }

        /// <summary>
        /// The id is part of neither the hash nor equality.
        /// </summary>
        public override Int32 GetHashCode()
        {
            // XORs the five hashes. Double.NaN always hashes the same, so plain sets that are
            // equal also hash alike.
            return FalseOrigin.GetHashCode() ^
                   LatitudeOfFirstStandardParallel.GetHashCode() ^
                   LatitudeOfSecondStandardParallel.GetHashCode() ^
                   LocalOrigin.GetHashCode() ^
                   EllipsoidScalingFactor.GetHashCode();
        }

        /// <summary>
        /// Uses an empty format and the current culture.
        /// </summary>
        public override String ToString()
        {
            return ToString(String.Empty, CultureInfo.CurrentCulture);
        }

        public String ToString(String format)
        {
            return ToString(format, CultureInfo.CurrentCulture);
        }

        public String ToString(IFormatProvider formatProvider)
        {
            return ToString(String.Empty, formatProvider);
        }

        /// <summary>
        /// Formats the parameters according to the specified format string and
        /// format provider.
        /// </summary>
        /// <param name="format">A standard or custom numeric format string.</param>
        /// <param name="formatProvider">An object that supplies culture-specific formatting information.</param>
        /// <returns>A <see cref="String"/> that contains a text representation of the parameters formatted using the specified formatting information.</returns>
        public String ToString(String format, IFormatProvider formatProvider)
        {
            var l_Format = formatProvider;
            var l_FormatInfo = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)l_Format);
            // A null or empty format produces "{0:}". Any other text becomes the format part of
            // the single placeholder.
            var l_FormatSpecifier = "{0:" + format + "}";
            // String.Format passes the freshly built Parameters collection and that format through
            // the format info wrapping the given culture.
            var l_String = String.Format(l_FormatInfo, l_FormatSpecifier, Parameters);
            return l_String;
        }
    }
}
