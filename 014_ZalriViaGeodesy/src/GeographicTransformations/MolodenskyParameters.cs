using System;
using System.Diagnostics;
using System.Globalization;

namespace ZalriVia.Geodesy.GeographicTransformations
{
    /// <summary>
    /// Provides the Molodensky coordinate operation method parameters.
    /// </summary>
    /// <remarks>
    /// <para>
    /// The interpolation involves the use of a Cartesian delta vector and a difference of the size of the semi-major axes of the two
    /// ellipsoids. The Molodensky formula used for the transformations is the most complicated of the methods presented in this
    /// chapter.
    /// </para>
    /// <para>
    /// The abridged form uses the same formula as the regular form but simplifies the last component of that departing from latitude
    /// and longitude. When throughout the world a generally recognized third parameter should be added, as that will give a more
    /// meaningful third side condition. This, however, may be a deformed flattening, if the applied method is concentrated on two
    /// dimensional transformation between systems. It should be indicated explicitly if either a mathematical difference of the
    /// flattenings or a defined or deformed flattening is applied. If a defined or deformed flattening is used, there is no need for
    /// distinction between flattening and difference of flattenings when the abridged form is applied. If the method should be
    /// applicable outside the defined area of the systems, it is usually more meaningful to published a defined or deformed
    /// flattening, as that makes a better approximation for the regularly applied of ellipsoid height over a larger area.
    /// </para>
    /// </remarks>
    public readonly struct MolodenskyParameters : ICoordinateOperationParameters, IFormattable, IEquatable<MolodenskyParameters>
    {
        /// <summary>
        /// May be null. A default-constructed value leaves this null and all numeric fields zero.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly string _spatialReferenceId;
        /// <summary>
        /// Offset from the source-based to the target-based Cartesian coordinates. Molodensky
        /// negates each component to run in reverse.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly GeocentricPoint _translation;
        /// <summary>
        /// Target minus source, per the constructor's documentation. A negated copy of this value
        /// drives the reverse direction.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly double _semiMajorAxisDifference;
        /// <summary>
        /// Target minus source flattening; a dimensionless number that is negated for the reverse
        /// direction.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly double _flatteningDifference;
        /// <summary>
        /// Initializes a new instance of <see cref="MolodenskyParameters"/> structure by the specified parameters.
        /// </summary>
        /// <param name="translation">
        ///   A <see cref="GeocentricPoint"/> offset between the Cartesian coordinate system with the Cartesian <c>X, Y, and Z</c>
        ///   coordinates of a point arising from the use of the source ellipsoid and the derived Cartesian <c> X, Y, and Z</c>
        ///   coordinates of the point based on the target ellipsoid. The origin or centre of a geodetic coordinate system is located
        ///   at the centre of the reference ellipsoid.
        /// </param>
        /// <param name="semiMajorAxisLengthDifference">
        ///   The <see cref="Length"/> of the difference of the size of the semi-major axes of the target and source ellipsoids
        /// </param>
        /// <param name="flatteningDifference"> The difference of the flattening of the target and source ellipsoids. </param>
        /// <param name="spatialReferenceId">
        ///   The spatial reference identifier (SRID) of the method; if not applicable, empty string ("") or <c> null</c>.
        /// </param>
        public MolodenskyParameters(GeocentricPoint translation, Length semiMajorAxisLengthDifference,
                                    double flatteningDifference, string spatialReferenceId = "")
        {
            _translation = translation;
            // Kept as a plain double so the Molodensky formulas can combine it directly with the
            // translation components and ellipsoid axes.
            _semiMajorAxisDifference = (double)semiMajorAxisLengthDifference;
            _flatteningDifference = flatteningDifference;
            // Stored as given, including null. Every consumer shown here tolerates null.
            _spatialReferenceId = spatialReferenceId;
        }

        /// <summary>
        /// The set from the values the coordinate operation factory hands on (a localisation file,
        /// an RTCM 3 message): translations and axis difference in metres, flattening difference.
        /// </summary>
        [CoordinateOperationMethod(CoordinateOperationMethod.AbridgedMolodensky)]
        [CoordinateOperationMethod(CoordinateOperationMethod.AbridgedMolodensky2D)]
        [CoordinateOperationMethod(CoordinateOperationMethod.Molodensky)]
        [CoordinateOperationParameter(0, CoordinateOperationParameter.XAxisTranslation)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.YAxisTranslation)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.ZAxisTranslation)]
        [CoordinateOperationParameter(3, CoordinateOperationParameter.SemiMajorAxisLengthDifference)]
        [CoordinateOperationParameter(4, CoordinateOperationParameter.FlatteningDifference)]
        [CoordinateOperationParameter(5, CoordinateOperationParameter.SpatialReferenceId)]
        internal MolodenskyParameters(double xAxisTranslation, double yAxisTranslation, double zAxisTranslation,
            double semiMajorAxisLengthDifference, double flatteningDifference, string spatialReferenceId)
            : this(new GeocentricPoint(xAxisTranslation, yAxisTranslation, zAxisTranslation, LengthUnit.Meter),
                (Length)semiMajorAxisLengthDifference, flatteningDifference, spatialReferenceId)
        {
        }

        /// <summary>
        /// Gets the spatial reference identifier (SRID) of the parameter.
        /// </summary>
        /// <value>
        /// The spatial reference identifier (SRID) of the parameter; if not applicable, empty string ("") or <c> null</c>.
        /// </value>
        /// <remarks> The value of the property could be null. </remarks>
        public string SpatialReferenceId
        {
            get
            {
                ref readonly MolodenskyParameters @this = ref this;
                return @this._spatialReferenceId;
            }
        }

        /// <summary>
        /// Gets the <see cref="CoordinateOperationParameterCollection"/> collection containing the parameters of the coordinate
        /// operation method
        /// </summary>
        /// <value>
        /// The <see cref="CoordinateOperationParameterCollection"/> collection containing the parameters of the coordinate operation
        /// method.
        /// </value>
        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                // Builds a fresh collection on every call, in the order X, Y, Z, semi-major axis
                // difference, flattening difference. The ToString overloads format exactly this
                // collection, so that order is the printed order.
                var parameters = new CoordinateOperationParameterCollection();
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.XAxisTranslation, this.GetTranslation().X));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.YAxisTranslation, this.GetTranslation().Y));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.ZAxisTranslation, this.GetTranslation().Z));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.SemiMajorAxisLengthDifference, GetSemiMajorAxisDifference()));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.FlatteningDifference, GetFlatteningDifference()));

                return parameters;
            }
        }

        /// <summary>
        /// Gets the <see cref="GeocentricPoint"/> offset between the Cartesian coordinate system with the Cartesian <c>X, Y, and Z</c>
        /// coordinates of a point arising from the use of the source ellipsoid and the derived Cartesian <c> X, Y, and Z </c>
        /// coordinates of the point based on the target ellipsoid. The origin or centre of a geodetic coordinate system is located at
        /// the centre of the reference ellipsoid.
        /// </summary>
        /// <value>
        ///   The <see cref="GeocentricPoint"/> offset between the Cartesian coordinate system with the Cartesian <c> X, Y, and Z</c>
        ///   coordinates of a point arising from the use of the source ellipsoid and the derived Cartesian <c> X, Y, and Z</c>
        ///   coordinates of the point based on the target ellipsoid. The origin or centre of a geodetic coordinate system is located
        ///   at the centre of the reference ellipsoid.
        /// </value>
        internal GeocentricPoint GetTranslation()
        {
            // Internal accessors feed the Molodensky formulas, which read the translation once per
            // term.
            ref readonly MolodenskyParameters @this = ref this;
            return @this._translation;
        }

        /// <summary>
        /// Gets the difference of the size of the semi-major axes of the two ellipsoids.
        /// </summary>
        /// <value> The difference of the size of the semi-major axes of the two ellipsoids. </value>
        internal double GetSemiMajorAxisDifference()
        {
            ref readonly MolodenskyParameters @this = ref this;
            return @this._semiMajorAxisDifference;
        }

        /// <summary>
        /// Gets the difference of the flattening of the two ellipsoids.
        /// </summary>
        /// <value> The difference of the flattening of the two ellipsoids. </value>
        internal double GetFlatteningDifference()
        {
            ref readonly MolodenskyParameters @this = ref this;
            return @this._flatteningDifference;
        }

        #region Operators

        /// <summary>
        /// Determines whether two specified coordinate operation method parameters have the same value.
        /// </summary>
        /// <param name="left"> The left <see cref="MolodenskyParameters"/> parameter. </param>
        /// <param name="right"> The <see cref="MolodenskyParameters"/> right parameter. </param>
        /// <returns>
        /// True, if the value of <paramref name="left"/> is the same as the value of <paramref name="right"/>; otherwise, false.
        /// </returns>
        public static bool operator ==(MolodenskyParameters left, MolodenskyParameters right)
        {
            // Both operators delegate to Equals, so they follow the same comparison rules.
            MolodenskyParameters p = right;
            return left.Equals(p);
        }

        /// <summary>
        /// Determines whether two specified coordinate operation method parameters have different values.
        /// </summary>
        /// <param name="left"> The left <see cref="MolodenskyParameters"/> parameter. </param>
        /// <param name="right"> The <see cref="MolodenskyParameters"/> right parameter. </param>
        /// <returns>
        /// True, if the value of <paramref name="left"/> is different from the value of <paramref name="right"/>; otherwise, false.
        /// </returns>
        public static bool operator !=(MolodenskyParameters left, MolodenskyParameters right)
        {
            MolodenskyParameters p = right;
            return !left.Equals(p);
        }

        #endregion Operators

        #region Overrides of object

        /// <summary>
        /// Indicates whether the current <see cref="MolodenskyParameters"/> are equal to another object of the same type.
        /// </summary>
        /// <param name="obj"> An object to compare with this <see cref="MolodenskyParameters"/>. </param>
        /// <returns> true if the current <see cref="MolodenskyParameters"/> are equal to another object of the same type; otherwise, false. </returns>
        public override bool Equals(object obj) => obj is MolodenskyParameters p && Equals(p);

        #endregion Overrides of object

        #region Interface IEquatable<MolodenskyParameters>

        /// <summary>
        /// Determines whether the coordinate operation method parameters are equal to another <see cref="MolodenskyParameters"/>.
        /// </summary>
        /// <param name="other"> An object to compare with this <see cref="MolodenskyParameters"/>. </param>
        /// <returns> true if the current <see cref="MolodenskyParameters"/> is equal to the other parameter; otherwise, false. </returns>
        public bool Equals(MolodenskyParameters other)
        {
            // Compares only the translation and the two differences, so two values that differ
            // only in SpatialReferenceId compare equal. Double.Equals treats NaN as equal to NaN
            // and 0.0 as equal to −0.0.
            return GetTranslation().Equals(other.GetTranslation()) && GetSemiMajorAxisDifference().Equals(other.GetSemiMajorAxisDifference()) && GetFlatteningDifference().Equals(other.GetFlatteningDifference());
        }

        #endregion Interface IEquatable<MolodenskyParameters>

        /// <summary>
        /// Returns the hash for this <see cref="MolodenskyParameters"/>.
        /// </summary>
        /// <returns> Computes the hash value of the current instance.</returns>
        public override int GetHashCode()
        {
            // Hashes the same members that Equals compares; the identifier is not included.
            return GetTranslation().GetHashCode() ^ GetSemiMajorAxisDifference().GetHashCode() ^ GetFlatteningDifference().GetHashCode();
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns> The string representing the current object. </returns>
        public override string ToString()
        {
            ref readonly MolodenskyParameters @this = ref this;
            // An empty format and the current culture.
            return @this.ToString(string.Empty, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Returns a formatted string that represents the value of the current object using the
        /// <see cref="IFormattable.ToString()"/> overload, that provides information about the layout of the <see
        /// cref="CoordinateOperationParameter"/> parameters.
        /// </summary>
        /// <param name="format"> A format specification. </param>
        /// <returns> A string that represents the value of the current object according to the specified format. </returns>
        public string ToString(string format)
        {
            ref readonly MolodenskyParameters @this = ref this;
            // The format is wrapped in a composite string. For example, "G" becomes "{0:G}" and an
            // empty format becomes "{0:}", and the result is applied to the parameter collection.
            return @this.ToString(format, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Returns a formatted string that represents the value of the current object using the
        /// <see cref="IFormattable.ToString()"/> overload, that provides culture-specific formatting information about the layout of
        /// the coordinate operation method parameters.
        /// </summary>
        /// <param name="formatProvider">
        ///   An object that supplies culture-specific formatting information about the elements formatted in the string.
        /// </param>
        /// <returns> A string that formatted according to the specified <paramref name="formatProvider"/> parameter. </returns>
        public string ToString(IFormatProvider formatProvider)
        {
            ref readonly MolodenskyParameters @this = ref this;
            // The provider is used as a CultureInfo when formatting; any other IFormatProvider, or
            // null, gives the current culture.
            return @this.ToString(string.Empty, formatProvider);
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <param name="format"> A format specification. </param>
        /// <param name="formatProvider">
        ///   An object that supplies culture-specific formatting information about the elements formatted in the string.
        /// </param>
        /// <returns> A string that formatted according to the specified <paramref name="format"/> parameter. </returns>
        public string ToString(string format, IFormatProvider formatProvider) => string.Format(new CoordinateOperationParameterCollectionFormatInfo(formatProvider as CultureInfo ?? CultureInfo.CurrentCulture), $"{{0:{format}}}", Parameters);
    }
}
