using System;
using System.Diagnostics;

namespace ZalriVia.Geodesy.GeographicTransformations
{
    /// <summary>
    /// Provides the point_motion_ellipsoidal non-Affine time variant transformation method.
    /// </summary>
    [GeographicTransformation(Forward = true, Reverse = true)]
    [CoordinateOperationMethod(CoordinateOperationMethod.PointMotionEllipsoidal)]
    [CoordinateOperationEllipsoid(CoordinateOperationEllipsoid.Source)]
    public sealed class PointMotionEllipsoidal : CoordinateOperationBase, ICoordinateOperation<GeographicPoint, GeographicPoint>
    {
        /// <summary>
        /// Velocities and reference epoch are applied at every call; the instance holds no other
        /// state.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly PointMotionEllipsoidalParameters _parameters;
        /// <summary>
        /// Source ellipsoid used for both radii of curvature, in both directions.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)] private readonly Ellipsoid _ellipsoid;

        /// <summary>
        /// Initializes a new instance of the <see cref="PointMotionEllipsoidal"/> class.
        /// </summary>
        /// <param name="parameters"> The <see cref="PointMotionEllipsoidal"/> parameter. </param>
        /// <param name="ellipsoid"> The source <see cref="EllipsoidParameters"/> ellipsoid. </param>
        public PointMotionEllipsoidal(PointMotionEllipsoidalParameters parameters, EllipsoidParameters ellipsoid)
            : base(parameters, CoordinateOperationMethod.PointMotionEllipsoidal)
        {
            _parameters = parameters;
            _ellipsoid = new Ellipsoid(ellipsoid);
        }

        /// <summary>
        /// Gets an <see cref="CoordinateOperationEllipsoidCollection"/> collection containing the source and target ellipsoids of
        /// the coordinate operation method.
        /// </summary>
        /// <value>
        /// The <see cref="CoordinateOperationEllipsoidCollection"/> collection containing the source and target ellipsoids of the
        /// coordinate operation method.
        /// </value>
        public override CoordinateOperationEllipsoidCollection Ellipsoids
        {
            get
            {
                var ellipsoids = new CoordinateOperationEllipsoidCollection();
                ellipsoids.Add(new CoordinateOperationEllipsoidEntry(CoordinateOperationEllipsoid.Source, _ellipsoid.Parameters));
                return ellipsoids;
            }
        }

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns> The string representing the current object. </returns>
        public override string ToString()
        {
            return $"{base.ToString()}, {_ellipsoid?.ToString()}}}";
        }

        #region Interface ICoordinateOperation<GeographicPoint,GeographicPoint>

        /// <summary>
        /// Converts the specified <see cref="GeographicPoint"/> to target <see cref="GeographicPoint"/> based on the
        /// <see cref="PointMotionEllipsoidal"/> class <see cref="CoordinateOperationMethod"/> method in forward direction.
        /// </summary>
        /// <param name="point"> The <see cref="GeographicPoint"/> to convert. </param>
        /// <exception cref="ArgumentNullException"> <paramref name="point"/> is null. </exception>
        /// <returns>
        /// The converted <see cref="GeographicPoint"/> object of the <see cref="GeographicPoint"/> specified in the reference frame
        /// of the target <see cref="GeographicPoint"/> coordinate reference system.
        /// </returns>
        /// <example>
        ///   <code language="cs" title="Example" source=".\Examples\CS.cs.GeographicTransformations.cs"
        /// region="PointMotionEllipsoidal"/>
        ///   <para>
        ///     The example output:
        ///     <code lang="cs" title="Example" source=".\Examples\CS.cs.GeographicTransformations.Output.cs"
        /// region="PointMotionEllipsoidal"/>
        ///   </para>
        /// </example>
        public GeographicPoint ConvertForward(GeographicPoint point)
        {
            if (point is null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            // Divides the northward rate by M + h to turn a metre rate into radians of latitude
            // per epoch unit. Example: 0.01 with M + h ≈ 6,400,000 m gives about 1.56e-9 rad per
            // unit, or 1.56e-8 rad over 10 units.
            double φ = _parameters.Vector.Northing / (_ellipsoid.GetRadiusOfCurvatureInTheMeridian(point.Latitude) + point.Altitude);
            // Cos(latitude) in the denominator makes the longitude rate unbounded toward the
            // poles.
            double λ = _parameters.Vector.Easting / (
                           (_ellipsoid.GetRadiusOfCurvatureInThePrimeVertical(point.Latitude) + point.Altitude) *
                           Math.Cos(point.Latitude));
            // The time span is the point epoch minus the reference epoch. A point already at the
            // reference epoch is returned with unchanged coordinates.
            double latitude = point.Latitude + (point.Epoch - _parameters.Epoch) * φ;
            double longitude = point.Longitude + (point.Epoch - _parameters.Epoch) * λ;
            double height = point.Altitude + (point.Epoch - _parameters.Epoch) * _parameters.Vector.Height;

            // The output keeps the input epoch, not the reference epoch.
            var point2 = new GeographicPoint(latitude, longitude, height, point.Epoch, point.LongitudeFirst,
                point.AltitudeIsDepth);
            return point2;
        }

        /// <summary>
        /// Converts the specified <see cref="GeographicPoint"/> to target <see cref="GeographicPoint"/> based on the
        /// <see cref="PointMotionEllipsoidal"/> class <see cref="CoordinateOperationMethod"/> method in reverse direction.
        /// </summary>
        /// <param name="point"> The <see cref="GeographicPoint"/> to convert. </param>
        /// <exception cref="ArgumentNullException"> <paramref name="point"/> is null. </exception>
        /// <returns>
        /// The converted <see cref="GeographicPoint"/> object of the <see cref="GeographicPoint"/> specified in the reference frame
        /// of the source <see cref="GeographicPoint"/> based on the <see cref="CoordinateOperationMethod"/> class
        /// <see cref="CoordinateOperationMethod"/> value.
        /// </returns>
        /// <example>
        ///   <code language="cs" title="Example" source=".\Examples\CS.cs.GeographicTransformations.cs"
        /// region="PointMotionEllipsoidal"/>
        /// </example>
        public GeographicPoint ConvertReverse(GeographicPoint point)
        {
            if (point is null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            // Radii are taken at the input latitude, so a forward shift followed by a reverse one
            // agrees with the start only to the order of the shift.
            double φ = _parameters.Vector.Northing / (_ellipsoid.GetRadiusOfCurvatureInTheMeridian(point.Latitude) + point.Altitude);
            double λ = _parameters.Vector.Easting / (
                           (_ellipsoid.GetRadiusOfCurvatureInThePrimeVertical(point.Latitude) + point.Altitude) *
                           Math.Cos(point.Latitude));
            // The sign of the time span is opposite to the forward direction.
            double latitude = point.Latitude + (_parameters.Epoch - point.Epoch) * φ;
            double longitude = point.Longitude + (_parameters.Epoch - point.Epoch) * λ;
            double height = point.Altitude + (_parameters.Epoch - point.Epoch) * _parameters.Vector.Height;
            var point2 = new GeographicPoint(latitude, longitude, height, point.Epoch, point.LongitudeFirst,
                point.AltitudeIsDepth);
            return point2;
        }

        #endregion Interface ICoordinateOperation<GeographicPoint,GeographicPoint>
    }
}
