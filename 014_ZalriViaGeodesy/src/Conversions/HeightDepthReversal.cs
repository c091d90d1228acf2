/*
 * Reverses the meaning of the vertical coordinate without changing its number. For geographic
 * points it toggles whether the altitude is read as a depth, and for topocentric points it swaps a
 * Height third axis for Depth or back. Doing this twice gives back the input, so the reverse
 * conversions just call the forward ones.
 */
using System;
using System.Collections.Generic;

namespace ZalriVia.Geodesy.Conversions
{
    /// <summary>
    /// Represents a conversion between geographic points in which the ellipsoidal height and the equivalent topocentric vertical & depth axis are reversed.
    /// </summary>
    [CoordinateOperationMethod(CoordinateOperationMethod.HeightDepthReversal)]
    public sealed class HeightDepthReversal : CoordinateOperationBase, ICoordinateOperation<GeographicPoint, GeographicPoint>, ICoordinateOperation<TopocentricPoint, TopocentricPoint>
    {
        /// <summary>Initializes a new instance of the <see cref="HeightDepthReversal"/> class.</summary>
        public HeightDepthReversal() : base(new NoCoordinateOperationParameters(), CoordinateOperationMethod.HeightDepthReversal)
        {
        }

        /// <inheritdoc/>
        public GeographicPoint ConvertForward(GeographicPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));
            // Latitude, longitude, altitude, epoch and axis order are copied as they are, and only
            // the depth flag is inverted, so an altitude of 120 read as height becomes 120 read as
            // depth.
            return new GeographicPoint(point.Latitude, point.Longitude, point.Altitude, point.Epoch, point.LongitudeFirst, !point.AltitudeIsDepth);
        }

        /// <inheritdoc/>
        public TopocentricPoint ConvertForward(TopocentricPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));
            // The third axis is read below, so points with fewer than three axes are rejected.
            if (point.Axes.Count < 3)
                throw new NotSupportedException();
            // A third axis other than Height or Depth becomes Unknown rather than throwing.
            var axis = point.Axes[2] switch
            {
                TopocentricAxis.Height => TopocentricAxis.Depth,
                TopocentricAxis.Depth => TopocentricAxis.Height,
                _ => TopocentricAxis.Unknown
            };
            // The height value is kept, while the point's unit and first two axes are carried
            // over.
            return new TopocentricPoint(
                point.Easting,
                point.Northing,
                point.Height,
                point.Epoch,
                new TopocentricSystemParameters(point.Unit, new List<TopocentricAxis>
                {
                    point.Axes[0],
                    point.Axes[1],
                    axis
                }));
        }

        /// <inheritdoc/>
        public GeographicPoint ConvertReverse(GeographicPoint point) => ConvertForward(point);

        /// <inheritdoc/>
        public TopocentricPoint ConvertReverse(TopocentricPoint point) => ConvertForward(point);
    }
}
