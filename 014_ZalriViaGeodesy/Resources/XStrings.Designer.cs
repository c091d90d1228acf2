using System.Globalization;
using System.Resources;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Strings of the part, read from XStrings.resx.
    /// </summary>
    internal static class XStrings
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager => resourceManager ?? (resourceManager = new ResourceManager("ZalriVia.Geodesy.Resources.XStrings", typeof(XStrings).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string Backward => ResourceManager.GetString(nameof(Backward), Culture);

        internal static string Forward => ResourceManager.GetString(nameof(Forward), Culture);

        internal static string PerYear => ResourceManager.GetString(nameof(PerYear), Culture);
    }
}
