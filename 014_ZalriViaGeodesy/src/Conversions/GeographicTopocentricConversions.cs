/*
 * Converts geographic coordinates on an ellipsoid to east/north/up offsets about a geographic
 * origin, and back, with angles in radians. The constructor caches the origin's prime-vertical
 * radius, its geocentric X/Y/Z and the sines and cosines of its latitude and longitude.
 * ConvertForward works directly from the angles. ConvertReverse goes through geocentric X/Y/Z
 * using the cached origin values, then recovers latitude, longitude and height in closed form.
 */
using System;
using System.Diagnostics;

namespace ZalriVia.Geodesy.Conversions
{
    /// <summary>
    /// Performs conversions of three-dimensional coordinates between geographic coordinates and topocentric coordinates.
    /// </summary>
    [CoordinateOperationMethod(CoordinateOperationMethod.GeographicTopocentricConversions)]
    public sealed class GeographicTopocentricConversions : CoordinateOperationBase, ICoordinateOperation<GeographicPoint, TopocentricPoint>
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GeographicPoint _origin;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Ellipsoid _ellipsoid;
        /// <summary>
        /// Prime-vertical radius at the origin's latitude; ConvertForward uses it in the
        /// eccentricity correction and in the height offset.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double _rn;
        /// <summary>
        /// Geocentric position of the origin, needed only by ConvertReverse.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double _x0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double _y0;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double _z0;
        /// <summary>
        /// Cached origin trigonometry used only by ConvertReverse; ConvertForward recomputes these
        /// values from _origin.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double _cosOriginLatitude;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double _cosOriginLongitude;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double _sinOriginLatitude;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double _sinOriginLongitude;

        /// <summary>
        /// Initializes a new instance of the <see cref="GeographicTopocentricConversions" /> class.
        /// </summary>
        public GeographicTopocentricConversions(GeographicTopocentricConversionsParameters parameters, EllipsoidParameters ellipsoid)
            : base(parameters, CoordinateOperationMethod.GeographicTopocentricConversions)
        {
            _origin = parameters.Origin;
            _ellipsoid = new Ellipsoid(ellipsoid);

            _rn = _ellipsoid.GetRadiusOfCurvatureInThePrimeVertical(_origin.Latitude);
            // Same expressions as GeographicGeocentricConversions.ConvertForward, applied to the
            // origin.
            _x0 = (_rn + _origin.Altitude) * Math.Cos(_origin.Latitude) * Math.Cos(_origin.Longitude);
            _y0 = (_rn + _origin.Altitude) * Math.Cos(_origin.Latitude) * Math.Sin(_origin.Longitude);
            _z0 = ((1 - _ellipsoid.EccentricitySquared) * _rn + _origin.Altitude) * Math.Sin(_origin.Latitude);
            _cosOriginLatitude = Math.Cos(_origin.Latitude);
            _cosOriginLongitude = Math.Cos(_origin.Longitude);
            _sinOriginLatitude = Math.Sin(_origin.Latitude);
            _sinOriginLongitude = Math.Sin(_origin.Longitude);
        }

        /// <summary>
        /// Gets the collection of ellipsoids used in this coordinate operation.
        /// </summary>
        public override CoordinateOperationEllipsoidCollection Ellipsoids
        {
            get
            {
                // Builds a new one-entry collection tagged as the source ellipsoid on each read.
                var collection = new CoordinateOperationEllipsoidCollection();
                collection.Add(new CoordinateOperationEllipsoidEntry(CoordinateOperationEllipsoid.Source, _ellipsoid.Parameters));
                return collection;
            }
        }

        /// <summary>
        /// Conducts a forward conversion.
        /// </summary>
        public TopocentricPoint ConvertForward(GeographicPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            double rn = _ellipsoid.GetRadiusOfCurvatureInThePrimeVertical(point.Latitude);
            // As the origin's z expression in the constructor shows, a geocentric position equals
            // (rn + h) times the unit normal minus e²·rn·sin(latitude) along Z. These three lines
            // project the difference from the origin onto the origin's east, north and up axes.
            // The e² term is the difference of those Z offsets, projected with the cosine and sine
            // of the origin latitude.
            double easting = (rn + point.Altitude) * Math.Cos(point.Latitude) * Math.Sin(point.Longitude - _origin.Longitude);
            double northing = (rn + point.Altitude) * (Math.Sin(point.Latitude) * Math.Cos(_origin.Latitude) - Math.Cos(point.Latitude) * Math.Sin(_origin.Latitude) * Math.Cos(point.Longitude - _origin.Longitude)) + _ellipsoid.EccentricitySquared * (_rn * Math.Sin(_origin.Latitude) - rn * Math.Sin(point.Latitude)) * Math.Cos(_origin.Latitude);
            // The final subtraction removes the origin's own distance along its normal. Check with
            // a point equal to the origin: easting is 0 because sin(0) = 0; northing is
            // (rn+h)(sinφcosφ − cosφsinφ) = 0; height is (rn+h)(sin²φ + cos²φ) − (rn+h) = 0; and
            // the e² terms cancel.
            double height = (rn + point.Altitude) * (Math.Sin(point.Latitude) * Math.Sin(_origin.Latitude) + Math.Cos(point.Latitude) * Math.Cos(_origin.Latitude) * Math.Cos(point.Longitude - _origin.Longitude)) + _ellipsoid.EccentricitySquared * (_rn * Math.Sin(_origin.Latitude) - rn * Math.Sin(point.Latitude)) * Math.Sin(_origin.Latitude) - (_rn + _origin.Altitude);
            return new TopocentricPoint(easting, northing, height);
        }

        /// <summary>
        /// Conducts a reverse conversion.
        /// </summary>
        public GeographicPoint ConvertReverse(TopocentricPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            // The transposed rotation plus the cached origin X/Y/Z turns east/north/up back into
            // geocentric coordinates.
            double x = _x0 - point.Easting * _sinOriginLongitude - point.Northing * _sinOriginLatitude * _cosOriginLongitude + point.Height * _cosOriginLatitude * _cosOriginLongitude;
            double y = _y0 + point.Easting * _cosOriginLongitude - point.Northing * _sinOriginLatitude * _sinOriginLongitude + point.Height * _cosOriginLatitude * _sinOriginLongitude;
            double z = _z0 + point.Northing * _cosOriginLatitude + point.Height * _sinOriginLatitude;

            // Recovers latitude from X/Y/Z without iteration, through the reduced latitude beta.
            // Height is then the distance past the prime-vertical radius along the normal.
            double p = Math.Sqrt(Math.Pow(x, 2) + Math.Pow(y, 2));
            double beta = Math.Atan(z * _ellipsoid.SemiMajorAxis / (p * _ellipsoid.SemiMinorAxis));
            double latitude = Math.Atan((z + _ellipsoid.SecondEccentricitySquared * _ellipsoid.SemiMinorAxis * Math.Pow(Math.Sin(beta), 3)) / (p - _ellipsoid.EccentricitySquared * _ellipsoid.SemiMajorAxis * Math.Pow(Math.Cos(beta), 3)));
            double longitude = Math.Atan2(y, x);
            double ellipsoidalHeight = p / Math.Cos(latitude) - _ellipsoid.GetRadiusOfCurvatureInThePrimeVertical(latitude);
            // The epoch comes from the topocentric point.
            return new GeographicPoint(latitude, longitude, ellipsoidalHeight, point.Epoch);
        }

        /// <summary>
        /// Gets the <see cref="String" /> that represents this <see cref="GeographicTopocentricConversions" /> object.
        /// </summary>
        public override string ToString() => "{" + Parameters + ";" + _ellipsoid + "}";
    }
}
