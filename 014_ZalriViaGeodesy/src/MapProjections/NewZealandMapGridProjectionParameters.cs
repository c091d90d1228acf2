using System;
using System.Diagnostics;
using System.Globalization;

namespace ZalriVia.Geodesy.MapProjections
{
    /// <summary>
    /// Parameters of the New Zealand Map Grid: the natural origin and the false easting and northing.
    /// </summary>
    public readonly struct NewZealandMapGridProjectionParameters : ICoordinateOperationParameters, IFormattable, IEquatable<NewZealandMapGridProjectionParameters>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GeographicPoint naturalOrigin;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TopocentricPoint offset;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;

        /// <summary>
        /// Initializes a new instance of the <see cref="NewZealandMapGridProjectionParameters"/> structure.
        /// </summary>
        /// <param name="naturalOrigin">The natural origin, in radians.</param>
        /// <param name="offset">The false easting and northing.</param>
        /// <param name="spatialReferenceId">The spatial reference identifier.</param>
        public NewZealandMapGridProjectionParameters(GeographicPoint naturalOrigin, TopocentricPoint offset, string spatialReferenceId = "")
        {
            this.naturalOrigin = naturalOrigin;
            this.offset = offset;
            this.spatialReferenceId = spatialReferenceId;
        }

        /// <summary>
        /// The set from the values the coordinate operation factory hands on (a localisation file):
        /// radians and metres, in the order of <see cref="Parameters"/>.
        /// </summary>
        [CoordinateOperationMethod(CoordinateOperationMethod.NewZealandMapGrid)]
        [CoordinateOperationParameter(0, CoordinateOperationParameter.LatitudeOfNaturalOrigin)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.LongitudeOfNaturalOrigin)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.FalseEasting)]
        [CoordinateOperationParameter(3, CoordinateOperationParameter.FalseNorthing)]
        [CoordinateOperationParameter(4, CoordinateOperationParameter.SpatialReferenceId)]
        internal NewZealandMapGridProjectionParameters(double latitudeOfNaturalOrigin, double longitudeOfNaturalOrigin, double falseEasting, double falseNorthing, string spatialReferenceId)
            : this(new GeographicPoint(latitudeOfNaturalOrigin, longitudeOfNaturalOrigin), new TopocentricPoint(falseEasting, falseNorthing), spatialReferenceId)
        {
        }

        /// <inheritdoc/>
        public string SpatialReferenceId => spatialReferenceId;

        /// <inheritdoc/>
        public CoordinateOperationParameterCollection Parameters => new CoordinateOperationParameterCollection
        {
            new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeOfNaturalOrigin, naturalOrigin.Latitude),
            new CoordinateOperationParameterEntry(CoordinateOperationParameter.LongitudeOfNaturalOrigin, naturalOrigin.Longitude),
            new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseEasting, offset.Easting),
            new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseNorthing, offset.Northing),
        };

        internal GeographicPoint NaturalOrigin => naturalOrigin;

        internal TopocentricPoint Offset => offset;

        public static bool operator ==(NewZealandMapGridProjectionParameters left, NewZealandMapGridProjectionParameters right) => left.Equals(right);

        public static bool operator !=(NewZealandMapGridProjectionParameters left, NewZealandMapGridProjectionParameters right) => !left.Equals(right);

        public override bool Equals(object obj) => obj is NewZealandMapGridProjectionParameters other && Equals(other);

        public bool Equals(NewZealandMapGridProjectionParameters other) => Equals(naturalOrigin, other.naturalOrigin) && Equals(offset, other.offset);

        public override int GetHashCode() => (naturalOrigin?.GetHashCode() ?? 0) ^ (offset?.GetHashCode() ?? 0);

        public override string ToString() => ToString(string.Empty, CultureInfo.CurrentCulture);

        public string ToString(string format) => ToString(format, CultureInfo.CurrentCulture);

        public string ToString(IFormatProvider formatProvider) => ToString(string.Empty, formatProvider);

        public string ToString(string format, IFormatProvider formatProvider)
            => string.Format(new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider), "{0:" + format + "}", Parameters);
    }
}
