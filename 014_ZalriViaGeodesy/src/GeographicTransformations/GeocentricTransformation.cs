/*
 * Transforms geographic coordinates between two ellipsoids with a single geocentric
 * transformation. A point is converted to geocentric coordinates on one ellipsoid, transformed,
 * and converted back to geographic on the other. The constructor accepts only ten geographic
 * method variants and maps each 2D/3D pair onto one geocentric method; the inner transformation is
 * built from that method and the same parameters. Both public conversions funnel into
 * ConvertPoint, which treats a NaN altitude as zero for the calculation and, for 2D methods,
 * returns the input altitude rather than the computed height.
 */
using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using ZalriVia.Geodesy.GeocentricTransformations;
using JetBrains.Annotations;
using NotNullAttribute = JetBrains.Annotations.NotNullAttribute;
using ZalriVia.Geodesy.Conversions;

namespace ZalriVia.Geodesy.GeographicTransformations
{
    /// <summary>
    /// The attributes declare both directions, a source and a target ellipsoid, and the same ten
    /// methods the constructor accepts.
    /// </summary>
    [PublicAPI]
    [GeographicTransformation(Forward = true, Reverse = true)]
    [CoordinateOperationEllipsoid(CoordinateOperationEllipsoid.Source)]
    [CoordinateOperationEllipsoid(CoordinateOperationEllipsoid.Target)]
    [CoordinateOperationMethod(CoordinateOperationMethod.PositionVectorTransformationGeographic3D)]
    [CoordinateOperationMethod(CoordinateOperationMethod.PositionVectorTransformationGeographic2D)]
    [CoordinateOperationMethod(CoordinateOperationMethod.MolodenskyBadekasPositionVectorTransformationGeographic3D)]
    [CoordinateOperationMethod(CoordinateOperationMethod.MolodenskyBadekasPositionVectorTransformationGeographic2D)]
    [CoordinateOperationMethod(CoordinateOperationMethod.MolodenskyBadekasCoordinateFrameRotationGeographic3D)]
    [CoordinateOperationMethod(CoordinateOperationMethod.GeocentricTranslationsGeographic3D)]
    [CoordinateOperationMethod(CoordinateOperationMethod.GeocentricTranslationsGeographic2D)]
    [CoordinateOperationMethod(CoordinateOperationMethod.CoordinateFrameRotationGeographic3D)]
    [CoordinateOperationMethod(CoordinateOperationMethod.CoordinateFrameRotationGeographic2D)]
    [CoordinateOperationMethod(CoordinateOperationMethod.MolodenskyBadekasCoordinateFrameRotationGeographic2D)]
    public sealed class GeocentricTransformation : CoordinateOperationBase, ICoordinateOperation<GeographicPoint, GeographicPoint>
    {
        /// <summary>
        /// Geographic/geocentric conversions on the source ellipsoid: the entry step for forward
        /// and the exit step for reverse.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GeographicGeocentricConversions _sourceConversions;
        /// <summary>
        /// The geocentric-to-geocentric step that runs between the two ellipsoid conversions.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ZalriVia.Geodesy.GeocentricTransformations.GeocentricTransformation _transformation;
        /// <summary>
        /// Conversions on the target ellipsoid, used in the opposite roles.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GeographicGeocentricConversions _targetConversions;

        public GeocentricTransformation([NotNull] GeocentricTransformationParameters parameters, [NotNull] EllipsoidParameters sourceEllipsoid, [NotNull] EllipsoidParameters targetEllipsoid, CoordinateOperationMethod method)
            : base(parameters, method)
        {
            // Any method outside the ten geographic variants throws ArgumentOutOfRangeException
            // before the conversions are built; the base constructor has already run by then.
            switch (method)
            {
                case CoordinateOperationMethod.GeocentricTranslationsGeographic3D:
                case CoordinateOperationMethod.CoordinateFrameRotationGeographic3D:
                case CoordinateOperationMethod.MolodenskyBadekasCoordinateFrameRotationGeographic3D:
                case CoordinateOperationMethod.MolodenskyBadekasPositionVectorTransformationGeographic3D:
                case CoordinateOperationMethod.MolodenskyBadekasPositionVectorTransformationGeographic2D:
                case CoordinateOperationMethod.GeocentricTranslationsGeographic2D:
                case CoordinateOperationMethod.PositionVectorTransformationGeographic3D:
                case CoordinateOperationMethod.PositionVectorTransformationGeographic2D:
                case CoordinateOperationMethod.CoordinateFrameRotationGeographic2D:
                case CoordinateOperationMethod.MolodenskyBadekasCoordinateFrameRotationGeographic2D:
                    break;
                default:
                    throw new ArgumentOutOfRangeException(@"method");
            }

            _sourceConversions = new GeographicGeocentricConversions(sourceEllipsoid);
            _targetConversions = new GeographicGeocentricConversions(targetEllipsoid);

            // Every method that passes the check above maps to one of five geocentric methods, so
            // Unknown never reaches the inner transformation. The 2D and 3D variants share a
            // method and differ only in how ConvertPoint handles altitude.
            var transformation = CoordinateOperationMethod.Unknown;
            switch (method)
            {
                case CoordinateOperationMethod.CoordinateFrameRotationGeographic3D:
                case CoordinateOperationMethod.CoordinateFrameRotationGeographic2D:
                    transformation = CoordinateOperationMethod.CoordinateFrameRotation;
                    break;
                case CoordinateOperationMethod.GeocentricTranslationsGeographic3D:
                case CoordinateOperationMethod.GeocentricTranslationsGeographic2D:
                    transformation = CoordinateOperationMethod.GeocentricTranslations;
                    break;
                case CoordinateOperationMethod.MolodenskyBadekasCoordinateFrameRotationGeographic3D:
                case CoordinateOperationMethod.MolodenskyBadekasCoordinateFrameRotationGeographic2D:
                    transformation = CoordinateOperationMethod.MolodenskyBadekasCoordinateFrameRotation;
                    break;
                case CoordinateOperationMethod.MolodenskyBadekasPositionVectorTransformationGeographic3D:
                case CoordinateOperationMethod.MolodenskyBadekasPositionVectorTransformationGeographic2D:
                    transformation = CoordinateOperationMethod.MolodenskyBadekasPositionVectorTransformation;
                    break;
                case CoordinateOperationMethod.PositionVectorTransformationGeographic3D:
                case CoordinateOperationMethod.PositionVectorTransformationGeographic2D:
                    transformation = CoordinateOperationMethod.PositionVectorTransformation;
                    break;
            }

            _transformation = new ZalriVia.Geodesy.GeocentricTransformations.GeocentricTransformation(parameters, transformation);
        }

        [NotNull]
        public override CoordinateOperationEllipsoidCollection Ellipsoids
        {
            get
            {
                // Rebuilt on every get, with one Source and one Target entry taken from each
                // conversion's first ellipsoid.
                var ellipsoids = new CoordinateOperationEllipsoidCollection { new CoordinateOperationEllipsoidEntry(CoordinateOperationEllipsoid.Source, _sourceConversions.Ellipsoids[0].Parameters), new CoordinateOperationEllipsoidEntry(CoordinateOperationEllipsoid.Target, _targetConversions.Ellipsoids[0].Parameters) };
                return ellipsoids;
            }
        }

        [NotNull]
        public override string ToString()
        {
            var result = base.ToString();
            // The source line is omitted when the source entry equals default, and the target line
            // is printed only when it differs from the source; no lock is taken here.
            if (_sourceConversions.Ellipsoids[0] != default)
                result += Environment.NewLine + @"Source Ellipsoid: " + _sourceConversions.Ellipsoids[0].Parameters + @".";
            if (_targetConversions.Ellipsoids[0] != _sourceConversions.Ellipsoids[0])
                result += Environment.NewLine + @"Target Ellipsoid: " + _targetConversions.Ellipsoids[0].Parameters + @".";
            return result;
        }

        [Pure, NotNull]
        public GeographicPoint ConvertForward([NotNull] GeographicPoint point)
        {
            // A point equal to default is rejected with ArgumentNullException before any
            // conversion.
            if (point == default)
                throw new ArgumentNullException(nameof(point));
            var result = ConvertPoint(point, CoordinateOperationDirection.Forward);
            return result;
        }

        [Pure, NotNull]
        public GeographicPoint ConvertReverse([NotNull] GeographicPoint point)
        {
            // Same check as ConvertForward; the reverse path starts on the target ellipsoid.
            if (point == default)
                throw new ArgumentNullException(nameof(point));
            var result = ConvertPoint(point, CoordinateOperationDirection.Reverse);
            return result;
        }

        [Pure, NotNull]
        private GeographicPoint ConvertPoint([NotNull] GeographicPoint point, CoordinateOperationDirection direction)
        {
            // The original altitude is kept so NaN can be restored at the end, while the
            // geocentric conversion runs at height zero: latitude 10, longitude 20, altitude NaN
            // is converted as if its altitude were 0.
            var originalAltitude = point.Altitude;
            if (double.IsNaN(originalAltitude))
                point = new GeographicPoint(point.Latitude, point.Longitude, default, point.Epoch, point.LongitudeFirst, point.AltitudeIsDepth);

            GeographicPoint source;
            // Forward runs the source ellipsoid conversion, the transformation forward, then the
            // target ellipsoid conversion; reverse mirrors this from the target side, with the
            // transformation reversed.
            if (direction == CoordinateOperationDirection.Forward)
            {
                var cartesianGeographic = _sourceConversions.ConvertForward(point);
                var cartesianGeographic1 = _transformation.ConvertForward(cartesianGeographic);
                source = _targetConversions.ConvertReverse(cartesianGeographic1);
            }
            else
            {
                var cartesianGeographic = _targetConversions.ConvertForward(point);
                var cartesianGeographic1 = _transformation.ConvertReverse(cartesianGeographic);
                source = _sourceConversions.ConvertReverse(cartesianGeographic1);
            }

            GeographicPoint result;
            // 2D methods discard the computed height and return the input altitude, NaN included,
            // so an input height of 120 comes back as 120 whatever the transformation did. 3D
            // methods return the computed height unless the input was NaN, in which case the
            // result is NaN again.
            switch (Method)
            {
                case CoordinateOperationMethod.PositionVectorTransformationGeographic2D:
                case CoordinateOperationMethod.CoordinateFrameRotationGeographic2D:
                case CoordinateOperationMethod.GeocentricTranslationsGeographic2D:
                case CoordinateOperationMethod.MolodenskyBadekasCoordinateFrameRotationGeographic2D:
                case CoordinateOperationMethod.MolodenskyBadekasPositionVectorTransformationGeographic2D:
                    // Epoch, axis order and depth flag are copied from the input point in both
                    // branches.
                    result = new GeographicPoint(source.Latitude, source.Longitude, originalAltitude, point.Epoch, point.LongitudeFirst, point.AltitudeIsDepth);
                    break;
                default:
                    result = new GeographicPoint(source.Latitude, source.Longitude, double.IsNaN(originalAltitude) ? double.NaN : source.Altitude, point.Epoch, point.LongitudeFirst, point.AltitudeIsDepth);
                    break;
            }

            return result;
        }
    }
}
