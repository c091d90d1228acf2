using System.Globalization;
using System.Resources;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Strings of the part, read from SpatialReferenceSystems.resx.
    /// </summary>
    internal static class SpatialReferenceSystems
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager => resourceManager ?? (resourceManager = new ResourceManager("ZalriVia.Geodesy.Resources.SpatialReferenceSystems", typeof(SpatialReferenceSystems).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string DependencyVersion => ResourceManager.GetString(nameof(DependencyVersion), Culture);
    }
}
