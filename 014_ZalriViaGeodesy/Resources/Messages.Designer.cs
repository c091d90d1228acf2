using System.Globalization;
using System.Resources;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Strings of the part, read from Messages.resx.
    /// </summary>
    internal static class Messages
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager => resourceManager ?? (resourceManager = new ResourceManager("ZalriVia.Geodesy.Resources.Messages", typeof(Messages).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string E => ResourceManager.GetString(nameof(E), Culture);

        internal static string H => ResourceManager.GetString(nameof(H), Culture);

        internal static string N => ResourceManager.GetString(nameof(N), Culture);

        internal static string NaNHeight => ResourceManager.GetString(nameof(NaNHeight), Culture);

        internal static string OnlyUrn => ResourceManager.GetString(nameof(OnlyUrn), Culture);

        internal static string TopocentricPointToStringFormat => ResourceManager.GetString(nameof(TopocentricPointToStringFormat), Culture);

        internal static string itz => ResourceManager.GetString(nameof(itz), Culture);

        internal static string iza => ResourceManager.GetString(nameof(iza), Culture);
    }
}
