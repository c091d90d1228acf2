
/*
 * Converts between geographic coordinates and easting/northing with the Colombia Urban formulas,
 * which scale plane distances by a projection-plane height above the ellipsoid. The constructor
 * precomputes every term that depends only on the natural origin and the ellipsoid. As a result,
 * each conversion needs only one or two radius lookups, at the point's latitude or at the mean of
 * the origin and point latitudes. Both directions are closed-form with no iteration, and the
 * vertical value and epoch pass through unchanged.
 */
namespace ZalriVia.Geodesy.MapProjections
{
    /// <summary>
    /// Represents the conversion to and from a geographic point using the Colombia Urban map projection method for one ellipsoid.
    /// </summary>
    [CoordinateOperationMethod(CoordinateOperationMethod.ColombiaUrban)]
    [CoordinateOperationEllipsoid]
    [MapProjection(MapProjectionSurface.Other, MapProjectionProperty.Other, Forward = true, Reverse = true)]
    public sealed class ColombiaUrbanProjection : MapProjectionBase,
        ICoordinateOperation<GeographicPoint, TopocentricPoint>,
        IMapProjection
    {
        private readonly ColombiaUrbanProjectionParameters projection;
        private readonly Ellipsoid ellipsoid;
        /// <summary>
        /// Meridian radius at the origin latitude; the forward northing multiplies the latitude
        /// terms by it.
        /// </summary>
        private readonly double radiusInTheMeridianTerm;
        /// <summary>
        /// Easting scale of 1 + height / prime-vertical radius at the origin. With a height of 0,
        /// this and both reverse scale terms equal 1.
        /// </summary>
        private readonly double scaleTerm;
        /// <summary>
        /// Coefficient of the squared east distance in the latitude terms: tan of the origin
        /// latitude over twice both origin radii. It is 0 when the origin lies on the equator.
        /// </summary>
        private readonly double latitudeDependentScaleTerm;
        private readonly double scaleTermForReverseProjection;
        private readonly double radiusInTheMeridianTermForReverseProjection;

        /// <summary>
        /// Initializes a new instance of the <see cref="ColombiaUrbanProjection"/> class.
        /// </summary>
        /// <param name="projection">The map projection parameters.</param>
        /// <param name="ellipsoid">The ellipsoid parameters.</param>
        public ColombiaUrbanProjection(ColombiaUrbanProjectionParameters projection, EllipsoidParameters ellipsoid) : base(projection, ellipsoid, CoordinateOperationMethod.ColombiaUrban)
        {
            this.projection = projection;
            this.ellipsoid = new Ellipsoid(ellipsoid);

            double primeVerticalRadiusOfCurvature = this.ellipsoid.GetRadiusOfCurvatureInThePrimeVertical(this.projection.NaturalOrigin.Latitude);
            this.radiusInTheMeridianTerm = this.ellipsoid.GetRadiusOfCurvatureInTheMeridian(this.projection.NaturalOrigin.Latitude);
            this.scaleTerm = 1 + this.projection.ProjectionPlaneOriginHeight / primeVerticalRadiusOfCurvature;
            this.latitudeDependentScaleTerm = System.Math.Tan(this.projection.NaturalOrigin.Latitude) / (2 * this.radiusInTheMeridianTerm * primeVerticalRadiusOfCurvature);
            // The reverse scales use the semi-major axis, and the semi-major axis times (1 - e²),
            // in place of the radii at the origin. They therefore differ from the forward scale
            // terms.
            this.scaleTermForReverseProjection = 1 + this.projection.ProjectionPlaneOriginHeight / this.ellipsoid.SemiMajorAxis;
            this.radiusInTheMeridianTermForReverseProjection = this.radiusInTheMeridianTerm * (1 + this.projection.ProjectionPlaneOriginHeight / (this.ellipsoid.SemiMajorAxis * (1 - this.ellipsoid.EccentricitySquared)));
        }

        /// <inheritdoc />
        public TopocentricPoint ConvertForward(GeographicPoint point)
        {
            if (point is null)
            {
                throw new System.ArgumentNullException("point");
            }

            // Mean of the origin and point latitudes; the northing scale n uses the meridian
            // radius there rather than at the origin.
            double f = (this.projection.NaturalOrigin.Latitude + point.Latitude) * 0.5;
            double a = this.ellipsoid.GetRadiusOfCurvatureInTheMeridian(f);
            double n = 1 + this.projection.ProjectionPlaneOriginHeight / a;
            double h = this.ellipsoid.GetRadiusOfCurvatureInThePrimeVertical(point.Latitude);

            // East distance: scaled prime-vertical radius times cos latitude times longitude
            // difference. At the origin longitude it is 0, and the easting equals the false
            // easting.
            double easting = this.projection.Offset.Easting + this.scaleTerm * h * System.Math.Cos(point.Latitude) * (point.Longitude - this.projection.NaturalOrigin.Longitude);
            // Latitude difference in radians plus a second-order term in the squared east distance
            // (ν·cos φ·Δλ), turned into metres by the origin meridian radius and the mean-latitude
            // scale n.
            double northing = this.projection.Offset.Northing + n * this.radiusInTheMeridianTerm * (point.Latitude - this.projection.NaturalOrigin.Latitude + this.latitudeDependentScaleTerm * System.Math.Pow(point.Longitude - this.projection.NaturalOrigin.Longitude, 2) * System.Math.Pow(h, 2) * System.Math.Pow(System.Math.Cos(point.Latitude), 2));
            return new TopocentricPoint(easting, northing, point.Altitude, point.Epoch, this.SystemParameters);
        }

        /// <inheritdoc />
        public GeographicPoint ConvertReverse(TopocentricPoint point)
        {
            if (point is null)
            {
                throw new System.ArgumentNullException("point");
            }

            // Latitude is found first and directly: the origin latitude plus the north distance
            // over the reverse meridian term, minus the same second-order coefficient applied to
            // the squared, descaled east distance.
            double finalLatitude = this.projection.NaturalOrigin.Latitude + (point.Northing - this.projection.Offset.Northing) / this.radiusInTheMeridianTermForReverseProjection - this.latitudeDependentScaleTerm * System.Math.Pow((point.Easting - this.projection.Offset.Easting) / this.scaleTermForReverseProjection, 2);
            double b = this.ellipsoid.GetRadiusOfCurvatureInThePrimeVertical(finalLatitude);
            // Longitude needs the prime-vertical radius and the cosine at the latitude just found,
            // which is why latitude must be computed first.
            double finalLongitude = this.projection.NaturalOrigin.Longitude + (point.Easting - this.projection.Offset.Easting) / (this.scaleTermForReverseProjection * b * System.Math.Cos(finalLatitude));

            return new GeographicPoint(finalLatitude, finalLongitude, point.Height, point.Epoch);
        }
    }
}
