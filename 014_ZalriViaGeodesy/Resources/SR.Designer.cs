using System.Globalization;
using System.Resources;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Strings of the part, read from SR.resx.
    /// </summary>
    internal static class SR
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager => resourceManager ?? (resourceManager = new ResourceManager("ZalriVia.Geodesy.Resources.SR", typeof(SR).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string Format(string name) => ResourceManager.GetString(name, Culture);

        internal static string ArgumentException_InvalidProjectionAlgorithm => ResourceManager.GetString(nameof(ArgumentException_InvalidProjectionAlgorithm), Culture);

        internal static string FileNameNullOrWhiteSpace => ResourceManager.GetString(nameof(FileNameNullOrWhiteSpace), Culture);

        internal static string FileNotFound => ResourceManager.GetString(nameof(FileNotFound), Culture);

        internal static string WktOperationNotFound => ResourceManager.GetString(nameof(WktOperationNotFound), Culture);

        internal static string WktText => ResourceManager.GetString(nameof(WktText), Culture);

        internal static string WktTokenNotSupported => ResourceManager.GetString(nameof(WktTokenNotSupported), Culture);

        internal static string WktUnknownMapProjectionOperationMethod => ResourceManager.GetString(nameof(WktUnknownMapProjectionOperationMethod), Culture);
    }
}
