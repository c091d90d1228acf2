using System.Globalization;
using System.Resources;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Strings of the part, read from LicenseMessages.resx.
    /// </summary>
    internal static class LicenseMessages
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager => resourceManager ?? (resourceManager = new ResourceManager("ZalriVia.Geodesy.Resources.LicenseMessages", typeof(LicenseMessages).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string InvalidKeyMessage => ResourceManager.GetString(nameof(InvalidKeyMessage), Culture);

        internal static string InvalidLicenseNumberMessage => ResourceManager.GetString(nameof(InvalidLicenseNumberMessage), Culture);

        internal static string InvalidLicenseeMessage => ResourceManager.GetString(nameof(InvalidLicenseeMessage), Culture);

        internal static string LicenseRequiredMessage => ResourceManager.GetString(nameof(LicenseRequiredMessage), Culture);

        internal static string ZeroFeaturesMessage => ResourceManager.GetString(nameof(ZeroFeaturesMessage), Culture);
    }
}
