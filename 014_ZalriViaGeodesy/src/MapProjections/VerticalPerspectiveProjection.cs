/*
 * Projects geographic points as seen from a viewpoint above a topocentric origin, with an
 * orthographic variant. Points are first turned into local east, north and up coordinates about
 * the origin. The horizontal pair is then either kept unchanged (orthographic case) or scaled
 * toward the viewpoint by its height. Only the forward direction is supported.
 */
using System;
using System.Diagnostics;

namespace ZalriVia.Geodesy.MapProjections
{
    [MapProjection(MapProjectionSurface.Azimuthal, MapProjectionProperty.Other, Forward = true, Reverse = false)]
    [CoordinateOperationEllipsoid]
    [CoordinateOperationMethod(CoordinateOperationMethod.VerticalPerspective)]
    [CoordinateOperationMethod(CoordinateOperationMethod.VerticalPerspectiveOrthographicCase)]
    public sealed class VerticalPerspectiveProjection :
       MapProjectionBase,
       ICoordinateOperation<GeographicPoint, TopocentricPoint>,
       IMapProjection
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly VerticalPerspectiveProjectionParameters projection;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Conversions.GeographicTopocentricConversions conversion;

        public VerticalPerspectiveProjection(
            VerticalPerspectiveProjectionParameters projection,
            EllipsoidParameters ellipsoid)
            : base(projection, ellipsoid, projection.GetOperationMethod())
        {
            this.projection = projection;
            // The topocentric conversion uses the origin taken from the parameters and the same
            // ellipsoid as the base.
            conversion = new Conversions.GeographicTopocentricConversions(
                new Conversions.GeographicTopocentricConversionsParameters(projection.GetTopocentricOrigin()),
                ellipsoid);
        }

        public TopocentricPoint ConvertForward(GeographicPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            // Yields local coordinates about the origin, with z measured along the origin's
            // vertical.
            var (x, y, z) = conversion.ConvertForward(point);
            TopocentricPoint result;

            if (Method == CoordinateOperationMethod.VerticalPerspectiveOrthographicCase)
            {
                // Orthographic case: a parallel view that keeps x and y as they are.
                result = new TopocentricPoint(x, y, point.Altitude, point.Epoch, SystemParameters);
            }
            else
            {
                // Scales by H/(H - z), where H is the viewpoint height. For example, with H =
                // 1000000 and z = -100000 the factor is 1000000/1100000, about 0.909. A point with
                // z equal to H divides by zero.
                x = x * projection.GetViewpointHeight() / (projection.GetViewpointHeight() - z);
                y = y * projection.GetViewpointHeight() / (projection.GetViewpointHeight() - z);

                result = new TopocentricPoint(x, y, point.Altitude, point.Epoch, SystemParameters);
            }

            return result;
        }

        /// <summary>
        /// No inverse exists here, so this throws NotSupportedException carrying the projection
        /// name.
        /// </summary>
        public GeographicPoint ConvertReverse(TopocentricPoint point) => throw new NotSupportedException(Name);
    }
}
