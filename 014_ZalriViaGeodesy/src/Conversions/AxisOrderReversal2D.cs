using System;

namespace ZalriVia.Geodesy.Conversions
{
    /// <summary>
    /// Performs conversions of two-dimensional coordinates between different axis orders.
    /// </summary>
    [CoordinateOperationMethod(CoordinateOperationMethod.AxisOrderReversal2D)]
    public sealed class AxisOrderReversal2D : CoordinateOperationBase, ICoordinateOperation<GeographicPoint, GeographicPoint>, ICoordinateOperation<TopocentricPoint, TopocentricPoint>
    {
        /// <summary>Initializes a new instance of the <see cref="AxisOrderReversal2D"/> class.</summary>
        public AxisOrderReversal2D() : base(new NoCoordinateOperationParameters(), CoordinateOperationMethod.AxisOrderReversal2D)
        {
        }

        /// <summary>
        /// Conducts a forward conversion.
        /// </summary>
        public TopocentricPoint ConvertForward(TopocentricPoint point)
        {
            // Both conversions are their own inverse, so the reverse methods simply call the
            // forward ones.
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            // The coordinate values keep their order and only the first two axis labels are
            // swapped, so a point reads the same in the new axis order. The third axis stays in
            // place.
            return new TopocentricPoint(point.Easting, point.Northing, point.Height, point.Epoch, new TopocentricSystemParameters(point.Unit, new System.Collections.Generic.List<TopocentricAxis> { point.Axes[1], point.Axes[0], point.Axes[2] }));
        }

        /// <summary>
        /// Conducts a reverse conversion.
        /// </summary>
        public TopocentricPoint ConvertReverse(TopocentricPoint point) => ConvertForward(point);

        /// <summary>
        /// Conducts a forward conversion.
        /// </summary>
        public GeographicPoint ConvertForward(GeographicPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            // Only the axis-order flag is flipped. Latitude and longitude are passed in their own
            // slots, so the stored values never move.
            return new GeographicPoint(point.Latitude, point.Longitude, point.Altitude, point.Epoch, !point.LongitudeFirst, point.AltitudeIsDepth);
        }

        /// <summary>
        /// Conducts a reverse conversion.
        /// </summary>
        public GeographicPoint ConvertReverse(GeographicPoint point) => ConvertForward(point);
    }
}
