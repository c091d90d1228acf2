/*
 * Wraps one offsets point and an optional id as an immutable parameter set for the grid offsets
 * operation, which reads the point through the internal Offsets accessor. Parameters lists only
 * the point's easting and northing, which are also what the operation applies. Equality and
 * hashing defer to the point itself.
 */
namespace ZalriVia.Geodesy.TopocentricTransformations
{
    using System;
    using System.Diagnostics;
    using System.Globalization;

    public readonly struct CartesianGridOffsetsParameters : ICoordinateOperationParameters, IFormattable, IEquatable<CartesianGridOffsetsParameters>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;

        /// <summary>
        /// On a default struct this is null, so Parameters and the typed Equals throw
        /// NullReferenceException, just as GetHashCode does.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TopocentricPoint offsets;

        /// <summary>
        /// The id defaults to an empty string and is only stored and returned through
        /// SpatialReferenceId.
        /// </summary>
        public CartesianGridOffsetsParameters(TopocentricPoint offsets, string spatialReferenceId = "")
        {
            this.offsets = offsets;
            this.spatialReferenceId = spatialReferenceId;
        }

        public string SpatialReferenceId => this.spatialReferenceId;

        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                // Each read builds two entries, easting offset and northing offset, with the
                // shorter entry overload. The offsets point's height is not listed.
                var parameters = new CoordinateOperationParameterCollection();
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.EastingOffset, this.Offsets.Easting));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.NorthingOffset, this.Offsets.Northing));
                return parameters;
            }
        }

        internal TopocentricPoint Offsets => this.offsets;

        public static bool operator ==(CartesianGridOffsetsParameters left, CartesianGridOffsetsParameters right) => left.Equals(right);

        public static bool operator !=(CartesianGridOffsetsParameters left, CartesianGridOffsetsParameters right) => !left.Equals(right);

        /// <summary>
        /// Null or a boxed value of another type returns false before the typed Equals runs.
        /// </summary>
        public override bool Equals(object obj) => obj is CartesianGridOffsetsParameters && this.Equals((CartesianGridOffsetsParameters)obj);

        /// <summary>
        /// Equality depends only on the offsets point's Equals; the spatial reference id is left
        /// out of equality and of the hash.
        /// </summary>
        public bool Equals(CartesianGridOffsetsParameters other) => this.Offsets.Equals(other.Offsets);

        /// <summary>
        /// Throws NullReferenceException if the offsets are null, for example on a default
        /// struct.
        /// </summary>
        public override int GetHashCode() => this.Offsets.GetHashCode();

        public override string ToString() => this.ToString(string.Empty, CultureInfo.CurrentCulture);

        public string ToString(string format) => this.ToString(format, CultureInfo.CurrentCulture);

        public string ToString(IFormatProvider formatProvider) => this.ToString(string.Empty, formatProvider);

        /// <summary>
        /// The provider is cast to CultureInfo, so any other provider type throws
        /// InvalidCastException. The format text becomes the item format, for example "{0:G}" for
        /// "G".
        /// </summary>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            var parameterFormatInfo = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider);
            return string.Format(parameterFormatInfo, "{0:" + format + "}", this.Parameters);
        }
    }
}
