using System.Globalization;
using System.Resources;

namespace ZalriVia.Geodesy.Rtcm3
{
    /// <summary>
    /// Strings of the RTCM 3 coordinate operations, read from CoordinateOperationTexts.resx.
    /// </summary>
    internal static class CoordinateOperationTexts
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager => resourceManager ?? (resourceManager = new ResourceManager("ZalriVia.Geodesy.Rtcm3.Resources.CoordinateOperationTexts", typeof(CoordinateOperationTexts).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string EmptyFilename => ResourceManager.GetString(nameof(EmptyFilename), Culture);

        internal static string GetPipelineTransformationName() => ResourceManager.GetString("PipelineTransformationName", Culture);

        internal static string GetGridOriginLatitudeDescription() => ResourceManager.GetString("GridOriginLatitudeDescription", Culture);

        internal static string GetGridOriginLongitudeDescription() => ResourceManager.GetString("GridOriginLongitudeDescription", Culture);

        internal static string GetGridIncrementLatitudeDescription() => ResourceManager.GetString("GridIncrementLatitudeDescription", Culture);

        internal static string GetGridIncrementLongitudeDescription() => ResourceManager.GetString("GridIncrementLongitudeDescription", Culture);

        internal static string GetMeanResidualLatitudeDescription() => ResourceManager.GetString("MeanResidualLatitudeDescription", Culture);

        internal static string GetMeanResidualLongitudeDescription() => ResourceManager.GetString("MeanResidualLongitudeDescription", Culture);

        internal static string GetMeanResidualAltitudeDescription() => ResourceManager.GetString("MeanResidualAltitudeDescription", Culture);

        internal static string GetReferenceEpochDescription() => ResourceManager.GetString("ReferenceEpochDescription", Culture);
    }
}
