using System.Globalization;
using System.Resources;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Strings of the part, read from Strings.resx.
    /// </summary>
    internal static class Strings
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager => resourceManager ?? (resourceManager = new ResourceManager("ZalriVia.Geodesy.Resources.Strings", typeof(Strings).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string CoordinateReferenceSystemNameIsNotDefined => ResourceManager.GetString(nameof(CoordinateReferenceSystemNameIsNotDefined), Culture);

        internal static string EmptyFileName => ResourceManager.GetString(nameof(EmptyFileName), Culture);

        internal static string ExceptionCollectionCannotBeEmpty => ResourceManager.GetString(nameof(ExceptionCollectionCannotBeEmpty), Culture);

        internal static string ExceptionCollectionCannotBeNull => ResourceManager.GetString(nameof(ExceptionCollectionCannotBeNull), Culture);

        internal static string ExceptionConstantNotSupported => ResourceManager.GetString(nameof(ExceptionConstantNotSupported), Culture);

        internal static string ExceptionInvalidResource => ResourceManager.GetString(nameof(ExceptionInvalidResource), Culture);

        internal static string ExceptionNoScheme => ResourceManager.GetString(nameof(ExceptionNoScheme), Culture);

        internal static string FileNameDoesNotExist => ResourceManager.GetString(nameof(FileNameDoesNotExist), Culture);

        internal static string LOCALIZATION_NO_TITLE => ResourceManager.GetString(nameof(LOCALIZATION_NO_TITLE), Culture);

        internal static string LocalizationDefinitionIsMissingSystemName => ResourceManager.GetString(nameof(LocalizationDefinitionIsMissingSystemName), Culture);

        internal static string VALIDATION_FILENAME_MISSING => ResourceManager.GetString(nameof(VALIDATION_FILENAME_MISSING), Culture);

        internal static string XPadDefinitionOnlyMolodenskyBadekasOrPositionVector => ResourceManager.GetString(nameof(XPadDefinitionOnlyMolodenskyBadekasOrPositionVector), Culture);
    }
}
