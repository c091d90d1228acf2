using System;

namespace ZalriVia.Geodesy.Conversions
{
    /// <summary>
    /// Performs conversions of three-dimensional geographic coordinates to two-dimensional geographic coordinates.
    /// </summary>
    [CoordinateOperationMethod(CoordinateOperationMethod.Geographic3DTo2DConversion)]
    public sealed class Geographic3DTo2DConversion : CoordinateOperationBase, ICoordinateOperation<GeographicPoint, GeographicPoint>
    {
        /// <summary>Initializes a new instance of the <see cref="Geographic3DTo2DConversion"/> class.</summary>
        public Geographic3DTo2DConversion() : base(new NoCoordinateOperationParameters(), CoordinateOperationMethod.Geographic3DTo2DConversion)
        {
        }

        /// <summary>
        /// Conducts a forward conversion.
        /// </summary>
        public GeographicPoint ConvertForward(GeographicPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            // NaN marks a height that is missing rather than zero. GeographicGeocentricConversions
            // treats a NaN height as zero.
            return new GeographicPoint(point.Latitude, point.Longitude, double.NaN, point.Epoch, point.LongitudeFirst, point.AltitudeIsDepth);
        }

        /// <summary>
        /// Conducts a reverse conversion.
        /// </summary>
        public GeographicPoint ConvertReverse(GeographicPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            // A 2D point gains a height of zero on the ellipsoid, so a forward and then reverse
            // conversion loses the original height.
            return new GeographicPoint(point.Latitude, point.Longitude, 0, point.Epoch, point.LongitudeFirst, point.AltitudeIsDepth);
        }
    }
}
