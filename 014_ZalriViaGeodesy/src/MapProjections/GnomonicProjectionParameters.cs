using System;
using System.Diagnostics;
using System.Globalization;

namespace ZalriVia.Geodesy.MapProjections
{
    /// <summary>
    /// Defines the parameters for the Gnomonic azimuthal projection.
    /// </summary>
    public readonly struct GnomonicProjectionParameters : ICoordinateOperationParameters, IFormattable, IEquatable<GnomonicProjectionParameters>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly String spatialReferenceId;
        /// <summary>
        /// The latitude and longitude of this point form the projection's centre of tangency.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GeographicPoint naturalOrigin;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TopocentricPoint offset;


        /// <summary>
        /// Initializes a new instance of the <see cref="GnomonicProjectionParameters"/> structure to the
        /// specified natural origin, offset and optional spatial reference identifier.
        /// </summary>
        /// <param name="naturalOrigin">A <see cref="GeographicPoint"/>.</param>
        /// <param name="offset">A <see cref="TopocentricPoint"/> representing the false easting and northing of the projection, in meters.</param>
        /// <param name="spatialReferenceId">A <see cref="String"/> representing an optional EPSG, ESRI or OGC
        /// spatial reference code, in the form "<c>authority</c><c>:</c><c>code</c>".</param>
        public GnomonicProjectionParameters(GeographicPoint naturalOrigin, TopocentricPoint offset, String spatialReferenceId = "")
        {
            // The whole point is stored, and its height and epoch also take part in equality.
            this.naturalOrigin = naturalOrigin;
            this.offset = offset;
            // A null code is stored as given.
            this.spatialReferenceId = spatialReferenceId;
        }

        /// <summary>
        /// Gets the spatial reference of the current <see cref="GnomonicProjectionParameters"/> structure.
        /// </summary>
        /// <value>A <see cref="String"/> representing an optional EPSG, ESRI or OGC
        /// spatial reference code, in the form "<c>authority</c><c>:</c><c>code</c>".</value>
        public String SpatialReferenceId => this.spatialReferenceId;

        /// <summary>
        /// Gets a collection of parameters contained in the current <see cref="GnomonicProjectionParameters"/>
        /// structure.
        /// </summary>
        /// <value>An <see cref="CoordinateOperationParameterCollection"/> containing the parameters
        /// of the current <see cref="GnomonicProjectionParameters"/> structure.</value>
        public CoordinateOperationParameterCollection Parameters
        {
            // A new collection is built on every read.
            get
            {
                CoordinateOperationParameterCollection parameters = new CoordinateOperationParameterCollection();

                // LatitudeOfNaturalOrigin(8801)
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeOfNaturalOrigin,
                    this.NaturalOrigin.Latitude));

                // LongitudeOfNaturalOrigin(8802)
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LongitudeOfNaturalOrigin,
                    this.NaturalOrigin.Longitude));

                // FalseEasting(8806)
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseEasting,
                    this.Offset.Easting));

                // FalseNorthing(8807)
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseNorthing,
                    this.Offset.Northing));

                return parameters;
            }
        }

        /// <summary>
        /// Exposes the whole origin point, because the projection reads both its latitude and its
        /// longitude.
        /// </summary>
        internal GeographicPoint NaturalOrigin => this.naturalOrigin;
        internal TopocentricPoint Offset => this.offset;

        /// <summary>
        /// Indicates whether the values of two specified <see cref="GnomonicProjectionParameters"/>
        /// structures are equal.
        /// </summary>
        /// <param name="left">The first <see cref="GnomonicProjectionParameters"/> structure to compare.</param>
        /// <param name="right">The second <see cref="GnomonicProjectionParameters"/> structure to compare.</param>
        /// <returns><c>true</c> if the values of <c>left</c> and <c>right</c> are
        /// equal; otherwise, <c>false</c>.</returns>
        public static Boolean operator ==(GnomonicProjectionParameters left, GnomonicProjectionParameters right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Indicates whether the values of two specified <see cref="GnomonicProjectionParameters"/>
        /// structures are not equal.
        /// </summary>
        /// <param name="left">The first <see cref="GnomonicProjectionParameters"/> structure to compare.</param>
        /// <param name="right">The second <see cref="GnomonicProjectionParameters"/> structure to compare.</param>
        /// <returns><c>true</c> if the values of <c>left</c> and <c>right</c> are not
        /// equal; otherwise, <c>false</c>.</returns>
        public static Boolean operator !=(GnomonicProjectionParameters left, GnomonicProjectionParameters right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Indicates whether the current instance is equal to the specified object.
        /// </summary>
        /// <param name="obj">An <see cref="Object"/> to compare with this instance.</param>
        /// <returns><c>true</c> if <paramref name="obj"/> has the same value as the current,
        /// <c>false</c> otherwise.</returns>
        public override Boolean Equals(Object obj)
        {
            if (obj is GnomonicProjectionParameters)
            {
                GnomonicProjectionParameters that = (GnomonicProjectionParameters)obj;

                return this.Equals(that);
            }

            return false;
        }

        /// <summary>
        /// Indicates whether the current structure is equal to another structure of the same type.
        /// </summary>
        /// <param name="other">An <see cref="GnomonicProjectionParameters"/> to compare with this structure.</param>
        /// <returns><c>true</c> if the current structure is equal to other
        /// <c>false</c> otherwise.</returns>
        public Boolean Equals(GnomonicProjectionParameters other)
        {
            // The spatial reference code is not compared.
            return this.NaturalOrigin.Equals(other.NaturalOrigin) && this.Offset.Equals(other.Offset);
        }

        /// <summary>
        /// Returns the hash code for this structure.
        /// </summary>
        /// <returns>A <see cref="Int32"/> that represents the hash code for this structure.</returns>
        public override Int32 GetHashCode()
        {
            // The code is not hashed, matching Equals, which ignores it.
            return this.NaturalOrigin.GetHashCode() ^ this.Offset.GetHashCode();
        }

        /// <summary>
        /// Converts the value of this instance to its equivalent string representation using the formatting
        /// conventions of the current culture.
        /// </summary>
        /// <returns>A <see cref="String"/> that is the string representation of the value of this <see cref="GnomonicProjectionParameters"/>
        /// structure, if successful; otherwise, <c>null</c>.</returns>
        public override String ToString()
        {
            return this.ToString(String.Empty, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string representation, using the specified
        /// format and the formatting conventions of the current culture.
        /// </summary>
        /// <param name="format">A <see cref="String"/> that specifies a single or multiple coordinate operation
        /// parameter format, as part of a composite format string.</param>
        /// <returns>A <see cref="String"/> representation of the numeric value of this instance as specified by <paramref name="format"/>.</returns>
        public String ToString(String format)
        {
            return this.ToString(format, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Converts the value of this instance to its equivalent string representation using the specified culture-specific
        /// formatting information.
        /// </summary>
        /// <param name="formatProvider">An <see cref="IFormatProvider"/> that supplies culture-specific formatting information.</param>
        /// <returns>A <see cref="String"/> that is the string representation of the value of this <see cref="GnomonicProjectionParameters"/>
        /// structure, if successful; otherwise, <c>null</c>.</returns>
        public String ToString(IFormatProvider formatProvider)
        {
            return this.ToString(String.Empty, formatProvider);
        }

        /// <summary>
        /// Converts the numeric value of this instance to its equivalent string representation, using the specified
        /// format and culture-specific format information.
        /// </summary>
        /// <param name="format">A <see cref="String"/> that specifies a single or multiple coordinate operation
        /// parameter format, as part of a composite format string.</param>
        /// <param name="formatProvider">A <see cref="IFormatProvider"/> that supplies culture-specific formatting information.</param>
        /// <returns>A <see cref="String"/> representation of the numeric value of this instance as specified by <paramref name="format"/>.</returns>
        public String ToString(String format, IFormatProvider formatProvider)
        {
            // A null provider falls back to the current culture.
            IFormatProvider provider = formatProvider ?? CultureInfo.CurrentCulture;
            // A provider that is not a CultureInfo becomes null through the "as" cast.
            CoordinateOperationParameterCollectionFormatInfo info = new CoordinateOperationParameterCollectionFormatInfo(provider as CultureInfo);
            // The raw format is placed inside a composite item, so braces in it change the
            // pattern.
            String fmt = "{0:" + format + "}";

            return String.Format(info, fmt, this.Parameters);
        }
    }
}
