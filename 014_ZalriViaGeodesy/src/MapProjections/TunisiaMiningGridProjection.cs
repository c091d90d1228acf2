/*
 * Converts between geographic coordinates and a mining grid by linear scaling. Angle differences
 * from the origin are taken in grads and divided by fixed factors. The forward direction rounds
 * the grid values to whole thousands, and the reverse applies the same factors by multiplication.
 * No ellipsoid is involved.
 */
using System;
using System.Diagnostics;

namespace ZalriVia.Geodesy.MapProjections
{
    [MapProjection(MapProjectionSurface.Cylindrical, MapProjectionProperty.Equidistant, Forward = true, Reverse = true)]
    [CoordinateOperationMethod(CoordinateOperationMethod.TunisiaMiningGrid)]
    public sealed class TunisiaMiningGridProjection :
       MapProjectionBase,
       ICoordinateOperation<GeographicPoint, TopocentricPoint>,
       IMapProjection
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TunisiaMiningGridProjectionParameters projection;

        public TunisiaMiningGridProjection(TunisiaMiningGridProjectionParameters projection)
            : base(projection, default, CoordinateOperationMethod.TunisiaMiningGrid)
        {
            this.projection = projection;
        }


        public TopocentricPoint ConvertForward(GeographicPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            // The northing divisor depends on whether the latitude in grads is above 36.5964;
            // latitudes at or below that use 0.01002.
            var a = Angle.FromRadian(point.Latitude, AngleUnit.Grad) > 36.5964 ? 0.010015 : 0.01002;
            var x = projection.FalseOrigin.Easting + Angle.FromRadian(point.Longitude - projection.Origin.Longitude, AngleUnit.Grad) * 1000 / 0.012185;
            var y = projection.FalseOrigin.Northing + Angle.FromRadian(point.Latitude - projection.Origin.Latitude, AngleUnit.Grad) * 1000 / a;

            // Rounds each coordinate to the nearest 1000 using Math.Round's default
            // midpoint-to-even rule, so 512500 becomes 512000 and 513500 becomes 514000.
            var result = new TopocentricPoint(
                Math.Round(x * 0.001) * 1000,
                Math.Round(y * 0.001) * 1000,
                point.Altitude,
                point.Epoch,
                SystemParameters);

            return result;
        }


        public GeographicPoint ConvertReverse(TopocentricPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            // The reverse picks the factor by comparing the northing with the false-origin
            // northing, not by a latitude threshold.
            var a = point.Northing > projection.FalseOrigin.Northing ? 0.010015 : 0.01002;
            // Here x holds the latitude and y the longitude, both in grads, before they are
            // converted back to radians for the result.
            var x = Angle.FromRadian(projection.Origin.Latitude, AngleUnit.Grad) + (point.Northing - projection.FalseOrigin.Northing) * a * 0.001;
            var y = Angle.FromRadian(projection.Origin.Longitude, AngleUnit.Grad) + (point.Easting - projection.FalseOrigin.Easting) * 0.012185 * 0.001;

            var result = new GeographicPoint(
            Angle.ToRadian(x, AngleUnit.Grad),
            Angle.ToRadian(y, AngleUnit.Grad),
            point.Height,
            point.Epoch);

            return result;
        }
    }
}
