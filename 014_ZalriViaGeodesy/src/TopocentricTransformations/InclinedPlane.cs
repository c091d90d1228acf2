namespace ZalriVia.Geodesy.TopocentricTransformations
{
    using System;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Diagnostics.Contracts;

    /// <summary>
    /// A coordinate operation (method 9662). Represents the inclined plane change of a height (or depth) reference surface between well known points
    /// </summary>
    [TopocentricTransformation(Forward = true, Reverse = true)]
    [CoordinateOperationMethod(CoordinateOperationMethod.InclinedPlane)]
    public sealed class InclinedPlane
        : CoordinateOperationBase, ICoordinateOperation<TopocentricPoint, TopocentricPoint>
    {
        /// <summary>
        /// The underlying coordinate operation algorithm parameters
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly InclinedPlaneParameters parameters;

        /// <summary>
        /// Initializes a new instance of the <see cref="InclinedPlane"/> class.
        /// </summary>
        /// <param name="parameters">The parameters</param>
        public InclinedPlane(InclinedPlaneParameters parameters)
            : base(parameters, CoordinateOperationMethod.InclinedPlane)
        {
            // The stored parameters hold inclinations already reduced by one, so the slopes used
            // below are the given scale factors minus one.
            this.parameters = parameters;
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

            // Each slope term is zero at the origin and grows linearly away from it; with a slope
            // of 0.00001, a point 1000 units east of the origin gains 0.01 in height.
            double easting = this.parameters.EastingInclination() * (point.Easting - this.parameters.Origin().Easting);
            double northing = this.parameters.NorthingInclination() * (point.Northing - this.parameters.Origin().Northing);
            // Only the height changes; easting, northing, epoch and kind are carried over
            // unchanged.
            double height = point.Height + this.parameters.VerticalOffset() + easting + northing;
            TopocentricPoint result = new TopocentricPoint(point.Easting, point.Northing, height, point.Epoch, point.ClassifyingParameters());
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

            double easting = this.parameters.EastingInclination() * (point.Easting - this.parameters.Origin().Easting);
            double northing = this.parameters.NorthingInclination() * (point.Northing - this.parameters.Origin().Northing);
            // The correction depends only on easting and northing, which this operation never
            // alters, so subtracting the same sum exactly undoes the forward step.
            double height = point.Height - (this.parameters.VerticalOffset() + easting + northing);
            TopocentricPoint result = new TopocentricPoint(point.Easting, point.Northing, height, point.Epoch, point.ClassifyingParameters());
            return result;
        }
    }
}
