namespace ZalriVia.Geodesy.MapProjections
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.Linq;

    /// <summary>
    /// Provides the parameters of a Krovak projection which is commonly used for mapping Czechoslovakia.
    /// </summary>
    public readonly struct KrovakProjectionParameters : ICoordinateOperationParameters, IFormattable, IEquatable<KrovakProjectionParameters>
    {
        /// <summary>
        /// These fields are hidden from the debugger's variable view. The internal accessor methods
        /// expose their values.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GeographicPoint origin;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double colatitudeOfConeAxis;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double latitudeOfPseudoStandardParallel;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double scaleFactor;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TopocentricPoint offset;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double ordinate1OfEvaluationPoint;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double ordinate2OfEvaluationPoint;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double[] coefficients;

        /// <summary>
        /// Initializes a new instance of the <see cref="KrovakProjectionParameters"/> structure.
        /// </summary>
        /// <param name="origin">
        /// The intersection point of the axis of the tangent cone and the ellipsoid.
        /// </param>
        /// <param name="colatitudeOfConeAxis">
        /// The colatitude of the axis of a tangent cone.
        /// </param>
        /// <param name="latitudeOfPseudoStandardParallel">
        /// The pseudo standard parallel.
        /// </param>
        /// <param name="scaleFactor">
        /// The scale factor of the pseudo standard parallel parallel.
        /// </param>
        /// <param name="offset">
        /// The coordinates of the default point in flat coordinate system.
        /// </param>
        /// <param name="ordinate1OfEvaluationPoint">
        /// The <c>x</c>-value of the point for evaluation of the series expansion.
        /// </param>
        /// <param name="ordinate2OfEvaluationPoint">
        /// The <c>y</c>-value of the point for evaluation of the series expansion.
        /// </param>
        /// <param name="coefficients">
        /// Gets the coefficients of the series expansion.
        /// </param>
        /// <param name="spatialReferenceId">
        /// The spatial reference identifier parameter.
        /// </param>
        public KrovakProjectionParameters(
            GeographicPoint origin,
            Angle colatitudeOfConeAxis,
            Angle latitudeOfPseudoStandardParallel,
            ScaleFactor scaleFactor,
            TopocentricPoint offset,
            Length ordinate1OfEvaluationPoint,
            Length ordinate2OfEvaluationPoint,
            IEnumerable<double> coefficients,
            string spatialReferenceId = "")
        {
            this.origin = origin;
            // Angle, ScaleFactor and Length are stored as raw doubles through their explicit
            // conversions. The accessors, Equals and GetHashCode all work on these doubles.
            this.colatitudeOfConeAxis = (double)colatitudeOfConeAxis;
            this.latitudeOfPseudoStandardParallel = (double)latitudeOfPseudoStandardParallel;
            this.scaleFactor = (double)scaleFactor;
            this.offset = offset;
            this.ordinate1OfEvaluationPoint = (double)ordinate1OfEvaluationPoint;
            this.ordinate2OfEvaluationPoint = (double)ordinate2OfEvaluationPoint;
            // Copies the coefficients into a private array, so later changes to the caller's
            // collection do not reach this value. A null sequence makes the List constructor throw
            // ArgumentNullException. The count is not checked here. Only a count of exactly 10 is
            // treated elsewhere as a defined series.
            this.coefficients = new List<double>(coefficients).ToArray();
            this.spatialReferenceId = spatialReferenceId;
        }

        /// <summary>
        /// A Krovak set without evaluation point and without the polynomial coefficients of the modified variant.
        /// </summary>
        public KrovakProjectionParameters(GeographicPoint origin, Angle colatitudeOfConeAxis, Angle latitudeOfPseudoStandardParallel, ScaleFactor scaleFactor, TopocentricPoint offset, string spatialReferenceId = "")
            : this(origin, colatitudeOfConeAxis, latitudeOfPseudoStandardParallel, scaleFactor, offset, (Length)0d, (Length)0d, Array.Empty<double>(), spatialReferenceId)
        {
        }

        /// <summary>
        /// The set from the values the coordinate operation factory hands on (a localisation file):
        /// radians, the scale factor and metres, in the order of <see cref="Parameters"/>.
        /// </summary>
        [CoordinateOperationMethod(CoordinateOperationMethod.Krovak)]
        [CoordinateOperationMethod(CoordinateOperationMethod.KrovakNorthOrientated)]
        [CoordinateOperationParameter(0, CoordinateOperationParameter.LatitudeOfProjectionCenter)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.LongitudeOfOrigin)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.ColatitudeOfConeAxis)]
        [CoordinateOperationParameter(3, CoordinateOperationParameter.LatitudeOfPseudoStandardParallel)]
        [CoordinateOperationParameter(4, CoordinateOperationParameter.ScaleFactorOnPseudoStandardParallel)]
        [CoordinateOperationParameter(5, CoordinateOperationParameter.FalseEasting)]
        [CoordinateOperationParameter(6, CoordinateOperationParameter.FalseNorthing)]
        [CoordinateOperationParameter(7, CoordinateOperationParameter.SpatialReferenceId)]
        internal KrovakProjectionParameters(double latitudeOfProjectionCenter, double longitudeOfOrigin, double colatitudeOfConeAxis, double latitudeOfPseudoStandardParallel, double scaleFactorOnPseudoStandardParallel, double falseEasting, double falseNorthing, string spatialReferenceId)
            : this(new GeographicPoint(latitudeOfProjectionCenter, longitudeOfOrigin), colatitudeOfConeAxis, latitudeOfPseudoStandardParallel, scaleFactorOnPseudoStandardParallel, new TopocentricPoint(falseEasting, falseNorthing), spatialReferenceId)
        {
        }

        /// <summary>
        /// Gets the spatial reference identifier parameter.
        /// </summary>
        /// <value>
        /// A <see cref="string"/> that represents the spatial reference identifier parameter.
        /// </value>
        public string SpatialReferenceId => this.spatialReferenceId;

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
                // The seven base entries always come first and in this fixed order. Consumers that
                // read by position, and the formatted text, see them before any series entries.
                var parameters = new CoordinateOperationParameterCollection
                {
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeOfProjectionCenter, this.OriginLatitude()),
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.LongitudeOfOrigin, this.OriginLongitude()),
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.ColatitudeOfConeAxis, this.ColatitudeOfConeAxis()),
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.LatitudeOfPseudoStandardParallel, this.LatitudeOfPseudoStandardParallel()),
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.ScaleFactorOnPseudoStandardParallel, this.ScaleFactor()),
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseEasting, this.Offset().Easting),
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.FalseNorthing, this.Offset().Northing)
                };

                // Series entries are listed only when all ten coefficients exist. Any other count,
                // such as 0 or 9, lists just the seven base entries, so the collection holds
                // either 7 or 19 entries.
                if (this.Coefficients().Length == 10)
                {
                    // Array slot i is published as C(i+1), so slot 0 becomes C1 and slot 9 becomes
                    // C10. Keep this order, because the index is the only link between an array
                    // slot and its parameter name.
                    parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.Ordinate1OfEvaluationPoint, this.Ordinate1OfEvaluationPoint(), ParameterKind.Length, "mE", string.Empty));
                    parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.Ordinate2OfEvaluationPoint, this.Ordinate2OfEvaluationPoint(), ParameterKind.Length, "mE", string.Empty));
                    parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.C1, this.Coefficients()[0]));
                    parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.C2, this.Coefficients()[1]));
                    parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.C3, this.Coefficients()[2]));
                    parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.C4, this.Coefficients()[3]));
                    parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.C5, this.Coefficients()[4]));
                    parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.C6, this.Coefficients()[5]));
                    parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.C7, this.Coefficients()[6]));
                    parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.C8, this.Coefficients()[7]));
                    parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.C9, this.Coefficients()[8]));
                    parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.C10, this.Coefficients()[9]));
                }

                return parameters;
            }
        }

        /// <summary>
        /// Gets the latitude.
        /// </summary>
        /// <returns>
        /// The latitude of the origin.
        /// </returns>
        internal double OriginLatitude() => this.origin.Latitude;

        /// <summary>
        /// Gets the longitude.
        /// </summary>
        /// <returns>
        /// The longitude of the origin.
        /// </returns>
        internal double OriginLongitude() => this.origin.Longitude;

        /// <summary>
        /// Gets the colatitude of the axis of a tangent cone.
        /// </summary>
        /// <returns>
        /// The colatitude of the axis of a tangent cone.
        /// </returns>
        internal double ColatitudeOfConeAxis() => this.colatitudeOfConeAxis;

        /// <summary>
        /// Gets the pseudo standard parallel.
        /// </summary>
        /// <returns>
        /// The pseudo standard parallel.
        /// </returns>
        internal double LatitudeOfPseudoStandardParallel() => this.latitudeOfPseudoStandardParallel;

        /// <summary>
        /// Gets the scale factor of pseudo standard parallel.
        /// </summary>
        /// <returns>
        /// The scale factor of the pseudo standard parallel.
        /// </returns>
        internal double ScaleFactor() => this.scaleFactor;

        /// <summary>
        /// Gets the coordinates of the default point in flat coordinate system.
        /// </summary>
        /// <returns>
        /// A <see cref="TopocentricPoint"/> structure that represents the coordinates of the default
        /// point in flat coordinate system.
        /// </returns>
        internal TopocentricPoint Offset() => this.offset;

        /// <summary>
        /// Gets the <c>x</c>-value of the point for evaluation of the series expansion.
        /// </summary>
        /// <returns>
        /// The <c>x</c>-value of the point for evaluation of the series expansion.
        /// </returns>
        internal double Ordinate1OfEvaluationPoint() => this.ordinate1OfEvaluationPoint;

        /// <summary>
        /// Gets the <c>y</c>-value of the point for evaluation of the series expansion.
        /// </summary>
        /// <returns>
        /// The <c>y</c>-value of the point for evaluation of the series expansion.
        /// </returns>
        internal double Ordinate2OfEvaluationPoint() => this.ordinate2OfEvaluationPoint;

        /// <summary>
        /// Gets the coefficients of the series expansion.
        /// </summary>
        /// <returns>
        /// An array of type <see cref="double"/> that represents the coefficients
        /// of the series expansion. The count is <c>10</c> if the coefficients are defined; otherwise <c>0</c>
        /// if the coefficients are not defined.
        /// </returns>
        internal double[] Coefficients() => this.coefficients;

        /// <summary>
        /// Gets all supported methods for the coordinates operation
        /// </summary>
        /// <returns>An array of supported methods</returns>
        internal CoordinateOperationMethod[] GetApplicableMethods()
        {
            // Both plain Krovak variants need only the base parameters, so they are always
            // offered.
            var supportedMethods = new List<CoordinateOperationMethod> {
                CoordinateOperationMethod.Krovak,
                CoordinateOperationMethod.KrovakNorthOrientated
            };

            // The modified variants depend on the series expansion. They are offered only when
            // exactly ten coefficients are present, and the result then holds 4 methods instead of
            // 2.
            if (this.Coefficients().Length == 10)
            {
                supportedMethods.AddRange(new[] {
                    CoordinateOperationMethod.KrovakModified,
                    CoordinateOperationMethod.KrovakModifiedNorthOrientated
                });
            }

            return supportedMethods.ToArray();
        }

        /// <inheritdoc/>
        public static bool operator ==(KrovakProjectionParameters left, KrovakProjectionParameters right) =>
            left.Equals(right);

        /// <inheritdoc/>
        public static bool operator !=(KrovakProjectionParameters left, KrovakProjectionParameters right) =>
            !left.Equals(right);

        /// <inheritdoc/>
        public override bool Equals(object obj) =>
            (obj is KrovakProjectionParameters) && this.Equals((KrovakProjectionParameters)obj);

        /// <inheritdoc/>
        public bool Equals(KrovakProjectionParameters other) =>
            this.origin.Equals(other.origin) &&
                this.ColatitudeOfConeAxis().Equals(other.ColatitudeOfConeAxis()) &&
                this.LatitudeOfPseudoStandardParallel().Equals(other.LatitudeOfPseudoStandardParallel()) &&
                this.ScaleFactor().Equals(other.ScaleFactor()) &&
                this.Offset().Equals(other.Offset()) &&
                this.Ordinate1OfEvaluationPoint().Equals(other.Ordinate1OfEvaluationPoint()) &&
                this.Ordinate2OfEvaluationPoint().Equals(other.Ordinate2OfEvaluationPoint()) &&
                (this.Coefficients() == other.Coefficients() ||
                    (this.Coefficients() != null && other.Coefficients() != null &&
                        this.Coefficients().SequenceEqual(other.Coefficients())));

        /// <inheritdoc/>
        public override int GetHashCode() =>
            this.origin.GetHashCode() ^
                this.ColatitudeOfConeAxis().GetHashCode() ^
                this.LatitudeOfPseudoStandardParallel().GetHashCode() ^
                this.ScaleFactor().GetHashCode() ^
                this.Offset().GetHashCode() ^
                this.Ordinate1OfEvaluationPoint().GetHashCode() ^
                this.Ordinate2OfEvaluationPoint().GetHashCode() ^
                this.Coefficients().Length.GetHashCode();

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
            // The caller's format is spliced into a composite format item, so "N2" becomes
            // "{0:N2}" and an empty format gives "{0:}". A format that contains braces would break
            // the composite string.
            var localFormat = "{0:" + format + "}";

            // Formats the collection built by Parameters, so the text lists the same entries in
            // the same order.
            return string.Format(formatInfo, localFormat, this.Parameters);
        }
    }
}
