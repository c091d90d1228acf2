/*
 * Transforms geographic points between two datums by way of geocentric coordinates. A point is
 * made Cartesian on one ellipsoid, run through a geocentric Helmert stage, and turned back into
 * geographic form on the other ellipsoid. The constructor builds the three stages once, and every
 * conversion reuses them. For the two 2D methods the input height is set aside, the computation
 * runs at zero height, and the original height is put back on the result. The 3D methods return
 * the height computed on the output ellipsoid.
 */
using ZalriVia.Geodesy.Conversions;
using ZalriVia.Geodesy.GeocentricTransformations;
using System;
using System.Diagnostics;

namespace ZalriVia.Geodesy.GeographicTransformations
{
    /// <summary>
    /// The attributes declare both directions as supported, list the four geographic Helmert
    /// variants the constructor accepts, and name a source and a target ellipsoid.
    /// </summary>
    [GeographicTransformation(Forward = true, Reverse = true)]
    [CoordinateOperationMethod(CoordinateOperationMethod.HelmertTransformationCoordinateFrameRotationGeographic2D)]
    [CoordinateOperationMethod(CoordinateOperationMethod.HelmertTransformationPositionVectorTransformationGeographic2D)]
    [CoordinateOperationMethod(CoordinateOperationMethod.HelmertTransformationCoordinateFrameRotationGeographic3D)]
    [CoordinateOperationMethod(CoordinateOperationMethod.HelmertTransformationPositionVectorTransformationGeographic3D)]
    [CoordinateOperationEllipsoid(CoordinateOperationEllipsoid.Source)]
    [CoordinateOperationEllipsoid(CoordinateOperationEllipsoid.Target)]
    public sealed class HelmertTransformation : CoordinateOperationBase, ICoordinateOperation<GeographicPoint, GeographicPoint>
    {
        /// <summary>
        /// Converts between geographic and geocentric form on the source ellipsoid. The forward
        /// path enters through it and the reverse path leaves through it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GeographicGeocentricConversions sourceConversions;
        /// <summary>
        /// Geocentric Helmert stage, built with the frame-rotation or position-vector method chosen
        /// in the constructor and shared by both directions.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GeocentricTransformations.HelmertTransformation helmertTransformation;
        /// <summary>
        /// Counterpart of sourceConversions on the target ellipsoid. The forward path leaves
        /// through it and the reverse path enters through it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GeographicGeocentricConversions targetConversions;

        public HelmertTransformation(
            GeocentricTransformationParameters parameters,
            EllipsoidParameters sourceEllipsoid,
            EllipsoidParameters targetEllipsoid,
            CoordinateOperationMethod method)
            : base(parameters, method)
        {
            // Any method other than the four geographic Helmert variants is rejected before any
            // stage is built, so the mapping below always finds a case.
            switch (method)
            {
                case CoordinateOperationMethod.HelmertTransformationCoordinateFrameRotationGeographic2D:
                case CoordinateOperationMethod.HelmertTransformationPositionVectorTransformationGeographic2D:
                case CoordinateOperationMethod.HelmertTransformationCoordinateFrameRotationGeographic3D:
                case CoordinateOperationMethod.HelmertTransformationPositionVectorTransformationGeographic3D:
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(method));
            }

            this.sourceConversions = new GeographicGeocentricConversions(sourceEllipsoid);
            this.targetConversions = new GeographicGeocentricConversions(targetEllipsoid);

            // The 2D and 3D forms of a variant map to the same geocentric method because they
            // differ only in how Convert handles height. For example,
            // HelmertTransformationPositionVectorTransformationGeographic3D becomes
            // HelmertTransformationPositionVectorTransformation.
            var geocentricMethod = CoordinateOperationMethod.Unknown;
            switch (method)
            {
                case CoordinateOperationMethod.HelmertTransformationCoordinateFrameRotationGeographic2D:
                case CoordinateOperationMethod.HelmertTransformationCoordinateFrameRotationGeographic3D:
                    geocentricMethod = CoordinateOperationMethod.HelmertTransformationCoordinateFrameRotation;
                    break;
                case CoordinateOperationMethod.HelmertTransformationPositionVectorTransformationGeographic2D:
                case CoordinateOperationMethod.HelmertTransformationPositionVectorTransformationGeographic3D:
                    geocentricMethod = CoordinateOperationMethod.HelmertTransformationPositionVectorTransformation;
                    break;
            }

            this.helmertTransformation = new GeocentricTransformations.HelmertTransformation(
                parameters,
                geocentricMethod);
        }

        /// <summary>
        /// Rebuilt on each read from the first entry of each conversion's ellipsoid list,
        /// relabelled as Source and Target.
        /// </summary>
        public override CoordinateOperationEllipsoidCollection Ellipsoids
        {
            get
            {
                var sourceEllipsoid = this.sourceConversions.Ellipsoids[0];
                var targetEllipsoid = this.targetConversions.Ellipsoids[0];

                return new CoordinateOperationEllipsoidCollection
                {
                    new CoordinateOperationEllipsoidEntry(CoordinateOperationEllipsoid.Source, sourceEllipsoid.Parameters),
                    new CoordinateOperationEllipsoidEntry(CoordinateOperationEllipsoid.Target, targetEllipsoid.Parameters)
                };
            }
        }

        public override string ToString()
        {
            var baseString = base.ToString();

            // The source ellipsoid is appended only when its entry differs from the entry type's
            // default value.
            if (this.sourceConversions.Ellipsoids[0] != default(CoordinateOperationEllipsoidEntry))
            {
                baseString += " Source:" + this.sourceConversions.Ellipsoids[0].Parameters + Environment.NewLine;
            }

            // The target ellipsoid is appended only when it differs from the source, so a single
            // shared ellipsoid is printed once.
            if (this.targetConversions.Ellipsoids[0] != this.sourceConversions.Ellipsoids[0])
            {
                baseString += " Target:" + this.targetConversions.Ellipsoids[0].Parameters + Environment.NewLine;
            }

            return baseString;
        }

        public GeographicPoint ConvertForward(GeographicPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            var result = this.Convert(point, CoordinateOperationDirection.Forward);

            return result;
        }

        public GeographicPoint ConvertReverse(GeographicPoint point)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            var result = this.Convert(point, CoordinateOperationDirection.Reverse);

            return result;
        }

        /// <summary>
        /// Runs the three stages in the order set by direction, then rebuilds the result so that
        /// epoch, longitude order and depth flag come from the input point rather than from the
        /// geocentric round trip.
        /// </summary>
        private GeographicPoint Convert(GeographicPoint source, CoordinateOperationDirection direction)
        {
            GeographicPoint target;

            // NaN is only a placeholder. The 2D branch overwrites it, and that is the only branch
            // that reads it.
            var outH = double.NaN;

            switch (this.Method)
            {
                // In the 2D methods the caller's altitude is kept in outH and replaced by zero for
                // the computation. For example, an input altitude of 250 gives a result altitude
                // of 250, whatever the Helmert stage does to height.
                case CoordinateOperationMethod.HelmertTransformationCoordinateFrameRotationGeographic2D:
                case CoordinateOperationMethod.HelmertTransformationPositionVectorTransformationGeographic2D:
                    outH = source.Altitude;
                    source = new GeographicPoint(
                        source.Latitude,
                        source.Longitude,
                        0d,
                        source.Epoch,
                        source.LongitudeFirst,
                        source.AltitudeIsDepth);
                    break;
            }

            // Forward runs source ellipsoid to geocentric, then the Helmert stage forward, then
            // back to geographic on the target ellipsoid.
            if (direction == CoordinateOperationDirection.Forward)
            {
                GeocentricPoint sourceValue = this.sourceConversions.ConvertForward(source);
                GeocentricPoint transformedPoint = this.helmertTransformation.ConvertForward(sourceValue);
                target = this.targetConversions.ConvertReverse(transformedPoint);
            }
            else
            {
                // In reverse the input belongs to the target datum, so it is made geocentric with
                // targetConversions, inverted through the Helmert stage, and returned to
                // geographic form on the source ellipsoid.
                GeocentricPoint sourceValue = this.targetConversions.ConvertForward(source);
                GeocentricPoint transformedPoint = this.helmertTransformation.ConvertReverse(sourceValue);
                target = this.sourceConversions.ConvertReverse(transformedPoint);
            }

            switch (this.Method)
            {
                case CoordinateOperationMethod.HelmertTransformationCoordinateFrameRotationGeographic2D:
                case CoordinateOperationMethod.HelmertTransformationPositionVectorTransformationGeographic2D:
                    return new GeographicPoint(
                        target.Latitude,
                        target.Longitude,
                        outH,
                        source.Epoch,
                        source.LongitudeFirst,
                        source.AltitudeIsDepth);
                // The 3D methods keep the altitude computed on the output ellipsoid.
                default:
                    return new GeographicPoint(
                        target.Latitude,
                        target.Longitude,
                        target.Altitude,
                        source.Epoch,
                        source.LongitudeFirst,
                        source.AltitudeIsDepth);
            }
        }
    }
}
