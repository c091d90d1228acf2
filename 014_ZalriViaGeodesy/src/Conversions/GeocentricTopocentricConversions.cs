/*
 * Converts geocentric X/Y/Z to east/north/up offsets about a fixed geocentric origin, and back.
 * The constructor works out the origin's geodetic latitude and longitude once from its X/Y/Z and
 * caches their sines and cosines. ConvertForward rotates the point's difference from the origin
 * into the local frame. ConvertReverse applies the transposed rotation and adds the origin back.
 * All state is readonly and set in the constructor, so one instance can serve any number of
 * conversions in either direction.
 */
using System;
using System.Diagnostics;

namespace ZalriVia.Geodesy.Conversions
{
    /// <summary>
    /// Performs conversions of three-dimensional coordinates between geocentric coordinates and topocentric coordinates.
    /// </summary>
    [CoordinateOperationMethod(CoordinateOperationMethod.GeocentricTopocentricConversions)]
    public sealed class GeocentricTopocentricConversions : CoordinateOperationBase, ICoordinateOperation<GeocentricPoint, TopocentricPoint>
    {
        /// <summary>
        /// Geocentric origin of the local frame; its X/Y/Z are subtracted in ConvertForward and
        /// added back in ConvertReverse.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GeocentricPoint _origin;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Ellipsoid _ellipsoid;
        /// <summary>
        /// Cached trigonometry of the origin's geodetic latitude and longitude, so that each
        /// conversion needs only multiplications and additions.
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
        /// Initializes a new instance of the <see cref="GeocentricTopocentricConversions" /> class.
        /// </summary>
        public GeocentricTopocentricConversions(GeocentricTopocentricConversionsParameters parameters, EllipsoidParameters ellipsoid)
            : base(parameters, CoordinateOperationMethod.GeocentricTopocentricConversions)
        {
            _origin = parameters.Origin;
            _ellipsoid = new Ellipsoid(ellipsoid);

            // p is the origin's distance from the polar axis, and beta is its reduced (parametric)
            // latitude, which feeds the closed-form latitude formula on the next line without
            // iteration.
            double p = Math.Sqrt(Math.Pow(_origin.X, 2) + Math.Pow(_origin.Y, 2));
            double beta = Math.Atan(_origin.Z * ellipsoid.SemiMajorAxis / (p * _ellipsoid.SemiMinorAxis));
            double originLatitude = Math.Atan((_origin.Z + _ellipsoid.SecondEccentricitySquared * _ellipsoid.SemiMinorAxis * Math.Pow(Math.Sin(beta), 3)) / (p - _ellipsoid.EccentricitySquared * ellipsoid.SemiMajorAxis * Math.Pow(Math.Cos(beta), 3)));
            // Atan2 keeps the quadrant: an origin at X = −1, Y = 0 gives longitude π rather than
            // 0.
            double originLongitude = Math.Atan2(_origin.Y, _origin.X);
            _cosOriginLatitude = Math.Cos(originLatitude);
            _cosOriginLongitude = Math.Cos(originLongitude);
            _sinOriginLatitude = Math.Sin(originLatitude);
            _sinOriginLongitude = Math.Sin(originLongitude);
        }

        /// <summary>
        /// Gets the collection of ellipsoids used in this coordinate operation.
        /// </summary>
        public override CoordinateOperationEllipsoidCollection Ellipsoids
        {
            get
            {
                // A new collection holding the single source ellipsoid is built on every read.
                var collection = new CoordinateOperationEllipsoidCollection();
                collection.Add(new CoordinateOperationEllipsoidEntry(CoordinateOperationEllipsoid.Source, _ellipsoid.Parameters));
                return collection;
            }
        }

        /// <summary>
        /// Conducts a forward conversion.
        /// </summary>
        public TopocentricPoint ConvertForward(GeocentricPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            // These three lines are the rows of the rotation from geocentric to east/north/up
            // about the origin. Example: an origin at latitude 0 and longitude 0 has sin = 0 and
            // cos = 1, so easting = ΔY, northing = ΔZ and height = ΔX.
            double easting = -(point.X - _origin.X) * _sinOriginLongitude + (point.Y - _origin.Y) * _cosOriginLongitude;
            double northing = -(point.X - _origin.X) * _sinOriginLatitude * _cosOriginLongitude - (point.Y - _origin.Y) * _sinOriginLatitude * _sinOriginLongitude + (point.Z - _origin.Z) * _cosOriginLatitude;
            double height = (point.X - _origin.X) * _cosOriginLatitude * _cosOriginLongitude + (point.Y - _origin.Y) * _cosOriginLatitude * _sinOriginLongitude + (point.Z - _origin.Z) * _sinOriginLatitude;
            return new TopocentricPoint(easting, northing, height);
        }

        /// <summary>
        /// Conducts a reverse conversion.
        /// </summary>
        public GeocentricPoint ConvertReverse(TopocentricPoint point)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            // Applies the transpose of the forward rotation and adds the origin, so
            // ConvertReverse(ConvertForward(p)) reproduces p's X/Y/Z up to rounding.
            double x = _origin.X - point.Easting * _sinOriginLongitude - point.Northing * _sinOriginLatitude * _cosOriginLongitude + point.Height * _cosOriginLatitude * _cosOriginLongitude;
            double y = _origin.Y + point.Easting * _cosOriginLongitude - point.Northing * _sinOriginLatitude * _sinOriginLongitude + point.Height * _cosOriginLatitude * _sinOriginLongitude;
            double z = _origin.Z + point.Northing * _cosOriginLatitude + point.Height * _sinOriginLatitude;
            // The epoch is carried over from the topocentric point.
            return new GeocentricPoint(x, y, z, point.Epoch);
        }

        /// <summary>
        /// Gets the <see cref="String" /> that represents this <see cref="GeocentricTopocentricConversions" /> object.
        /// </summary>
        public override string ToString() => "{" + Parameters + ";" + _ellipsoid + "}";
    }
}
