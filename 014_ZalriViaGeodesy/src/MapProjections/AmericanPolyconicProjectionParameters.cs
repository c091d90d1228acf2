using System;
using System.Globalization;

namespace ZalriVia.Geodesy.MapProjections
{
    /// <summary>
    /// Represents the parameters for the American polyconic projection.
    /// </summary>
    public readonly struct AmericanPolyconicProjectionParameters : ICoordinateOperationParameters, IFormattable, IEquatable<AmericanPolyconicProjectionParameters>
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AmericanPolyconicProjectionParameters"/> structure.
        /// </summary>
        /// <param name="naturalOrigin">The <see cref="GeographicPoint"/> which represents the natural origin.</param>
        /// <param name="offset">The <see cref="TopocentricPoint"/> by which to apply an offset.</param>
        /// <param name="spatialReferenceId">The string that contains a spatial reference identifier (SRID).</param>
        public AmericanPolyconicProjectionParameters(GeographicPoint naturalOrigin, TopocentricPoint offset, string spatialReferenceId = "")
        {
            // Only the natural origin and offset drive the projection; the identifier is kept only
            // for display.
            this.mNaturalOrigin = naturalOrigin;
            this.mOffset = offset;
            this.mSpatialReferenceId = spatialReferenceId;
        }

        #endregion

        #region Public Properties
        /// <summary>
        /// Gets the string that contains a spatial reference identifier (SRID).
        /// </summary>
        public string SpatialReferenceId => this.mSpatialReferenceId;

        /// <summary>
        /// Gets the <see cref="CoordinateOperationParameterCollection"/> of the <see cref="AmericanPolyconicProjectionParameters"/>.
        /// </summary>
        public CoordinateOperationParameterCollection Parameters
        {
            // A fresh collection is built on each call, so changing it has no effect on this
            // value.
            get
            {
                var list = new CoordinateOperationParameterCollection();

                // This order fixes the order in which the parameters are printed.
                list.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeOfNaturalOrigin, this.NaturalOrigin.Latitude));
                list.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LongitudeOfNaturalOrigin, this.NaturalOrigin.Longitude));
                list.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseEasting, this.Offset.Easting));
                list.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseNorthing, this.Offset.Northing));

                return list;
            }
        }
        #endregion

        #region Internal Properties

        /// <summary>
        /// Gets the <see cref="GeographicPoint"/> which represents the natural origin.
        /// </summary>
        internal GeographicPoint NaturalOrigin => this.mNaturalOrigin;

        /// <summary>
        /// Gets the <see cref="TopocentricPoint"/> by which to apply an offset.
        /// </summary>
        internal TopocentricPoint Offset => this.mOffset;

        #endregion

        #region Public Operators
        /// <summary>
        /// Indicates whether two object are equal.
        /// </summary>
        /// <param name="left">The left operand of the operator.</param>
        /// <param name="right">The right operand of the operator.</param>
        /// <returns><c>true</c> if <paramref name="left"/> is equal to <paramref name="right"/>; otherwise, <c>false</c>.</returns>
        public static bool operator ==(AmericanPolyconicProjectionParameters left, AmericanPolyconicProjectionParameters right)
        {
            // Equality ignores SpatialReferenceId, as Equals below does.
            return left.Equals(right);
        }

        /// <summary>
        /// Indicates whether two object are not equal.
        /// </summary>
        /// <param name="left">The left operand of the operator.</param>
        /// <param name="right">The right operand of the operator.</param>
        /// <returns><c>false</c> if <paramref name="left"/> is equal to <paramref name="right"/>; otherwise, <c>true</c>.</returns>
        public static bool operator !=(AmericanPolyconicProjectionParameters left, AmericanPolyconicProjectionParameters right)
        {
            return !left.Equals(right);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Returns a value that indicates whether this instance and a specified object represent the same value.
        /// </summary>
        /// <param name="obj">An object to compare to this instance.</param>
        /// <returns><see langword="true"/> if <paramref name="obj"/> is an instance of <see cref="AmericanPolyconicProjectionParameters"/> and equals the value of this instance; otherwise, <see langword="false"/>.</returns>
        public override bool Equals(object obj)
        {
            // Null and other types, including the Albers parameters, compare unequal.
            return obj is AmericanPolyconicProjectionParameters other && this.Equals(other);
        }

        /// <summary>
        /// Returns a value that indicates whether this instance and a specified <see cref="AmericanPolyconicProjectionParameters"/> object represent the same value.
        /// </summary>
        /// <param name="other">An <see cref="AmericanPolyconicProjectionParameters"/> object to compare to this object.</param>
        /// <returns><see langword="true"/> if the <paramref name="other"/> parameter equals the value of this instance; otherwise, <see langword="false"/>.</returns>
        public bool Equals(AmericanPolyconicProjectionParameters other) => this.NaturalOrigin.Equals(other.NaturalOrigin) && this.Offset.Equals(other.Offset);

        /// <summary>
        /// Returns the hash code for this instance. 
        /// </summary>
        /// <returns>A 32-bit signed integer hash code.</returns>
        public override int GetHashCode() => this.NaturalOrigin.GetHashCode() ^ this.Offset.GetHashCode();

        /// <summary>
        /// Converts the numeric value of the current object to its equivalent string representation.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString() => this.ToString(String.Empty, CultureInfo.CurrentCulture);

        /// <summary>
        /// Converts the numeric value of the current object to its equivalent string representation using the specified format.
        /// </summary>
        /// <param name="format">A standard or custom numeric format string.</param>
        /// <exception cref="FormatException">
        /// <para>
        /// <paramref name="format"/> is not a valid format string.
        /// </para>
        /// <para>
        /// <paramref name="format"/> contains the "X" standard format specifier.
        /// </para>
        /// </exception>        
        /// <returns>A string that represents the current object.</returns>
        public string ToString(string format) => this.ToString(format, CultureInfo.CurrentCulture);

        /// <summary>
        /// Converts the numeric value of the current object to its equivalent string representation using the specified culture-specific format information.
        /// </summary>
        /// <param name="formatProvider">An object that supplies culture-specific formatting information.</param>
        /// <returns>A string that represents the current object.</returns>
        public string ToString(IFormatProvider formatProvider) => this.ToString(string.Empty, formatProvider);

        /// <summary>
        /// Converts the numeric value of the current object to its equivalent string representation using the specified format and culture-specific format information.
        /// </summary>
        /// <param name="format">A standard or custom numeric format string.</param>
        /// <param name="formatProvider">An object that supplies culture-specific formatting information.</param>
        /// <exception cref="FormatException">
        /// <para>
        /// <paramref name="format"/> is not a valid format string.
        /// </para>
        /// <para>
        /// <paramref name="format"/> contains the "X" standard format specifier.
        /// </para>                
        /// </exception>
        /// <returns>A string that represents the current object.</returns>
        public string ToString(string format, IFormatProvider formatProvider) => String.Format(new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider), String.Concat("{{ Parameters: {0:", format, "} }}"), this.Parameters);
        #endregion

        #region Private Fields

        /// <summary>
        /// The string that contains a spatial reference identifier.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly string mSpatialReferenceId;

        /// <summary>
        /// The <see cref="GeographicPoint"/> of origin to be used for the coordinate system.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly GeographicPoint mNaturalOrigin;

        /// <summary>
        /// The <see cref="TopocentricPoint"/> by which to apply an offset.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly TopocentricPoint mOffset;

        #endregion
    }
}
