using System.Globalization;
using System.Resources;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Strings of the part, read from ErrorMessages.resx.
    /// </summary>
    internal static class ErrorMessages
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager => resourceManager ?? (resourceManager = new ResourceManager("ZalriVia.Geodesy.Resources.ErrorMessages", typeof(ErrorMessages).Assembly));

        internal static CultureInfo Culture { get; set; }
    }
}
