using System;
using System.Globalization;

namespace ZalriVia.Geodesy.MapProjections
{
    /// <summary>
    /// Represents parameters of the Bulgarian Conic Conformal (1 SP) map projection.
    /// </summary>
    public readonly struct BulgarianConicConformalProjectionParameters : ICoordinateOperationParameters, IFormattable, IEquatable<BulgarianConicConformalProjectionParameters>
    {
        /// <summary>
        /// These four fields are all the state; a default instance leaves the origin, offset and
        /// identifier at their default values.
        /// </summary>
        private readonly string _spatialReferenceId;
        private readonly GeographicPoint _originGeographicPoint;
        private readonly double _scaleFactor;
        private readonly TopocentricPoint _offset;

        /// <summary>
        /// Initializes a new instance of the <see cref="BulgarianConicConformalProjectionParameters"/> struct by using the specified parameters.
        /// </summary>
        /// <param name="naturalOrigin">The opg_lt_proj_origin_X parameter.</param>
        /// <param name="rotationAngleOfSourceCoordinateReferenceSystemAxes">The opg_offangle_REF parameter.</param>
        /// <param name="offset">The opg_t250_offsets parameter.</param>
        /// <param name="spatialReferenceId">The spatial reference identifier.</param>
        public BulgarianConicConformalProjectionParameters(GeographicPoint naturalOrigin, Angle rotationAngleOfSourceCoordinateReferenceSystemAxes, TopocentricPoint offset, string spatialReferenceId = "")
        {
            // The natural origin gives the latitude and longitude that the projection expands
            // around.
            _originGeographicPoint = naturalOrigin;
            // The angle argument is kept as the value the projection uses as its scale factor;
            // this relies on an implicit conversion from Angle to double.
            _scaleFactor = rotationAngleOfSourceCoordinateReferenceSystemAxes;
            _offset = offset;
            // Defaults to empty. The identifier is left out of Equals and GetHashCode, so
            // parameter sets that differ only by it compare equal.
            _spatialReferenceId = spatialReferenceId;
        }
        
        /// <summary>
        /// Gets the spatial reference identifier.
        /// </summary>
        public string SpatialReferenceId => _spatialReferenceId;

        /// <summary>
        /// Gets the collection of parameter-value pairs.
        /// </summary>
        public CoordinateOperationParameterCollection Parameters
        {
            // A new collection is built on every read, so a caller changing it has no effect on
            // this struct.
            get
            {
                var collection = new CoordinateOperationParameterCollection();
                collection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeOfNaturalOrigin, OriginGeographicPoint.Latitude));
                collection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LongitudeOfNaturalOrigin, OriginGeographicPoint.Longitude));
                // The stored scale factor is reported under the rotation-angle parameter as an
                // angle named "T250 Azimuth"; readers of this collection see it under that name.
                collection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.RotationAngleOfSourceCoordinateReferenceSystemAxes, ScaleFactor, ParameterKind.Angle, "T250 Azimuth", string.Empty));
                // False easting and northing come from the offset point, the same values the
                // projection adds to its grid results.
                collection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseEasting, TopocentricPointOfNaturalOrigin.Easting));
                collection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseNorthing, TopocentricPointOfNaturalOrigin.Northing));
                return collection;
            }
        }

        /// <summary>
        /// Internal accessors give the projection constructor the raw values without going through
        /// the parameter collection.
        /// </summary>
        internal GeographicPoint OriginGeographicPoint => _originGeographicPoint;

        internal double ScaleFactor => _scaleFactor;

        internal TopocentricPoint TopocentricPointOfNaturalOrigin => _offset;

        /// <summary>
        /// Indicates whether the values of two specified <see cref="BulgarianConicConformalProjectionParameters"/> objects are equal.
        /// </summary>
        /// <param name="left">A <see cref="BulgarianConicConformalProjectionParameters"/> to compare.</param>
        /// <param name="right">A <see cref="BulgarianConicConformalProjectionParameters"/> to compare.</param>
        /// <returns><c>true</c> if <paramref name="left"/> and <paramref name="right"/> are equal; otherwise, <c>false</c>.</returns>
        public static bool operator ==(BulgarianConicConformalProjectionParameters left, BulgarianConicConformalProjectionParameters right)
        {
            // Value comparison through Equals, so operators and Equals always agree.
            return left.Equals(right);
        }

        /// <summary>
        /// Indicates whether the values of two specified <see cref="BulgarianConicConformalProjectionParameters"/> objects are not equal.
        /// </summary>
        /// <param name="left">A <see cref="BulgarianConicConformalProjectionParameters"/> to compare.</param>
        /// <param name="right">A <see cref="BulgarianConicConformalProjectionParameters"/> to compare.</param>
        /// <returns><c>true</c> if <paramref name="left"/> and <paramref name="right"/> are not equal; otherwise, <c>false</c>.</returns>
        public static bool operator !=(BulgarianConicConformalProjectionParameters left, BulgarianConicConformalProjectionParameters right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Determines whether the specified <see cref="BulgarianConicConformalProjectionParameters"/> is equal to the current <see cref="BulgarianConicConformalProjectionParameters"/> instance.
        /// </summary>
        /// <param name="obj">The <see cref="BulgarianConicConformalProjectionParameters"/> to compare with the current <see cref="BulgarianConicConformalProjectionParameters"/> instance.</param>
        /// <returns><c>true</c> if the specified <see cref="BulgarianConicConformalProjectionParameters"/> is equal to the current <see cref="BulgarianConicConformalProjectionParameters"/> instance; otherwise, <c>false</c>.</returns>
        public override bool Equals(object obj)
        {
            // A boxed instance of this struct is unboxed and compared by value; null or any other
            // type gives false.
            if (obj is BulgarianConicConformalProjectionParameters)
            {
                var other = (BulgarianConicConformalProjectionParameters)obj;
                return Equals(other);
            }

            return false;
        }

        /// <summary>
        /// Determines whether the specified <see cref="BulgarianConicConformalProjectionParameters"/> is equal to the current <see cref="BulgarianConicConformalProjectionParameters"/> instance.
        /// </summary>
        /// <param name="other">The <see cref="BulgarianConicConformalProjectionParameters"/> to compare with the current <see cref="BulgarianConicConformalProjectionParameters"/> instance.</param>
        /// <returns><c>true</c> if the specified <see cref="BulgarianConicConformalProjectionParameters"/> is equal to the current <see cref="BulgarianConicConformalProjectionParameters"/> instance; otherwise, <c>false</c>.</returns>
        public bool Equals(BulgarianConicConformalProjectionParameters other)
        {
            // Equality covers the origin, the scale factor and the offset; double.Equals treats
            // NaN as equal to NaN, so the NaN case matches GetHashCode.
            return OriginGeographicPoint.Equals(other.OriginGeographicPoint) && ScaleFactor.Equals(other.ScaleFactor) && TopocentricPointOfNaturalOrigin.Equals(other.TopocentricPointOfNaturalOrigin);
        }

        /// <summary>
        /// Returns the hash code for this <see cref="BulgarianConicConformalProjectionParameters"/>.
        /// </summary>
        /// <returns>32-bit signed integer hash code.</returns>
        public override int GetHashCode()
        {
            // XOR of the three part hashes, matching the fields Equals uses; parts that are
            // swapped but hash the same cancel out the same way.
            return OriginGeographicPoint.GetHashCode() ^ ScaleFactor.GetHashCode() ^ TopocentricPointOfNaturalOrigin.GetHashCode();
        }

        /// <summary>
        /// Returns the string representation of the value of this instance, using general format specifier.
        /// </summary>
        /// <returns>The string representation of the value of this instance.</returns>
        public override string ToString()
        {
            // Formatting follows the current culture unless a provider is given.
            return ToString(string.Empty, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Returns the string representation of the value of this instance, using the specified format.
        /// </summary>
        /// <param name="format">A format string. This parameter is ignored.</param>
        /// <returns>The string representation of the value of this instance, using the specified format.</returns>
        public string ToString(string format)
        {
            return ToString(format, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Returns the string representation of the value of this instance, using the specified culture-specific format information.
        /// </summary>
        /// <param name="formatProvider">An object that supplies culture-specific formatting information.</param>
        /// <returns>The string representation of the value of this instance, using culture-specific format information.</returns>
        public string ToString(IFormatProvider formatProvider)
        {
            return ToString(string.Empty, formatProvider);
        }

        /// <summary>
        /// Returns the string representation of the value of this instance, using the specified format and culture-specific format information.
        /// </summary>
        /// <param name="format">A format string. This parameter is ignored.</param>
        /// <param name="formatProvider">An object that supplies culture-specific formatting information.</param>
        /// <returns>The string representation of the value of this instance, using the specified format and culture-specific format information.</returns>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            IFormatProvider provider = formatProvider;

            // The provider is cast straight to CultureInfo, so passing any other IFormatProvider
            // throws InvalidCastException, and passing null gives a null culture to the format
            // info.
            var formatInfo = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)provider);
            // The format text is wrapped as a composite item and passed through to the
            // collection's formatter.
            string myFormat = "{0:" + format + "}";
            return string.Format(formatInfo, myFormat, Parameters);
        }
    }
}
