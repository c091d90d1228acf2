using System.Globalization;
using System.Resources;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Strings of the part, read from ErrorMessages.resx.
    /// </summary>
    internal static partial class ErrorMessages
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager => resourceManager ?? (resourceManager = new ResourceManager("ZalriVia.Geodesy.Resources.ErrorMessages", typeof(ErrorMessages).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string PolarProjectionInvalidStandardLatitude() => ResourceManager.GetString("PolarProjectionInvalidStandardLatitude", Culture);

        internal static string ProjectionInvalidReferenceParallel() => ResourceManager.GetString("ProjectionInvalidReferenceParallel", Culture);

        internal static string UnsupportedCoordinateSystem() => ResourceManager.GetString("UnsupportedCoordinateSystem", Culture);

        internal static string CoefficientCountMismatch() => ResourceManager.GetString("CoefficientCountMismatch", Culture);

        internal static string InvalidCoefficientCount() => ResourceManager.GetString("InvalidCoefficientCount", Culture);

        internal static string CoordinateOperationProjectionParametersInvalidNaturalOriginExceptionMessage() => ResourceManager.GetString("CoordinateOperationProjectionParametersInvalidNaturalOriginExceptionMessage", Culture);

        internal static string GetUnknown() => ResourceManager.GetString("Unknown", Culture);
    }
}
