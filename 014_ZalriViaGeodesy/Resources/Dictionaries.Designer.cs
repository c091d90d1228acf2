using System.Globalization;
using System.Resources;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Strings of the part, read from Dictionaries.resx.
    /// </summary>
    internal static class Dictionaries
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager => resourceManager ?? (resourceManager = new ResourceManager("ZalriVia.Geodesy.Resources.Dictionaries", typeof(Dictionaries).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string AU0V1 => ResourceManager.GetString(nameof(AU0V1), Culture);

        internal static string AU0V2 => ResourceManager.GetString(nameof(AU0V2), Culture);

        internal static string AU0V3 => ResourceManager.GetString(nameof(AU0V3), Culture);

        internal static string AU0V4 => ResourceManager.GetString(nameof(AU0V4), Culture);

        internal static string AU0V5 => ResourceManager.GetString(nameof(AU0V5), Culture);

        internal static string AU0V6 => ResourceManager.GetString(nameof(AU0V6), Culture);

        internal static string AU0V8 => ResourceManager.GetString(nameof(AU0V8), Culture);

        internal static string AU1V0 => ResourceManager.GetString(nameof(AU1V0), Culture);

        internal static string AU1V1 => ResourceManager.GetString(nameof(AU1V1), Culture);

        internal static string AU1V2 => ResourceManager.GetString(nameof(AU1V2), Culture);

        internal static string AU1V3 => ResourceManager.GetString(nameof(AU1V3), Culture);

        internal static string AU1V4 => ResourceManager.GetString(nameof(AU1V4), Culture);

        internal static string AU1V5 => ResourceManager.GetString(nameof(AU1V5), Culture);

        internal static string AU1V9 => ResourceManager.GetString(nameof(AU1V9), Culture);

        internal static string AU2V0 => ResourceManager.GetString(nameof(AU2V0), Culture);

        internal static string AU2V1 => ResourceManager.GetString(nameof(AU2V1), Culture);

        internal static string AU2V2 => ResourceManager.GetString(nameof(AU2V2), Culture);

        internal static string AU2V3 => ResourceManager.GetString(nameof(AU2V3), Culture);

        internal static string AU2V4 => ResourceManager.GetString(nameof(AU2V4), Culture);

        internal static string AU2V7 => ResourceManager.GetString(nameof(AU2V7), Culture);

        internal static string AU3V0 => ResourceManager.GetString(nameof(AU3V0), Culture);

        internal static string AU3V1 => ResourceManager.GetString(nameof(AU3V1), Culture);

        internal static string AU3V2 => ResourceManager.GetString(nameof(AU3V2), Culture);

        internal static string AU3V3 => ResourceManager.GetString(nameof(AU3V3), Culture);

        internal static string AU3V9 => ResourceManager.GetString(nameof(AU3V9), Culture);

        internal static string AU4V0 => ResourceManager.GetString(nameof(AU4V0), Culture);

        internal static string AU4V1 => ResourceManager.GetString(nameof(AU4V1), Culture);

        internal static string AU4V2 => ResourceManager.GetString(nameof(AU4V2), Culture);

        internal static string AU5V0 => ResourceManager.GetString(nameof(AU5V0), Culture);

        internal static string AU5V1 => ResourceManager.GetString(nameof(AU5V1), Culture);

        internal static string AU5V2 => ResourceManager.GetString(nameof(AU5V2), Culture);

        internal static string AU6V0 => ResourceManager.GetString(nameof(AU6V0), Culture);

        internal static string AU9V0 => ResourceManager.GetString(nameof(AU9V0), Culture);

        internal static string AngleFromRectifiedToSkewGrid => ResourceManager.GetString(nameof(AngleFromRectifiedToSkewGrid), Culture);

        internal static string AzimuthOfInitialLine => ResourceManager.GetString(nameof(AzimuthOfInitialLine), Culture);

        internal static string BU0V1 => ResourceManager.GetString(nameof(BU0V1), Culture);

        internal static string BU0V2 => ResourceManager.GetString(nameof(BU0V2), Culture);

        internal static string BU0V3 => ResourceManager.GetString(nameof(BU0V3), Culture);

        internal static string BU0V4 => ResourceManager.GetString(nameof(BU0V4), Culture);

        internal static string BU0V5 => ResourceManager.GetString(nameof(BU0V5), Culture);

        internal static string BU0V6 => ResourceManager.GetString(nameof(BU0V6), Culture);

        internal static string BU0V9 => ResourceManager.GetString(nameof(BU0V9), Culture);

        internal static string BU1V0 => ResourceManager.GetString(nameof(BU1V0), Culture);

        internal static string BU1V1 => ResourceManager.GetString(nameof(BU1V1), Culture);

        internal static string BU1V2 => ResourceManager.GetString(nameof(BU1V2), Culture);

        internal static string BU1V3 => ResourceManager.GetString(nameof(BU1V3), Culture);

        internal static string BU1V4 => ResourceManager.GetString(nameof(BU1V4), Culture);

        internal static string BU1V5 => ResourceManager.GetString(nameof(BU1V5), Culture);

        internal static string BU2V0 => ResourceManager.GetString(nameof(BU2V0), Culture);

        internal static string BU2V1 => ResourceManager.GetString(nameof(BU2V1), Culture);

        internal static string BU2V2 => ResourceManager.GetString(nameof(BU2V2), Culture);

        internal static string BU2V3 => ResourceManager.GetString(nameof(BU2V3), Culture);

        internal static string BU2V4 => ResourceManager.GetString(nameof(BU2V4), Culture);

        internal static string BU2V7 => ResourceManager.GetString(nameof(BU2V7), Culture);

        internal static string BU3V0 => ResourceManager.GetString(nameof(BU3V0), Culture);

        internal static string BU3V1 => ResourceManager.GetString(nameof(BU3V1), Culture);

        internal static string BU3V2 => ResourceManager.GetString(nameof(BU3V2), Culture);

        internal static string BU3V3 => ResourceManager.GetString(nameof(BU3V3), Culture);

        internal static string BU4V0 => ResourceManager.GetString(nameof(BU4V0), Culture);

        internal static string BU4V1 => ResourceManager.GetString(nameof(BU4V1), Culture);

        internal static string BU4V2 => ResourceManager.GetString(nameof(BU4V2), Culture);

        internal static string BU4V4 => ResourceManager.GetString(nameof(BU4V4), Culture);

        internal static string BU4V6 => ResourceManager.GetString(nameof(BU4V6), Culture);

        internal static string BU4V9 => ResourceManager.GetString(nameof(BU4V9), Culture);

        internal static string BU5V0 => ResourceManager.GetString(nameof(BU5V0), Culture);

        internal static string BU5V1 => ResourceManager.GetString(nameof(BU5V1), Culture);

        internal static string BU5V7 => ResourceManager.GetString(nameof(BU5V7), Culture);

        internal static string BU6V0 => ResourceManager.GetString(nameof(BU6V0), Culture);

        internal static string BU6V1 => ResourceManager.GetString(nameof(BU6V1), Culture);

        internal static string BU7V0 => ResourceManager.GetString(nameof(BU7V0), Culture);

        internal static string BU7V2 => ResourceManager.GetString(nameof(BU7V2), Culture);

        internal static string BU8V1 => ResourceManager.GetString(nameof(BU8V1), Culture);

        internal static string BU8V3 => ResourceManager.GetString(nameof(BU8V3), Culture);

        internal static string BU9V2 => ResourceManager.GetString(nameof(BU9V2), Culture);

        internal static string BU9V4 => ResourceManager.GetString(nameof(BU9V4), Culture);

        internal static string C1 => ResourceManager.GetString(nameof(C1), Culture);

        internal static string C10 => ResourceManager.GetString(nameof(C10), Culture);

        internal static string C2 => ResourceManager.GetString(nameof(C2), Culture);

        internal static string C3 => ResourceManager.GetString(nameof(C3), Culture);

        internal static string C4 => ResourceManager.GetString(nameof(C4), Culture);

        internal static string C5 => ResourceManager.GetString(nameof(C5), Culture);

        internal static string C6 => ResourceManager.GetString(nameof(C6), Culture);

        internal static string C7 => ResourceManager.GetString(nameof(C7), Culture);

        internal static string C8 => ResourceManager.GetString(nameof(C8), Culture);

        internal static string C9 => ResourceManager.GetString(nameof(C9), Culture);

        internal static string ColatitudeOfConeAxis => ResourceManager.GetString(nameof(ColatitudeOfConeAxis), Culture);

        internal static string EastingAndNorthingDifferenceFile => ResourceManager.GetString(nameof(EastingAndNorthingDifferenceFile), Culture);

        internal static string EastingAtFalseOrigin => ResourceManager.GetString(nameof(EastingAtFalseOrigin), Culture);

        internal static string EastingAtProjectionCenter => ResourceManager.GetString(nameof(EastingAtProjectionCenter), Culture);

        internal static string EastingOffset => ResourceManager.GetString(nameof(EastingOffset), Culture);

        internal static string EastingOrigin => ResourceManager.GetString(nameof(EastingOrigin), Culture);

        internal static string EllipsoidScalingFactor => ResourceManager.GetString(nameof(EllipsoidScalingFactor), Culture);

        internal static string EllipsoidalHeightDifferenceFile => ResourceManager.GetString(nameof(EllipsoidalHeightDifferenceFile), Culture);

        internal static string EllipsoidalHeightOfTopocentricOrigin => ResourceManager.GetString(nameof(EllipsoidalHeightOfTopocentricOrigin), Culture);

        internal static string FalseEasting => ResourceManager.GetString(nameof(FalseEasting), Culture);

        internal static string FalseNorthing => ResourceManager.GetString(nameof(FalseNorthing), Culture);

        internal static string FlatteningDifference => ResourceManager.GetString(nameof(FlatteningDifference), Culture);

        internal static string GeocentricTranslationFile => ResourceManager.GetString(nameof(GeocentricTranslationFile), Culture);

        internal static string GeocentricXOfTopocentricOrigin => ResourceManager.GetString(nameof(GeocentricXOfTopocentricOrigin), Culture);

        internal static string GeocentricYOfTopocentricOrigin => ResourceManager.GetString(nameof(GeocentricYOfTopocentricOrigin), Culture);

        internal static string GeocentricZOfTopocentricOrigin => ResourceManager.GetString(nameof(GeocentricZOfTopocentricOrigin), Culture);

        internal static string GeoidModelFile => ResourceManager.GetString(nameof(GeoidModelFile), Culture);

        internal static string GeoidUndulation => ResourceManager.GetString(nameof(GeoidUndulation), Culture);

        internal static string HorizontalCrsCode => ResourceManager.GetString(nameof(HorizontalCrsCode), Culture);

        internal static string HorizontalRotation => ResourceManager.GetString(nameof(HorizontalRotation), Culture);

        internal static string InclinationInEasting => ResourceManager.GetString(nameof(InclinationInEasting), Culture);

        internal static string InclinationInLatitude => ResourceManager.GetString(nameof(InclinationInLatitude), Culture);

        internal static string InclinationInLongitude => ResourceManager.GetString(nameof(InclinationInLongitude), Culture);

        internal static string InclinationInNorthing => ResourceManager.GetString(nameof(InclinationInNorthing), Culture);

        internal static string InitialLongitude => ResourceManager.GetString(nameof(InitialLongitude), Culture);

        internal static string InterpolationMethod => ResourceManager.GetString(nameof(InterpolationMethod), Culture);

        internal static string LatitudeAndLongitudeDifferenceFile => ResourceManager.GetString(nameof(LatitudeAndLongitudeDifferenceFile), Culture);

        internal static string LatitudeDifferenceFile => ResourceManager.GetString(nameof(LatitudeDifferenceFile), Culture);

        internal static string LatitudeOfFalseOrigin => ResourceManager.GetString(nameof(LatitudeOfFalseOrigin), Culture);

        internal static string LatitudeOfFirstStandardParallel => ResourceManager.GetString(nameof(LatitudeOfFirstStandardParallel), Culture);

        internal static string LatitudeOfNaturalOrigin => ResourceManager.GetString(nameof(LatitudeOfNaturalOrigin), Culture);

        internal static string LatitudeOfOrigin => ResourceManager.GetString(nameof(LatitudeOfOrigin), Culture);

        internal static string LatitudeOfProjectionCenter => ResourceManager.GetString(nameof(LatitudeOfProjectionCenter), Culture);

        internal static string LatitudeOfPseudoStandardParallel => ResourceManager.GetString(nameof(LatitudeOfPseudoStandardParallel), Culture);

        internal static string LatitudeOfSecondStandardParallel => ResourceManager.GetString(nameof(LatitudeOfSecondStandardParallel), Culture);

        internal static string LatitudeOfStandardParallel => ResourceManager.GetString(nameof(LatitudeOfStandardParallel), Culture);

        internal static string LatitudeOfTopocentricOrigin => ResourceManager.GetString(nameof(LatitudeOfTopocentricOrigin), Culture);

        internal static string LatitudeOffset => ResourceManager.GetString(nameof(LatitudeOffset), Culture);

        internal static string LongitudeDifferenceFile => ResourceManager.GetString(nameof(LongitudeDifferenceFile), Culture);

        internal static string LongitudeOfFalseOrigin => ResourceManager.GetString(nameof(LongitudeOfFalseOrigin), Culture);

        internal static string LongitudeOfNaturalOrigin => ResourceManager.GetString(nameof(LongitudeOfNaturalOrigin), Culture);

        internal static string LongitudeOfOrigin => ResourceManager.GetString(nameof(LongitudeOfOrigin), Culture);

        internal static string LongitudeOfProjectionCenter => ResourceManager.GetString(nameof(LongitudeOfProjectionCenter), Culture);

        internal static string LongitudeOfTopocentricOrigin => ResourceManager.GetString(nameof(LongitudeOfTopocentricOrigin), Culture);

        internal static string LongitudeOffset => ResourceManager.GetString(nameof(LongitudeOffset), Culture);

        internal static string NorthingAtFalseOrigin => ResourceManager.GetString(nameof(NorthingAtFalseOrigin), Culture);

        internal static string NorthingAtProjectionCenter => ResourceManager.GetString(nameof(NorthingAtProjectionCenter), Culture);

        internal static string NorthingOffset => ResourceManager.GetString(nameof(NorthingOffset), Culture);

        internal static string NorthingOrigin => ResourceManager.GetString(nameof(NorthingOrigin), Culture);

        internal static string OperationDirection => ResourceManager.GetString(nameof(OperationDirection), Culture);

        internal static string Ordinate1 => ResourceManager.GetString(nameof(Ordinate1), Culture);

        internal static string Ordinate1OfEvaluationPoint => ResourceManager.GetString(nameof(Ordinate1OfEvaluationPoint), Culture);

        internal static string Ordinate1OfEvaluationPointInSourceCrs => ResourceManager.GetString(nameof(Ordinate1OfEvaluationPointInSourceCrs), Culture);

        internal static string Ordinate1OfEvaluationPointInTargetCrs => ResourceManager.GetString(nameof(Ordinate1OfEvaluationPointInTargetCrs), Culture);

        internal static string Ordinate2 => ResourceManager.GetString(nameof(Ordinate2), Culture);

        internal static string Ordinate2OfEvaluationPoint => ResourceManager.GetString(nameof(Ordinate2OfEvaluationPoint), Culture);

        internal static string Ordinate2OfEvaluationPointInSourceCrs => ResourceManager.GetString(nameof(Ordinate2OfEvaluationPointInSourceCrs), Culture);

        internal static string Ordinate2OfEvaluationPointInTargetCrs => ResourceManager.GetString(nameof(Ordinate2OfEvaluationPointInTargetCrs), Culture);

        internal static string Ordinate3 => ResourceManager.GetString(nameof(Ordinate3), Culture);

        internal static string Ordinate3OfEvaluationPoint => ResourceManager.GetString(nameof(Ordinate3OfEvaluationPoint), Culture);

        internal static string OrdinateTransformA0 => ResourceManager.GetString(nameof(OrdinateTransformA0), Culture);

        internal static string OrdinateTransformA1 => ResourceManager.GetString(nameof(OrdinateTransformA1), Culture);

        internal static string OrdinateTransformA2 => ResourceManager.GetString(nameof(OrdinateTransformA2), Culture);

        internal static string OrdinateTransformA3 => ResourceManager.GetString(nameof(OrdinateTransformA3), Culture);

        internal static string OrdinateTransformA4 => ResourceManager.GetString(nameof(OrdinateTransformA4), Culture);

        internal static string OrdinateTransformA5 => ResourceManager.GetString(nameof(OrdinateTransformA5), Culture);

        internal static string OrdinateTransformA6 => ResourceManager.GetString(nameof(OrdinateTransformA6), Culture);

        internal static string OrdinateTransformA7 => ResourceManager.GetString(nameof(OrdinateTransformA7), Culture);

        internal static string OrdinateTransformA8 => ResourceManager.GetString(nameof(OrdinateTransformA8), Culture);

        internal static string OrdinateTransformB0 => ResourceManager.GetString(nameof(OrdinateTransformB0), Culture);

        internal static string OrdinateTransformB00 => ResourceManager.GetString(nameof(OrdinateTransformB00), Culture);

        internal static string OrdinateTransformB1 => ResourceManager.GetString(nameof(OrdinateTransformB1), Culture);

        internal static string OrdinateTransformB2 => ResourceManager.GetString(nameof(OrdinateTransformB2), Culture);

        internal static string OrdinateTransformB3 => ResourceManager.GetString(nameof(OrdinateTransformB3), Culture);

        internal static string PointMotionVelocityDeprecatedEast => ResourceManager.GetString(nameof(PointMotionVelocityDeprecatedEast), Culture);

        internal static string PointMotionVelocityDeprecatedUp => ResourceManager.GetString(nameof(PointMotionVelocityDeprecatedUp), Culture);

        internal static string PointMotionVelocityDeprecatedX => ResourceManager.GetString(nameof(PointMotionVelocityDeprecatedX), Culture);

        internal static string PointMotionVelocityDeprecatedY => ResourceManager.GetString(nameof(PointMotionVelocityDeprecatedY), Culture);

        internal static string PointMotionVelocityDeprecatedZ => ResourceManager.GetString(nameof(PointMotionVelocityDeprecatedZ), Culture);

        internal static string PointMotionVelocityEast => ResourceManager.GetString(nameof(PointMotionVelocityEast), Culture);

        internal static string PointMotionVelocityNorth => ResourceManager.GetString(nameof(PointMotionVelocityNorth), Culture);

        internal static string PointMotionVelocityUp => ResourceManager.GetString(nameof(PointMotionVelocityUp), Culture);

        internal static string PointMotionVelocityX => ResourceManager.GetString(nameof(PointMotionVelocityX), Culture);

        internal static string PointMotionVelocityY => ResourceManager.GetString(nameof(PointMotionVelocityY), Culture);

        internal static string PointMotionVelocityZ => ResourceManager.GetString(nameof(PointMotionVelocityZ), Culture);

        internal static string PointScaleFactor => ResourceManager.GetString(nameof(PointScaleFactor), Culture);

        internal static string ProjectionPlaneOriginHeight => ResourceManager.GetString(nameof(ProjectionPlaneOriginHeight), Culture);

        internal static string RateOfChangeOfScaleDifference => ResourceManager.GetString(nameof(RateOfChangeOfScaleDifference), Culture);

        internal static string RateOfChangeOfXAxisRotation => ResourceManager.GetString(nameof(RateOfChangeOfXAxisRotation), Culture);

        internal static string RateOfChangeOfXAxisTranslation => ResourceManager.GetString(nameof(RateOfChangeOfXAxisTranslation), Culture);

        internal static string RateOfChangeOfYAxisRotation => ResourceManager.GetString(nameof(RateOfChangeOfYAxisRotation), Culture);

        internal static string RateOfChangeOfYAxisTranslation => ResourceManager.GetString(nameof(RateOfChangeOfYAxisTranslation), Culture);

        internal static string RateOfChangeOfZAxisRotation => ResourceManager.GetString(nameof(RateOfChangeOfZAxisRotation), Culture);

        internal static string RateOfChangeOfZAxisTranslation => ResourceManager.GetString(nameof(RateOfChangeOfZAxisTranslation), Culture);

        internal static string RotationAngleSourceAxes => ResourceManager.GetString(nameof(RotationAngleSourceAxes), Culture);

        internal static string RotationAngleSourceFirstAxis => ResourceManager.GetString(nameof(RotationAngleSourceFirstAxis), Culture);

        internal static string RotationAngleSourceSecondAxis => ResourceManager.GetString(nameof(RotationAngleSourceSecondAxis), Culture);

        internal static string ScaleDifference => ResourceManager.GetString(nameof(ScaleDifference), Culture);

        internal static string ScaleFactorAtNaturalOrigin => ResourceManager.GetString(nameof(ScaleFactorAtNaturalOrigin), Culture);

        internal static string ScaleFactorOnInitialLine => ResourceManager.GetString(nameof(ScaleFactorOnInitialLine), Culture);

        internal static string ScaleFactorOnPseudoStandardParallel => ResourceManager.GetString(nameof(ScaleFactorOnPseudoStandardParallel), Culture);

        internal static string ScaleFactorSourceFirstAxis => ResourceManager.GetString(nameof(ScaleFactorSourceFirstAxis), Culture);

        internal static string ScaleFactorSourceSecondAxis => ResourceManager.GetString(nameof(ScaleFactorSourceSecondAxis), Culture);

        internal static string ScalingFactor => ResourceManager.GetString(nameof(ScalingFactor), Culture);

        internal static string ScalingFactorForCoordinateDifferences => ResourceManager.GetString(nameof(ScalingFactorForCoordinateDifferences), Culture);

        internal static string ScalingFactorSourceCrsCoordinateDifferences => ResourceManager.GetString(nameof(ScalingFactorSourceCrsCoordinateDifferences), Culture);

        internal static string ScalingFactorTargetCrsCoordinateDifferences => ResourceManager.GetString(nameof(ScalingFactorTargetCrsCoordinateDifferences), Culture);

        internal static string SemiMajorAxisLengthDifference => ResourceManager.GetString(nameof(SemiMajorAxisLengthDifference), Culture);

        internal static string SpatialReferenceId => ResourceManager.GetString(nameof(SpatialReferenceId), Culture);

        internal static string SuffixE => ResourceManager.GetString(nameof(SuffixE), Culture);

        internal static string SuffixN => ResourceManager.GetString(nameof(SuffixN), Culture);

        internal static string SuffixS => ResourceManager.GetString(nameof(SuffixS), Culture);

        internal static string SuffixW => ResourceManager.GetString(nameof(SuffixW), Culture);

        internal static string TimeReference => ResourceManager.GetString(nameof(TimeReference), Culture);

        internal static string TransformationIdentifier => ResourceManager.GetString(nameof(TransformationIdentifier), Culture);

        internal static string VerticalOffset => ResourceManager.GetString(nameof(VerticalOffset), Culture);

        internal static string VerticalOffsetFile => ResourceManager.GetString(nameof(VerticalOffsetFile), Culture);

        internal static string ViewpointHeight => ResourceManager.GetString(nameof(ViewpointHeight), Culture);

        internal static string XAxisRotation => ResourceManager.GetString(nameof(XAxisRotation), Culture);

        internal static string XAxisTranslation => ResourceManager.GetString(nameof(XAxisTranslation), Culture);

        internal static string YAxisRotation => ResourceManager.GetString(nameof(YAxisRotation), Culture);

        internal static string YAxisTranslation => ResourceManager.GetString(nameof(YAxisTranslation), Culture);

        internal static string ZAxisRotation => ResourceManager.GetString(nameof(ZAxisRotation), Culture);

        internal static string ZAxisTranslation => ResourceManager.GetString(nameof(ZAxisTranslation), Culture);

        internal static string ZoneWidth => ResourceManager.GetString(nameof(ZoneWidth), Culture);
    }
}
