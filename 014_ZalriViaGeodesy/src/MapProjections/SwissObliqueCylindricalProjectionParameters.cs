/*
 * Holds the immutable Swiss oblique cylindrical parameters (projection centre, scale factor on the
 * initial line and offset at the centre) with an identifier, and lists them as a named parameter
 * collection used for display. The public constructor takes typed values. The internal one takes
 * raw numbers in attribute-indexed order and builds the typed values before forwarding. The
 * projection class reads the values through internal accessors, and equality and hashing ignore
 * the identifier.
 */
namespace ZalriVia.Geodesy.MapProjections
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;

    /// <summary>
    /// Represents Swiss Oblique Cylindrical projection parameters.
    /// </summary>
    public readonly struct SwissObliqueCylindricalProjectionParameters : ICoordinateOperationParameters, IFormattable, IEquatable<SwissObliqueCylindricalProjectionParameters>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GeographicPoint projectionCenter;
        /// <summary>
        /// Kept as a ScaleFactor rather than a double; it is cast to double for the collection and
        /// by the projection's constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ScaleFactor scaleFactorOnInitialLine;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TopocentricPoint offsetAtProjectionCenter;

        /// <summary>
        /// The offset argument becomes offsetAtProjectionCenter; the identifier defaults to empty
        /// when omitted.
        /// </summary>
        public SwissObliqueCylindricalProjectionParameters(GeographicPoint projectionCenter, ScaleFactor scaleFactorOnInitialLine, TopocentricPoint offset, string spatialReferenceId = "")
        {
            this.projectionCenter = projectionCenter;
            this.scaleFactorOnInitialLine = scaleFactorOnInitialLine;
            this.offsetAtProjectionCenter = offset;
            this.spatialReferenceId = spatialReferenceId;
        }

        /// <summary>
        /// The set from the values the coordinate operation factory hands on (a localisation file):
        /// radians, the scale factor and metres, in the order of <see cref="Parameters"/>.
        /// </summary>
        [CoordinateOperationMethod(CoordinateOperationMethod.SwissObliqueCylindrical)]
        [CoordinateOperationParameter(0, CoordinateOperationParameter.LatitudeOfProjectionCenter)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.LongitudeOfProjectionCenter)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.ScaleFactorOnInitialLine)]
        [CoordinateOperationParameter(3, CoordinateOperationParameter.EastingAtProjectionCenter)]
        [CoordinateOperationParameter(4, CoordinateOperationParameter.NorthingAtProjectionCenter)]
        [CoordinateOperationParameter(5, CoordinateOperationParameter.SpatialReferenceId)]
        internal SwissObliqueCylindricalProjectionParameters(double latitudeOfProjectionCenter, double longitudeOfProjectionCenter, double scaleFactorOnInitialLine, double eastingAtProjectionCenter, double northingAtProjectionCenter, string spatialReferenceId)
            : this(new GeographicPoint(latitudeOfProjectionCenter, longitudeOfProjectionCenter), scaleFactorOnInitialLine, new TopocentricPoint(eastingAtProjectionCenter, northingAtProjectionCenter), spatialReferenceId)
        {
        }

        /// <inheritdoc/>
        public string SpatialReferenceId => this.spatialReferenceId;

        /// <inheritdoc/>
        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                // A fresh collection on each read, with five entries; the identifier at attribute
                // index 5 of the internal constructor has no entry, so only indices 0 to 4 match
                // this order.
                var parameters = new CoordinateOperationParameterCollection();
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeOfProjectionCenter, this.ProjectionCenter.Latitude));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LongitudeOfProjectionCenter, this.ProjectionCenter.Longitude));
                // The explicit cast turns the stored ScaleFactor into the number the entry holds.
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.ScaleFactorOnInitialLine, (double)this.ScaleFactorOnInitialLine));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.EastingAtProjectionCenter, this.OffsetAtProjectionCenter.Easting));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.NorthingAtProjectionCenter, this.OffsetAtProjectionCenter.Northing));
                return parameters;
            }
        }

        /// <summary>
        /// These accessors are what the projection's constructor and both conversions read.
        /// </summary>
        internal GeographicPoint ProjectionCenter => this.projectionCenter;

        internal ScaleFactor ScaleFactorOnInitialLine => this.scaleFactorOnInitialLine;

        internal TopocentricPoint OffsetAtProjectionCenter => this.offsetAtProjectionCenter;

        /// <summary>
        /// Indicates whether two values are equal.
        /// </summary>
        /// <param name="left">The first value to compare.</param>
        /// <param name="right">The second value to compare.</param>
        public static bool operator ==(SwissObliqueCylindricalProjectionParameters left, SwissObliqueCylindricalProjectionParameters right) => left.Equals(right);

        /// <summary>
        /// Indicates whether two values are not equal.
        /// </summary>
        /// <param name="left">The first value to compare.</param>
        /// <param name="right">The second value to compare.</param>
        public static bool operator !=(SwissObliqueCylindricalProjectionParameters left, SwissObliqueCylindricalProjectionParameters right) => !left.Equals(right);

        /// <inheritdoc/>
        public override bool Equals(object obj) => obj is SwissObliqueCylindricalProjectionParameters m ? this.Equals(m) : false;

        /// <inheritdoc/>
        public bool Equals(SwissObliqueCylindricalProjectionParameters other) => this.ProjectionCenter.Equals(other.ProjectionCenter) && this.ScaleFactorOnInitialLine.Equals(other.ScaleFactorOnInitialLine) && this.OffsetAtProjectionCenter.Equals(other.OffsetAtProjectionCenter);

        /// <summary>
        /// XORs the same three values Equals compares, so equal sets hash alike; the identifier is
        /// in neither, so sets differing only there are equal.
        /// </summary>
        public override int GetHashCode()
        {
            return this.ProjectionCenter.GetHashCode() ^ this.ScaleFactorOnInitialLine.GetHashCode() ^ this.OffsetAtProjectionCenter.GetHashCode();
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
            // InvalidCastException; the format is spliced into the placeholder, so an empty format
            // yields "{0:}".
            return string.Format(
                provider: new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider),
                format: "Swiss Oblique Cylindrical Projection({0:" + format + "})",
                arg0: this.Parameters);
        }
    }
}
