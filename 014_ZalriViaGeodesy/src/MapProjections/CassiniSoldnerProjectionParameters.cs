using System;
using System.Globalization;

namespace ZalriVia.Geodesy.MapProjections
{
    /// <summary>
    /// Represents the parameters of a <see cref="CassiniSoldnerProjection"/>.
    /// </summary>
    public readonly struct CassiniSoldnerProjectionParameters : ICoordinateOperationParameters, IFormattable, IEquatable<CassiniSoldnerProjectionParameters>
    {
        /// <summary>
        /// The ID is formatted but is not part of equality or hashing.
        /// </summary>
        private readonly string spatialReferenceId;
        private readonly GeographicPoint naturalOrigin;
        private readonly TopocentricPoint offset;

        /// <summary>
        /// Initializes a new instance of the <see cref="CassiniSoldnerProjectionParameters"/> struct.
        /// </summary>
        /// <param name="naturalOrigin">The natural origin.</param>
        /// <param name="offset">The false easting and false northing offsets.</param>
        /// <param name="spatialReferenceId">The spatial reference system.</param>
        public CassiniSoldnerProjectionParameters(GeographicPoint naturalOrigin, TopocentricPoint offset, string spatialReferenceId = "")
        {
            // The ID defaults to an empty string rather than null. A null passed here is
            // stored as is.
            this.naturalOrigin = naturalOrigin;
            this.offset = offset;
            this.spatialReferenceId = spatialReferenceId;
        }

        /// <summary>
        /// The set from the values the coordinate operation factory hands on (a localisation file):
        /// radians and metres, in the order of <see cref="Parameters"/>.
        /// </summary>
        [CoordinateOperationMethod(CoordinateOperationMethod.CassiniSoldner)]
        [CoordinateOperationMethod(CoordinateOperationMethod.HyperbolicCassiniSoldner)]
        [CoordinateOperationParameter(0, CoordinateOperationParameter.LatitudeOfNaturalOrigin)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.LongitudeOfNaturalOrigin)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.FalseEasting)]
        [CoordinateOperationParameter(3, CoordinateOperationParameter.FalseNorthing)]
        [CoordinateOperationParameter(4, CoordinateOperationParameter.SpatialReferenceId)]
        internal CassiniSoldnerProjectionParameters(double latitudeOfNaturalOrigin, double longitudeOfNaturalOrigin, double falseEasting, double falseNorthing, string spatialReferenceId)
            : this(new GeographicPoint(latitudeOfNaturalOrigin, longitudeOfNaturalOrigin), new TopocentricPoint(falseEasting, falseNorthing), spatialReferenceId)
        {
        }

        /// <summary>
        /// Gets the spatial reference ID associated with these parameters.
        /// </summary>
        public string SpatialReferenceId => this.spatialReferenceId;

        /// <summary>
        /// Gets the parameter collection associated with the projection.
        /// </summary>
        public CoordinateOperationParameterCollection Parameters
        {
            // A new collection is built on every access. The order of the entries (origin
            // latitude, origin longitude, false easting, false northing) sets the order of the
            // formatted output.
            get
            {
                var collection = new CoordinateOperationParameterCollection();
                collection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeOfNaturalOrigin, this.NaturalOrigin.Latitude));
                collection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LongitudeOfNaturalOrigin, this.NaturalOrigin.Longitude));
                collection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseEasting, this.Offset.Easting));
                collection.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseNorthing, this.Offset.Northing));

                return collection;
            }
        }

        /// <summary>
        /// Gets the geographic point at which the grid values are equal to the false easting and false northing values.
        /// </summary>
        internal GeographicPoint NaturalOrigin => this.naturalOrigin;

        /// <summary>
        /// Gets the false easting and false northing offsets.
        /// </summary>
        internal TopocentricPoint Offset => this.offset;

        /// <summary>
        /// Determines whether the left operand is equal to the right operand.
        /// </summary>
        /// <param name="left">The first struct.</param>
        /// <param name="right">The second struct.</param>
        /// <returns>
        /// True if both structs are equal; otherwise false.
        /// </returns>
        public static bool operator ==(CassiniSoldnerProjectionParameters left, CassiniSoldnerProjectionParameters right) => left.Equals(right);

        /// <summary>
        /// Determines whether the left operand is not equal to the right operand.
        /// </summary>
        /// <param name="left">The first struct.</param>
        /// <param name="right">The second struct.</param>
        /// <returns>
        /// True if both structs are not equal; otherwise false.
        /// </returns>
        public static bool operator !=(CassiniSoldnerProjectionParameters left, CassiniSoldnerProjectionParameters right) => !left.Equals(right);

        /// <summary>
        /// Determines whether this projection parameters instance is equal to the specified object.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns>True if both instances are equal; otherwise false.</returns>
        public override bool Equals(object obj) => obj is CassiniSoldnerProjectionParameters x && this.Equals(x);

        /// <summary>
        /// Determines whether this projection parameters instance is equal to the specified object.
        /// </summary>
        /// <param name="other">The object.</param>
        /// <returns>True if both instances are equal; otherwise false.</returns>
        public bool Equals(CassiniSoldnerProjectionParameters other) => this.NaturalOrigin.Equals(other.NaturalOrigin) && this.Offset.Equals(other.Offset);

        /// <summary>
        /// Gets the hashcode for this instance.
        /// </summary>
        /// <returns>The hashcode.</returns>
        public override int GetHashCode() => this.NaturalOrigin.GetHashCode() ^ this.Offset.GetHashCode();

        /// <summary>
        /// Gets a string representation of this instance.
        /// </summary>
        /// <returns>The string representation.</returns>
        public override string ToString() => this.ToString(string.Empty, CultureInfo.CurrentCulture);

        /// <summary>
        /// Gets a string representation of this instance.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <returns>The string representation.</returns>
        public string ToString(string format) => this.ToString(format, CultureInfo.CurrentCulture);

        /// <summary>
        /// Gets a string representation of this instance.
        /// </summary>
        /// <param name="formatProvider">The format provider.</param>
        /// <returns>The string representation.</returns>
        public string ToString(IFormatProvider formatProvider) => this.ToString(string.Empty, formatProvider);

        /// <summary>
        /// Gets a string representation of this instance.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <param name="formatProvider">The format provider.</param>
        /// <returns>The string representation.</returns>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // The cast throws InvalidCastException for any provider that is not a CultureInfo, and
            // a null provider gives a null CultureInfo here.
            var formatInfo = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider);
            // The user format is wrapped in square brackets and passed to the collection's own
            // formatter. An empty format gives "[]".
            var collectionFormat = "[" + format + "]";
            return string.Format(formatInfo, collectionFormat, this.Parameters);
        }
    }
}
