/*
 * Converts between geographic coordinates and grid easting and northing on a Lambert cylindrical
 * equal-area projection. It works in either an ellipsoidal or a spherical form, chosen by the
 * method passed to the constructor. The constructor stores the parameters, builds the Ellipsoid
 * once and precomputes kp and qp. Each conversion then branches on Method, so both directions must
 * be built with the same method to round-trip. Easting is linear in the longitude difference in
 * both forms; northing follows the sine of latitude on the sphere and the authalic quantity q on
 * the ellipsoid.
 */
using System;
using System.Diagnostics;
using ZalriVia.Geodesy.MapProjections;

namespace ZalriVia.Geodesy.MapProjections
{
    [MapProjection(MapProjectionSurface.Cylindrical, MapProjectionProperty.EqualArea, Forward = true, Reverse = true)]
    [CoordinateOperationMethod(CoordinateOperationMethod.LambertCylindricalEqualArea)]
    [CoordinateOperationMethod(CoordinateOperationMethod.LambertCylindricalEqualAreaSpherical)]
    [CoordinateOperationEllipsoid()]
    public sealed class LambertCylindricalEqualAreaProjection : MapProjectionBase, ICoordinateOperation<GeographicPoint, TopocentricPoint>, IMapProjection
    {
        #region Member Declarations

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly LambertCylindricalEqualAreaProjectionParameters mapProjectionParameters;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Ellipsoid ellipsoid;
        /// <summary>
        /// cos φ0/√(1 − e²sin²φ0): easting multiplies by it and northing divides by twice it. At φ0
        /// = 0 it is exactly 1.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double kp;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double qp;

        #endregion


        #region Member Constructors

        public LambertCylindricalEqualAreaProjection(LambertCylindricalEqualAreaProjectionParameters projection, EllipsoidParameters ellipsoid, CoordinateOperationMethod method)
            : base(projection, ellipsoid, method)
        {
            this.mapProjectionParameters = projection;
            this.ellipsoid = new Ellipsoid(ellipsoid);
            this.kp = Math.Cos(this.mapProjectionParameters.OriginLatitude) / Math.Sqrt(1.0 - this.ellipsoid.EccentricitySquared * Math.Pow(Math.Sin(this.mapProjectionParameters.OriginLatitude), 2));
            // q at the pole, the full range of the authalic quantity; only the ellipsoidal reverse
            // reads it. With zero eccentricity it evaluates to NaN without throwing, and the
            // spherical branches never read it.
            this.qp = (1 - this.ellipsoid.EccentricitySquared) * (1.0 / (1.0 - this.ellipsoid.EccentricitySquared) - 1.0 / (2.0 * this.ellipsoid.Eccentricity) * Math.Log((1.0 - this.ellipsoid.Eccentricity) / (1.0 + this.ellipsoid.Eccentricity)));
        }

        #endregion


        #region ICoordinateOperation<GeographicPoint,TopocentricPoint> Member Overrides

        public TopocentricPoint ConvertForward(GeographicPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException("point");
            }

            TopocentricPoint result;

            // The spherical method selects the spherical formulas; any other method uses the
            // ellipsoidal ones.
            if (this.Method == CoordinateOperationMethod.LambertCylindricalEqualAreaSpherical)
            {
                // Example: with φ0 = 0, a = 6378137 m and a longitude difference of 0.1 rad,
                // easting is false easting + 637813.7 m.
                var easting = this.mapProjectionParameters.FalseOrigin.Easting + this.ellipsoid.SemiMajorAxis * (point.Longitude - this.mapProjectionParameters.OriginLongitude) * Math.Cos(this.mapProjectionParameters.OriginLatitude);
                var northing = this.mapProjectionParameters.FalseOrigin.Northing + this.ellipsoid.SemiMajorAxis * Math.Sin(point.Latitude) / Math.Cos(this.mapProjectionParameters.OriginLatitude);

                result = new TopocentricPoint(easting, northing, point.Altitude, this.SystemParameters);
            }
            else
            {
                // Authalic quantity q for the point: 0 at the equator and equal to qp at the pole.
                double q = (1 - this.ellipsoid.EccentricitySquared) * (Math.Sin(point.Latitude) / (1.0 - this.ellipsoid.EccentricitySquared * Math.Pow(Math.Sin(point.Latitude), 2.0)) - 1.0 / (2.0 * this.ellipsoid.Eccentricity) * Math.Log((1.0 - this.ellipsoid.Eccentricity * Math.Sin(point.Latitude)) / (1.0 + this.ellipsoid.Eccentricity * Math.Sin(point.Latitude))));

                var easting = this.mapProjectionParameters.FalseOrigin.Easting + this.ellipsoid.SemiMajorAxis * this.kp * (point.Longitude - this.mapProjectionParameters.OriginLongitude);
                // Northing divides by 2kp while easting multiplies by kp, so the two scales cancel
                // and area is preserved.
                var northing = this.mapProjectionParameters.FalseOrigin.Northing + this.ellipsoid.SemiMajorAxis * q / (2.0 * this.kp);

                result = new TopocentricPoint(easting, northing, point.Altitude, this.SystemParameters);
            }

            return result;
        }


        public GeographicPoint ConvertReverse(TopocentricPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException("point");
            }

            GeographicPoint result;

            if (this.Method == CoordinateOperationMethod.LambertCylindricalEqualAreaSpherical)
            {
                // Latitude is the arcsine of the northing offset scaled by a and cos φ0; a ratio
                // outside ±1 makes Math.Asin return NaN.
                var latitude = Math.Asin((point.Northing - this.mapProjectionParameters.FalseOrigin.Northing) / this.ellipsoid.SemiMajorAxis * Math.Cos(this.mapProjectionParameters.OriginLatitude));
                // The longitude offset is the easting offset over a·cos φ0, the inverse of the
                // spherical easting.
                var longitude = this.mapProjectionParameters.OriginLongitude + (point.Easting - this.mapProjectionParameters.FalseOrigin.Easting) / (this.ellipsoid.SemiMajorAxis * Math.Cos(this.mapProjectionParameters.OriginLatitude));

                result = new GeographicPoint(latitude, longitude, point.Height, point.Epoch);
            }
            else
            {
                // Arcsine of the northing offset relative to its polar value a·qp/(2kp);
                // GetLatitudeFromAuthalicLatitude then turns the result into latitude. Points
                // beyond the poles give a ratio above 1 and so NaN.
                var q = Math.Asin(2 * (point.Northing - this.mapProjectionParameters.FalseOrigin.Northing) * this.kp / (this.ellipsoid.SemiMajorAxis * this.qp));
                var latitude = this.ellipsoid.GetLatitudeFromAuthalicLatitude(q);
                // Dividing by a·kp reverses the ellipsoidal easting.
                var longitude = this.mapProjectionParameters.OriginLongitude + (point.Easting - this.mapProjectionParameters.FalseOrigin.Easting) / (this.ellipsoid.SemiMajorAxis * this.kp);

                result = new GeographicPoint(latitude, longitude, point.Height, point.Epoch);
            }

            return result;
        }

        #endregion
    }
}
