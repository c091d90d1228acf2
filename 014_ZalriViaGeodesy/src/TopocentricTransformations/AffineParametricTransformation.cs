/*
 * Applies a six-coefficient affine map to topocentric easting and northing in both directions.
 * Forward conversion reads the A and B coefficient arrays from the parameter struct directly. The
 * constructor inverts the 2×2 linear part once and stores six inverse terms, which reverse
 * conversion then uses. Height, epoch and classifying parameters pass through unchanged both ways.
 */
namespace ZalriVia.Geodesy.TopocentricTransformations
{
    using System;
    using System.Diagnostics;

    [CoordinateOperationMethod(CoordinateOperationMethod.AffineParametricTransformation)]
    [TopocentricTransformation(Forward = true, Reverse = true)]
    public sealed class AffineParametricTransformation : CoordinateOperationBase, ICoordinateOperation<TopocentricPoint, TopocentricPoint>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly AffineParametricTransformationParameters parameters;

        /// <summary>
        /// The inverse terms start as NaN and keep that value when either coefficient array is
        /// null, so reverse conversion then yields NaN coordinates.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double revT00 = double.NaN;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double revT10 = double.NaN;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double revT01 = double.NaN;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double revT02 = double.NaN;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double revT11 = double.NaN;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double revT12 = double.NaN;

        public AffineParametricTransformation(AffineParametricTransformationParameters parameters)
            : base(parameters, CoordinateOperationMethod.AffineParametricTransformation)
        {
            this.parameters = parameters;

            if (parameters.CoefficientsA == null || parameters.CoefficientsB == null)
            {
                return;
            }

            // This is the determinant of the linear part, and a zero value makes every inverse
            // term infinite or NaN. Example: A = [10, 2, 0], B = [20, 0, 2] gives det = 4, revT00
            // = -5, revT10 = 0.5, revT01 = 0, revT02 = -10, revT11 = 0, revT12 = 0.5.
            var det = this.parameters.CoefficientsA[1] * this.parameters.CoefficientsB[2] - this.parameters.CoefficientsA[2] * this.parameters.CoefficientsB[1];

            this.revT00 = (this.parameters.CoefficientsA[2] * this.parameters.CoefficientsB[0] - this.parameters.CoefficientsB[2] * this.parameters.CoefficientsA[0]) / det;
            this.revT10 = this.parameters.CoefficientsB[2] / det;
            this.revT01 = -this.parameters.CoefficientsA[2] / det;

            this.revT02 = (this.parameters.CoefficientsB[1] * this.parameters.CoefficientsA[0] - this.parameters.CoefficientsA[1] * this.parameters.CoefficientsB[0]) / det;
            this.revT11 = -this.parameters.CoefficientsB[1] / det;
            this.revT12 = this.parameters.CoefficientsA[1] / det;
        }

        public TopocentricPoint ConvertForward(TopocentricPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            // Easting = A0 + A1·E + A2·N, and northing is the same with B. With the example
            // coefficients, (1, 1) maps to (12, 22). An array shorter than three elements throws
            // IndexOutOfRangeException.
            var easting = this.parameters.CoefficientsA[0] + this.parameters.CoefficientsA[1] * point.Easting + this.parameters.CoefficientsA[2] * point.Northing;
            var northing = this.parameters.CoefficientsB[0] + this.parameters.CoefficientsB[1] * point.Easting + this.parameters.CoefficientsB[2] * point.Northing;

            return new TopocentricPoint(easting, northing, point.Height, point.Epoch, point.ClassifyingParameters());
        }

        public TopocentricPoint ConvertReverse(TopocentricPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            // Reverse conversion applies the precomputed inverse, so with the example terms (12,
            // 22) returns to (1, 1): -5 + 0.5·12 = 1 and -10 + 0.5·22 = 1.
            var easting = this.revT00 + this.revT10 * point.Easting + this.revT01 * point.Northing;
            var northing = this.revT02 + this.revT11 * point.Easting + this.revT12 * point.Northing;

            return new TopocentricPoint(easting, northing, point.Height, point.Epoch, point.ClassifyingParameters());
        }
    }
}
