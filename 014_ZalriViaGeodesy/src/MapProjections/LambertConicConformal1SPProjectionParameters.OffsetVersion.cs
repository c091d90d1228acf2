/*
 * Holds the values of a one-standard-parallel Lambert conic conformal projection as a readonly
 * struct: the natural origin, the scale factor at that origin and an easting/northing offset.
 * Parameters turns these values into a new name/value collection in a fixed order. Every ToString
 * overload routes through the four-argument form, which formats that collection. Equality and
 * hashing compare the origin, the scale factor and the offset, but not the spatial reference id.
 */
using System;
using System.Diagnostics;
using System.Globalization;

namespace ZalriVia.Geodesy.MapProjections
{
    public readonly struct LambertConicConformal1SPProjectionParameters : ICoordinateOperationParameters, IFormattable, IEquatable<LambertConicConformal1SPProjectionParameters>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly String m_SpatialReferenceID;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly GeographicPoint m_NaturalOrigin;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly Double m_ScaleFactor;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly TopocentricPoint m_Offset;

        /// <summary>
        /// The ScaleFactor argument is stored as its Double value. The id defaults to the empty
        /// string, but a default-constructed struct leaves it null.
        /// </summary>
        public LambertConicConformal1SPProjectionParameters(GeographicPoint naturalOrigin, ScaleFactor scaleFactor, TopocentricPoint offset, String spatialReferenceId = "")
        {
            m_NaturalOrigin = naturalOrigin;
            m_ScaleFactor = (Double)scaleFactor;
            m_Offset = offset;
            m_SpatialReferenceID = spatialReferenceId;
        }

        public String SpatialReferenceId
        {
            get { return m_SpatialReferenceID; }
        }

        /// <summary>
        /// A new collection is built on every get. Entries are added in this order: latitude of
        /// natural origin, longitude of natural origin, scale factor, false easting and false
        /// northing. The offset's easting and northing supply the last two entries.
        /// </summary>
        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                var l_Parameters =
                    new CoordinateOperationParameterCollection();

                l_Parameters.Add(new CoordinateOperationParameterEntry(
                    CoordinateOperationParameter.LatitudeOfNaturalOrigin,
                    NaturalOrigin.Latitude));

                l_Parameters.Add(new CoordinateOperationParameterEntry(
                    CoordinateOperationParameter.LongitudeOfNaturalOrigin,
                    NaturalOrigin.Longitude));

                l_Parameters.Add(new CoordinateOperationParameterEntry(
                    CoordinateOperationParameter.ScaleFactorAtNaturalOrigin,
                    ScaleFactor));

                l_Parameters.Add(new CoordinateOperationParameterEntry(
                    CoordinateOperationParameter.FalseEasting,
                    LocalOrigin.Easting));

                l_Parameters.Add(new CoordinateOperationParameterEntry(
                    CoordinateOperationParameter.FalseNorthing,
                    LocalOrigin.Northing));

                return l_Parameters;
            }
        }

        internal GeographicPoint NaturalOrigin
        {
            get { return m_NaturalOrigin; }
        }

        internal Double ScaleFactor
        {
            get { return m_ScaleFactor; }
        }

        /// <summary>
        /// This is the offset passed to the constructor. Parameters reports its easting and
        /// northing under the false easting and false northing names.
        /// </summary>
        internal TopocentricPoint LocalOrigin
        {
            get { return m_Offset; }
        }

        public static Boolean operator ==(
            LambertConicConformal1SPProjectionParameters left,
            LambertConicConformal1SPProjectionParameters right)
        {
            return left.Equals(right);
        }

        public static Boolean operator !=(
            LambertConicConformal1SPProjectionParameters left,
            LambertConicConformal1SPProjectionParameters right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Only a boxed value of this same struct type can be equal, so null or any other type
        /// gives false.
        /// </summary>
        public override Boolean Equals(Object obj)
        {
            return obj is LambertConicConformal1SPProjectionParameters &&
                Equals((LambertConicConformal1SPProjectionParameters)obj);
        }

        /// <summary>
        /// Each value is compared with its own type's Equals. For the Double scale factor this
        /// means two NaN values count as equal, even though NaN == NaN is false.
        /// </summary>
        public Boolean Equals(LambertConicConformal1SPProjectionParameters other)
        {
            return NaturalOrigin.Equals(other.NaturalOrigin) &&
                ScaleFactor.Equals(other.ScaleFactor) &&
                LocalOrigin.Equals(other.LocalOrigin);
        }

        /// <summary>
        /// Hashing leaves out the id, as Equals does, so equal values hash alike.
        /// </summary>
        public override Int32 GetHashCode()
        {
            return NaturalOrigin.GetHashCode() ^
                ScaleFactor.GetHashCode() ^
                LocalOrigin.GetHashCode();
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
            // A provider that is not a CultureInfo, or null, falls back to the current culture.
            var l_FormatInfo = new CoordinateOperationParameterCollectionFormatInfo(l_Format as CultureInfo ?? CultureInfo.CurrentCulture);
            // A null or empty format produces "{0:}", so the collection is formatted with an empty
            // format string. Any other text becomes the format part of the single placeholder.
            var l_FormatSpecifier = "{0:" + format + "}";
            // The Parameters collection is rebuilt here and formatted through the format info
            // built above, which wraps the chosen culture.
            var l_String = String.Format(l_FormatInfo, l_FormatSpecifier, Parameters);
            return l_String;
        }
    }
}
