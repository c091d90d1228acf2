using System;

namespace ZalriVia.Geodesy.MapProjections
{
    /// <summary>
    /// Conformal azimuthal projection centred on a pole; the pole is the natural origin and the
    /// scale factor is fixed there rather than derived from a standard parallel.
    /// </summary>
    [CoordinateOperationEllipsoid]
    [CoordinateOperationMethod(CoordinateOperationMethod.PolarStereographicA)]
    [MapProjection(MapProjectionSurface.Azimuthal, MapProjectionProperty.Conformal, Forward = true, Reverse = true, GridConvergence = true, ScaleFactor = true)]
    public sealed class PolarStereographicAProjection : MapProjectionBase, ICoordinateOperation<GeographicPoint, TopocentricPoint>, IMapProjection, IPolarAzimuthalMapProjection
    {
        /// <summary>
        /// Initializes new instance of <see cref="PolarStereographicAProjection"/>.
        /// </summary>
        /// <param name="projection">The polar stereographic projection parameters.</param>
        /// <param name="ellipsoid">The ellipsoid parameters.</param>
        public PolarStereographicAProjection(PolarStereographicAProjectionParameters projection, EllipsoidParameters ellipsoid) :
            base(projection, ellipsoid, CoordinateOperationMethod.PolarStereographicA)
        {
            m_Projection = projection;
            m_Ellipsoid = new Ellipsoid(ellipsoid);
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

            // r is the grid distance from the pole to the point; it shrinks to zero at the origin
            // pole and grows toward the opposite pole.
            double r = GetRadiusOfLatitudeCircle(point.Latitude);
            double x = m_Projection.Offset.Easting + (r * Math.Sin(point.Longitude - m_Projection.NaturalOrigin.Longitude));
            // Grid north points away from the North Pole but toward the South Pole, so the cosine
            // term is subtracted in the north and added in the south.
            double y = m_Projection.NaturalOrigin.IsNorthernHemisphere ?
                  m_Projection.Offset.Northing - (r * Math.Cos(point.Longitude - m_Projection.NaturalOrigin.Longitude)) :
                m_Projection.Offset.Northing + (r * Math.Cos(point.Longitude - m_Projection.NaturalOrigin.Longitude));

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

            // s1 is the grid distance from the pole, the inverse of the r produced by
            // GetRadiusOfLatitudeCircle.
            double s1 = Math.Sqrt(Math.Pow(point.Easting - m_Projection.Offset.Easting, 2) + Math.Pow(point.Northing - m_Projection.Offset.Northing, 2));

            // Undoes the scaling in GetRadiusOfLatitudeCircle, giving the tangent of half the
            // conformal colatitude.
            double s2 = ((s1 * Math.Sqrt(Math.Pow(1 + m_Ellipsoid.Eccentricity, 1 + m_Ellipsoid.Eccentricity) * Math.Pow(1 - m_Ellipsoid.Eccentricity, 1 - m_Ellipsoid.Eccentricity))) / (2 * m_Ellipsoid.SemiMajorAxis * m_Projection.ScaleFactor));

            // 标准纬度上纬圈处的共形纬度；
            double cl = m_Projection.NaturalOrigin.IsNorthernHemisphere ? ((0.5 * Math.PI) - (2 * Math.Atan(s2))) : ((2 * Math.Atan(s2)) - (0.5 * Math.PI));

            // 经度；
            double longitude;
            // A point on the central meridian, or at the pole itself, would make the atan ratio
            // zero over zero, so the origin longitude, or the opposite meridian beyond the pole, is used directly.
            if (Math.Abs(point.Easting - m_Projection.Offset.Easting) < 0.0000000005)
            {
                longitude = (m_Projection.NaturalOrigin.IsNorthernHemisphere ? point.Northing > m_Projection.Offset.Northing : point.Northing < m_Projection.Offset.Northing) ?
                    m_Projection.NaturalOrigin.Longitude + Math.PI : m_Projection.NaturalOrigin.Longitude;
            }
            else
            {
                // Math.Atan2 keeps the quadrant, so points on the far side of the pole come back
                // in the correct half plane.
                longitude = m_Projection.NaturalOrigin.IsNorthernHemisphere ? (m_Projection.NaturalOrigin.Longitude + Math.Atan2(point.Easting - m_Projection.Offset.Easting, m_Projection.Offset.Northing - point.Northing)) :
                        (m_Projection.NaturalOrigin.Longitude + Math.Atan2(point.Easting - m_Projection.Offset.Easting, point.Northing - m_Projection.Offset.Northing));
            }
            // 纬度；
            double latitude = m_Ellipsoid.GetLatitudeFromConformalLatitude(cl);

            GeographicPoint geographicPoint = new GeographicPoint(latitude, longitude, point.Height, point.Epoch);
            return geographicPoint;
        }
        public override double GetScaleFactor(GeographicPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            // X 比例因子；
            double scaleX = GetRadiusOfLatitudeCircle(point.Latitude);
            // Dividing the grid radius by the parallel's radius, N times cos latitude, gives the
            // point scale factor of a conformal projection.
            double scale = scaleX / (m_Ellipsoid.GetRadiusOfCurvatureInThePrimeVertical(point.Latitude) * Math.Cos(point.Latitude));
            return scale;
        }
        public override double GetGridConvergence(GeographicPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));
            // The sign flips in the south because grid north turns the other way there; the value
            // is the point's offset from the origin longitude.
            double result = m_Projection.NaturalOrigin.IsNorthernHemisphere ? point.Longitude - m_Projection.NaturalOrigin.Longitude : m_Projection.NaturalOrigin.Longitude - point.Longitude;
            return result;
        }
        #region IPolarProjection
        /// <summary>
        /// Latitudes are in radians. At the origin pole t is zero, so r is zero.
        /// </summary>
        public double GetRadiusOfLatitudeCircle(double geographicLatitude)
        {
            // t uses a product in the north but a quotient in the south. The southern form is the
            // mirror image of the northern one.
            double t = m_Projection.NaturalOrigin.IsNorthernHemisphere ?
                Math.Tan((.25 * Math.PI) - (.5 * geographicLatitude)) * Math.Pow((1 + (m_Ellipsoid.Eccentricity * Math.Sin(geographicLatitude))) /
                (1 - (m_Ellipsoid.Eccentricity * Math.Sin(geographicLatitude))), m_Ellipsoid.Eccentricity * .5) :
                Math.Tan((.25 * Math.PI) + (.5 * geographicLatitude)) / Math.Pow((1 + (m_Ellipsoid.Eccentricity * Math.Sin(geographicLatitude)))
                / (1 - (m_Ellipsoid.Eccentricity * Math.Sin(geographicLatitude))), m_Ellipsoid.Eccentricity * .5);

            // On a sphere, where eccentricity is 0, the square root is 1 and r reduces to 2 a k t.
            double r = 2 * m_Ellipsoid.SemiMajorAxis * m_Projection.ScaleFactor * t / Math.Sqrt(Math.Pow(1 + m_Ellipsoid.Eccentricity, 1 + m_Ellipsoid.Eccentricity) * Math.Pow(1 - m_Ellipsoid.Eccentricity, 1 - m_Ellipsoid.Eccentricity));

            return r;
        }

        #endregion

        #region Fields
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly PolarStereographicAProjectionParameters m_Projection;
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private readonly Ellipsoid m_Ellipsoid;
        #endregion
    }
}
