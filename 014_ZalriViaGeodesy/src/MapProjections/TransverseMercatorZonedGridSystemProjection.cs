/*
 * Projects geographic points onto a transverse Mercator grid that is split into longitude zones,
 * and converts grid points back. Each public method first derives a zone number and that zone's
 * central meridian from the stored zone parameters. It then builds a fresh
 * TransverseMercatorProjection centred on that meridian, using the shared origin latitude, scale
 * factor, offset and ellipsoid, and hands the actual computation to it. The forward result carries
 * the zone number in the millions of metres of the easting, and the reverse reads it back from
 * there. Within this class the only mutable field is the algorithm choice.
 */
using System;
using System.Diagnostics;

namespace ZalriVia.Geodesy.MapProjections
{
    [MapProjection(MapProjectionSurface.Cylindrical, MapProjectionProperty.Conformal, Forward = true, Reverse = true, GridConvergence = true, ScaleFactor = true)]
    [CoordinateOperationEllipsoid]
    [CoordinateOperationMethod(CoordinateOperationMethod.TransverseMercatorZonedGridSystem)]
    public sealed class TransverseMercatorZonedGridSystemProjection :
        MapProjectionBase,
        ICoordinateOperation<GeographicPoint, TopocentricPoint>,
        IMapProjection
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TransverseMercatorZonedGridSystemProjectionParameters projection;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Ellipsoid ellipsoid;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TransverseMercatorProjectionAlgorithm algorithm = TransverseMercatorProjectionAlgorithm.Jhs;

        public TransverseMercatorZonedGridSystemProjection(
            TransverseMercatorZonedGridSystemProjectionParameters projection,
            EllipsoidParameters ellipsoid)
            : base(projection, ellipsoid, CoordinateOperationMethod.TransverseMercatorZonedGridSystem)
        {
            this.projection = projection;
            // The ellipsoid is kept as an Ellipsoid, and each method rebuilds EllipsoidParameters
            // from its semi-major axis, inverse flattening and name.
            this.ellipsoid = new Ellipsoid(ellipsoid);
        }

        public TransverseMercatorProjectionAlgorithm Algorithm
        {
            get => algorithm;
            // Only the Jhs and Snyder algorithms are accepted; any other value throws and leaves the
            // current algorithm unchanged.
            set
            {
                switch (value)
                {
                    case TransverseMercatorProjectionAlgorithm.Jhs:
                    case TransverseMercatorProjectionAlgorithm.Snyder:
                        break;
                    default:
                        throw new ArgumentException(SR.ArgumentException_InvalidProjectionAlgorithm);
                }

                algorithm = value;
            }
        }

        public TopocentricPoint ConvertForward(GeographicPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            // The zone number is the floored count of zone widths east of the initial longitude,
            // shifted by one zone so zone numbering starts at one. Example: with initial longitude
            // 0 and width 6 degrees, a point at 10 degrees gives floor(16/6) = 2.
            var i = Math.Floor((point.Longitude + projection.InitialLongitude + projection.ZoneWidth) / projection.ZoneWidth);
            // Central meridian of zone i, half a zone back from its eastern edge; with the numbers
            // above, 2*6 - 3 = 9 degrees.
            var k = i * projection.ZoneWidth - (projection.InitialLongitude + 0.5 * projection.ZoneWidth);

            // A new projection is built on every call and nothing is cached, so each conversion
            // pays the construction cost. The central meridian k is passed in radians, so the zone
            // parameters are taken to be in radians too.
            var tmProjection = new TransverseMercatorProjection(
                new TransverseMercatorProjectionParameters(
                    new GeographicPoint(projection.LatitudeOfNaturalOrigin, k, AngleUnit.Radian),
                    projection.ScaleFactorAtNaturalOrigin,
                    projection.Offset),
                new EllipsoidParameters(
                    ellipsoid.SemiMajorAxis,
                    ellipsoid.InverseFlattening,
                    ellipsoid.Name))
            {
                SystemParameters = SystemParameters,
                Algorithm = algorithm
            };

            var p = tmProjection.ConvertForward(point);
            // Puts the zone number in front of the zone-local coordinates as whole millions of
            // metres on the easting. For example, zone 2 with a local easting of 500000 gives
            // 2500000, while northing and height are unchanged.
            var result = new TopocentricPoint(i * 1.0E6, 0.0, 0.0, LengthUnit.Meter) + p;
            return result;
        }

        public GeographicPoint ConvertReverse(TopocentricPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            var i = Math.Floor(point.Easting * 1E-6);
            point = new TopocentricPoint(point.Easting - i * 1E6, point.Northing, point.Height);
            // Uses the same central-meridian formula as the forward direction, so the reverse
            // works about the meridian the forward used for that zone.
            var k = i * projection.ZoneWidth - (projection.InitialLongitude + 0.5 * projection.ZoneWidth);

            var tmProjection = new TransverseMercatorProjection(
                new TransverseMercatorProjectionParameters(
                    new GeographicPoint(projection.LatitudeOfNaturalOrigin, k, AngleUnit.Radian),
                    projection.ScaleFactorAtNaturalOrigin,
                    projection.Offset),
                new EllipsoidParameters(
                    ellipsoid.SemiMajorAxis,
                    ellipsoid.InverseFlattening,
                    ellipsoid.Name))
            {
                Algorithm = algorithm
            };

            var result = tmProjection.ConvertReverse(point);
            return result;
        }

        public override double GetScaleFactor(GeographicPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            // Chooses the zone exactly as ConvertForward does, so the scale factor is taken
            // relative to the same central meridian that point would be projected with.
            var i = Math.Floor((point.Longitude + projection.InitialLongitude + projection.ZoneWidth) / projection.ZoneWidth);
            var k = i * projection.ZoneWidth - (projection.InitialLongitude + 0.5 * projection.ZoneWidth);

            var tmProjection = new TransverseMercatorProjection(
                new TransverseMercatorProjectionParameters(
                    new GeographicPoint(projection.LatitudeOfNaturalOrigin, k, AngleUnit.Radian),
                    projection.ScaleFactorAtNaturalOrigin,
                    projection.Offset),
                new EllipsoidParameters(
                    ellipsoid.SemiMajorAxis,
                    ellipsoid.InverseFlattening,
                    ellipsoid.Name));

            var result = tmProjection.GetScaleFactor(point);
            return result;
        }

        public override double GetGridConvergence(GeographicPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            // Convergence is measured against the central meridian of the point's own zone, so it
            // changes sign across that meridian and jumps at zone edges.
            var i = Math.Floor((point.Longitude + projection.InitialLongitude + projection.ZoneWidth) / projection.ZoneWidth);
            var k = i * projection.ZoneWidth - (projection.InitialLongitude + 0.5 * projection.ZoneWidth);

            var tmProjection = new TransverseMercatorProjection(
                new TransverseMercatorProjectionParameters(
                    new GeographicPoint(projection.LatitudeOfNaturalOrigin, k, AngleUnit.Radian),
                    projection.ScaleFactorAtNaturalOrigin,
                    projection.Offset),
                new EllipsoidParameters(
                    ellipsoid.SemiMajorAxis,
                    ellipsoid.InverseFlattening,
                    ellipsoid.Name));

            var result = tmProjection.GetGridConvergence(point);
            return result;
        }
    }
}
