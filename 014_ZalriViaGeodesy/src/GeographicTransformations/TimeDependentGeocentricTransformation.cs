using System;
using System.Diagnostics;
using ZalriVia.Geodesy.Conversions;
using ZalriVia.Geodesy.GeocentricTransformations;

namespace ZalriVia.Geodesy.GeographicTransformations
{
    /// <summary>
    /// The time dependent transformation of geocentric coordinates between source and target geographic coordinate reference frame.
    /// </summary>
    [CoordinateOperationMethod(CoordinateOperationMethod.TimeDependentPositionVectorTransformationGeographic3D)]
    [CoordinateOperationMethod(CoordinateOperationMethod.TimeDependentPositionVectorTransformationGeographic2D)]
    [CoordinateOperationMethod(CoordinateOperationMethod.TimeDependentCoordinateFrameRotationGeographic3D)]
    [CoordinateOperationMethod(CoordinateOperationMethod.TimeDependentCoordinateFrameRotationGeographic2D)]
    [CoordinateOperationEllipsoid(CoordinateOperationEllipsoid.Source)]
    [CoordinateOperationEllipsoid(CoordinateOperationEllipsoid.Target)]
    [GeographicTransformation(Forward = true, Reverse = true)]
    public sealed class TimeDependentGeocentricTransformation : CoordinateOperationBase, ICoordinateOperation<GeographicPoint, GeographicPoint>
    {
        /// <summary>
        /// Transforms a <see cref="GeographicPoint"/> to a <see cref="GeocentricPoint"/>.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GeographicGeocentricConversions conversionSrc;
        
        /// <summary>
        /// Defines the time dependent transformation.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GeocentricTransformations.TimeDependentGeocentricTransformation transformation;

        /// <summary>
        /// Transforms a <see cref="GeocentricPoint"/> to a <see cref="GeographicPoint"/>.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GeographicGeocentricConversions conversionTrg;

        /// <summary>
        /// Initializes a new instance of the <see cref="TimeDependentGeocentricTransformation"/> class for a particular 
        /// <see cref="TimeDependentGeocentricTransformationParameters"/> given a specific source and target target.
        /// </summary>
        /// <param name="parameters">
        /// The collection of transformation parameters for <see cref="CoordinateOperationMethod.TimeDependentPositionVectorTransformation"/>
        /// or <see cref="CoordinateOperationMethod.TimeDependentCoordinateFrameRotation"/>.
        /// </param>
        /// <param name="sourceEllipsoid">
        /// The ellipsoid of the source geographic coordinate reference system.
        /// </param>
        /// <param name="targetEllipsoid">
        /// The ellipsoid of the target geographic coordinate reference system.
        /// </param>
        /// <param name="method">
        /// The geocentric transformation method.
        /// </param>
        /// <exception cref="ArgumentOutOfRangeException">
        /// The <paramref name="method"/> is neither <see cref="CoordinateOperationMethod.TimeDependentPositionVectorTransformation"/> nor <see cref="CoordinateOperationMethod.TimeDependentCoordinateFrameRotation"/>.
        /// </exception>
        public TimeDependentGeocentricTransformation(TimeDependentGeocentricTransformationParameters parameters, EllipsoidParameters sourceEllipsoid, EllipsoidParameters targetEllipsoid, CoordinateOperationMethod method)
            : base(parameters, method)
        {
            // Rejects any method other than the four geographic variants before building
            // conversions, so no partial state is created.
            switch (method)
            {
                case CoordinateOperationMethod.TimeDependentCoordinateFrameRotationGeographic2D:
                case CoordinateOperationMethod.TimeDependentCoordinateFrameRotationGeographic3D:
                case CoordinateOperationMethod.TimeDependentPositionVectorTransformationGeographic2D:
                case CoordinateOperationMethod.TimeDependentPositionVectorTransformationGeographic3D:
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(method));
            }
            // Source and target use separate conversions, allowing different ellipsoids on each
            // side.
            conversionSrc = new GeographicGeocentricConversions(sourceEllipsoid);
            conversionTrg = new GeographicGeocentricConversions(targetEllipsoid);
            var type = CoordinateOperationMethod.Unknown;
            // Maps each geographic 2D or 3D method to its geocentric counterpart; the dimension
            // only matters in Transform.
            switch (method)
            {
                case CoordinateOperationMethod.TimeDependentPositionVectorTransformationGeographic2D:
                case CoordinateOperationMethod.TimeDependentPositionVectorTransformationGeographic3D:
                    type = CoordinateOperationMethod.TimeDependentPositionVectorTransformation;
                    break;
                case CoordinateOperationMethod.TimeDependentCoordinateFrameRotationGeographic2D:
                case CoordinateOperationMethod.TimeDependentCoordinateFrameRotationGeographic3D:
                    type = CoordinateOperationMethod.TimeDependentCoordinateFrameRotation;
                    break;
            }
            // Unknown cannot reach here, because the first switch already threw for every other
            // method.
            transformation = new GeocentricTransformations.TimeDependentGeocentricTransformation(parameters, type);
        }

        /// <summary>
        /// Gets the source and target ellipsoids of the coordinate operation.
        /// </summary>
        public override CoordinateOperationEllipsoidCollection Ellipsoids
        {
            get
            {
                var result = new CoordinateOperationEllipsoidCollection();
                // Each conversion holds a single ellipsoid, read from index zero.
                result.Add(new CoordinateOperationEllipsoidEntry(CoordinateOperationEllipsoid.Source, conversionSrc.Ellipsoids[0].Parameters));
                result.Add(new CoordinateOperationEllipsoidEntry(CoordinateOperationEllipsoid.Target, conversionTrg.Ellipsoids[0].Parameters));
                return result;
            }
        }

        /// <summary>
        /// Returns an <see cref="String"/> that represents the current <see cref="TimeDependentGeocentricTransformation"/> object.
        /// </summary>
        /// <returns>
        /// The string representation.
        /// </returns>
        public override string ToString()
        {
            var result = base.ToString();
            // The source ellipsoid is shown only when it is not the default entry.
            if (conversionSrc.Ellipsoids[0] != default(CoordinateOperationEllipsoidEntry))
                result += ", SourceEllipsoid=" + conversionSrc.Ellipsoids[0].Parameters + "";
            // The target ellipsoid is shown only when it differs from the source, keeping text
            // short for same-ellipsoid operations.
            if (conversionTrg.Ellipsoids[0] != conversionSrc.Ellipsoids[0])
                result += ", TargetEllipsoid=" + conversionTrg.Ellipsoids[0].Parameters + "";
            return result;
        }
        
        /// <summary>
        /// Transforms the <see cref="GeographicPoint"/>. The supported combinations of origin and target types.
        /// </summary>
        /// <param name="point">
        /// The source geographic coordinate reference frame.
        /// </param>
        /// <returns>
        /// The target geographic coordinate reference frame.
        /// </returns>
        public GeographicPoint ConvertForward(GeographicPoint point)
        {
            // Null is rejected before any conversion so the caller sees the parameter name.
            if (point == null) throw new ArgumentNullException(nameof(point));
            return Transform(point, CoordinateOperationDirection.Forward);
        }

        /// <summary>
        /// Transforms the <see cref="GeographicPoint"/> in the reverse direction. The supported combinations of origin and target types.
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
            return Transform(point, CoordinateOperationDirection.Reverse);
        }

        /// <summary>
        /// Shared by both directions; the geocentric step and the ellipsoid used on each side depend
        /// on the direction.
        /// </summary>
        private GeographicPoint Transform(GeographicPoint point, CoordinateOperationDirection direction)
        {
            // Stays NaN for 3D methods, where it is never used.
            var ellipsoidalHeight = double.NaN;
            switch (Method)
            {
                case CoordinateOperationMethod.TimeDependentCoordinateFrameRotationGeographic2D:
                case CoordinateOperationMethod.TimeDependentPositionVectorTransformationGeographic2D:
                    // For 2D methods the input height is kept aside and the point is converted at
                    // zero height, so the height does not influence the horizontal result.
                    ellipsoidalHeight = point.Altitude;
                    point = new GeographicPoint(point.Latitude, point.Longitude, 0, point.Epoch, point.LongitudeFirst, point.AltitudeIsDepth);
                    break;
            }
            // Geographic to geocentric uses the ellipsoid of the input side, and the ellipsoid
            // of the output side is used on the way back.
            var geocentric = (direction == CoordinateOperationDirection.Forward ? conversionSrc : conversionTrg).ConvertForward(point);
            var transformed = direction == CoordinateOperationDirection.Forward
                ? transformation.ConvertForward(geocentric)
                : transformation.ConvertReverse(geocentric);
            // The computed height is used only for 3D methods.
            var (lat, lon, height) = (direction == CoordinateOperationDirection.Forward ? conversionTrg : conversionSrc).ConvertReverse(transformed);
            switch (Method)
            {
                case CoordinateOperationMethod.TimeDependentCoordinateFrameRotationGeographic2D:
                case CoordinateOperationMethod.TimeDependentPositionVectorTransformationGeographic2D:
                    // 2D methods return the original height unchanged, for example an input of 120
                    // m yields 120 m.
                    return new GeographicPoint(lat, lon, ellipsoidalHeight, point.Epoch, point.LongitudeFirst, point.AltitudeIsDepth);
                default:
                    return new GeographicPoint(lat, lon, height, point.Epoch, point.LongitudeFirst, point.AltitudeIsDepth);
            }
        }
    }
}
