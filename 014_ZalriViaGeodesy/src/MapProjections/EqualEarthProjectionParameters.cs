using System;
using System.Globalization;
using db = System.Diagnostics.DebuggerBrowsableAttribute;
using de = System.Diagnostics.DebuggerBrowsableState;

namespace ZalriVia.Geodesy.MapProjections
{
    /// <summary>
    /// Defines the parameters for the Equal Earth projection.
    /// </summary>
    public readonly struct EqualEarthProjectionParameters : ICoordinateOperationParameters, IFormattable, IEquatable<EqualEarthProjectionParameters>
    {
        /// <summary>
        /// Holds a spatial reference code that is only reported; it never takes part in equality
        /// or hashing, so two parameter sets that differ only in this code compare equal.
        /// </summary>
        [db(de.Never)]
        private readonly String spatialReferenceId;
        [db(de.Never)]
        private readonly Double longitudeOfNaturalOrigin;
        [db(de.Never)]
        private readonly TopocentricPoint offset;

        /// <summary>
        /// Initializes a new instance of the <see cref="EqualEarthProjectionParameters"/> structure to the
        /// specified longitude of natural origin, offset and optional spatial reference identifier.
        /// </summary>
        /// <param name="longitudeOfNaturalOrigin">An <see cref="Angle"/> the longitude of natural origin (Central Meridian) of
        /// the projection.</param>
        /// <param name="offset">A <see cref="TopocentricPoint"/> representing the false easting and northing of the projection, in meters.</param>
        /// <param name="spatialReferenceId">A <see cref="String"/> representing an optional EPSG, ESRI or OGC
        /// spatial reference code, in the form "<c>authority</c><c>:</c><c>code</c>".</param>
        public EqualEarthProjectionParameters(Angle longitudeOfNaturalOrigin, TopocentricPoint offset, String spatialReferenceId = "")
        {
            // Only the numeric value of the angle is kept, so the unit or sign convention of the
            // Angle is fixed at this point and later compared and formatted as a plain double.
            this.longitudeOfNaturalOrigin = longitudeOfNaturalOrigin.Value;
            this.offset = offset;
            // A null code is stored as given; it takes no part in equality or hashing.
            this.spatialReferenceId = spatialReferenceId;
        }

        /// <summary>
        /// Gets the spatial reference of the current <see cref="EqualEarthProjectionParameters"/> structure.
        /// </summary>
        /// <value>A <see cref="String"/> representing an optional EPSG, ESRI or OGC
        /// spatial reference code, in the form "<c>authority</c><c>:</c><c>code</c>".</value>
        public String SpatialReferenceId => this.spatialReferenceId;

        /// <summary>
        /// Gets a collection of parameters contained in the current <see cref="EqualEarthProjectionParameters"/>
        /// structure.
        /// </summary>
        /// <value>An <see cref="CoordinateOperationParameterCollection"/> containing the parameters
        /// of the current <see cref="EqualEarthProjectionParameters"/> structure.</value>
        public CoordinateOperationParameterCollection Parameters
        {
            // A new collection is built on every read, so callers may change the result without
            // affecting this structure, and each call allocates.
            get
            {
                // Entries are added in a fixed order, origin longitude first and then false
                // easting and false northing; formatted output follows this order.
                CoordinateOperationParameterCollection parameters = new CoordinateOperationParameterCollection();

                // LongitudeOfNaturalOrigin(8802)
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LongitudeOfNaturalOrigin,
                    this.LongitudeOfNaturalOrigin));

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
        /// Exposed as a raw double for the projection math, without the Angle wrapper that the
        /// constructor took.
        /// </summary>
        internal Double LongitudeOfNaturalOrigin => this.longitudeOfNaturalOrigin;

        internal TopocentricPoint Offset => this.offset;

        /// <summary>
        /// Indicates whether the values of two specified <see cref="EqualEarthProjectionParameters"/>
        /// structures are equal.
        /// </summary>
        /// <param name="left">The first <see cref="EqualEarthProjectionParameters"/> structure to compare.</param>
        /// <param name="right">The second <see cref="EqualEarthProjectionParameters"/> structure to compare.</param>
        /// <returns><c>true</c> if the values of <c>left</c> and <c>right</c> are
        /// equal; otherwise, <c>false</c>.</returns>
        public static Boolean operator ==(EqualEarthProjectionParameters left, EqualEarthProjectionParameters right)
        {
            return left.Equals(right);
        }

        /// <summary>
        /// Indicates whether the values of two specified <see cref="EqualEarthProjectionParameters"/>
        /// structures are not equal.
        /// </summary>
        /// <param name="left">The first <see cref="EqualEarthProjectionParameters"/> structure to compare.</param>
        /// <param name="right">The second <see cref="EqualEarthProjectionParameters"/> structure to compare.</param>
        /// <returns><c>true</c> if the values of <c>left</c> and <c>right</c> are not
        /// equal; otherwise, <c>false</c>.</returns>
        public static Boolean operator !=(EqualEarthProjectionParameters left, EqualEarthProjectionParameters right)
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
            if (obj is EqualEarthProjectionParameters)
            {
                EqualEarthProjectionParameters that = (EqualEarthProjectionParameters)obj;

                return this.Equals(that);
            }

            return false;
        }

        /// <summary>
        /// Indicates whether the current structure is equal to another structure of the same type.
        /// </summary>
        /// <param name="other">An <see cref="EqualEarthProjectionParameters"/> to compare with this structure.</param>
        /// <returns><c>true</c> if the current structure is equal to other
        /// <c>false</c> otherwise.</returns>
        public Boolean Equals(EqualEarthProjectionParameters other)
        {
            // The spatial reference code is left out here on purpose or not, but the effect is
            // that equality depends on the origin and the offset alone.
            return this.LongitudeOfNaturalOrigin.Equals(other.LongitudeOfNaturalOrigin) &&
                   this.Offset.Equals(other.Offset);
        }

        /// <summary>
        /// Returns the hash code for this structure.
        /// </summary>
        /// <returns>A <see cref="Int32"/> that represents the hash code for this structure.</returns>
        public override Int32 GetHashCode()
        {
            // The hash leaves out the spatial reference code, as Equals does, so equal values
            // give equal hashes.
            return this.LongitudeOfNaturalOrigin.GetHashCode() ^ this.Offset.GetHashCode();
        }

        /// <summary>
        /// Converts the value of this instance to its equivalent string representation using the formatting
        /// conventions of the current culture.
        /// </summary>
        /// <returns>A <see cref="String"/> that is the string representation of the value of this <see cref="EqualEarthProjectionParameters"/>
        /// structure, if successful; otherwise, <c>null</c>.</returns>
        public override String ToString()
        {
            // An empty format gives the composite string "{0:}", which leaves the choice of layout
            // to the parameter collection formatter.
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
        /// <returns>A <see cref="String"/> that is the string representation of the value of this <see cref="EqualEarthProjectionParameters"/>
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
            // A null provider falls back to the current culture before the cast below is made.
            IFormatProvider provider = formatProvider ?? CultureInfo.CurrentCulture;
            // A provider that is not a CultureInfo turns into null through the "as" cast, and that
            // null is what the format info receives.
            CoordinateOperationParameterCollectionFormatInfo info = new CoordinateOperationParameterCollectionFormatInfo(provider as CultureInfo);
            // The caller's format is placed inside a composite item as it is, so a format
            // containing braces changes the meaning of the whole pattern.
            String fmt = "{0:" + format + "}";

            return String.Format(info, fmt, this.Parameters);
        }
    }
}
