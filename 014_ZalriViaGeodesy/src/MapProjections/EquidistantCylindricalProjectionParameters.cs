using System;
using System.Diagnostics;
using System.Globalization;

namespace ZalriVia.Geodesy.MapProjections
{
    /// <summary>
    /// Defines the parameters for the Equidistant Cylindrical projection.
    /// </summary>
    public readonly struct EquidistantCylindricalProjectionParameters : ICoordinateOperationParameters, IFormattable, IEquatable<EquidistantCylindricalProjectionParameters>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly String spatialReferenceId;
        /// <summary>
        /// The natural origin's latitude is used as the standard parallel, and its longitude as the
        /// central meridian.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GeographicPoint naturalOrigin;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TopocentricPoint offset;

        /// <summary>
        /// Initializes a new instance of the <see cref="EquidistantCylindricalProjectionParameters"/> structure to the
        /// specified natural origin, offset and optional spatial reference identifier.
        /// </summary>
        /// <param name="naturalOrigin">A <see cref="GeographicPoint"/>.</param>
        /// <param name="offset">A <see cref="TopocentricPoint"/> representing the false easting and northing of the projection, in meters.</param>
        /// <param name="spatialReferenceId">A <see cref="String"/> representing an optional EPSG, ESRI or OGC
        /// spatial reference code, in the form "<c>authority</c><c>:</c><c>code</c>".</param>
        public EquidistantCylindricalProjectionParameters(GeographicPoint naturalOrigin, TopocentricPoint offset, String spatialReferenceId = "")
        {
            // The origin point is stored as it is given; its height and epoch play no part in the
            // projection but still take part in equality.
            this.naturalOrigin = naturalOrigin;
            this.offset = offset;
            // A null spatial reference code is kept as it is given.
            this.spatialReferenceId = spatialReferenceId;
        }

        /// <summary>
        /// Gets the spatial reference of the current <see cref="EquidistantCylindricalProjectionParameters"/> structure.
        /// </summary>
        /// <value>A <see cref="String"/> representing an optional EPSG, ESRI or OGC
        /// spatial reference code, in the form "<c>authority</c><c>:</c><c>code</c>".</value>
        public String SpatialReferenceId => this.spatialReferenceId;

        /// <summary>
        /// Gets a collection of parameters contained in the current <see cref="EquidistantCylindricalProjectionParameters"/>
        /// structure.
        /// </summary>
        /// <value>An <see cref="CoordinateOperationParameterCollection"/> containing the parameters
        /// of the current <see cref="EquidistantCylindricalProjectionParameters"/> structure.</value>
        public CoordinateOperationParameterCollection Parameters
        {
            // A fresh collection is returned on every read, so changes made by the caller never
            // reach this structure.
            get
            {
                CoordinateOperationParameterCollection parameters = new CoordinateOperationParameterCollection();

                // LatitudeOfFirstStandardParallel(8823)
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeOfFirstStandardParallel,
                    this.naturalOrigin.Latitude));

                // LongitudeOfNaturalOrigin(8802)
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LongitudeOfNaturalOrigin,
                    this.naturalOrigin.Longitude));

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
        /// Assumed to be in radians, because the projection passes it straight to Math.Cos.
        /// </summary>
        internal Double LatitudeOfNaturalOrigin => this.naturalOrigin.Latitude;

        internal Double LongitudeOfNaturalOrigin => this.naturalOrigin.Longitude;

        internal TopocentricPoint Offset => this.offset;

        /// <summary>
        /// Indicates whether the values of two specified <see cref="EquidistantCylindricalProjectionParameters"/>
        /// structures are equal.
        /// </summary>
        /// <param name="left">The first <see cref="EquidistantCylindricalProjectionParameters"/> structure to compare.</param>
        /// <param name="right">The second <see cref="EquidistantCylindricalProjectionParameters"/> structure to compare.</param>
        /// <returns><c>true</c> if the values of <c>left</c> and <c>right</c> are
        /// equal; otherwise, <c>false</c>.</returns>
        public static Boolean operator ==(EquidistantCylindricalProjectionParameters left, EquidistantCylindricalProjectionParameters right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Indicates whether the values of two specified <see cref="EquidistantCylindricalProjectionParameters"/>
        /// structures are not equal.
        /// </summary>
        /// <param name="left">The first <see cref="EquidistantCylindricalProjectionParameters"/> structure to compare.</param>
        /// <param name="right">The second <see cref="EquidistantCylindricalProjectionParameters"/> structure to compare.</param>
        /// <returns><c>true</c> if the values of <c>left</c> and <c>right</c> are not
        /// equal; otherwise, <c>false</c>.</returns>
        public static Boolean operator !=(EquidistantCylindricalProjectionParameters left, EquidistantCylindricalProjectionParameters right)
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
            if (obj is EquidistantCylindricalProjectionParameters)
            {
                EquidistantCylindricalProjectionParameters that = (EquidistantCylindricalProjectionParameters)obj;

                return this.Equals(that);
            }

            return false;
        }

        /// <summary>
        /// Indicates whether the current structure is equal to another structure of the same type.
        /// </summary>
        /// <param name="other">An <see cref="EquidistantCylindricalProjectionParameters"/> to compare with this structure.</param>
        /// <returns><c>true</c> if the current structure is equal to other
        /// <c>false</c> otherwise.</returns>
        public Boolean Equals(EquidistantCylindricalProjectionParameters other)
        {
            // Equality compares the whole origin point and the offset, and ignores the spatial
            // reference code.
            return this.naturalOrigin.Equals(other.naturalOrigin) && this.Offset.Equals(other.Offset);
        }

        /// <summary>
        /// Returns the hash code for this structure.
        /// </summary>
        /// <returns>A <see cref="Int32"/> that represents the hash code for this structure.</returns>
        public override Int32 GetHashCode()
        {
            // The code is left out of the hash, as Equals ignores it.
            return this.naturalOrigin.GetHashCode() ^ this.Offset.GetHashCode();
        }

        /// <summary>
        /// Converts the value of this instance to its equivalent string representation using the formatting
        /// conventions of the current culture.
        /// </summary>
        /// <returns>A <see cref="String"/> that is the string representation of the value of this <see cref="EquidistantCylindricalProjectionParameters"/>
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
        /// <returns>A <see cref="String"/> that is the string representation of the value of this <see cref="EquidistantCylindricalProjectionParameters"/>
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
            // A provider that is not a CultureInfo reaches the format info as null.
            CoordinateOperationParameterCollectionFormatInfo info = new CoordinateOperationParameterCollectionFormatInfo(provider as CultureInfo);
            // The format is inserted raw into a composite item, so braces inside it change the
            // pattern.
            String fmt = "{0:" + format + "}";

            return String.Format(info, fmt, this.Parameters);
        }
    }
}
