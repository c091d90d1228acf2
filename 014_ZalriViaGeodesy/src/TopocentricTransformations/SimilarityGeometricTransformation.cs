namespace ZalriVia.Geodesy.TopocentricTransformations
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;

    /// <summary>
    /// A coordinate operation (method 9666). Is identical to the Helmert transformation except that the scale factors on the three axes must be identical.
    /// </summary>
    [TopocentricTransformation(Forward = true, Reverse = true)]
    [CoordinateOperationMethod(CoordinateOperationMethod.SimilarityGeometricTransformation)]
    public sealed class SimilarityGeometricTransformation
     : CoordinateOperationBase, ICoordinateOperation<TopocentricPoint, TopocentricPoint>
    {
        /// <summary>
        /// The underlying coordinate operation algorithm parameters
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly SimilarityGeometricTransformationParameters parameters;

        /// <summary>
        /// As s * cos(Rot)
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double ax;

        /// <summary>
        /// As s * sin(Rot)
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double ay;

        /// <summary>
        /// As cos(Rot) / s
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double k1;

        /// <summary>
        /// As sin(Rot) / s
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double k2;

        /// <summary>
        /// Initializes a new instance of the <see cref="SimilarityGeometricTransformation"/> class.
        /// </summary>
        /// <param name="parameters">The parameters</param>
        public SimilarityGeometricTransformation(SimilarityGeometricTransformationParameters parameters)
            : base(parameters, CoordinateOperationMethod.SimilarityGeometricTransformation)
        {
            this.parameters = parameters;
            // The four factors are computed once here so each conversion needs only
            // multiplications; a zero scale makes the reverse factors infinite or not a number.
            this.ax = this.parameters.ScaleDifference() * Math.Cos(this.parameters.RotationAngleOfSourceCoordinateReferenceSystemAxes());
            this.ay = this.parameters.ScaleDifference() * Math.Sin(this.parameters.RotationAngleOfSourceCoordinateReferenceSystemAxes());
            this.k1 = Math.Cos(this.parameters.RotationAngleOfSourceCoordinateReferenceSystemAxes()) / this.parameters.ScaleDifference();
            this.k2 = Math.Sin(this.parameters.RotationAngleOfSourceCoordinateReferenceSystemAxes()) / this.parameters.ScaleDifference();
        }

        /// <summary>
        /// Converts the forward transformation to a point.
        /// </summary>
        /// <param name="point">The point</param>
        /// <returns>The resulting, transformed point</returns>
        /// <exception cref="ArgumentNullException">If the <paramref name="point"/> is null</exception>
        [CLSCompliant(false)]
        [Pure]
        [return: NotNull]
        public TopocentricPoint ConvertForward([NotNull] TopocentricPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            // Forward rotates and scales the point with the stored factors, then adds the offset;
            // height is passed through.
            double easting = this.parameters.Offset().Easting + (point.Easting * ax) + (point.Northing * ay);
            double northing = this.parameters.Offset().Northing - (point.Easting * ay) + (point.Northing * ax);
            TopocentricPoint result = new TopocentricPoint(easting, northing, point.Height, point.Epoch, point.ClassifyingParameters());
            return result;
        }

        /// <summary>
        /// Converts the backward transformation to a point.
        /// </summary>
        /// <param name="point">The point</param>
        /// <returns>The resulting, transformed point</returns>
        /// <exception cref="ArgumentNullException">If the <paramref name="point"/> is null</exception>
        [CLSCompliant(false)]
        [Pure]
        [return: NotNull]
        public TopocentricPoint ConvertReverse([NotNull] TopocentricPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            // Reverse first removes the offset, then applies the inverse rotation with the scale
            // divided out. With scale 1 and angle 0, k1 is 1 and k2 is 0, leaving only the offset
            // subtraction.
            double easting = ((point.Easting - this.parameters.Offset().Easting) * k1) - ((point.Northing - this.parameters.Offset().Northing) * k2);
            double northing = ((point.Easting - this.parameters.Offset().Easting) * k2) + ((point.Northing - this.parameters.Offset().Northing) * k1);
            TopocentricPoint result = new TopocentricPoint(easting, northing, point.Height, point.Epoch, point.ClassifyingParameters());
            return result;
        }
    }
}
