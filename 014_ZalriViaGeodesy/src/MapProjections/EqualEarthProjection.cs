/*
 * Converts between geographic coordinates and easting/northing with the Equal Earth polynomials,
 * working on the authalic latitude and the ellipsoid's authalic radius. ConvertForward maps the
 * authalic latitude to a parametric angle theta and evaluates polynomials in theta. ConvertReverse
 * recovers theta from the northing by Newton iteration, then undoes the angle mapping and the
 * easting formula. The polynomial in the easting denominator is the derivative of the northing
 * polynomial, and the reverse iteration divides by it.
 */
using System;

namespace ZalriVia.Geodesy.MapProjections
{
    /// <summary>
    /// Represents the conversion to and from a geographic point using the Equal Earth map projection method for one ellipsoid.
    /// </summary>
    [CoordinateOperationMethod(CoordinateOperationMethod.EqualEarth)]
    [CoordinateOperationEllipsoid]
    [MapProjection(MapProjectionSurface.Pseudocylindrical, MapProjectionProperty.EqualArea, Forward = true, Reverse = true)]
    public sealed class EqualEarthProjection : MapProjectionBase,
        ICoordinateOperation<GeographicPoint, TopocentricPoint>,
        IMapProjection
    {
        private readonly EqualEarthProjectionParameters projection;
        private readonly Ellipsoid ellipsoid;

        /// <summary>
        /// Initializes a new instance of the <see cref="EqualEarthProjection"/> class.
        /// </summary>
        /// <param name="projection">The map projection parameters.</param>
        /// <param name="ellipsoid">The ellipsoid parameters.</param>
        public EqualEarthProjection(EqualEarthProjectionParameters projection, EllipsoidParameters ellipsoid) : base(projection, ellipsoid, CoordinateOperationMethod.EqualEarth)
        {
            this.projection = projection;
            this.ellipsoid = new Ellipsoid(ellipsoid);
        }

        /// <inheritdoc />
        public TopocentricPoint ConvertForward(GeographicPoint point)
        {
            if (point is null)
            {
                throw new System.ArgumentNullException("point");
            }

            double auxiliaryLatitude = this.ellipsoid.GetAuthalicLatitude(point.Latitude);
            // Theta keeps the sign of the authalic latitude, so points south of the equator get
            // northings below the false northing.
            double theta = System.Math.Asin(System.Math.Sin(auxiliaryLatitude) * 1.7320508075688772 * 0.5);

            // Easting is linear in the longitude difference, so a point on the origin longitude
            // gets exactly the false easting.
            double easting = this.projection.Offset.Easting + this.ellipsoid.AuthalicRadius * 2 * (point.Longitude - this.projection.LongitudeOfNaturalOrigin) * System.Math.Cos(theta) / (1.7320508075688772 * (1.340264 - 0.243318 * System.Math.Pow(theta, 2) + System.Math.Pow(theta, 6) * (0.006251 + 0.034164 * System.Math.Pow(theta, 2))));
            double northing = this.projection.Offset.Northing + this.ellipsoid.AuthalicRadius * theta * (1.340264 - 0.081106 * System.Math.Pow(theta, 2) + System.Math.Pow(theta, 6) * (0.000893 + 0.003796 * System.Math.Pow(theta, 2)));

            return new TopocentricPoint(easting, northing, point.Altitude, point.Epoch, this.SystemParameters);
        }

        /// <inheritdoc />
        public GeographicPoint ConvertReverse(TopocentricPoint point)
        {
            if (point is null)
            {
                throw new System.ArgumentNullException("point");
            }

            // The starting guess is the scaled north distance itself, ignoring the polynomial
            // coefficients. Example: a northing equal to the false northing gives 0, the first
            // step is 0, and the loop exits at once.
            double theta = (point.Northing - this.projection.Offset.Northing) / this.ellipsoid.AuthalicRadius;

            // At most 12 Newton steps. If the step never drops below the tolerance, the last theta
            // is used and no error is raised.
            for (int i = 0; i < 12; i++)
            {
                double c = (theta * (1.340264 - 0.081106 * System.Math.Pow(theta, 2) + System.Math.Pow(theta, 6) * (0.000893 + 0.003796 * System.Math.Pow(theta, 2))) - (point.Northing - this.projection.Offset.Northing) / this.ellipsoid.AuthalicRadius) / (1.340264 - 0.243318 * System.Math.Pow(theta, 2) + System.Math.Pow(theta, 6) * (0.006251 + 0.034164 * System.Math.Pow(theta, 2)));
                theta -= c;

                if (System.Math.Abs(c) < 1e-11)
                {
                    break;
                }
            }

            // Inverts the forward mapping from authalic latitude to theta.
            double p = System.Math.Asin(2 * System.Math.Sin(theta) / 1.7320508075688772);
            double finalLatitude = this.ellipsoid.GetLatitudeFromAuthalicLatitude(p);
            // Solves the forward easting formula for the longitude difference using the converged
            // theta, dividing by the authalic radius and the cosine of theta.
            double finalLongitude = this.projection.LongitudeOfNaturalOrigin + 1.7320508075688772 * (point.Easting - this.projection.Offset.Easting) * (1.340264 - 0.243318 * System.Math.Pow(theta, 2) + System.Math.Pow(theta, 6) * (0.006251 + 0.034164 * System.Math.Pow(theta, 2))) / (2 * this.ellipsoid.AuthalicRadius * System.Math.Cos(theta));

            return new GeographicPoint(finalLatitude, finalLongitude, point.Height, point.Epoch);
        }
    }
}
