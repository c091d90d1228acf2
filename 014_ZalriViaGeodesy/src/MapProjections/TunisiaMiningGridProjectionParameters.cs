/*
 * Holds the immutable parameters of the mining grid projection: a geographic origin point and a
 * grid point used as the false origin. The projection reads these through the internal Origin and
 * FalseOrigin accessors. The public Parameters collection reports them for display as the
 * projection-centre latitude and longitude and as the easting and northing at the false origin.
 * Equality and hashing use those two values, and the spatial reference identifier is carried along
 * but never compared.
 */
using System;
using System.Diagnostics;
using System.Globalization;

namespace ZalriVia.Geodesy.MapProjections
{
    public readonly struct TunisiaMiningGridProjectionParameters :
        ICoordinateOperationParameters,
        IFormattable,
        IEquatable<TunisiaMiningGridProjectionParameters>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GeographicPoint falseOrigin;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TopocentricPoint offset;

        public TunisiaMiningGridProjectionParameters(
            GeographicPoint falseOrigin,
            TopocentricPoint offset,
            string spatialReferenceId = "")
        {
            this.falseOrigin = falseOrigin;
            this.offset = offset;
            this.spatialReferenceId = spatialReferenceId;
        }

        public string SpatialReferenceId => spatialReferenceId;

        /// <summary>
        /// Rebuilds the collection on each access, reporting the origin's latitude and longitude
        /// and the false origin's easting and northing. Heights are not listed.
        /// </summary>
        public CoordinateOperationParameterCollection Parameters => new CoordinateOperationParameterCollection()
        {
             new CoordinateOperationParameterEntry(
                CoordinateOperationParameter.LatitudeOfProjectionCenter,
                Origin.Latitude),
            new CoordinateOperationParameterEntry(
                CoordinateOperationParameter.LongitudeOfProjectionCenter,
                Origin.Longitude),
             new CoordinateOperationParameterEntry(
                CoordinateOperationParameter.EastingAtFalseOrigin,
                FalseOrigin.Easting),
             new CoordinateOperationParameterEntry(
                CoordinateOperationParameter.NorthingAtFalseOrigin,
                FalseOrigin.Northing)
        };


        /// <summary>
        /// Renames the fields for the projection code: falseOrigin is read as Origin, and offset is
        /// read as FalseOrigin.
        /// </summary>
        internal GeographicPoint Origin => falseOrigin;
        internal TopocentricPoint FalseOrigin => offset;

        /// <summary>
        /// Equality compares Origin and FalseOrigin only, so two instances that differ just in
        /// SpatialReferenceId are equal.
        /// </summary>
        public static bool operator ==(TunisiaMiningGridProjectionParameters left, TunisiaMiningGridProjectionParameters right) => left.Equals(right);
        public static bool operator !=(TunisiaMiningGridProjectionParameters left, TunisiaMiningGridProjectionParameters right) => !left.Equals(right);

        /// <inheritdoc/>
        public override bool Equals(object obj) => (obj is TunisiaMiningGridProjectionParameters other) && Equals(other);

        /// <inheritdoc/>
        public bool Equals(TunisiaMiningGridProjectionParameters other) => Origin.Equals(other.Origin) &&
            FalseOrigin.Equals(other.FalseOrigin);

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // XOR of the two compared values' hashes, consistent with Equals because both leave
            // out the identifier.
            return
                Origin.GetHashCode() ^
                FalseOrigin.GetHashCode();
        }

        /// <inheritdoc/>
        public override string ToString() => ToString(string.Empty, CultureInfo.CurrentCulture);

        /// <inheritdoc/>
        public string ToString(string format) => ToString(format, CultureInfo.CurrentCulture);

        /// <inheritdoc/>
        public string ToString(IFormatProvider formatProvider) => ToString(string.Empty, formatProvider);

        /// <inheritdoc/>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // A formatProvider that is not a CultureInfo fails this cast with
            // InvalidCastException.
            var formatInfo = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider);
            var formatText = "{0:\r\n" + format + "\r\n}";
            return string.Format(formatInfo, formatText, Parameters);
        }
    }
}
