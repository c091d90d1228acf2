/*
 * Shifts a geographic point along longitude by a fixed offset taken from
 * LongitudeRotationParameters. Forward adds the offset and reverse subtracts it, so the two undo
 * each other. Latitude, altitude and point metadata pass through unchanged.
 */
using System;
using System.Diagnostics;

namespace ZalriVia.Geodesy.GeographicTransformations
{
    [CoordinateOperationMethod(CoordinateOperationMethod.LongitudeRotation)]
    [GeographicTransformation(Forward = true, Reverse = true)]
    public sealed class LongitudeRotation : CoordinateOperationBase, ICoordinateOperation<GeographicPoint, GeographicPoint>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly LongitudeRotationParameters parameters;

        public LongitudeRotation(
            LongitudeRotationParameters parameters)
            : base(parameters, CoordinateOperationMethod.LongitudeRotation)
        {
            this.parameters = parameters;
        }

        public GeographicPoint ConvertForward(GeographicPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            // The sum is not wrapped into any longitude range, and the offset must be in the same
            // unit as Longitude because it is added as a plain number.
            var result = new GeographicPoint(
                       point.Latitude,
                       point.Longitude + this.parameters.LongitudeOffset(),
                       point.Altitude,
                       point.Epoch,
                       point.LongitudeFirst,
                       point.AltitudeIsDepth);

            return result;
        }

        public GeographicPoint ConvertReverse(GeographicPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            // Subtracts the same offset, so ConvertReverse(ConvertForward(p)) gives back p's
            // longitude up to floating-point rounding.
            var result = new GeographicPoint(
                       point.Latitude,
                       point.Longitude - this.parameters.LongitudeOffset(),
                       point.Altitude,
                       point.Epoch,
                       point.LongitudeFirst,
                       point.AltitudeIsDepth);

            return result;
        }
    }
}
