using System;

namespace ZalriVia.Geodesy.MapProjections
{
    /// <summary>
    /// Representation of a Bulgarian Conic Conformal (1 SP) map projection.
    /// </summary>
    [MapProjection(MapProjectionSurface.Conical, MapProjectionProperty.Conformal, Forward = true, Reverse = true)]
    [CoordinateOperationEllipsoid]
    [CoordinateOperationMethod(CoordinateOperationMethod.BulgarianConicConformal)]
    public sealed class BulgarianConicConformalProjection : MapProjectionBase, ICoordinateOperation<GeographicPoint, TopocentricPoint>, IMapProjection
    {
        // Origin (latitude, longitude, northing, easting)
        private readonly double _phi0, _lambda0, _northing0, _easting0;

        // Forward geographic correction (h, i, j, k, c, d, e, f)
        private readonly double _h, _i, _j, _k, _c, _d, _e, _f;

        // Forward northing series (g, g1, g2, g3, g4, g5, h1, h2, h3, h4, h5)
        private readonly double _g, _g1, _g2, _g3, _g4, _g5, _h1, _h2, _h3, _h4, _h5;

        // Forward easting series (j1, j2, j3, j4, j5, j6, j7, j8)
        private readonly double _j1, _j2, _j3, _j4, _j5, _j6, _j7, _j8;

        // Reverse latitude series (l, m, n, o, p, q, r, s, t, u, v)
        private readonly double _l, _m, _n, _o, _p, _q, _r, _s, _t, _u, _v;

        // Reverse longitude series (w, x1, y1, z1, a2, b2, c2, d2, e2)
        private readonly double _w, _x1, _y1, _z1, _a2, _b2, _c2, _d2, _e2;

        // Convergence value to use for reverse operation
        private readonly double _eps = Angle.ToRadian(0.0001, AngleUnit.ArcSecond);

        /// <summary>
        /// Initializes a new instance of the <see cref="BulgarianConicConformalProjection"/> class.
        /// </summary>
        /// <param name="projection">The parameters of the projection.</param>
        /// <param name="ellipsoid">The parameters of the ellipsoid of the geographic coordinate reference system.</param>
        public BulgarianConicConformalProjection(BulgarianConicConformalProjectionParameters projection, EllipsoidParameters ellipsoid)
            : base(projection, ellipsoid, CoordinateOperationMethod.BulgarianConicConformal)
        {
            // Projection latitude of origin
            _phi0 = projection.OriginGeographicPoint.Latitude;
            // All series coefficients below are evaluated at the origin latitude, so the
            // expansions only hold near the origin; accuracy falls as the distance from it grows.
            double phit = _phi0;

            // Projection longitude of origin
            _lambda0 = projection.OriginGeographicPoint.Longitude;

            // Scale factor on the initial line of the projection
            var sfeofil = projection.ScaleFactor;

            // Natural origin northing
            _northing0 = projection.TopocentricPointOfNaturalOrigin.Northing;

            // Natural origin easting
            _easting0 = projection.TopocentricPointOfNaturalOrigin.Easting;

            Ellipsoid ellipsoid1 = new Ellipsoid(ellipsoid);

            // Prime vertical radius of curvature at the origin, a / sqrt(1 - e² sin²φ0); every
            // northing and easting coefficient scales with it.
            double radius = ellipsoid1.SemiMajorAxis * Math.Pow(1 - ellipsoid1.EccentricitySquared * Math.Pow(Math.Sin(phit), 2), -0.5);
            // Second eccentricity squared times cos²φ0; the powers taken of it below form the
            // higher-order ellipsoid terms of the series.
            double eta2 = ellipsoid1.SecondEccentricitySquared * Math.Pow(Math.Cos(phit), 2);

            // Powers of tan φ0 and of eta2 are taken once here so each coefficient reuses them.
            // Despite its name, nu0sqrt is eta2 squared, and nu0 is eta2 cubed.
            double tnpo = Math.Tan(phit),
                nn1 = Math.Pow(tnpo, 2),
                nn2 = nn1 * tnpo,
                nn3 = nn2 * tnpo,
                nu0sqrt = eta2 * eta2,
                nu0 = nu0sqrt * eta2;

            // Calculate constants

            // Forward

            _h = -sfeofil * (1 + eta2) * Math.Cos(phit);
            // The geographic correction terms (_h to _f) shift the input latitude and longitude
            // before the grid series runs; ApproximateReverse subtracts the same terms in the same
            // form, so both must change together.
            _i = 3 * sfeofil * tnpo * eta2 * Math.Cos(phit);
            _j = 1.0 / 6.0 * sfeofil * (1 + nn1) * Math.Pow(Math.Cos(phit), 3);
            _k = 1 / Math.Cos(phit) * sfeofil * (1 - eta2);
            _c = 1 / Math.Cos(phit) * tnpo * (1 - eta2 / 2) * sfeofil;
            _d = -1.0 / 2.0 * sfeofil * tnpo * Math.Cos(phit);
            _e = 1 / (3 * Math.Cos(phit)) * (1 + 3 * nn1) * sfeofil;
            _f = -1.0 / 2.0 * sfeofil * (1 + nn1) * Math.Cos(phit);

            // Leading northing term: meridional distance per radian of latitude near the origin,
            // radius times (1 - η² + η⁴ - η⁶).
            _g = radius * (1 - eta2 + nu0sqrt - nu0);
            _g1 = 3.0 / 2.0 * radius * tnpo * (eta2 - 2 * nu0sqrt);
            _g2 = 1.0 / 2.0 * radius * tnpo * Math.Pow(Math.Cos(phit), 2);
            _g3 = 1.0 / 6.0 * radius * (1 + eta2 - 3 * nn1 * eta2 - 3 * nu0sqrt + 21 * nn1 * nu0sqrt);
            _g4 = 1.0 / 2.0 * radius * (-nn1 + nn1 * eta2 - nn1 * nu0sqrt) * Math.Pow(Math.Cos(phit), 2);
            _g5 = 1.0 / 24.0 * radius *tnpo* (1 - eta2);
            _h1 = -3.0 / 4.0 * radius * nn2 * eta2 * Math.Pow(Math.Cos(phit), 2);
            _h2 = -1.0 / 24.0 * radius * nn2 * Math.Pow(Math.Cos(phit), 4);
            _h3 = 1.0 / 120.0 *radius *(5 + 3 * nn1);
            _h4 = -1.0 / 12.0 * radius * nn1 * Math.Pow(Math.Cos(phit), 2);
            _h5 = 1.0 / 24.0 *radius *nn3 * Math.Pow(Math.Cos(phit), 4);
            // Leading easting term: the length of a parallel per radian of longitude at the
            // origin, radius times cos φ0.
            _j1 = radius * Math.Cos(phit);
            _j2 = radius * tnpo * (-1 + eta2 - nu0sqrt) * Math.Cos(phit);
            _j3 = 3.0 / 2.0 * radius * (-nn1 * eta2 + 2 * nn1 * nu0sqrt) * Math.Cos(phit);
            _j4 = -1.0 / 6.0 * radius * nn1 * Math.Pow(Math.Cos(phit), 3);
            _j5 = 1.0 / 6.0 * radius * tnpo * (-1 - eta2 + 3 * nn1 * eta2) * Math.Cos(phit);
            _j6 = 1.0 / 6.0 * radius * tnpo * (nn1 - nn1 * eta2) * Math.Pow(Math.Cos(phit), 3);
            _j7 = -1.0 / 24.0 * radius * nn1 * Math.Cos(phit);
            _j8 = 1.0 / 120.0 * radius * nn3 * Math.Pow(Math.Cos(phit), 5);
            
            // Reverse

            double tp = Math.Pow(tnpo, 2),
                t4 = Math.Pow(tnpo, 4),
                vt2 = Math.Pow(radius, 2),
                vt3 = Math.Pow(radius, 3),
                vt4 = Math.Pow(radius, 4),
                vt5 = Math.Pow(radius, 5);

            // Reverse coefficients divide by powers of radius so that metre offsets become
            // radians; a term of order k in the offsets carries radius^-k.
            _l = 1 / radius * (1 + eta2);
            _m = -3.0 / (2.0 * vt2) * tnpo * (eta2 + nu0sqrt);
            _n = -1.0 / (2.0 * vt2) * tnpo * (1 + eta2);
            _o = 1.0 / (6.0 * vt3) * (-1 - 5 * eta2 + 3 * tp * eta2 - 7 * nu0sqrt + 18 * tp * nu0sqrt);
            _p = 1.0 / (2.0 * vt3) * (-tp + 2 * tp* eta2 + 3 * tp * nu0sqrt);
            _q = 1.0 / (24.0 * vt4) * tnpo * (-1 + 26 * eta2);
            _r = 1.0 / (4.0 * vt4) * tnpo * (1 - 2 * tp + 5 * eta2 + tp * eta2);
            _s = 1.0 / (8.0 * vt4) * tnpo * (tp - 2 * tp * eta2);
            _t = 1.0 / (120.0 * vt5) * (5 - 3 * tp);
            _u = 1.0 / (6.0 * vt5) * (2 * tp - 3 * t4);
            _v = 1.0 / (8.0 * vt5) * (-tp + 3 * t4);
            // _w through _e2 all divide by cos φ0, so an origin latitude at a pole gives infinite
            // coefficients.
            _w = 1.0 / (radius * Math.Cos(phit));
            _x1 = 1 / (Math.Pow(radius, 2) * Math.Cos(phit)) * tnpo;
            _y1 = 1 / (Math.Pow(radius, 3) * Math.Cos(phit)) * tp;
            _z1 = -1.0 / (3 * Math.Pow(radius, 3) * Math.Cos(phit)) * tp;
            _a2 = 1 / (Math.Pow(radius, 4) * Math.Cos(phit)) * nn2;
            _b2 = -1 / (Math.Pow(radius, 4) * Math.Cos(phit)) * nn2;
            _c2 = 1 / (Math.Pow(radius, 5) * Math.Cos(phit)) * (Math.Pow(tnpo, 4));
            _d2 = -2 / (Math.Pow(radius, 5) * Math.Cos(phit)) * t4;
            _e2 = 1 / (5 * Math.Pow(radius, 5) * Math.Cos(phit)) * t4;
        }

        /// <summary>
        /// Performs the forward coordinate operation with the specified projection parameters on the point of a geographic coordinate reference system and returns the point of the projected coordinate reference system.
        /// </summary>
        /// <param name="point">The point of the geographic coordinate reference system.</param>
        /// <returns>The point of the projected boordinate reference system.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="point"/> is <see langword="null"/>.</exception>
        public TopocentricPoint ConvertForward(GeographicPoint point)
        {
            // Both ConvertForward and ConvertReverse reach this check, because the reverse loop
            // feeds each estimate back through this method.
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            // Calculations

            double da = point.Latitude - _phi0, dda= point.Longitude - _lambda0;

            // First pass: apply the geographic correction, using latitude and longitude
            // differences from the origin, in radians.
            double solat = point.Latitude + _h * dda + _i * da * dda + _j * Math.Pow(dda, 3),
                   solon = point.Longitude + _k * da + _c * Math.Pow(da, 2) + _d * Math.Pow(dda, 2) + _e * Math.Pow(da, 3) + _f * da * Math.Pow(dda, 2);

            // The grid series is evaluated on differences of the corrected position, not of the
            // input point.
            da = solat - _phi0;
            dda = solon - _lambda0;

            double northing = _g * da + _g1 * Math.Pow(da, 2) + _g2 * Math.Pow(dda, 2) + _g3 * Math.Pow(da, 3) + _g4 * da * Math.Pow(dda, 2) + _g5 * Math.Pow(da, 4) + _h1 * Math.Pow(da, 2) * Math.Pow(dda, 2) + _h2 * Math.Pow(dda, 4) + _h3 * Math.Pow(da, 5) + _h4 * Math.Pow(da, 3) * Math.Pow(dda, 2) + _h5 * da * Math.Pow(dda, 4);
            double easting = _j1 * dda + _j2 * da * dda + _j3 * Math.Pow(da, 2) * dda + _j4 * Math.Pow(dda, 3) + _j5 * Math.Pow(da, 3) * dda + _j6 * da * Math.Pow(dda, 3) + _j7 * Math.Pow(da, 4) * dda + _j8 * Math.Pow(dda, 5);

            // Northing and easting are offsets from the natural origin, so the origin grid values
            // are added last.
            double d_f = _easting0 + easting;
            double dL = _northing0 + northing;


            // Result
            TopocentricPoint result = new TopocentricPoint(d_f, dL, point.Altitude, point.Epoch, SystemParameters);

            // Return
            return result;
        }
        
        /// <summary>
        /// Performs the reverse coordinate operation with the specified projection parameters on the point of a topocentric coordinate reference system and returns the point of the geographic coordinate reference system.
        /// </summary>
        /// <param name="point">The point of the topocentric coordinate reference system.</param>
        /// <returns>The point of the geographic coordinate reference system.</returns>
        public GeographicPoint ConvertReverse(TopocentricPoint point)
        {
            // The series inverse alone is only approximate; it serves as the starting guess and
            // also as the fixed target for the correction loop below.
            GeographicPoint result = ApproximateReverse(point);

            // The loop allows at most 15 correction passes; the 16th check returns a point with
            // NaN latitude and longitude instead of throwing.
            int i = 0;
            GeographicPoint current = result;
            while (true)
            {
                if (i++ == 15)
                {
                    // No convergence
                    return new GeographicPoint(double.NaN, double.NaN, point.Height, point.Epoch);
                }

                // Round trip the current estimate; how far its approximate inverse lands from the
                // first result measures the error still in current.
                GeographicPoint estimate = this.ApproximateReverse(ConvertForward(current));
                // Fixed-point step, next = current + (result - estimate): move current by the
                // mismatch, so the answer approaches the point whose approximate inverse equals
                // result.
                GeographicPoint next = current + result - estimate;
                GeographicPoint delta = current - next;
                current = next;
                // Stops only when both latitude and longitude change by no more than 0.0001 arc
                // second, converted to radians in _eps.
                if (Math.Abs(delta.Latitude) > _eps || Math.Abs(delta.Longitude) > _eps)
                {
                    continue;
                }

                return current;
            }
        }

        /// <summary>
        /// Series inverse of the forward expansion: grid offsets to angular offsets, then the
        /// geographic correction taken out. It is only an approximation because the correction is
        /// subtracted using the uncorrected offsets.
        /// </summary>
        private GeographicPoint ApproximateReverse(TopocentricPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException("point");
            }
            // Offsets from the natural origin in metres; dF is along northing, dL along easting.
            double dF = point.Northing - _northing0;
            double dL = point.Easting - _easting0;

            // Calculation

            double dd = _l * dF + _m * Math.Pow(dF, 2) + _n * Math.Pow(dL, 2) + _o * Math.Pow(dF, 3) + _p * dF * Math.Pow(dL, 2) + _q * Math.Pow(dF, 4) + _r * Math.Pow(dF, 2) * Math.Pow(dL, 2) + _s * Math.Pow(dL, 4) + _t * Math.Pow(dF, 5) + _u * Math.Pow(dF, 3) * Math.Pow(dL, 2) + _v * dF * Math.Pow(dL, 4);
            double de = _w * dL + _x1 * dF * dL + _y1 * Math.Pow(dF, 2) * dL + _z1 * Math.Pow(dL, 3) + _a2 * Math.Pow(dF, 3) * dL + _b2 * dF * Math.Pow(dL, 3) + _c2 * Math.Pow(dF, 4) * dL + _d2 * Math.Pow(dF, 2) * Math.Pow(dL, 3) + _e2 * Math.Pow(dL, 5);

            double d_a = _phi0 + dd;
            double d_b = _lambda0 + de;

            // The correction terms are subtracted using dd and de, the series outputs, in place of
            // the corrected differences that the forward pass used.
            d_a = d_a - _h * de - _i * dd * de - _j * Math.Pow(de, 3);
            d_b = d_b - _k * dd - _c * Math.Pow(dd, 2) - _d * Math.Pow(de, 2) - _e * Math.Pow(dd, 3) - _f * dd * Math.Pow(de, 2);

            GeographicPoint result = new GeographicPoint(d_a, d_b, point.Height, point.Epoch);

            return result;
        }
    }
}
