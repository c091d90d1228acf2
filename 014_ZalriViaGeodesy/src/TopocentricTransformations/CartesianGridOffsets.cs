/*
 * Shifts topocentric easting and northing by a fixed offset from the parameter struct: forward
 * adds the offsets, reverse subtracts them, and height, epoch and classifying parameters are
 * copied unchanged. With offsets (100, -50), the point (10, 20) goes forward to (110, -30), and
 * reverse brings it back.
 */
namespace ZalriVia.Geodesy.TopocentricTransformations
{
    using System;
    using System.Diagnostics;

    [CoordinateOperationMethod(CoordinateOperationMethod.CartesianGridOffsets)]
    [TopocentricTransformation(Forward = true, Reverse = true)]
    public sealed class CartesianGridOffsets : CoordinateOperationBase, ICoordinateOperation<TopocentricPoint, TopocentricPoint>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly CartesianGridOffsetsParameters parameters;

        public CartesianGridOffsets(CartesianGridOffsetsParameters parameters)
            : base(parameters, CoordinateOperationMethod.CartesianGridOffsets) => this.parameters = parameters;

        public TopocentricPoint ConvertForward(TopocentricPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            // Only the Easting and Northing of the offsets point are used, and any height it
            // carries is ignored.
            return new TopocentricPoint(point.Easting + this.parameters.Offsets.Easting, point.Northing + this.parameters.Offsets.Northing, point.Height, point.Epoch, point.ClassifyingParameters());
        }

        public TopocentricPoint ConvertReverse(TopocentricPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            return new TopocentricPoint(point.Easting - this.parameters.Offsets.Easting, point.Northing - this.parameters.Offsets.Northing, point.Height, point.Epoch, point.ClassifyingParameters());
        }
    }
}
