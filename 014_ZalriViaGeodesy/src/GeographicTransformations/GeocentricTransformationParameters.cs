using System;
using System.Globalization;


namespace ZalriVia.Geodesy.GeographicTransformations
{
    /// <summary>
    /// Represents the parameters of 3-, 7- and 10-parameter transformation in the geocentric space.
    /// </summary>
    public readonly partial struct GeocentricTransformationParameters :
        ICoordinateOperationParameters,
        IFormattable,
        IEquatable<GeocentricTransformationParameters>
    {
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly string _spatialReferenceId;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly GeocentricPoint _translation;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly double _scaleDifference;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly GeocentricRotation _rotation;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly GeocentricPoint _pivotPoint;

        /// <summary>
        /// Initializes a new instance of <see cref="GeocentricTransformationParameters"/> struct with the specified parameters.
        /// </summary>
        /// <param name="translation">A <see cref="GeocentricPoint"/> that specifies slight (X, Y, Z) translation parameters.</param>
        /// <param name="rotation">A <see cref="GeocentricRotation"/> that specifies (optional) rotation parameters.</param>
        /// <param name="scaleDifference">A <see cref="ScaleFactor"/> that specifies (optional) scale factor parameter.</param>
        /// <param name="pivotPoint">A <see cref="GeocentricPoint"/> that specifies (optional) rotation center (pivot) point.</param>
        /// <param name="spatialReferenceId">Spatial reference system identifier (optional).</param>
        public GeocentricTransformationParameters(GeocentricPoint translation, GeocentricRotation rotation, ScaleFactor scaleDifference, GeocentricPoint pivotPoint, String spatialReferenceId = "")
        {
            // The translation is stored as given; a null value is accepted here and rejected only
            // later by GetReverseParameters.
            _translation = translation;
            // The scale is kept as a plain double, so a value of 1 means no scale change and the
            // listing and reversal work on that raw number.
            _scaleDifference = (double)scaleDifference;
            _rotation = rotation;
            _pivotPoint = pivotPoint;
            // The identifier takes part in neither Equals nor GetHashCode, so two parameter sets
            // that differ only by identifier compare equal and hash alike.
            _spatialReferenceId = spatialReferenceId;
        }

        /// <summary>
        /// Initializes a 3-parameter (translation only) set: no rotation and no scale change.
        /// </summary>
        public GeocentricTransformationParameters(GeocentricPoint translation, String spatialReferenceId = "")
            : this(translation, null, ScaleFactor.Unity, null, spatialReferenceId)
        {
        }

        /// <summary>
        /// Initializes a 7-parameter set: translation, rotation and scale, without a pivot point.
        /// </summary>
        public GeocentricTransformationParameters(GeocentricPoint translation, GeocentricRotation rotation, ScaleFactor scaleDifference, String spatialReferenceId = "")
            : this(translation, rotation, scaleDifference, null, spatialReferenceId)
        {
        }

        /// <summary>
        /// The 7-parameter set from the values the coordinate operation factory hands on (a
        /// localisation file, an RTCM 3 message): metres, radians and the scale factor.
        /// </summary>
        [CoordinateOperationMethod(CoordinateOperationMethod.CoordinateFrameRotationGeographic2D)]
        [CoordinateOperationMethod(CoordinateOperationMethod.CoordinateFrameRotationGeographic3D)]
        [CoordinateOperationMethod(CoordinateOperationMethod.PositionVectorTransformationGeographic2D)]
        [CoordinateOperationMethod(CoordinateOperationMethod.PositionVectorTransformationGeographic3D)]
        [CoordinateOperationMethod(CoordinateOperationMethod.HelmertTransformationCoordinateFrameRotationGeographic2D)]
        [CoordinateOperationMethod(CoordinateOperationMethod.HelmertTransformationCoordinateFrameRotationGeographic3D)]
        [CoordinateOperationMethod(CoordinateOperationMethod.HelmertTransformationPositionVectorTransformationGeographic2D)]
        [CoordinateOperationMethod(CoordinateOperationMethod.HelmertTransformationPositionVectorTransformationGeographic3D)]
        [CoordinateOperationParameter(0, CoordinateOperationParameter.XAxisTranslation)]
        [CoordinateOperationParameter(1, CoordinateOperationParameter.YAxisTranslation)]
        [CoordinateOperationParameter(2, CoordinateOperationParameter.ZAxisTranslation)]
        [CoordinateOperationParameter(3, CoordinateOperationParameter.XAxisRotation)]
        [CoordinateOperationParameter(4, CoordinateOperationParameter.YAxisRotation)]
        [CoordinateOperationParameter(5, CoordinateOperationParameter.ZAxisRotation)]
        [CoordinateOperationParameter(6, CoordinateOperationParameter.ScaleDifference)]
        [CoordinateOperationParameter(7, CoordinateOperationParameter.SpatialReferenceId)]
        internal GeocentricTransformationParameters(double xAxisTranslation, double yAxisTranslation, double zAxisTranslation,
            double xAxisRotation, double yAxisRotation, double zAxisRotation, double scaleDifference, string spatialReferenceId)
            : this(new GeocentricPoint(xAxisTranslation, yAxisTranslation, zAxisTranslation, LengthUnit.Meter),
                new GeocentricRotation(xAxisRotation, yAxisRotation, zAxisRotation, AngleUnit.Radian), scaleDifference, spatialReferenceId)
        {
        }

        /// <summary>
        /// The translation-only set from the factory's values: a set without rotation and scale
        /// change lists only its three translations.
        /// </summary>
        internal GeocentricTransformationParameters(double xAxisTranslation, double yAxisTranslation, double zAxisTranslation, string spatialReferenceId)
            : this(new GeocentricPoint(xAxisTranslation, yAxisTranslation, zAxisTranslation, LengthUnit.Meter), spatialReferenceId)
        {
        }

        /// <summary>
        /// Gets spatial reference system identifier.
        /// </summary>
        /// <value>String containing spatial reference system identifier.</value>
        public String SpatialReferenceId => _spatialReferenceId;

        /// <summary>
        /// Gets a collection of the parameter entries.
        /// </summary>
        /// <value>A <see cref="CoordinateOperationParameterCollection"/> that contains information about parameters
        /// and their values, types and measurement units.</value>
        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                // The three translations are always listed first, so a 3-parameter set yields
                // exactly three entries.
                var parameters = new CoordinateOperationParameterCollection()
                {
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.XAxisTranslation, this.Translation.X),
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.YAxisTranslation, this.Translation.Y),
                    new CoordinateOperationParameterEntry(CoordinateOperationParameter.ZAxisTranslation, this.Translation.Z),
                };

                // With no rotation object the set is treated as a pure 3-parameter shift, and the
                // scale is not listed even if it differs from 1.
                if (this.Rotation == null)
                    return parameters;

                // A scale within 1e-15 of 1 and all rotations at zero add nothing, so the entries
                // stay at three instead of seven. A scale of 1.000001 with zero rotations still
                // lists all four extra entries.
                if (Math.Abs(this.ScaleDifference - 1) < 1e-15 &&
                    this.Rotation.X == 0 && this.Rotation.Y == 0 && this.Rotation.Z == 0)
                    return parameters;

                // Rotations and scale are added together as a block, giving the 7-parameter
                // layout; the order X, Y, Z, scale is the order seen by formatting.
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.XAxisRotation, this.Rotation.X));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.YAxisRotation, this.Rotation.Y));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.ZAxisRotation, this.Rotation.Z));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.ScaleDifference, this.ScaleDifference));

                // Without a pivot point the set stops at seven entries.
                if (this.PivotPoint == null)
                    return parameters;

                // A pivot at the origin adds no entries, so a 10-parameter set with a zero pivot
                // lists like a 7-parameter one.
                if (this.PivotPoint.X == 0 && this.PivotPoint.Y == 0 && this.PivotPoint.Z == 0)
                    return parameters;

                // The pivot ordinates are tagged as lengths with the short labels Xp, Yp and Zp
                // used when printing.
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.Ordinate1OfEvaluationPoint, this.PivotPoint.X, ParameterKind.Length, "(Xp)", String.Empty));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.Ordinate2OfEvaluationPoint, this.PivotPoint.Y, ParameterKind.Length, "(Yp)", String.Empty));
                parameters.Add(new CoordinateOperationParameterEntry(CoordinateOperationParameter.Ordinate3OfEvaluationPoint, this.PivotPoint.Z, ParameterKind.Length, "(Zp)", String.Empty));

                return parameters;
            }
        }

        /// <summary>
        /// Gets a <see cref="GeocentricPoint"/> value containing slight (X, Y, Z) translation parameters.
        /// </summary>
        internal GeocentricPoint Translation => _translation;

        internal double ScaleDifference => _scaleDifference;

        /// <summary>
        /// Gets a <see cref="GeocentricRotation"/> value containing rotation parameters.
        /// </summary>
        internal GeocentricRotation Rotation => _rotation;

        /// <summary>
        /// Gets a <see cref="GeocentricPoint"/> value containing rotation center (pivot) coordinates.
        /// </summary>
        internal GeocentricPoint PivotPoint => _pivotPoint;

        /// <summary>
        /// Returns true if left parameters are identical to right parameters.
        /// </summary>
        /// <param name="left">Left parameters to compare.</param>
        /// <param name="right">Right parameters to compare.</param>
        /// <returns>Boolean value that indicates whether left parameters are identical to right parameters.</returns>
        public static Boolean operator ==(GeocentricTransformationParameters left, GeocentricTransformationParameters right) => left.Equals(right);

        /// <summary>
        /// Returns true if left parameters aren't identical to right parameters.
        /// </summary>
        /// <param name="left">Left parameters to compare.</param>
        /// <param name="right">Right parameters to compare.</param>
        /// <returns>Boolean value that indicates whether left parameters aren't identical to right parameters.</returns>
        public static Boolean operator !=(GeocentricTransformationParameters left, GeocentricTransformationParameters right) => !left.Equals(right);

        /// <summary>
        /// Returns the parameters of the reverse <see cref="GeocentricTransformationParameters"/> transformation.
        /// </summary>
        /// <param name="parameters">Transformation parameters to create the reverse algorithm.</param>
        /// <returns>A <see cref="GeocentricTransformationParameters"/> that contains parameters of the reverse transformation. </returns>
        public static GeocentricTransformationParameters GetReverseParameters(GeocentricTransformationParameters parameters)
        {
            // Both a translation and a rotation must be present to build the reverse; a
            // 3-parameter set built with a null rotation cannot be reversed and throws.
            if (parameters.Translation == null || parameters.Rotation == null)
                throw new ArgumentException(Resources.CannotReverseAffineTransformation, nameof(parameters));
            // Each shift and rotation is negated and the scale inverted, so a scale of 1.000002
            // becomes about 0.999998. A scale of 0 gives an infinite result. The pivot is
            // carried over; the identifier is not.
            return new GeocentricTransformationParameters(
                new GeocentricPoint((Length)(-parameters.Translation.X), (Length)(-parameters.Translation.Y), (Length)(-parameters.Translation.Z)),
                new GeocentricRotation((Angle)(-parameters.Rotation.X), (Angle)(-parameters.Rotation.Y), (Angle)(-parameters.Rotation.Z)),
                (ScaleFactor)(1 / parameters.ScaleDifference), parameters.PivotPoint, String.Empty);
        }

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="obj">The object to compare with the current object.</param>
        /// <returns><strong>true</strong> if the specified object is equal to the current object, 
        /// otherwise, <strong>false</strong>.</returns>
        public override bool Equals(object obj) => obj is GeocentricTransformationParameters && Equals((GeocentricTransformationParameters)obj);

        /// <summary>
        /// Determines whether the specified object is equal to the current object.
        /// </summary>
        /// <param name="other">The <see cref="GeocentricTransformationParameters"/> object to compare with the current object.</param>
        /// <returns><strong>true</strong> if the specified <see cref="GeocentricTransformationParameters"/> 
        /// is equal to the current object, otherwise, <strong>false</strong>.</returns>
        public Boolean Equals(GeocentricTransformationParameters other) => Object.Equals(Translation, other.Translation) &&
                                                                           ScaleDifference.Equals(other.ScaleDifference) &&
                                                                           Object.Equals(Rotation, other.Rotation) &&
                                                                           Object.Equals(PivotPoint, other.PivotPoint);

        /// <summary>
        /// Returns a hash code for this <see cref="GeocentricTransformationParameters"/> object.
        /// </summary>
        /// <returns>An integer value that specifies a hash value for this 
        /// <see cref="GeocentricTransformationParameters"/> object.</returns>
        public override int GetHashCode() => (Translation?.GetHashCode() ?? 0) ^ ScaleDifference.GetHashCode() ^
                                             (Rotation?.GetHashCode() ?? 0) ^
                                             (PivotPoint?.GetHashCode() ?? 0);

        /// <summary>
        /// Creates a string representation of the current object.
        /// </summary>
        /// <returns>string representation of the current object.</returns>
        public override String ToString() => ToString(String.Empty, CultureInfo.CurrentCulture);

        /// <summary>
        /// Creates a string representation of the current object.
        /// </summary>
        /// <returns>string representation of the current object.</returns>
        public String ToString(String format) => ToString(format, CultureInfo.CurrentCulture);

        /// <summary>
        /// Creates a string representation of the current object.
        /// </summary>
        /// <param name="formatProvider">The format provider object.</param>
        /// <returns>string representation of the current object.</returns>
        public String ToString(IFormatProvider formatProvider) => ToString(string.Empty, formatProvider);

        /// <summary>
        /// Creates a string representation of the current object.
        /// </summary>
        /// <param name="format">The <see cref="String"/> that contains the unit abbreviation.</param>
        /// <param name="formatProvider">The format provider object.</param>
        /// <returns>string representation of the current object.</returns>
        public String ToString(String format, IFormatProvider formatProvider)
        {
            // The format provider must be a CultureInfo; any other provider throws on this cast.
            var cfi = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider);
            // The caller's format string is placed inside a composite format item, so "m" becomes
            // "{0:m}" and is handed to the collection formatter.
            String fmt = "{0:" + format + "}";
            var result = String.Format(cfi, fmt, Parameters);
            return result;
        }
    }
}
