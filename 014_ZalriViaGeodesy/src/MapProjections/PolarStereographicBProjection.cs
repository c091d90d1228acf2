/*
 * Projects geographic points onto a plane centred on a pole and back, using the variant B form of
 * polar stereographic, in which a standard parallel sets the scale instead of a given scale
 * factor. The constructor derives the pole scale factor m_K from that parallel once.
 * GetRadiusOfLatitudeCircle then uses m_K to turn a latitude into a grid distance from the pole,
 * and ConvertForward splits that distance into easting and northing by the longitude difference.
 * ConvertReverse inverts the steps: it turns the distance back into conformal latitude and the
 * grid direction back into longitude. The hemisphere of the natural origin selects the sign
 * conventions throughout.
 */
using System;

namespace ZalriVia.Geodesy.MapProjections
{
    [CoordinateOperationEllipsoid]
    [CoordinateOperationMethod(CoordinateOperationMethod.PolarStereographicB)]
    [MapProjection(MapProjectionSurface.Azimuthal, MapProjectionProperty.Conformal, Forward = true, Reverse = true, GridConvergence = true, ScaleFactor = true)]
    public sealed class PolarStereographicBProjection : MapProjectionBase, ICoordinateOperation<GeographicPoint, TopocentricPoint>, IMapProjection, IPolarAzimuthalMapProjection
    {
        /// <summary>
        /// Initializes new instance of <see cref="PolarStereographicBProjection"/>.
        /// </summary>
        /// <param name="projection">The polar stereographic projection parameters.</param>
        /// <param name="ellipsoid">The ellipsoid parameters.</param>
        public PolarStereographicBProjection(PolarStereographicBProjectionParameters projection, EllipsoidParameters ellipsoid) :
            base(projection, ellipsoid, CoordinateOperationMethod.PolarStereographicB)
        {
            m_Projection = projection;
            // The ellipsoid has to be created before the lines below run, because t, m and m_K all
            // read its eccentricity.
            m_Ellipsoid = new Ellipsoid(ellipsoid);

            // t for the standard parallel. For a northern origin it is tan(pi/4 - phi/2) times ((1
            // + e sin phi)/(1 - e sin phi))^(e/2); for a southern origin it is tan(pi/4 + phi/2)
            // divided by the same power. This is the same form GetRadiusOfLatitudeCircle uses for
            // any latitude. On a sphere (e = 0) with phi = 60 degrees, t = tan 15 degrees ≈
            // 0.2679.
            double t = m_Projection.NaturalOrigin.IsNorthernHemisphere ?
                Math.Tan(0.25 * Math.PI - 0.5 * m_Projection.LatitudeOfNaturalOrigin) * Math.Pow((1 + m_Ellipsoid.Eccentricity * Math.Sin(m_Projection.LatitudeOfNaturalOrigin)) / (1 - m_Ellipsoid.Eccentricity * Math.Sin(m_Projection.LatitudeOfNaturalOrigin)), m_Ellipsoid.Eccentricity * 0.5) :
                Math.Tan(0.25 * Math.PI + 0.5 * m_Projection.LatitudeOfNaturalOrigin) / Math.Pow((1 + m_Ellipsoid.Eccentricity * Math.Sin(m_Projection.LatitudeOfNaturalOrigin)) / (1 - m_Ellipsoid.Eccentricity * Math.Sin(m_Projection.LatitudeOfNaturalOrigin)), m_Ellipsoid.Eccentricity * 0.5);

            // m is cos phi / sqrt(1 - e² sin² phi), the radius of the standard parallel in units
            // of the semi-major axis. With e = 0 and phi = 60 degrees it is 0.5.
            double m = Math.Cos(m_Projection.LatitudeOfNaturalOrigin) / Math.Sqrt(1 - Math.Pow(m_Ellipsoid.Eccentricity, 2) * Math.Pow(Math.Sin(m_Projection.LatitudeOfNaturalOrigin), 2));

            // m_K is chosen so that the radius formula gives the true parallel radius a·m at the
            // standard parallel. On the sphere the root is 1, so m_K = 0.5 / (2 × 0.2679) ≈ 0.933,
            // and r = 2a × 0.933 × 0.2679 ≈ 0.5a, which matches a·m.
            m_K = (m * Math.Sqrt((Math.Pow(1 + m_Ellipsoid.Eccentricity, 1 + m_Ellipsoid.Eccentricity) * Math.Pow(1 - m_Ellipsoid.Eccentricity, 1 - m_Ellipsoid.Eccentricity))) / (2 * t));
        }

        /// <summary>
        /// Converts geographic position to projection point.
        /// </summary>
        /// <param name="point">The point to be converted.</param>
        /// <returns>The converted point.</returns>
        public TopocentricPoint ConvertForward(GeographicPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            // r is the grid distance from the pole to this latitude circle. The sine and cosine of
            // the longitude difference then place the point on that circle.
            double r = GetRadiusOfLatitudeCircle(point.Latitude);
            double x = m_Projection.Offset.Easting + (r * Math.Sin(point.Longitude - m_Projection.NaturalOrigin.Longitude));
            // In the north, northing decreases as the cosine grows, so the origin meridian runs
            // from the pole toward grid south; the south mirrors this. For example, a point on the
            // origin meridian in the north gives x equal to the false easting and y equal to the
            // false northing minus r.
            double y = m_Projection.NaturalOrigin.IsNorthernHemisphere ?
                m_Projection.Offset.Northing - (r * Math.Cos(point.Longitude - m_Projection.NaturalOrigin.Longitude)) :
                m_Projection.Offset.Northing + (r * Math.Cos(point.Longitude - m_Projection.NaturalOrigin.Longitude));

            // Altitude and epoch are carried over unchanged into the grid point.
            TopocentricPoint projectedPoint = new TopocentricPoint(x, y, point.Altitude, point.Epoch, SystemParameters);
            return projectedPoint;
        }
        /// <summary>
        /// Converts projection point to geographic position.
        /// </summary>
        /// <param name="point">The projection point to be converted.</param>
        /// <returns>The converted geographic position.</returns>
        public GeographicPoint ConvertReverse(TopocentricPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            // s1 is the grid distance of the point from the pole, the quantity r that
            // ConvertForward produced.
            double s1 = Math.Sqrt(Math.Pow(point.Easting - m_Projection.Offset.Easting, 2) + Math.Pow(point.Northing - m_Projection.Offset.Northing, 2));

            // Since r = 2·a·m_K·t / root, solving for t gives t = s1·root / (2·a·m_K). The next
            // line turns t into conformal latitude: pi/2 - 2·atan(t) in the north, or the negated
            // form in the south.
            double s2 = ((s1 * Math.Sqrt(Math.Pow(1 + m_Ellipsoid.Eccentricity, 1 + m_Ellipsoid.Eccentricity) * Math.Pow(1 - m_Ellipsoid.Eccentricity, 1 - m_Ellipsoid.Eccentricity))) / (2 * m_Ellipsoid.SemiMajorAxis * m_K));

            // 标准纬度上纬圈处的共形纬度；
            double cl = m_Projection.NaturalOrigin.IsNorthernHemisphere ? (0.5 * Math.PI - (2 * Math.Atan(s2))) : (2 * Math.Atan(s2)) - 0.5 * Math.PI;

            // 经度；
            double longitude;
            // On the central meridian the atan ratio could be zero over zero, so the origin
            // longitude, or the opposite meridian beyond the pole, is used directly.
            if (Math.Abs(point.Easting - m_Projection.Offset.Easting) < 0.0000000005)
            {
                // On the central meridian, a northing beyond the pole (above it in the north,
                // below it in the south) puts the point on the opposite meridian, origin longitude
                // + pi. Any other northing, including the pole itself, gives the origin longitude.
                longitude = (m_Projection.NaturalOrigin.IsNorthernHemisphere ? point.Northing > m_Projection.Offset.Northing : point.Northing < m_Projection.Offset.Northing) ?
                    m_Projection.NaturalOrigin.Longitude + Math.PI : m_Projection.NaturalOrigin.Longitude;
            }
            else
            {
                // Atan2 of the easting offset against the northing offset, with the northing sign
                // flipped in the north, undoes the sin/cos pairing of ConvertForward. For example,
                // in the north a point east of the pole and below it gives atan2(+, +), a positive
                // angle under pi/2.
                longitude = m_Projection.NaturalOrigin.IsNorthernHemisphere ? (m_Projection.NaturalOrigin.Longitude + Math.Atan2(point.Easting - m_Projection.Offset.Easting, m_Projection.Offset.Northing - point.Northing)) :
                        (m_Projection.NaturalOrigin.Longitude + Math.Atan2(point.Easting - m_Projection.Offset.Easting, point.Northing - m_Projection.Offset.Northing));
            }
            // 纬度；
            double latitude = m_Ellipsoid.GetLatitudeFromConformalLatitude(cl);

            // Height and epoch of the grid point pass through unchanged to the geographic result.
            GeographicPoint geographicPoint = new GeographicPoint(latitude, longitude, point.Height, point.Epoch);
            return geographicPoint;
        }
        /// <summary>
        /// The scale is the grid radius divided by the true radius of the parallel, N·cos phi. The
        /// absolute value keeps the numerator non-negative.
        /// </summary>
        public override double GetScaleFactor(GeographicPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            // X 比例因子；
            double scaleX = Math.Abs(GetRadiusOfLatitudeCircle(point.Latitude));
            double scale = scaleX / (m_Ellipsoid.GetRadiusOfCurvatureInThePrimeVertical(point.Latitude) * Math.Cos(point.Latitude));
            return scale;
        }
        public override double GetGridConvergence(GeographicPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));
            // The convergence is the longitude difference itself. With an origin longitude of 0
            // and a point at 0.1, it gives 0.1 for a northern origin and -0.1 for a southern one.
            double result = m_Projection.NaturalOrigin.IsNorthernHemisphere ? point.Longitude - m_Projection.NaturalOrigin.Longitude : m_Projection.NaturalOrigin.Longitude - point.Longitude;
            return result;
        }
        #region IPolarProjection
        /// <summary>
        /// Returns the grid distance from the pole to the circle of the given latitude, in the
        /// units of the semi-major axis. ConvertForward and GetScaleFactor both use it. At the
        /// origin's pole the tangent term is tan 0, so t and r are zero.
        /// </summary>
        public double GetRadiusOfLatitudeCircle(double geographicLatitude)
        {
            double t = m_Projection.NaturalOrigin.IsNorthernHemisphere ?
                Math.Tan((.25 * Math.PI) - (.5 * geographicLatitude)) * Math.Pow((1 + (m_Ellipsoid.Eccentricity * Math.Sin(geographicLatitude))) /
                (1 - (m_Ellipsoid.Eccentricity * Math.Sin(geographicLatitude))), m_Ellipsoid.Eccentricity * .5) :
                Math.Tan((.25 * Math.PI) + (.5 * geographicLatitude)) / Math.Pow((1 + (m_Ellipsoid.Eccentricity * Math.Sin(geographicLatitude)))
                / (1 - (m_Ellipsoid.Eccentricity * Math.Sin(geographicLatitude))), m_Ellipsoid.Eccentricity * .5);

            // The same root of (1+e)^(1+e)(1-e)^(1-e) appears in m_K and in ConvertReverse, so the
            // forward and reverse computations of t invert each other.
            double r = (2 * m_Ellipsoid.SemiMajorAxis * m_K * t) / Math.Sqrt(Math.Pow(1 + m_Ellipsoid.Eccentricity, 1 + m_Ellipsoid.Eccentricity)
                * Math.Pow(1 - m_Ellipsoid.Eccentricity, 1 - m_Ellipsoid.Eccentricity));

            return r;
        }

        #endregion

        #region Fields
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly PolarStereographicBProjectionParameters m_Projection;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly Ellipsoid m_Ellipsoid;
        /// <summary>
        /// Set once in the constructor and read by GetRadiusOfLatitudeCircle and ConvertReverse in
        /// place of a stored scale factor.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly double m_K;
        #endregion
    }
}
