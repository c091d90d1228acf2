using System;
using System.Diagnostics;
using System.Globalization;

namespace ZalriVia.Geodesy.MapProjections
{
    /// <summary>
    /// Parameters of the modified azimuthal equidistant projection: the natural origin and the false easting and northing.
    /// </summary>
    public readonly struct ModifiedAzimuthalEquidistantProjectionParameters : ICoordinateOperationParameters, IFormattable, IEquatable<ModifiedAzimuthalEquidistantProjectionParameters>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GeographicPoint naturalOrigin;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TopocentricPoint offset;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;

        /// <summary>
        /// Initializes a new instance of the <see cref="ModifiedAzimuthalEquidistantProjectionParameters"/> structure.
        /// </summary>
        /// <param name="naturalOrigin">The natural origin, in radians.</param>
        /// <param name="offset">The false easting and northing.</param>
        /// <param name="spatialReferenceId">The spatial reference identifier.</param>
        public ModifiedAzimuthalEquidistantProjectionParameters(GeographicPoint naturalOrigin, TopocentricPoint offset, string spatialReferenceId = "")
        {
            this.naturalOrigin = naturalOrigin;
            this.offset = offset;
            this.spatialReferenceId = spatialReferenceId;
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

        public static bool operator ==(ModifiedAzimuthalEquidistantProjectionParameters left, ModifiedAzimuthalEquidistantProjectionParameters right) => left.Equals(right);

        public static bool operator !=(ModifiedAzimuthalEquidistantProjectionParameters left, ModifiedAzimuthalEquidistantProjectionParameters right) => !left.Equals(right);

        public override bool Equals(object obj) => obj is ModifiedAzimuthalEquidistantProjectionParameters other && Equals(other);

        public bool Equals(ModifiedAzimuthalEquidistantProjectionParameters other) => Equals(naturalOrigin, other.naturalOrigin) && Equals(offset, other.offset);

        public override int GetHashCode() => (naturalOrigin?.GetHashCode() ?? 0) ^ (offset?.GetHashCode() ?? 0);

        public override string ToString() => ToString(string.Empty, CultureInfo.CurrentCulture);

        public string ToString(string format) => ToString(format, CultureInfo.CurrentCulture);

        public string ToString(IFormatProvider formatProvider) => ToString(string.Empty, formatProvider);

        public string ToString(string format, IFormatProvider formatProvider)
            => string.Format(new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider), "{0:" + format + "}", Parameters);
    }
}
