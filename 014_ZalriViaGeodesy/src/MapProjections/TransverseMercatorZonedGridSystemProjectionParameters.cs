/*
 * Holds the immutable parameter set for the zoned transverse Mercator grid: origin latitude,
 * initial longitude, zone width, scale factor and a false easting/northing offset. The projection
 * class reads these values through the internal accessors to place zones and to build each
 * per-zone projection. The public Parameters collection and the ToString overloads expose the same
 * values for display through the library's parameter-collection formatting. Equality and hashing
 * cover the numeric values and the offset, but not the spatial reference identifier.
 */
using System;
using System.Diagnostics;
using System.Globalization;

namespace ZalriVia.Geodesy.MapProjections
{
    public readonly struct TransverseMercatorZonedGridSystemProjectionParameters :
        ICoordinateOperationParameters,
        IFormattable,
        IEquatable<TransverseMercatorZonedGridSystemProjectionParameters>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double latitudeOfNaturalOrigin;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double initialLongitude;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double zoneWidth;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double scaleFactorAtNaturalOrigin;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TopocentricPoint offset;

        public TransverseMercatorZonedGridSystemProjectionParameters(
            Angle latitudeOfNaturalOrigin,
            Angle initialLongitude,
            Angle zoneWidth,
            ScaleFactor scaleFactorAtNaturalOrigin,
            TopocentricPoint offset,
            string spatialReferenceId = "")
        {
            // The Angle and ScaleFactor arguments are stored as doubles through their implicit
            // conversions, so later arithmetic works on raw numbers with no units attached.
            this.latitudeOfNaturalOrigin = latitudeOfNaturalOrigin;
            this.initialLongitude = initialLongitude;
            this.zoneWidth = zoneWidth;
            this.scaleFactorAtNaturalOrigin = scaleFactorAtNaturalOrigin;
            this.offset = offset;
            this.spatialReferenceId = spatialReferenceId;
        }

        public string SpatialReferenceId => spatialReferenceId;

        /// <summary>
        /// Builds a new collection on every access. The offset is reported as false easting and
        /// false northing, and its height is not listed.
        /// </summary>
        public CoordinateOperationParameterCollection Parameters => new CoordinateOperationParameterCollection()
        {
            new CoordinateOperationParameterEntry(
                CoordinateOperationParameter.LatitudeOfNaturalOrigin,
                LatitudeOfNaturalOrigin),
            new CoordinateOperationParameterEntry(
                CoordinateOperationParameter.InitialLongitude,
                InitialLongitude),
            new CoordinateOperationParameterEntry(
                CoordinateOperationParameter.ZoneWidth,
                ZoneWidth),
            new CoordinateOperationParameterEntry(
                CoordinateOperationParameter.ScaleFactorAtNaturalOrigin,
                ScaleFactorAtNaturalOrigin),
            new CoordinateOperationParameterEntry(
                CoordinateOperationParameter.FalseEasting,
                Offset.Easting),
            new CoordinateOperationParameterEntry(
                CoordinateOperationParameter.FalseNorthing,
                Offset.Northing)
        };


        /// <summary>
        /// Internal raw values consumed by the zoned projection's zone and central-meridian
        /// arithmetic.
        /// </summary>
        internal double LatitudeOfNaturalOrigin => latitudeOfNaturalOrigin;
        internal double InitialLongitude => initialLongitude;
        internal double ZoneWidth => zoneWidth;
        internal double ScaleFactorAtNaturalOrigin => scaleFactorAtNaturalOrigin;
        internal TopocentricPoint Offset => offset;

        /// <summary>
        /// Delegates to Equals, which compares each double with double.Equals (exact match, with
        /// NaN equal to NaN) and ignores SpatialReferenceId.
        /// </summary>
        public static bool operator ==(TransverseMercatorZonedGridSystemProjectionParameters left, TransverseMercatorZonedGridSystemProjectionParameters right) => left.Equals(right);
        public static bool operator !=(TransverseMercatorZonedGridSystemProjectionParameters left, TransverseMercatorZonedGridSystemProjectionParameters right) => !left.Equals(right);

        /// <inheritdoc/>
        public override bool Equals(object obj) => (obj is TransverseMercatorZonedGridSystemProjectionParameters other) && Equals(other);

        /// <inheritdoc/>
        public bool Equals(TransverseMercatorZonedGridSystemProjectionParameters other) => LatitudeOfNaturalOrigin.Equals(other.LatitudeOfNaturalOrigin) &&
            InitialLongitude.Equals(other.InitialLongitude) &&
            ZoneWidth.Equals(other.ZoneWidth) &&
            ScaleFactorAtNaturalOrigin.Equals(other.ScaleFactorAtNaturalOrigin) &&
            Offset.Equals(other.Offset);

        /// <inheritdoc/>
        public override int GetHashCode()
        {
            // Equals ignores SpatialReferenceId, so the hash leaves it out as well.
            return LatitudeOfNaturalOrigin.GetHashCode() ^
                InitialLongitude.GetHashCode() ^
                ZoneWidth.GetHashCode() ^
                ScaleFactorAtNaturalOrigin.GetHashCode() ^
                Offset.GetHashCode();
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
            // The provider is cast to CultureInfo, so a provider of any other type throws
            // InvalidCastException.
            var formatInfo = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider);
            // The caller's format text becomes the format specifier of the single placeholder,
            // enclosed in line breaks, and the collection's format info interprets it.
            var formatText = "{0:\r\n" + format + "\r\n}";
            return string.Format(formatInfo, formatText, Parameters);
        }
    }
}
