namespace ZalriVia.Geodesy.MapProjections
{
    using System;
    using System.Diagnostics;
    using System.Globalization;

    /// <summary>
    /// Provides the parameters of a Laborde oblique Mercator projection.
    /// </summary>
    /// <remarks>
    /// The Laborde Oblique Mercator projection, as introduced by Prof. M.S. Laborde who documented his
    /// method in the Institut Geographique National Note Technique No. 3 (1928) is the projection used
    /// in Madagascar. A full description is given in Snyder (1987, PP: 74-78).
    /// </remarks>
    public readonly struct LabordeObliqueMercatorProjectionParameters : ICoordinateOperationParameters, IFormattable, IEquatable<LabordeObliqueMercatorProjectionParameters>
    {
        /// <summary>
        /// These fields are hidden from the debugger's variable view. The internal accessor methods
        /// expose their values.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string projectionName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GeographicPoint projectionCenter;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double azimuthInitialLine;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double scaleFactor;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TopocentricPoint offset;

        /// <summary>
        /// Initializes a new instance of the <see cref="LabordeObliqueMercatorProjectionParameters"/>
        /// structure.
        /// </summary>
        /// <param name="projectionCenter">
        /// Defines the coordinates of the point where the initial line and the projection surface are tangent.
        /// </param>
        /// <param name="azimuthInitialLine">
        /// The azimuth of the initial line.
        /// </param>
        /// <param name="scaleFactor">
        /// The scale factor of the initial line.
        /// </param>
        /// <param name="offset">
        /// The coordinates of the default point in flat coordinate system.
        /// </param>
        /// <param name="spatialReferenceId">
        /// The spatial reference identifier parameter.
        /// </param>
        public LabordeObliqueMercatorProjectionParameters(
            GeographicPoint projectionCenter,
            Angle azimuthInitialLine,
            ScaleFactor scaleFactor,
            TopocentricPoint offset,
            string spatialReferenceId = "")
        {
            // The center feeds every derived constant of LabordeObliqueMercatorProjection, and its
            // latitude sets eta0, xi0, r and psi.
            this.projectionCenter = projectionCenter;
            // Azimuth and scale factor are stored as raw doubles. The projection passes the
            // azimuth directly to Math.Sin and Math.Cos, so the Angle conversion must yield
            // radians.
            this.azimuthInitialLine = (double)azimuthInitialLine;
            this.scaleFactor = (double)scaleFactor;
            this.offset = offset;
            // The identifier is kept in projectionName, which is the field SpatialReferenceId
            // returns. It defaults to an empty string.
            this.projectionName = spatialReferenceId;
        }

        /// <summary>
        /// Gets the spatial reference identifier parameter.
        /// </summary>
        /// <value>
        /// A <see cref="string"/> that represents the spatial reference identifier parameter.
        /// </value>
        public string SpatialReferenceId => this.projectionName;

        /// <summary>
        /// Gets a collection of coordinate operation parameters.
        /// </summary>
        /// <value>
        /// A <see cref="CoordinateOperationParameterCollection"/> object that represents a collection of
        /// coordinate operation parameters.
        /// </value>
        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                // Each read builds a new collection, so a caller may add to or change it without
                // affecting this value or later reads.
                var parameters = new CoordinateOperationParameterCollection();
                // Six entries in a fixed order: center latitude, center longitude, azimuth, scale
                // factor, false easting, false northing. ToString prints them in this order.
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeOfProjectionCenter, this.ProjectionCenter().Latitude));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.LongitudeOfProjectionCenter, this.ProjectionCenter().Longitude));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.AzimuthOfInitialLine, this.AzimuthInitialLine()));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.ScaleFactorOnInitialLine, this.ScaleFactor()));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseEasting, this.Offset().Easting));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseNorthing, this.Offset().Northing));

                return parameters;
            }
        }

        /// <summary>
        /// Gets the projection center.
        /// </summary>
        /// <returns>
        /// A <see cref="GeographicPoint"/> structure that represents the coordinates of the point where the
        /// initial line and the projection surface are tangent.
        /// </returns>
        internal GeographicPoint ProjectionCenter() => this.projectionCenter;

        /// <summary>
        /// Gets the azimuth of the initial line.
        /// </summary>
        /// <returns>
        /// The azimuth of the initial line.
        /// </returns>
        internal double AzimuthInitialLine() => this.azimuthInitialLine;

        /// <summary>
        /// Gets the scale factor on the initial line.
        /// </summary>
        /// <returns>
        /// The scale factor on the initial line.
        /// </returns>
        internal double ScaleFactor() => this.scaleFactor;

        /// <summary>
        /// Gets the coordinates of the default point in flat coordinate system.
        /// </summary>
        /// <returns>
        /// A <see cref="TopocentricPoint"/> structure that represents the coordinates of the default point in
        /// flat coordinate system.
        /// </returns>
        internal TopocentricPoint Offset() => this.offset;

        /// <inheritdoc/>
        public static bool operator ==(LabordeObliqueMercatorProjectionParameters left, LabordeObliqueMercatorProjectionParameters right) =>
            left.Equals(right);

        /// <inheritdoc/>
        public static bool operator !=(LabordeObliqueMercatorProjectionParameters left, LabordeObliqueMercatorProjectionParameters right) =>
            !left.Equals(right);

        /// <inheritdoc/>
        public override bool Equals(object obj) =>
            (obj is LabordeObliqueMercatorProjectionParameters) && this.Equals((LabordeObliqueMercatorProjectionParameters)obj);

        /// <inheritdoc/>
        public bool Equals(LabordeObliqueMercatorProjectionParameters other) =>
            this.ProjectionCenter().Equals(other.ProjectionCenter()) &&
                this.AzimuthInitialLine().Equals(other.AzimuthInitialLine()) &&
                this.ScaleFactor().Equals(other.ScaleFactor()) &&
                this.Offset().Equals(other.Offset());

        /// <inheritdoc/>
        public override int GetHashCode() =>
            this.ProjectionCenter().GetHashCode() ^
                this.AzimuthInitialLine().GetHashCode() ^
                this.ScaleFactor().GetHashCode() ^
                this.Offset().GetHashCode();

        /// <inheritdoc/>
        public override string ToString() => this.ToString(string.Empty, CultureInfo.CurrentCulture);

        /// <inheritdoc/>
        public string ToString(string format) => this.ToString(format, CultureInfo.CurrentCulture);

        /// <inheritdoc/>
        public string ToString(IFormatProvider formatProvider) => this.ToString(string.Empty, formatProvider);

        /// <inheritdoc/>
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // formatProvider must be a CultureInfo. Any other IFormatProvider makes this cast
            // throw InvalidCastException.
            var cultureInfo = (CultureInfo)formatProvider;
            var formatInfo = new CoordinateOperationParameterCollectionFormatInfo(cultureInfo);
            // The caller's format is spliced into a composite format item, so "F3" becomes
            // "{0:F3}" and an empty format gives "{0:}". A format that contains braces would break
            // the composite string.
            var localFormat = "{0:" + format + "}";

            return string.Format(formatInfo, localFormat, this.Parameters);
        }
    }
}
