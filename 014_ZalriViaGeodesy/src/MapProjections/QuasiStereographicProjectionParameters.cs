/*
 * Holds the immutable parameters of the quasi-stereographic projection (natural origin, scale
 * factor and false offset) plus an identifier string. It exposes them as a named parameter
 * collection, which also drives the text form. The internal accessors feed the projection class,
 * and equality and hashing compare only the three numeric members.
 */
namespace ZalriVia.Geodesy.MapProjections
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;

    /// <summary>
    /// Represents quasi-stereographic projection parameters.
    /// </summary>
    public readonly struct QuasiStereographicProjectionParameters : ICoordinateOperationParameters, IFormattable, IEquatable<QuasiStereographicProjectionParameters>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GeographicPoint naturalOrigin;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double scaleFactor;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TopocentricPoint offset;

        /// <summary>
        /// The scale factor is stored as a plain double, so the accessor and equality work on
        /// numbers; the identifier defaults to empty when not given.
        /// </summary>
        public QuasiStereographicProjectionParameters(GeographicPoint naturalOrigin, ScaleFactor scaleFactor, TopocentricPoint offset, string spatialReferenceId = "")
        {
            this.naturalOrigin = naturalOrigin;
            this.scaleFactor = (double)scaleFactor;
            this.offset = offset;
            this.spatialReferenceId = spatialReferenceId;
        }

        /// <inheritdoc/>
        public string SpatialReferenceId => this.spatialReferenceId;

        /// <inheritdoc/>
        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                // Built anew on each read, in the order latitude, longitude, scale, easting,
                // northing; the identifier has no entry.
                var parameters = new CoordinateOperationParameterCollection();
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeOfNaturalOrigin, this.NaturalOrigin.Latitude));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LongitudeOfNaturalOrigin, this.NaturalOrigin.Longitude));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.ScaleFactorAtNaturalOrigin, this.ScaleFactorAtNaturalOrigin));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseEasting, this.Offset.Easting));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseNorthing, this.Offset.Northing));
                return parameters;
            }
        }

        internal GeographicPoint NaturalOrigin => this.naturalOrigin;

        internal double ScaleFactorAtNaturalOrigin => this.scaleFactor;

        internal TopocentricPoint Offset => this.offset;

        public static bool operator ==(QuasiStereographicProjectionParameters left, QuasiStereographicProjectionParameters right) => left.Equals(right);

        public static bool operator !=(QuasiStereographicProjectionParameters left, QuasiStereographicProjectionParameters right) => !left.Equals(right);

        public override bool Equals(object obj) => obj is QuasiStereographicProjectionParameters m ? this.Equals(m) : false;

        public bool Equals(QuasiStereographicProjectionParameters other) => this.NaturalOrigin.Equals(other.NaturalOrigin) && this.ScaleFactorAtNaturalOrigin.Equals(other.ScaleFactorAtNaturalOrigin) && this.Offset.Equals(other.Offset);

        /// <summary>
        /// Combines the same three values that Equals compares, so equal sets hash alike; the
        /// identifier is left out of both, so sets differing only in it count as equal.
        /// </summary>
        public override int GetHashCode()
        {
            return this.NaturalOrigin.GetHashCode() ^ this.ScaleFactorAtNaturalOrigin.GetHashCode() ^ this.Offset.GetHashCode();
        }

        /// <summary>
        /// The shorter overloads pass current culture or an empty format to the full overload.
        /// </summary>
        public override string ToString() => this.ToString(string.Empty, CultureInfo.CurrentCulture);

        public string ToString(string format) => this.ToString(format, CultureInfo.CurrentCulture);

        public string ToString(IFormatProvider formatProvider) => this.ToString(string.Empty, formatProvider);

        public string ToString(string format, IFormatProvider formatProvider)
        {
            // The provider is cast to CultureInfo, so any other provider type throws
            // InvalidCastException; the format text is spliced into the placeholder, so "F3"
            // yields "{0:F3}" applied to the collection.
            return string.Format(
                provider: new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider),
                format: "Quasi Stereographic Projection({0:" + format + "})",
                arg0: this.Parameters);
        }
    }
}
