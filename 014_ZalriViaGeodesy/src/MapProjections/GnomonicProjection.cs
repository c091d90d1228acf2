using System;
using db = System.Diagnostics.DebuggerBrowsableAttribute;
using de = System.Diagnostics.DebuggerBrowsableState;

namespace ZalriVia.Geodesy.MapProjections
{
    /// <summary>
    /// Provides the spherical Gnomonic map projection.
    /// </summary>
    [CoordinateOperationMethod(CoordinateOperationMethod.Gnomonic)]
    [CoordinateOperationEllipsoid]
    [MapProjection(MapProjectionSurface.Azimuthal, MapProjectionProperty.Other, Forward = true, Reverse = true)]
    public sealed class GnomonicProjection : MapProjectionBase, ICoordinateOperation<GeographicPoint, TopocentricPoint>, IMapProjection
    {
        [db(de.Never)]
        private readonly GnomonicProjectionParameters parameters;
        [db(de.Never)]
        private readonly Ellipsoid ellipsoid;

        /// <summary>
        /// Initializes a new instance of the <see cref="GnomonicProjection"/> class to the
        /// specified projection parameters and ellipsoid.
        /// </summary>
        /// <param name="projection">An <see cref="GnomonicProjectionParameters"/> structure used for initializing the underlying projection.</param>
        /// <param name="ellipsoid">An <see cref="EllipsoidParameters"/> structure used for initializing the underlying ellipsoid.</param>
        public GnomonicProjection(GnomonicProjectionParameters projection, EllipsoidParameters ellipsoid) :
            base(projection, ellipsoid, CoordinateOperationMethod.Gnomonic)
        {

            // Only a sphere is accepted, meaning an inverse flattening of positive infinity; any
            // ellipsoid is rejected before fields are set.
            if (!Double.IsPositiveInfinity(ellipsoid.InverseFlattening))
            {
                throw new ArithmeticException(SR.Format("GNO-ProjectionError1"));
            }


            this.parameters = projection;
            this.ellipsoid = new Ellipsoid(ellipsoid);
        }

        /// <summary>
        /// Performs the transformation of the source <see cref="GeographicPoint"/> coordinates onto the target <see cref="TopocentricPoint"/>
        /// using the <see cref="GnomonicProjection"/> provided.
        /// </summary>
        /// <param name="point">The source <see cref="GeographicPoint"/>, represented by its height with the Ellipsoid model provided to the constructor.</param>
        /// <returns>A <see cref="TopocentricPoint"/> that represents the projected <paramref name="point"/> using the <see cref="GnomonicProjection"/> provided.</returns>
        public TopocentricPoint ConvertForward(GeographicPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            // This is the cosine of the angular distance c from the origin, by the spherical law
            // of cosines.
            Double cosC = Math.Sin(this.parameters.NaturalOrigin.Latitude) * Math.Sin(point.Latitude) + Math.Cos(this.parameters.NaturalOrigin.Latitude)
                 * Math.Cos(point.Latitude) * Math.Cos(point.Longitude - this.parameters.NaturalOrigin.Longitude);

            // Computed before the check below; when cosC is 0 it becomes infinity, but the check
            // throws before it is used.
            Double k = 1 / cosC;

            // Points at or beyond 90° from the origin cannot be shown in a gnomonic view and are
            // rejected, including the horizon itself.
            if (cosC <= 0)
            {
                throw new ArithmeticException(SR.Format("GNO_ProjectionError3"));
            }

            // Scaled by the semi-major axis, which is the sphere radius because of the constructor
            // check.
            Double easting = this.ellipsoid.SemiMajorAxis * k * Math.Cos(point.Latitude) * Math.Sin(point.Longitude - this.parameters.NaturalOrigin.Longitude);

            Double northing = this.ellipsoid.SemiMajorAxis * k * (Math.Cos(this.parameters.NaturalOrigin.Latitude) * Math.Sin(point.Latitude) - Math.Sin(this.parameters.NaturalOrigin.Latitude)
                        * Math.Cos(point.Latitude) * Math.Cos(point.Longitude - this.parameters.NaturalOrigin.Longitude));

            easting = easting + this.parameters.Offset.Easting;
            northing = northing + this.parameters.Offset.Northing;

            TopocentricPoint topocentricPoint = new TopocentricPoint(easting, northing, point.Altitude, point.Epoch, this.SystemParameters);

            return topocentricPoint;
        }

        /// <summary>
        /// Performs the reverse transformation of the source <see cref="TopocentricPoint"/> coordinates 
        /// onto the target <see cref="GeographicPoint"/> using the <see cref="GnomonicProjection"/> provided.
        /// </summary>
        /// <param name="point">The source <see cref="TopocentricPoint"/>, projected using the <see cref="GnomonicProjection"/> provided.</param>
        /// <returns>A <see cref="GeographicPoint"/> that represents the geographic rendition of the <paramref name="point"/>,
        /// expressed with the Ellipsoid model provided to the constructor.</returns>
        public GeographicPoint ConvertReverse(TopocentricPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            Double x = point.Easting - this.parameters.Offset.Easting;
            Double y = point.Northing - this.parameters.Offset.Northing;
            // Rho is the planar distance from the false origin.
            Double rho = Math.Sqrt(Math.Pow(x, 2) + Math.Pow(y, 2));
            // The name cosC is misleading: the value is the angle c itself, atan(ρ/R), and is used
            // through Cos and Sin below.
            Double cosC = Math.Atan(rho / this.ellipsoid.SemiMajorAxis);
            GeographicPoint geographicPoint;

            // At the origin, rho is zero and the formulas below would divide by it, so the origin
            // is returned directly.
            if (rho == 0)
            {
                geographicPoint = new GeographicPoint(this.parameters.NaturalOrigin.Latitude, this.parameters.NaturalOrigin.Longitude, point.Height, point.Epoch);
            }

            else
            {
                Double latitude = Math.Asin(Math.Cos(cosC) * Math.Sin(this.parameters.NaturalOrigin.Latitude) + y * Math.Sin(cosC) * Math.Cos(this.parameters.NaturalOrigin.Latitude) / rho);
                // Atan2 keeps the correct quadrant of the longitude offset; the result is not
                // normalised to a range.
                Double longitude = this.parameters.NaturalOrigin.Longitude + Math.Atan2(x * Math.Sin(cosC), rho * Math.Cos(this.parameters.NaturalOrigin.Latitude) * Math.Cos(cosC) - y * Math.Sin(this.parameters.NaturalOrigin.Latitude) * Math.Sin(cosC));

                geographicPoint = new GeographicPoint(latitude, longitude, point.Height, point.Epoch);
            }

            return geographicPoint;
        }
    }
}
