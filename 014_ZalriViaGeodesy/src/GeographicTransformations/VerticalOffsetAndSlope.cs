using System;
using System.Diagnostics;

namespace ZalriVia.Geodesy.GeographicTransformations
{
    /// <summary>
    /// The vertial offset of a geographic location.
    /// </summary>
    [CoordinateOperationMethod(CoordinateOperationMethod.VerticalOffsetAndSlope)]
    [CoordinateOperationEllipsoid]
    [GeographicTransformation(Forward = true, Reverse = true)]
    public sealed class VerticalOffsetAndSlope : CoordinateOperationBase, ICoordinateOperation<GeographicPoint, GeographicPoint>
    {
        /// <summary>
        /// The collection of transformation parameter terms.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly VerticalOffsetAndSlopeParameters parameters;
        
        /// <summary>
        /// The legacy ellipsoid used to defined the offset.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Ellipsoid ellipsoid;

        /// <summary>
        /// The radius of the ellipsoid in the prime vertical.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double rline;

        /// <summary>
        /// The radius of the ellipsoid in the meridian.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly double rphi;

        /// <summary>
        /// Initializes a new instance of the <see cref="VerticalOffsetAndSlope"/> class for a particular 
        /// <see cref="VerticalOffsetAndSlopeParameters"/> and <see cref="Ellipsoid"/> instance.
        /// </summary>
        /// <param name="parameters">
        /// The vertical offset and slope parameters.
        /// </param>
        /// <param name="ellipsoid">
        /// The legacy ellipsoid.
        /// </param>
        public VerticalOffsetAndSlope(VerticalOffsetAndSlopeParameters parameters, EllipsoidParameters ellipsoid)
            : base(parameters, CoordinateOperationMethod.VerticalOffsetAndSlope)
        {
            // The radii are computed once at the origin latitude and reused for every point.
            this.parameters = parameters;
            this.ellipsoid = new Ellipsoid(ellipsoid);
            // Both radii are evaluated at the origin only, so the slope terms are linear about the
            // origin rather than per point.
            rphi = this.ellipsoid.GetRadiusOfCurvatureInTheMeridian(parameters.GetEvaluationPoint().Latitude);
            rline = this.ellipsoid.GetRadiusOfCurvatureInThePrimeVertical(parameters.GetEvaluationPoint().Latitude);
        }

        /// <summary>
        /// Gets the ellipsoid of the coordinate operation.
        /// </summary>
        public override CoordinateOperationEllipsoidCollection Ellipsoids
        {
            get
            {
                var result = new CoordinateOperationEllipsoidCollection();
                // Only one ellipsoid is reported, as the source entry.
                result.Add(new CoordinateOperationEllipsoidEntry(CoordinateOperationEllipsoid.Source, ellipsoid.Parameters));
                return result;
            }
        }

        /// <summary>
        /// Returns an <see cref="String"/> that represents the current <see cref="VerticalOffsetAndSlope"/> object.
        /// </summary>
        /// <returns>
        /// The string representation.
        /// </returns>
        public override string ToString()
        {
            return base.ToString() + ", Ellipsoid=" + ellipsoid + "";
        }

        /// <summary>
        /// Transforms the <see cref="GeographicPoint"/>.
        /// </summary>
        /// <param name="point">
        /// The source geographic coordinate reference frame.
        /// </param>
        /// <returns>
        /// The target geographic coordinate reference frame.
        /// </returns>
        public GeographicPoint ConvertForward(GeographicPoint point)
        {
            if (point == null) throw new ArgumentNullException(nameof(point));
            // Offset grows with the angular distance from the origin; latitude and longitude
            // differences must be in the same angle unit the radii and Math.Cos expect, which is
            // radians.
            var height = point.Altitude + (parameters.GetVerticalOffset()
                + parameters.GetInclinationInLatitude() * rphi * (point.Latitude - parameters.GetEvaluationPoint().Latitude)
                + parameters.GetInclinationInLongitude() * rline * (point.Longitude - parameters.GetEvaluationPoint().Longitude) * Math.Cos(point.Latitude));
            return new GeographicPoint(point.Latitude, point.Longitude, height, point.Epoch, point.LongitudeFirst, point.AltitudeIsDepth);
        }

        /// <summary>
        /// Transforms the <see cref="GeographicPoint"/> in the reverse direction.
        /// </summary>
        /// <param name="point">
        /// The target geographic coordinate reference frame.
        /// </param>
        /// <returns>
        /// The source geographic coordinate reference frame.
        /// </returns>
        public GeographicPoint ConvertReverse(GeographicPoint point)
        {
            if (point == null) throw new ArgumentNullException(nameof(point));
            // Subtracts exactly the forward terms at the same latitude and longitude, so reverse
            // undoes forward since the horizontal position is unchanged.
            var height = point.Altitude - parameters.GetVerticalOffset()
                - parameters.GetInclinationInLatitude() * rphi * (point.Latitude - parameters.GetEvaluationPoint().Latitude)
                - parameters.GetInclinationInLongitude() * rline * (point.Longitude - parameters.GetEvaluationPoint().Longitude) * Math.Cos(point.Latitude);
            return new GeographicPoint(point.Latitude, point.Longitude, height, point.Epoch, point.LongitudeFirst, point.AltitudeIsDepth);
        }
    }
}
