using System;
using System.Globalization;

namespace ZalriVia.Geodesy.MapProjections
{
    /// <summary>
    /// Represents the parameters for the Albers Equal Area conic projection.
    /// </summary>
    public readonly struct AlbersEqualAreaProjectionParameters : ICoordinateOperationParameters, IFormattable, IEquatable<AlbersEqualAreaProjectionParameters>
    {
        #region Public Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="AlbersEqualAreaProjectionParameters"/> structure.
        /// </summary>
        /// <param name="falseOrigin">The <see cref="GeographicPoint"/> of false origin.</param>
        /// <param name="latitudeOfFirstStandardParallel">The <see cref="Angle"/> of the latitude of the first standard parallel.</param>
        /// <param name="latitudeOfSecondStandardParallel">The <see cref="Angle"/> of the latitude of the second standard parallel.</param>
        /// <param name="offset">The <see cref="TopocentricPoint"/> by which to apply an offset.</param>
        /// <param name="spatialReferenceId">The string that contains a spatial reference identifier (SRID).</param>
        public AlbersEqualAreaProjectionParameters(GeographicPoint falseOrigin, Angle latitudeOfFirstStandardParallel, Angle latitudeOfSecondStandardParallel, TopocentricPoint offset, string spatialReferenceId = "")
        {
            // Both standard parallels are converted from Angle to double once here; the projection
            // reads them as plain numbers.
            this.mFalseOrigin = falseOrigin;
            this.mLatitudeOfFirstStandardParallel = (double)latitudeOfFirstStandardParallel;
            this.mLatitudeOfSecondStandardParallel = (double)latitudeOfSecondStandardParallel;
            this.mOffset = offset;
            this.mSpatialReferenceId = spatialReferenceId;
        }

        /// <summary>
        /// The set from the values the coordinate operation factory hands on (a localisation file):
        /// radians and metres, in the order of <see cref="Parameters"/>.
        /// </summary>
        [CoordinateOperationMethod(CoordinateOperationMethod.AlbersEqualArea)]
        [CoordinateOperationParameter(0, CoordinateOperationParameter.LatitudeOfFalseOrigin)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.LongitudeOfFalseOrigin)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.LatitudeOfFirstStandardParallel)]
        [CoordinateOperationParameter(3, CoordinateOperationParameter.LatitudeOfSecondStandardParallel)]
        [CoordinateOperationParameter(4, CoordinateOperationParameter.EastingAtFalseOrigin)]
        [CoordinateOperationParameter(5, CoordinateOperationParameter.NorthingAtFalseOrigin)]
        [CoordinateOperationParameter(6, CoordinateOperationParameter.SpatialReferenceId)]
        internal AlbersEqualAreaProjectionParameters(double latitudeOfFalseOrigin, double longitudeOfFalseOrigin, double latitudeOfFirstStandardParallel, double latitudeOfSecondStandardParallel, double eastingAtFalseOrigin, double northingAtFalseOrigin, string spatialReferenceId)
            : this(new GeographicPoint(latitudeOfFalseOrigin, longitudeOfFalseOrigin), latitudeOfFirstStandardParallel, latitudeOfSecondStandardParallel, new TopocentricPoint(eastingAtFalseOrigin, northingAtFalseOrigin), spatialReferenceId)
        {
        }

        #endregion

        #region Public Properties
        /// <summary>
        /// Gets the string that contains a spatial reference identifier (SRID).
        /// </summary>
        public string SpatialReferenceId => this.mSpatialReferenceId;

        /// <summary>
        /// Gets the <see cref="CoordinateOperationParameterCollection"/> of the <see cref="AlbersEqualAreaProjectionParameters"/>.
        /// </summary>
        public CoordinateOperationParameterCollection Parameters
        {
            // A new collection is built on each read, so callers cannot modify the stored
            // parameters through it.
            get
            {
                var list = new CoordinateOperationParameterCollection();

                // This order sets the order in which parameters are printed by ToString.
                list.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeOfFalseOrigin, this.FalseOrigin.Latitude));
                list.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LongitudeOfFalseOrigin, this.FalseOrigin.Longitude));
                list.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeOfFirstStandardParallel, this.LatitudeOfFirstStandardParallel));
                list.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeOfSecondStandardParallel, this.LatitudeOfSecondStandardParallel));
                // The offset is reported as easting and northing at the false origin, matching how
                // the projection adds it after projecting.
                list.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.EastingAtFalseOrigin, this.Offset.Easting));
                list.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.NorthingAtFalseOrigin, this.Offset.Northing));

                return list;
            }
        }
        #endregion

        #region Internal Properties

        /// <summary>
        /// Gets the <see cref="GeographicPoint"/> of false origin.
        /// </summary>
        internal GeographicPoint FalseOrigin => this.mFalseOrigin;

        /// <summary>
        /// Gets the latitude of the first standard parallel.
        /// </summary>
        internal double LatitudeOfFirstStandardParallel => this.mLatitudeOfFirstStandardParallel;

        /// <summary>
        /// Gets the latitude of the second standard parallel.
        /// </summary>
        internal double LatitudeOfSecondStandardParallel => this.mLatitudeOfSecondStandardParallel;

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
        public static bool operator ==(AlbersEqualAreaProjectionParameters left, AlbersEqualAreaProjectionParameters right)
        {
            // The operators delegate to Equals, so they share its rule of ignoring
            // SpatialReferenceId.
            return left.Equals(right);
        }

        /// <summary>
        /// Indicates whether two object are not equal.
        /// </summary>
        /// <param name="left">The left operand of the operator.</param>
        /// <param name="right">The right operand of the operator.</param>
        /// <returns><c>false</c> if <paramref name="left"/> is equal to <paramref name="right"/>; otherwise, <c>true</c>.</returns>
        public static bool operator !=(AlbersEqualAreaProjectionParameters left, AlbersEqualAreaProjectionParameters right)
        {
            return !left.Equals(right);
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Returns a value that indicates whether this instance and a specified object represent the same value.
        /// </summary>
        /// <param name="obj">An object to compare to this instance.</param>
        /// <returns><see langword="true"/> if <paramref name="obj"/> is an instance of <see cref="AlbersEqualAreaProjectionParameters"/> and equals the value of this instance; otherwise, <see langword="false"/>.</returns>
        public override bool Equals(object obj)
        {
            // Boxed values of other types, and null, compare unequal.
            return obj is AlbersEqualAreaProjectionParameters other && this.Equals(other);
        }

        /// <summary>
        /// Returns a value that indicates whether this instance and a specified <see cref="AlbersEqualAreaProjectionParameters"/> object represent the same value.
        /// </summary>
        /// <param name="other">An <see cref="AlbersEqualAreaProjectionParameters"/> object to compare to this object.</param>
        /// <returns><see langword="true"/> if the <paramref name="other"/> parameter equals the value of this instance; otherwise, <see langword="false"/>.</returns>
        public bool Equals(AlbersEqualAreaProjectionParameters other) => this.FalseOrigin.Equals(other.FalseOrigin) && this.LatitudeOfFirstStandardParallel.Equals(other.LatitudeOfFirstStandardParallel) && this.LatitudeOfSecondStandardParallel.Equals(other.LatitudeOfSecondStandardParallel) && this.Offset.Equals(other.Offset);

        /// <summary>
        /// Returns the hash code for this instance. 
        /// </summary>
        /// <returns>A 32-bit signed integer hash code.</returns>
        public override int GetHashCode() => this.FalseOrigin.GetHashCode() ^ this.LatitudeOfFirstStandardParallel.GetHashCode() ^ this.LatitudeOfSecondStandardParallel.GetHashCode() ^ this.Offset.GetHashCode();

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
        /// -or-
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
        /// -or-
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
        /// The <see cref="GeographicPoint"/> of false origin to be used for the coordinate system.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly GeographicPoint mFalseOrigin;

        /// <summary>
        /// The <see cref="Angle"/> of the latitude of the first standard parallel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly double mLatitudeOfFirstStandardParallel;

        /// <summary>
        /// The <see cref="Angle"/> of the latitude of the second standard parallel.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly double mLatitudeOfSecondStandardParallel;

        /// <summary>
        /// The <see cref="TopocentricPoint"/> by which to apply an offset.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly TopocentricPoint mOffset;

        #endregion
    }
}
