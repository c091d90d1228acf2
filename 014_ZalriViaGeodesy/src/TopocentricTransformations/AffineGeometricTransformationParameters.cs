/*
 * Holds the parameters of an affine geometric transformation between topocentric systems as an
 * immutable value: an evaluation point in the target system, two axis scale factors, a point scale
 * factor and two axis rotation angles. The constructor chosen fixes the method tag, and that tag
 * later decides how many entries the Parameters collection lists. Equality, hashing and the
 * internal accessors all read the same stored fields. Every ToString overload routes through the
 * parameter collection and its format info.
 */
namespace ZalriVia.Geodesy.TopocentricTransformations
{
    using System;
    using System.Diagnostics;
    using System.Globalization;

    /// <summary>
    /// As a readonly struct, default(AffineGeometricTransformationParameters) carries no evaluation
    /// point and zeroed numbers, and Parameters, Equals and GetHashCode read that point without a
    /// null check.
    /// </summary>
    public readonly struct AffineGeometricTransformationParameters : ICoordinateOperationParameters, IFormattable, IEquatable<AffineGeometricTransformationParameters>
    {
        /// <summary>
        /// Each field is hidden from debugger variable windows, and the internal properties below
        /// expose the same values.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly string spatialReferenceId;
        /// <summary>
        /// Parameters lists only the Easting and Northing of this point.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TopocentricPoint evaluationPointInTargetCrs;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double scaleFactorForSourceCrsFirstAxis;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double scaleFactorForSourceCrsSecondAxis;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double pointScaleFactor;
        /// <summary>
        /// Both rotation fields hold the same angle when the orthogonal constructor is used.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double rotationAngleOfSourceCrsFirstAxis;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double rotationAngleOfSourceCrsSecondAxis;
        /// <summary>
        /// Only the constructors set this, and it takes part in Equals, so an orthogonal set and a
        /// general set with equal numbers, for example both angles 0.5, are not equal.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly CoordinateOperationMethod method;

        /// <summary>
        /// General form: the two axes keep independent rotation angles and the tag is
        /// AffineGeometricTransformation. The id defaults to an empty string and is only stored and
        /// returned.
        /// </summary>
        public AffineGeometricTransformationParameters(TopocentricPoint evaluationPointInTargetCrs, double scaleFactorForSourceCoordinateReferenceSystemFirstAxis, double scaleFactorForSourceCoordinateReferenceSystemSecondAxis, double pointScaleFactor, double rotationAngleOfSourceCoordinateReferenceSystemFirstAxis, double rotationAngleOfSourceCoordinateReferenceSystemSecondAxis, string spatialReferenceId = "")
        {
            this.evaluationPointInTargetCrs = evaluationPointInTargetCrs;
            this.scaleFactorForSourceCrsFirstAxis = scaleFactorForSourceCoordinateReferenceSystemFirstAxis;
            this.scaleFactorForSourceCrsSecondAxis = scaleFactorForSourceCoordinateReferenceSystemSecondAxis;
            this.pointScaleFactor = pointScaleFactor;
            this.rotationAngleOfSourceCrsFirstAxis = rotationAngleOfSourceCoordinateReferenceSystemFirstAxis;
            this.rotationAngleOfSourceCrsSecondAxis = rotationAngleOfSourceCoordinateReferenceSystemSecondAxis;
            this.spatialReferenceId = spatialReferenceId;
            this.method = CoordinateOperationMethod.AffineGeometricTransformation;
        }

        /// <summary>
        /// Orthogonal form: one rotation angle is copied into both rotation fields, so an angle of
        /// 0.25 gives 0.25 in each, and the tag becomes AffineOrthogonalGeometricTransformation.
        /// </summary>
        public AffineGeometricTransformationParameters(TopocentricPoint evaluationPointInTargetCrs, double scaleFactorForSourceCoordinateReferenceSystemFirstAxis, double scaleFactorForSourceCoordinateReferenceSystemSecondAxis, double pointScaleFactor, double rotationAngleOfSourceCoordinateReferenceSystemAxes, string spatialReferenceId = "")
        {
            this.evaluationPointInTargetCrs = evaluationPointInTargetCrs;
            this.scaleFactorForSourceCrsFirstAxis = scaleFactorForSourceCoordinateReferenceSystemFirstAxis;
            this.scaleFactorForSourceCrsSecondAxis = scaleFactorForSourceCoordinateReferenceSystemSecondAxis;
            this.pointScaleFactor = pointScaleFactor;
            this.rotationAngleOfSourceCrsFirstAxis = rotationAngleOfSourceCoordinateReferenceSystemAxes;
            this.rotationAngleOfSourceCrsSecondAxis = rotationAngleOfSourceCoordinateReferenceSystemAxes;
            this.spatialReferenceId = spatialReferenceId;
            this.method = CoordinateOperationMethod.AffineOrthogonalGeometricTransformation;
        }

        public string SpatialReferenceId => this.spatialReferenceId;

        /// <summary>
        /// Each read builds a new collection, and nothing is cached.
        /// </summary>
        public CoordinateOperationParameterCollection Parameters
        {
            get
            {
                // The switch tests the stored tag, not the angles, so a general set whose two
                // angles happen to be equal still lists seven entries.
                switch (this.Method)
                {
                    // Six entries: the single angle goes out under the axes-wide rotation
                    // parameter, read from the first-axis field, which the orthogonal constructor
                    // made equal to the second.
                    case CoordinateOperationMethod.AffineOrthogonalGeometricTransformation:
                        return new CoordinateOperationParameterCollection
                               {
                                   new CoordinateOperationParameterEntry(CoordinateOperationParameter.Ordinate1OfEvaluationPointInTargetCrs, this.EvaluationPointInTargetCrs.Easting, ParameterKind.Length, "Easting (X)"),
                                   new CoordinateOperationParameterEntry(CoordinateOperationParameter.Ordinate2OfEvaluationPointInTargetCrs, this.EvaluationPointInTargetCrs.Northing, ParameterKind.Length, "Northing (Y)"),
                                   new CoordinateOperationParameterEntry(CoordinateOperationParameter.ScaleFactorForSourceCoordinateReferenceSystemFirstAxis, this.ScaleFactorForSourceCoordinateReferenceSystemFirstAxis),
                                   new CoordinateOperationParameterEntry(CoordinateOperationParameter.ScaleFactorForSourceCoordinateReferenceSystemSecondAxis, this.ScaleFactorForSourceCoordinateReferenceSystemSecondAxis),
                                   new CoordinateOperationParameterEntry(CoordinateOperationParameter.PointScaleFactor, this.PointScaleFactor),
                                   new CoordinateOperationParameterEntry(CoordinateOperationParameter.RotationAngleOfSourceCoordinateReferenceSystemAxes, this.RotationAngleOfSourceCoordinateReferenceSystemFirstAxis)
                               };
                    // Any other tag, including the one the general constructor sets, gets seven
                    // entries with both angles listed separately.
                    default:
                        return new CoordinateOperationParameterCollection
                               {
                                   new CoordinateOperationParameterEntry(CoordinateOperationParameter.Ordinate1OfEvaluationPointInTargetCrs, this.EvaluationPointInTargetCrs.Easting, ParameterKind.Length, "Easting (X)"),
                                   new CoordinateOperationParameterEntry(CoordinateOperationParameter.Ordinate2OfEvaluationPointInTargetCrs, this.EvaluationPointInTargetCrs.Northing, ParameterKind.Length, "Northing (Y)"),
                                   new CoordinateOperationParameterEntry(CoordinateOperationParameter.ScaleFactorForSourceCoordinateReferenceSystemFirstAxis, this.ScaleFactorForSourceCoordinateReferenceSystemFirstAxis),
                                   new CoordinateOperationParameterEntry(CoordinateOperationParameter.ScaleFactorForSourceCoordinateReferenceSystemSecondAxis, this.ScaleFactorForSourceCoordinateReferenceSystemSecondAxis),
                                   new CoordinateOperationParameterEntry(CoordinateOperationParameter.PointScaleFactor, this.PointScaleFactor),
                                   new CoordinateOperationParameterEntry(CoordinateOperationParameter.RotationAngleOfSourceCoordinateReferenceSystemFirstAxis, this.RotationAngleOfSourceCoordinateReferenceSystemFirstAxis),
                                   new CoordinateOperationParameterEntry(CoordinateOperationParameter.RotationAngleOfSourceCoordinateReferenceSystemSecondAxis, this.RotationAngleOfSourceCoordinateReferenceSystemSecondAxis)
                               };
                }
            }
        }

        internal TopocentricPoint EvaluationPointInTargetCrs => this.evaluationPointInTargetCrs;

        internal double ScaleFactorForSourceCoordinateReferenceSystemFirstAxis => this.scaleFactorForSourceCrsFirstAxis;

        internal double ScaleFactorForSourceCoordinateReferenceSystemSecondAxis => this.scaleFactorForSourceCrsSecondAxis;

        internal double PointScaleFactor => this.pointScaleFactor;

        /// <summary>
        /// The orthogonal form's single angle is also read back through this first-axis accessor.
        /// </summary>
        internal double RotationAngleOfSourceCoordinateReferenceSystemFirstAxis => this.rotationAngleOfSourceCrsFirstAxis;

        internal double RotationAngleOfSourceCoordinateReferenceSystemSecondAxis => this.rotationAngleOfSourceCrsSecondAxis;

        internal CoordinateOperationMethod Method => this.method;

        /// <summary>
        /// Both operators call the typed Equals, so they follow the same rules, including leaving
        /// the id out.
        /// </summary>
        public static bool operator ==(AffineGeometricTransformationParameters left, AffineGeometricTransformationParameters right) => left.Equals(right);

        public static bool operator !=(AffineGeometricTransformationParameters left, AffineGeometricTransformationParameters right) => !left.Equals(right);

        /// <summary>
        /// Null or a boxed value of another type returns false before any cast.
        /// </summary>
        public override bool Equals(object obj) => obj is AffineGeometricTransformationParameters && this.Equals((AffineGeometricTransformationParameters)obj);

        /// <summary>
        /// The spatial reference id is not compared here, nor mixed into the hash code, so
        /// two values that differ only by id compare equal and hash alike.
        /// </summary>
        public bool Equals(AffineGeometricTransformationParameters other) =>
            this.EvaluationPointInTargetCrs.Equals(other.EvaluationPointInTargetCrs)
            && this.ScaleFactorForSourceCoordinateReferenceSystemFirstAxis.Equals(other.ScaleFactorForSourceCoordinateReferenceSystemFirstAxis)
            && this.ScaleFactorForSourceCoordinateReferenceSystemSecondAxis.Equals(other.ScaleFactorForSourceCoordinateReferenceSystemSecondAxis)
            && this.PointScaleFactor.Equals(other.PointScaleFactor)
            && this.RotationAngleOfSourceCoordinateReferenceSystemFirstAxis.Equals(other.RotationAngleOfSourceCoordinateReferenceSystemFirstAxis)
            && this.RotationAngleOfSourceCoordinateReferenceSystemSecondAxis.Equals(other.RotationAngleOfSourceCoordinateReferenceSystemSecondAxis)
            && this.Method.Equals(other.Method);

        /// <summary>
        /// The hash XORs the field hashes, so equal values hash alike, as Equals requires. Because
        /// XOR ignores order, swapping two fields' values, such as scale factors 1.1 and 0.9,
        /// leaves the hash unchanged.
        /// </summary>
        public override int GetHashCode()
        {
            return this.EvaluationPointInTargetCrs.GetHashCode()
                                                                             ^ this.ScaleFactorForSourceCoordinateReferenceSystemFirstAxis.GetHashCode()
                                                                             ^ this.ScaleFactorForSourceCoordinateReferenceSystemSecondAxis.GetHashCode()
                                                                             ^ this.PointScaleFactor.GetHashCode()
                                                                             ^ this.RotationAngleOfSourceCoordinateReferenceSystemFirstAxis.GetHashCode()
                                                                             ^ this.RotationAngleOfSourceCoordinateReferenceSystemSecondAxis.GetHashCode()
                                                                             ^ this.Method.GetHashCode();
        }

        /// <summary>
        /// Overloads without a provider use the current culture, and those without a format pass an
        /// empty one. All of them end in the four-argument form.
        /// </summary>
        public override string ToString() => this.ToString(string.Empty, CultureInfo.CurrentCulture);

        public string ToString(string format) => this.ToString(format, CultureInfo.CurrentCulture);

        public string ToString(IFormatProvider formatProvider) => this.ToString(string.Empty, formatProvider);

        public string ToString(string format, IFormatProvider formatProvider)
        {
            // The provider is cast to CultureInfo, so any other IFormatProvider throws
            // InvalidCastException, while a null provider passes the cast as null.
            var parameterFormatInfo = new CoordinateOperationParameterCollectionFormatInfo((CultureInfo)formatProvider);
            // The format text is spliced into a composite item, so "G" becomes "{0:G}" and the
            // empty default becomes "{0:}". Formatting the collection itself is left to the format
            // info.
            return string.Format(parameterFormatInfo, "{0:" + format + "}", this.Parameters);
        }
    }
}
