namespace ZalriVia.Geodesy.TopocentricTransformations
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;
    using System.Globalization;

    /// <summary>
    /// A coordinate operation (method 9666). Is identical to the Helmert transformation except that the scale factors on the three axes must be identical.
    /// </summary>
    public readonly struct SimilarityGeometricTransformationParameters
        : ICoordinateOperationParameters, IFormattable, IEquatable<SimilarityGeometricTransformationParameters>
    {
        /// <summary>
        /// The underlying spatial reference identifier for the set of parameters
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;

        /// <summary>
        /// The value of the easting and northing of the final CRS coordinate origin (e0,n0) in units of the source CRS
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TopocentricPoint offset;

        /// <summary>
        /// S is the similarity scale factor between CRSs (must be equal for all axes). This is a unitless scale factor used to multiply centimetre-level scale changes.
        /// S is typically in the range 1 +/- 0.00005, that is 1 +/- 50 ppm
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double scaleDifference;

        /// <summary>
        /// The angle of rotation required about the source coordinate reference system Z axis to nullify the difference between the axes of the final CRS and those of the source CRS
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double rotationAngleOfSourceCoordinateReferenceSystemAxes;

        /// <summary>
        /// Initializes a new instance of the <see cref="SimilarityGeometricTransformationParameters"/> class.
        /// </summary>
        /// <param name="offset">The offset</param>
        /// <param name="scaleDifference">The scale difference</param>
        /// <param name="rotationAngleOfSourceCoordinateReferenceSystemAxes">The rotation angle of source coordinate reference system axes</param>
        /// <param name="spatialReferenceId">The deriving spatial reference identifier</param>
        [SuppressMessage("Design", "CC0091:Use static method", Justification = "Because of nullability of <paramref name=\"spatialReferenceId\"/>")]
        [CoordinateOperationMethod(CoordinateOperationMethod.SimilarityGeometricTransformation)]
        public SimilarityGeometricTransformationParameters(TopocentricPoint offset, double scaleDifference, double rotationAngleOfSourceCoordinateReferenceSystemAxes, string spatialReferenceId = "")
        {
            this.offset = offset;
            // The scale is stored exactly as given and is used both as a multiplier and as a
            // divisor by the transformation.
            this.scaleDifference = scaleDifference;
            this.rotationAngleOfSourceCoordinateReferenceSystemAxes = rotationAngleOfSourceCoordinateReferenceSystemAxes;
            // This identifier is not part of equality or the hash.
            this.spatialReferenceId = spatialReferenceId;
        }

        /// <summary>
        /// The set from the values the coordinate operation factory hands on (a localisation file):
        /// metres, the scale and radians, in the order of <see cref="Parameters"/>.
        /// </summary>
        [CoordinateOperationMethod(CoordinateOperationMethod.SimilarityGeometricTransformation)]
        [CoordinateOperationParameter(0, CoordinateOperationParameter.XAxisTranslation)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.YAxisTranslation)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.ScaleDifference)]
        [CoordinateOperationParameter(3, CoordinateOperationParameter.RotationAngleOfSourceCoordinateReferenceSystemAxes)]
        [CoordinateOperationParameter(4, CoordinateOperationParameter.SpatialReferenceId)]
        internal SimilarityGeometricTransformationParameters(double xAxisTranslation, double yAxisTranslation, double scaleDifference, double rotationAngleOfSourceCoordinateReferenceSystemAxes, string spatialReferenceId)
            : this(new TopocentricPoint(xAxisTranslation, yAxisTranslation), scaleDifference, rotationAngleOfSourceCoordinateReferenceSystemAxes, spatialReferenceId)
        {
        }

        /// <summary>
        /// Gets the spatial reference identifier for the set of parameters.
        /// </summary>
        /// <value>
        /// The spatial reference identifier.
        /// </value>
        [Pure]
        [CLSCompliant(false)]
        [return: NotNull]
        public string SpatialReferenceId
        {
            [DebuggerHidden, DebuggerStepThrough]
            get
            {
                string result = this.spatialReferenceId;
                return result;
            }
        }

        /// <summary>
        /// Gets the parameters.
        /// </summary>
        /// <value>
        /// The parameters.
        /// </value>
        [Pure]
        [CLSCompliant(false)]
        [return: NotNull]
        public CoordinateOperationParameterCollection Parameters
        {
            [DebuggerHidden, DebuggerStepThrough]
            get
            {
                // A new collection is built on every read, so changes made to it never reach this
                // instance.
                CoordinateOperationParameterCollection entries = new CoordinateOperationParameterCollection();
                entries.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.XAxisTranslation, this.Offset().Easting));
                entries.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.YAxisTranslation, this.Offset().Northing));
                // The listed scale value is the stored factor itself, not converted to parts per
                // million.
                entries.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.ScaleDifference, this.ScaleDifference(), ParameterKind.ScaleFactor, "Scale difference (ppm)", string.Empty));
                entries.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.RotationAngleOfSourceCoordinateReferenceSystemAxes, this.RotationAngleOfSourceCoordinateReferenceSystemAxes()));
                return entries;
            }
        }

        /// <summary>
        /// The value of the easting and northing of the final CRS coordinate origin (e0,n0) in units of the source CRS
        /// </summary>
        /// <returns>The offset</returns>
        [DebuggerHidden, DebuggerStepThrough, Pure]
        internal TopocentricPoint Offset()
        {
            TopocentricPoint result = this.offset;
            return result;
        }

        /// <summary>
        /// The scale difference
        /// </summary>
        /// <returns>The scale difference</returns>
        [DebuggerHidden, DebuggerStepThrough, Pure]
        internal double ScaleDifference()
        {
            double result = this.scaleDifference;
            return result;
        }

        /// <summary>
        /// The angle of rotation required about the source coordinate reference system Z axis to nullify the difference between the axes of the final CRS and those of the source CRS
        /// </summary>
        /// <returns>The angle</returns>
        [DebuggerHidden, DebuggerStepThrough, Pure]
        internal double RotationAngleOfSourceCoordinateReferenceSystemAxes()
        {
            double result = this.rotationAngleOfSourceCoordinateReferenceSystemAxes;
            return result;
        }

        /// <summary>
        /// The equals operator
        /// </summary>
        /// <param name="left">The left point</param>
        /// <param name="right">The right point</param>
        /// <returns>The result of the operator</returns>
        [DebuggerHidden, DebuggerStepThrough, Pure]
        public static bool operator ==(SimilarityGeometricTransformationParameters left, SimilarityGeometricTransformationParameters right)
        {
            bool result = left.Equals(right);
            return result;
        }

        /// <summary>
        /// The not equals operator
        /// </summary>
        /// <param name="left">The left point</param>
        /// <param name="right">The right point</param>
        /// <returns>The result of the operator</returns>
        [DebuggerHidden, DebuggerStepThrough, Pure]
        public static bool operator !=(SimilarityGeometricTransformationParameters left, SimilarityGeometricTransformationParameters right)
        {
            bool result = !left.Equals(right);
            return result;
        }

        /// <summary>
        /// Geometric transformation is an alternative representation of parametric transformation
        /// </summary>
        /// <param name="parameters">The parameters</param>
        /// <returns>The converted set of parameters</returns>
        [Pure, CLSCompliant(false)]
        [return: NotNull]
        public static SimilarityGeometricTransformationParameters CreateFromParametric([NotNull] SimilarityParametricTransformationParameters parameters)
        {
            // The scale is the length of the (Ax, Ay) vector; for Ax 3 and Ay 4 it is 5.
            double scaleDifference = Math.Sqrt(Math.Pow(parameters.CoefficientA1(), 2) + Math.Pow(parameters.CoefficientB1(), 2));
            // The angle comes from -Ax and Ay together, so it keeps its quadrant when Ay is zero or
            // negative; for Ax 3 and Ay 4 it is about -0.6435 radians.
            double rotationAngle = Math.Atan2(-parameters.CoefficientA1(), parameters.CoefficientB1());
            // Bx and By become the easting and northing of the offset, and the source identifier
            // is carried over.
            SimilarityGeometricTransformationParameters result = new SimilarityGeometricTransformationParameters(new TopocentricPoint((Length)parameters.CoefficientA0(), (Length)parameters.CoefficientB0()), scaleDifference, rotationAngle, parameters.SpatialReferenceId);
            return result;
        }

        /// <summary>
        /// Indicates whether this instance and a specified object are equal.
        /// </summary>
        /// <param name="obj">Another object to compare to.</param>
        /// <returns>
        /// True if <paramref name="obj"/> and this instance are the same type and represent the same value; otherwise, false.
        /// </returns>
        [Pure]
        public override bool Equals([NotNullWhen(true)] object? obj)
        {
            bool result = obj is SimilarityGeometricTransformationParameters otherSimilarityGeometricTransformationParameters ? this.Equals(otherSimilarityGeometricTransformationParameters) : false;
            return result;
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        /// True if the current object is equal to the <paramref name="other"/> parameter; otherwise, false.
        /// </returns>
        [Pure]
        public bool Equals(SimilarityGeometricTransformationParameters other)
        {
            // Doubles are compared exactly, and the spatial reference identifier is ignored.
            bool result = this.Offset().Equals(other.Offset()) && this.ScaleDifference().Equals(other.ScaleDifference()) && this.RotationAngleOfSourceCoordinateReferenceSystemAxes().Equals(other.RotationAngleOfSourceCoordinateReferenceSystemAxes());
            return result;
        }

        /// <summary>
        /// Returns the hash code for this instance.
        /// </summary>
        /// <returns>
        /// The hash code for this instance.
        /// </returns>
        [DebuggerHidden, DebuggerStepThrough, Pure]
        public override int GetHashCode()
        {
            // Hashes are combined with exclusive-or over the same fields Equals compares.
            int result = this.Offset().GetHashCode() ^ this.ScaleDifference().GetHashCode() ^ this.RotationAngleOfSourceCoordinateReferenceSystemAxes().GetHashCode();
            return result;
        }

        /// <summary>
        /// Returns a string that represents this instance.
        /// </summary>
        /// <returns>
        /// A string that represents this instance.
        /// </returns>
        [DebuggerHidden, DebuggerStepThrough, Pure]
        public override string ToString()
        {
            string result = this.ToString(string.Empty, System.Globalization.CultureInfo.CurrentCulture);
            return result;
        }

        /// <summary>
        /// Returns a string that represents this instance.
        /// </summary>
        /// <param name="format">The format</param>
        /// <returns>
        /// A string that represents this instance.
        /// </returns>
        [DebuggerHidden, DebuggerStepThrough, Pure]
        public string ToString(string format)
        {
            string result = this.ToString(format, System.Globalization.CultureInfo.CurrentCulture);
            return result;
        }

        /// <summary>
        /// Returns a string that represents this instance.
        /// </summary>
        /// <param name="formatProvider">The format provider.</param>
        /// <returns>
        /// A string that represents this instance.
        /// </returns>
        [DebuggerHidden, DebuggerStepThrough, Pure]
        public string ToString(IFormatProvider formatProvider)
        {
            string result = this.ToString(string.Empty, formatProvider);
            return result;
        }

        /// <summary>
        /// Returns a string that represents this instance.
        /// </summary>
        /// <param name="format">The format</param>
        /// <param name="formatProvider">The format provider.</param>
        /// <returns>
        /// A string that represents this instance.
        /// </returns>
        [DebuggerHidden, DebuggerStepThrough, Pure]
        [return: NotNull]
        public string ToString(string format, IFormatProvider formatProvider)
        {
            // The provider is cast to CultureInfo, so any other kind of provider, or null, makes
            // this throw.
            var f = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider);
            // The braces are doubled to escape them, so the output is wrapped in literal braces
            // around the formatted collection.
            string template = string.Concat("{{ {0:", format, "} }}");
            string result = string.Format(f, template, this.Parameters);
            return result;
        }
    }
}
