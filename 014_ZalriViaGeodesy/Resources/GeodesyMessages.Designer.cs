using System.Globalization;
using System.Resources;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Strings of the part, read from GeodesyMessages.resx.
    /// </summary>
    internal static class GeodesyMessages
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager => resourceManager ?? (resourceManager = new ResourceManager("ZalriVia.Geodesy.Resources.GeodesyMessages", typeof(GeodesyMessages).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string FileNameEmptyOrWhitespace => ResourceManager.GetString(nameof(FileNameEmptyOrWhitespace), Culture);
    }
}
