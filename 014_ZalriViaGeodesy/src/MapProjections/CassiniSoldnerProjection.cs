
/*
 * Converts between geographic latitude/longitude and projected easting/northing with the
 * Cassini-Soldner series, in a plain and a hyperbolic variant chosen by the method passed to the
 * constructor. The constructor caches the meridian arc length from the equator to the
 * natural-origin latitude, and both directions measure northings relative to that arc.
 * ConvertForward expands in powers of the longitude difference scaled by the cosine of latitude.
 * ConvertReverse finds a footpoint latitude from the northing through the rectifying latitude,
 * then expands in the easting distance divided by the prime-vertical radius. Angles go straight
 * into System.Math trigonometry, so they are radians, and the vertical value and epoch pass
 * through unchanged.
 */
namespace ZalriVia.Geodesy.MapProjections
{
    /// <summary>
    /// Represents the conversion to and from a geographic point using the Cassini-Soldner map projection method for one ellipsoid.
    /// </summary>
    [CoordinateOperationMethod(CoordinateOperationMethod.CassiniSoldner)]
    [CoordinateOperationMethod(CoordinateOperationMethod.HyperbolicCassiniSoldner)]
    [CoordinateOperationEllipsoid]
    [MapProjection(MapProjectionSurface.Conical, MapProjectionProperty.Other, Forward = true, Reverse = true)]
    public sealed class CassiniSoldnerProjection : MapProjectionBase,
        ICoordinateOperation<GeographicPoint, TopocentricPoint>,
        IMapProjection
    {
        private readonly CassiniSoldnerProjectionParameters projection;
        private readonly Ellipsoid ellipsoid;
        /// <summary>
        /// Meridian arc from the equator to the natural-origin latitude. Forward subtracts it from
        /// the point's arc, and reverse adds the grid distance north to it, so northings are
        /// measured from the origin.
        /// </summary>
        private readonly double meridionalLengthOfTheNaturalOrigin;

        /// <summary>
        /// Initializes a new instance of the <see cref="CassiniSoldnerProjection"/> class.
        /// </summary>
        /// <param name="projection">The map projection parameters.</param>
        /// <param name="ellipsoid">The ellipsoid parameters.</param>
        /// <param name="method">The projection method. Must be <see cref="CoordinateOperationMethod.CassiniSoldner"/> or <see cref="CoordinateOperationMethod.HyperbolicCassiniSoldner"/>.</param>
        public CassiniSoldnerProjection(CassiniSoldnerProjectionParameters projection, EllipsoidParameters ellipsoid, CoordinateOperationMethod method = CoordinateOperationMethod.CassiniSoldner) : base(projection, ellipsoid, method)
        {
            // The base constructor has already run when this check throws, so an unsupported
            // method is rejected only here.
            if (method != CoordinateOperationMethod.CassiniSoldner && method != CoordinateOperationMethod.HyperbolicCassiniSoldner)
            {
                throw new System.ArgumentOutOfRangeException("method");
            }

            this.projection = projection;
            this.ellipsoid = new Ellipsoid(ellipsoid);
            this.meridionalLengthOfTheNaturalOrigin = this.ellipsoid.GetMeridionalLengthFromEquator(this.projection.NaturalOrigin.Latitude);
        }

        /// <inheritdoc />
        public TopocentricPoint ConvertForward(GeographicPoint point)
        {
            if (point is null)
            {
                throw new System.ArgumentNullException("point");
            }

            // Longitude difference times the cosine of latitude; at the origin longitude it is 0,
            // so every easting term and both longitude terms of the northing vanish.
            double auxiliaryLongitude = (point.Longitude - this.projection.NaturalOrigin.Longitude) * System.Math.Cos(point.Latitude);
            double t = System.Math.Pow(System.Math.Tan(point.Latitude), 2);
            double n = this.ellipsoid.GetRadiusOfCurvatureInThePrimeVertical(point.Latitude);
            // Eccentricity squared over (1 - e²), times cos² latitude; it appears only in the
            // fourth- and fifth-order terms.
            double c = this.ellipsoid.EccentricitySquared * System.Math.Pow(System.Math.Cos(point.Latitude), 2) / (1 - this.ellipsoid.EccentricitySquared);
            double m = this.ellipsoid.GetMeridionalLengthFromEquator(point.Latitude);

            double easting = this.projection.Offset.Easting + n * (auxiliaryLongitude - t * System.Math.Pow(auxiliaryLongitude, 3) / 6 - (8 - t + 8 * c) * t * System.Math.Pow(auxiliaryLongitude, 5) / 120);
            // Distance north of the origin before the false northing is added, kept separate
            // because the hyperbolic correction cubes it. Example: a point at the origin latitude
            // and longitude gives m equal to the cached arc and A of 0, so this is 0 and the
            // result is exactly the false easting and false northing.
            double northernDistance = m - this.meridionalLengthOfTheNaturalOrigin + n * System.Math.Tan(point.Latitude) * (0.5 * System.Math.Pow(auxiliaryLongitude, 2) + (5 - t + 6 * c) * System.Math.Pow(auxiliaryLongitude, 4) / 24);
            double northing = this.projection.Offset.Northing + northernDistance;

            // Plain Cassini-Soldner stops here; the hyperbolic variant changes only the northing.
            if (this.Method != CoordinateOperationMethod.HyperbolicCassiniSoldner)
            {
                return new TopocentricPoint(easting, northing, point.Altitude, point.Epoch, this.SystemParameters);
            }

            double a = this.ellipsoid.GetRadiusOfCurvatureInTheMeridian(point.Latitude);
            // Subtracts the cube of the northern distance over six times the meridian and
            // prime-vertical radii, both taken at the point's latitude; the correction is 0 on the
            // origin latitude.
            northing -= System.Math.Pow(northernDistance, 3) / (6 * a * n);

            return new TopocentricPoint(easting, northing, point.Altitude, point.Epoch, this.SystemParameters);
        }

        /// <inheritdoc />
        public GeographicPoint ConvertReverse(TopocentricPoint point)
        {
            if (point is null)
            {
                throw new System.ArgumentNullException("point");
            }

            // Meridian arc of the footpoint: the cached origin arc plus the grid distance north of
            // the false northing.
            double m1 = this.meridionalLengthOfTheNaturalOrigin + (point.Northing - this.projection.Offset.Northing);

            if (this.Method == CoordinateOperationMethod.HyperbolicCassiniSoldner)
            {
                // Provisional latitude used only to choose the radii for the hyperbolic correction
                // below.
                double tmpLatitude = this.projection.NaturalOrigin.Latitude + (point.Northing - this.projection.Offset.Northing) / 315320;
                double a = this.ellipsoid.GetRadiusOfCurvatureInTheMeridian(tmpLatitude);
                double h = this.ellipsoid.GetRadiusOfCurvatureInThePrimeVertical(tmpLatitude);
                double temp1 = System.Math.Pow((point.Northing - this.projection.Offset.Northing), 3) / (6 * a * h);
                double temp2 = System.Math.Pow(((point.Northing - this.projection.Offset.Northing) + temp1), 3) / (6 * a * h);
                // The correction is computed twice: temp1 from the grid distance alone, then temp2
                // from that distance with temp1 added. Only temp2 is added to the arc.
                m1 += temp2;
            }

            // Converts the arc to rectifying latitude by scaling so that the equator-to-pole arc
            // maps to pi/2.
            double mur = m1 * System.Math.PI / (2 * this.ellipsoid.GetMeridionalLengthFromEquator(System.Math.PI / 2));
            double latitude = this.ellipsoid.GetLatitudeFromRectifyingLatitude(mur);
            double t = System.Math.Pow(System.Math.Tan(latitude), 2);
            double n = this.ellipsoid.GetRadiusOfCurvatureInThePrimeVertical(latitude);
            double r = this.ellipsoid.GetRadiusOfCurvatureInTheMeridian(latitude);
            // Easting distance from the false easting divided by the prime-vertical radius at the
            // footpoint latitude.
            double d = (point.Easting - this.projection.Offset.Easting) / n;

            double finalLatitude = latitude - n * System.Math.Tan(latitude) / r * (0.5 * System.Math.Pow(d, 2) - (1 + 3 * t) * System.Math.Pow(d, 4) / 24);
            // Divides by the cosine of the footpoint latitude, so the longitude grows without
            // bound as that latitude nears a pole.
            double finalLongitude = this.projection.NaturalOrigin.Longitude + (d - t * System.Math.Pow(d, 3) / 3 + (1 + 3 * t) * t * System.Math.Pow(d, 5) / 15) / System.Math.Cos(latitude);

            return new GeographicPoint(finalLatitude, finalLongitude, point.Height, point.Epoch);
        }
    }
}
