/*
 * Maps ellipsoidal latitude and longitude to oblique Mercator grid coordinates and back. The
 * constructor computes the readonly constants eta0, xi0, r, psi and f once, and both conversions
 * read them. Forward, the point goes to a conformal sphere, is turned into an oblique frame about
 * the projection centre, and becomes a complex Mercator value. A cubic correction with f is then
 * added, scaled by r and shifted by the false origin. Reverse inverts the cubic by iteration,
 * turns the frame back, and then iterates from the sphere to ellipsoidal latitude.
 */
namespace ZalriVia.Geodesy.MapProjections
{
    using System;
    using System.Diagnostics;
    using System.Numerics;

    /// <summary>
    /// Provides the Laborde Oblique Mercator projection which was developed by M. S. Laborde. Is used in
    /// Madagascar.
    /// </summary>
    [MapProjection(MapProjectionSurface.Conical, MapProjectionProperty.Conformal, Forward = true, Reverse = true)]
    [CoordinateOperationMethod(CoordinateOperationMethod.LabordeObliqueMercator)]
    [CoordinateOperationEllipsoid]
    public sealed class LabordeObliqueMercatorProjection : MapProjectionBase,
        ICoordinateOperation<GeographicPoint, TopocentricPoint>, IMapProjection
    {
        /// <summary>
        /// Kept so both conversions can read the centre longitude and the false easting and
        /// northing.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly LabordeObliqueMercatorProjectionParameters projection;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Ellipsoid ellipsoid;
        /// <summary>
        /// Scales longitude differences onto the conformal sphere; on a sphere, where e2 is 0, this
        /// gives 1.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double eta0;
        /// <summary>
        /// Latitude of the projection centre on the conformal sphere; with e2 = 0 and eta0 = 1 it
        /// equals the centre latitude.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double xi0;
        /// <summary>
        /// Sphere radius times the scale factor; with e2 = 0 it reduces to semi-major axis times
        /// scale factor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double r;
        /// <summary>
        /// Constant added to eta0 times the isometric latitude so that the centre maps exactly to
        /// xi0. For the centre, psiPrime reduces to ln tan(pi/4 + xi0/2), and the inverse step in
        /// ConvertForward gives back xi0.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double psi;
        /// <summary>
        /// Coefficient of the cubic correction. An azimuth of 0 gives (0, 0), so no correction is
        /// applied. An azimuth of pi/4 gives (1/12, 1/12).
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Complex f;

        /// <summary>
        /// Initializes a new instance of the <see cref="LabordeObliqueMercatorProjection"/> class.
        /// </summary>
        /// <param name="projection">
        /// The parameters of the map projection.
        /// </param>
        /// <param name="ellipsoid">
        /// The parameters of the ellipsoid is used by a geographic coordinate reference system.
        /// </param>
        public LabordeObliqueMercatorProjection(
            LabordeObliqueMercatorProjectionParameters projection,
            EllipsoidParameters ellipsoid)
            : base(projection, ellipsoid, CoordinateOperationMethod.LabordeObliqueMercator)
        {
            this.ellipsoid = new Ellipsoid(ellipsoid);
            this.projection = projection;

            var e2 = this.ellipsoid.EccentricitySquared;

            this.eta0 =
                Math.Sqrt(1 + ((e2 * Math.Pow(Math.Cos(projection.ProjectionCenter().Latitude), 4)) / (1 - e2)));

            this.xi0 = Math.Asin(Math.Sin(projection.ProjectionCenter().Latitude) / this.eta0);

            this.r = (this.ellipsoid.SemiMajorAxis * projection.ScaleFactor() *
                    Math.Sqrt(1 - e2)) / (1 - (e2 * Math.Pow(Math.Sin(projection.ProjectionCenter().Latitude), 2)));

            this.psi = Math.Log(Math.Tan((Math.PI * 0.25) + (this.xi0 * 0.5)))
                     - (this.eta0 * Math.Log(
                         Math.Tan((Math.PI * 0.25) + (projection.ProjectionCenter().Latitude * 0.5)) *
                         Math.Pow(
                             (1 - (this.ellipsoid.Eccentricity * Math.Sin(projection.ProjectionCenter().Latitude))) /
                             (1 + (this.ellipsoid.Eccentricity * Math.Sin(projection.ProjectionCenter().Latitude))),
                             0.5d * this.ellipsoid.Eccentricity)));

            this.f = new Complex((1 - Math.Cos(2 * projection.AzimuthInitialLine())) / 12, Math.Sin(2 * projection.AzimuthInitialLine()) / 12);
        }

        /// <summary>
        /// Projects geographic coordinates to topocentric coordinates.
        /// </summary>
        /// <param name="point">
        /// The coordinates of the point on ellipsoid.
        /// </param>
        /// <returns>
        /// A topocentric point.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="point"/> is <c>null</c>.
        /// </exception>
        public TopocentricPoint ConvertForward(GeographicPoint point)
        {
            // Rejects null before any member of the point is read.
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            // The difference is scaled but not wrapped into plus or minus pi.
            var lon = this.eta0 * (point.Longitude - this.projection.ProjectionCenter().Longitude);

            // Isometric latitude of the point on the ellipsoid, shifted by psi so it becomes the
            // isometric latitude on the sphere.
            var psiPrime = this.psi +
                (this.eta0 * Math.Log(
                    Math.Tan((Math.PI * 0.25) + (point.Latitude * 0.5)) *
                    Math.Pow(
                        (1 - (this.ellipsoid.Eccentricity * Math.Sin(point.Latitude))) /
                        (1 + (this.ellipsoid.Eccentricity * Math.Sin(point.Latitude))),
                        0.5 * this.ellipsoid.Eccentricity)));

            // Turns the isometric value back into a latitude, here on the sphere.
            var lat = (2d * Math.Atan(Math.Pow(Math.E, psiPrime))) - (Math.PI * 0.5);

            // These three terms are the rotated position of the point in a frame tilted by xi0
            // about the centre meridian.
            var sinLatPrime =
                (Math.Cos(lat) * Math.Cos(lon) * Math.Cos(this.xi0)) +
                (Math.Sin(lat) * Math.Sin(this.xi0));

            var cosLatPrime_sinLonPrime =
                (Math.Cos(lat) * Math.Cos(lon) * Math.Sin(this.xi0)) -
                (Math.Sin(lat) * Math.Cos(this.xi0));

            var cosLatPrime_cosLonPrime = Math.Cos(lat) * Math.Sin(lon);

            var insqrt = Math.Sqrt(Math.Pow(sinLatPrime, 2) + Math.Pow(cosLatPrime_sinLonPrime, 2));

            double lonPrime, latPrime;
            // Both terms are 0 only at a pole of the rotated frame, where the half-angle division
            // would be 0 over 0. The sign of the third term then picks plus or minus pi/2.
            if (insqrt != 0)
            {
                // The half-angle form 2 atan(y / (x + r)) gives the full-circle angle without
                // atan2.
                lonPrime =
                    2 * Math.Atan(cosLatPrime_sinLonPrime / (sinLatPrime + insqrt));
                latPrime =
                    Math.Atan(cosLatPrime_cosLonPrime / insqrt);
            }
            else
            {
                lonPrime = 0;
                latPrime = Math.Sign(cosLatPrime_cosLonPrime) * Math.PI * 0.5d;
            }

            // Real part is the negated rotated longitude; imaginary part is the Mercator ordinate
            // of the rotated latitude.
            var complex = new Complex(
                -lonPrime,
                Math.Log(Math.Tan((Math.PI * 0.25d) + (0.5d * latPrime))));
            // Easting comes from the imaginary part and northing from the real part, each after
            // adding the cubic term and scaling by r.
            var iomega = this.projection.Offset().Easting + (this.r * (complex + (this.f * Complex.Pow(complex, 3)))).Imaginary;
            var iphi = this.projection.Offset().Northing + (this.r * (complex + (this.f * Complex.Pow(complex, 3)))).Real;

            return new TopocentricPoint(
                iomega,
                iphi,
                point.Altitude,
                point.Epoch,
                SystemParameters);
        }

        /// <summary>
        /// Unprojects topocentric coordinates to geographic coordinates.
        /// </summary>
        /// <param name="point">
        /// An object of type <see cref="TopocentricPoint"/> containing the projected coordinates.
        /// </param>
        /// <returns>
        /// A geographic point object.
        /// </returns>
        /// <exception cref="ArgumentNullException">
        /// <paramref name="point"/> is <c>null</c>.
        /// </exception>
        public GeographicPoint ConvertReverse(TopocentricPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            // Undoes the false origin and r, with northing as the real part and easting as the
            // imaginary part, matching ConvertForward.
            var c = new Complex(
                    (point.Northing - this.projection.Offset().Northing) / this.r,
                    (point.Easting - this.projection.Offset().Easting) / this.r);

            var xi = c / (c + (this.f * Complex.Pow(c, 3)));

            for (int i = 0; i < 20; ++i)
            {
                // Newton step for z + f z^3 = c: z minus (z + f z^3 - c) / (1 + 3 f z^2), which
                // simplifies to this quotient.
                xi = (c + (2d * this.f * Complex.Pow(xi, 3))) / ((3 * this.f * Complex.Pow(xi, 2)) + 1);

                // Only the real part of the residual is tested. After 20 steps the last value is
                // kept even if it is not below the limit.
                if (Math.Abs((c - (xi + (this.f * Complex.Pow(xi, 3)))).Real) < 1e-11)
                {
                    break;
                }
            }

            // Inverse of the complex value built in ConvertForward: negated real part, and the
            // Mercator ordinate turned back into a latitude.
            var omegaPrime = -xi.Real;
            var phiPrime = (2d * Math.Atan(Math.Pow(Math.E, xi.Imaginary))) - (Math.PI * 0.5);

            // Rotates the point back by xi0 from the oblique frame into the sphere's frame.
            var sinLat =
                (Math.Cos(phiPrime) * Math.Cos(omegaPrime) * Math.Cos(this.xi0)) +
                (Math.Cos(phiPrime) * Math.Sin(omegaPrime) * Math.Sin(this.xi0));

            var sinLatDividedByCosLat_1 = Math.Sin(phiPrime);

            var sinLatDividedByCosLat_2 =
                (Math.Cos(phiPrime) * Math.Cos(omegaPrime) * Math.Sin(this.xi0)) -
                (Math.Cos(phiPrime) * Math.Sin(omegaPrime) * Math.Cos(this.xi0));

            var insqrt = Math.Sqrt(Math.Pow(sinLat, 2) + Math.Pow(sinLatDividedByCosLat_1, 2));

            double lat;
            double lon;
            // Same pole guard as in ConvertForward, for when the half-angle division would be 0
            // over 0.
            if (insqrt != 0)
            {
                lon = 2d * Math.Atan(sinLatDividedByCosLat_1 / (sinLat + insqrt));
                lat = Math.Atan(sinLatDividedByCosLat_2 / insqrt);
            }
            else
            {
                lon = 0;
                lat = Math.Sign(sinLatDividedByCosLat_2) * Math.PI * 0.5d;
            }

            // Undoes the eta0 scaling of the longitude difference.
            var longitude = this.projection.ProjectionCenter().Longitude + (lon / this.eta0);
            // Takes the isometric latitude on the sphere, removes psi and divides by eta0 to get
            // the ellipsoidal isometric latitude.
            var isometricLatitude = (Math.Log(Math.Tan((Math.PI * 0.25) + (lat * 0.5))) - this.psi) / this.eta0;
            // Spherical starting value for the fixed-point iteration below.
            var lprev = (2 * Math.Atan(Math.Pow(Math.E, isometricLatitude))) - (Math.PI * 0.5);
            double lcur;
            // Each pass puts the latest latitude into the eccentricity factor. The loop stops when
            // the change falls under 1e-11 radians, or after 100 passes.
            for (int i = 0; i < 100; ++i)
            {
                lcur =
                    (2 * Math.Atan(Math.Pow(
                        (1 + (this.ellipsoid.Eccentricity * Math.Sin(lprev))) /
                        (1 - (this.ellipsoid.Eccentricity * Math.Sin(lprev))),
                        this.ellipsoid.Eccentricity * 0.5d) *
                    Math.Pow(Math.E, isometricLatitude))) -
                    (Math.PI * 0.5);

                if (Math.Abs(lcur - lprev) < 1e-11)
                {
                    lprev = lcur;
                    break;
                }

                lprev = lcur;
            }

            // lprev holds the last computed latitude whether the loop broke early or ran to its
            // end. The height is passed on unchanged.
            return new GeographicPoint((Angle)lprev, (Angle)longitude, (Length)point.Height, point.Epoch);
        }
    }
}
