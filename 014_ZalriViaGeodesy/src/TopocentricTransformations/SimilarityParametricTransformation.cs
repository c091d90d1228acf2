namespace ZalriVia.Geodesy.TopocentricTransformations
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;

    /// <summary>
    /// A coordinate operation (method 9665). Is identical to a Molodensky-Badekas with the rotation matrix replaced by a single rotation angle and the scale differences along all the axes equal.
    /// </summary>
    [TopocentricTransformation(Forward = true, Reverse = true)]
    [CoordinateOperationMethod(CoordinateOperationMethod.SimilarityParametricTransformation)]
    public sealed class SimilarityParametricTransformation
     : CoordinateOperationBase, ICoordinateOperation<TopocentricPoint, TopocentricPoint>
    {
        /// <summary>
        /// The underlying coordinate operation algorithm parameters
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly SimilarityParametricTransformationParameters parameters;

        /// <summary>
        /// As -ax / (pow(ax, 2) + pow(ay, 2))
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double cx;

        /// <summary>
        /// As ay / (pow(ax, 2) + pow(ay, 2))
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double cy;

        /// <summary>
        /// Initializes a new instance of the <see cref="SimilarityParametricTransformation"/> class.
        /// </summary>
        /// <param name="parameters">The parameters</param>
        public SimilarityParametricTransformation(SimilarityParametricTransformationParameters parameters)
            : base(parameters, CoordinateOperationMethod.SimilarityParametricTransformation)
        {
            this.parameters = parameters;
            // The divider is Ax squared plus Ay squared; with both zero it is zero and the reverse
            // factors become not a number.
            double divider = Math.Pow(this.parameters.CoefficientA1(), 2) + Math.Pow(this.parameters.CoefficientB1(), 2);
            // For Ax 3 and Ay 4 the divider is 25, so cx is -0.12 and cy is 0.16.
            this.cx = -this.parameters.CoefficientA1() / divider;
            this.cy = this.parameters.CoefficientB1() / divider;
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

            // Forward applies Ay on the diagonal and Ax across it, then adds Bx and By; height is
            // passed through.
            double easting = this.parameters.CoefficientA0() + (point.Easting * this.parameters.CoefficientB1()) - (point.Northing * this.parameters.CoefficientA1());
            double northing = this.parameters.CoefficientB0() + (point.Easting * this.parameters.CoefficientA1()) + (point.Northing * this.parameters.CoefficientB1());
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

            // Reverse subtracts Bx and By first, then applies the precomputed cx and cy; height is
            // passed through.
            double easting = ((point.Easting - this.parameters.CoefficientA0()) * this.cy) - ((point.Northing - this.parameters.CoefficientB0()) * this.cx);
            double northing = ((point.Easting - this.parameters.CoefficientA0()) * this.cx) + ((point.Northing - this.parameters.CoefficientB0()) * this.cy);
            TopocentricPoint result = new TopocentricPoint(easting, northing, point.Height, point.Epoch, point.ClassifyingParameters());
            return result;
        }
    }
}
