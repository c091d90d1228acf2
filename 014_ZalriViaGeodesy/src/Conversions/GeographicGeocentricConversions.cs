/*
 * Converts geographic latitude, longitude and height on an ellipsoid to geocentric X/Y/Z, and
 * back. Angles are in radians, as passed straight to Math.Cos and Math.Sin. The only state is the
 * ellipsoid, set in the constructor. The forward direction uses closed-form expressions, and the
 * reverse direction uses a non-iterative formula based on the reduced latitude.
 */
using System;
using System.Diagnostics;

namespace ZalriVia.Geodesy.Conversions
{
    /// <summary>
    /// Performs conversions of three-dimensional coordinates between geographic coordinates and geocentric coordinates.
    /// </summary>
    [CoordinateOperationMethod(CoordinateOperationMethod.GeographicGeocentricConversions)]
    public sealed class GeographicGeocentricConversions : CoordinateOperationBase, ICoordinateOperation<GeographicPoint, GeocentricPoint>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Ellipsoid _ellipsoid;

        /// <summary>
        /// Initializes a new instance of the <see cref="GeographicGeocentricConversions" /> class.
        /// </summary>
        public GeographicGeocentricConversions(EllipsoidParameters ellipsoid)
            : base(default(NoCoordinateOperationParameters), CoordinateOperationMethod.GeographicGeocentricConversions)
        {
            _ellipsoid = new Ellipsoid(ellipsoid);
        }

        /// <summary>
        /// Gets the collection of ellipsoids used in this coordinate operation.
        /// </summary>
        public override CoordinateOperationEllipsoidCollection Ellipsoids
        {
            get
            {
                var collection = new CoordinateOperationEllipsoidCollection();
                collection.Add(new CoordinateOperationEllipsoidEntry(CoordinateOperationEllipsoid.Source, _ellipsoid.Parameters));
                return collection;
            }
        }

        /// <summary>
        /// Conducts a forward conversion.
        /// </summary>
        public GeocentricPoint ConvertForward(GeographicPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            double rn = _ellipsoid.GetRadiusOfCurvatureInThePrimeVertical(point.Latitude);
            double h = point.Altitude;

            // A missing (NaN) altitude, such as the one Geographic3DTo2DConversion.ConvertForward
            // produces, is treated as 0, so the point lies on the ellipsoid surface instead of
            // turning X/Y/Z into NaN.
            if (double.IsNaN(h))
                h = 0;

            // Example: latitude 0 and longitude 0 give x = rn + h, y = 0 and z = 0; at latitude
            // π/2 the cosines make x and y 0, and z = (1 − e²)·rn + h.
            double x = (rn + h) * Math.Cos(point.Latitude) * Math.Cos(point.Longitude);
            double y = (rn + h) * Math.Cos(point.Latitude) * Math.Sin(point.Longitude);
            double z = ((1 - _ellipsoid.EccentricitySquared) * rn + h) * Math.Sin(point.Latitude);
            return new GeocentricPoint(x, y, z, point.Epoch);
        }

        /// <summary>
        /// Conducts a reverse conversion.
        /// </summary>
        public GeographicPoint ConvertReverse(GeocentricPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            double p = Math.Sqrt(Math.Pow(point.X, 2) + Math.Pow(point.Y, 2));
            // Atan2 keeps the sign of Z, and for a point on the polar axis (p = 0) with Z > 0 it
            // gives beta = π/2 instead of dividing by zero.
            double beta = Math.Atan2(point.Z * _ellipsoid.SemiMajorAxis, p * _ellipsoid.SemiMinorAxis);
            double latitude = Math.Atan2(point.Z + _ellipsoid.SecondEccentricitySquared * _ellipsoid.SemiMinorAxis * Math.Pow(Math.Sin(beta), 3), p - _ellipsoid.EccentricitySquared * _ellipsoid.SemiMajorAxis * Math.Pow(Math.Cos(beta), 3));
            double longitude = Math.Atan2(point.Y, point.X);
            // Height is the distance along the normal beyond the prime-vertical radius at the
            // derived latitude.
            double ellipsoidalHeight = p / Math.Cos(latitude) - _ellipsoid.GetRadiusOfCurvatureInThePrimeVertical(latitude);
            return new GeographicPoint(latitude, longitude, ellipsoidalHeight, point.Epoch);
        }

        /// <summary>
        /// Gets the <see cref="String" /> that represents this <see cref="GeographicGeocentricConversions" /> object.
        /// </summary>
        public override string ToString() => "{" + _ellipsoid + "}";
    }
}
