using System.Globalization;
using System.Resources;

namespace ZalriVia.Geodesy
{
    /// <summary>
    /// Strings of the part, read from Resources.resx; a nested class reads the keys that start with its name.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager => resourceManager ?? (resourceManager = new ResourceManager("ZalriVia.Geodesy.Resources.Resources", typeof(Resources).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string UniversalPolarStereographicPrefix => ResourceManager.GetString(nameof(UniversalPolarStereographicPrefix), Culture);

        internal static string UniversalTransverseMercatorPrefix => ResourceManager.GetString(nameof(UniversalTransverseMercatorPrefix), Culture);

        internal static string InvalidArgumentValue => ResourceManager.GetString(nameof(InvalidArgumentValue), Culture);

        internal static string ResolutionShouldBeBetween6and10 => ResourceManager.GetString(nameof(ResolutionShouldBeBetween6and10), Culture);

        internal static string DecimalFormatExpected => ResourceManager.GetString(nameof(DecimalFormatExpected), Culture);

        internal static string KibibitPerSecond => ResourceManager.GetString(nameof(KibibitPerSecond), Culture);

        internal static string KilobitPerSecond => ResourceManager.GetString(nameof(KilobitPerSecond), Culture);

        internal static string Kibibyte => ResourceManager.GetString(nameof(Kibibyte), Culture);

        internal static string Kilobyte => ResourceManager.GetString(nameof(Kilobyte), Culture);

        internal static string ArgumentIsNull => ResourceManager.GetString(nameof(ArgumentIsNull), Culture);

        internal static string ArgumentUsesWrong => ResourceManager.GetString(nameof(ArgumentUsesWrong), Culture);

        internal static string AxisCountMismatch => ResourceManager.GetString(nameof(AxisCountMismatch), Culture);

        internal static string BaseAppPath => ResourceManager.GetString(nameof(BaseAppPath), Culture);

        internal static string CannotAddPresetAlreadyExists => ResourceManager.GetString(nameof(CannotAddPresetAlreadyExists), Culture);

        internal static string CannotReverseAffineTransformation => ResourceManager.GetString(nameof(CannotReverseAffineTransformation), Culture);

        internal static string ConstructorNotFound => ResourceManager.GetString(nameof(ConstructorNotFound), Culture);

        internal static string CoordinateOperationDirectionMustBeForwardOrReverse => ResourceManager.GetString(nameof(CoordinateOperationDirectionMustBeForwardOrReverse), Culture);

        internal static string DataIsNotSpecified => ResourceManager.GetString(nameof(DataIsNotSpecified), Culture);

        internal static string Derivations => ResourceManager.GetString(nameof(Derivations), Culture);

        internal static string E_ArgumentNull => ResourceManager.GetString(nameof(E_ArgumentNull), Culture);

        internal static string E_InvalidDataCollectorFile => ResourceManager.GetString(nameof(E_InvalidDataCollectorFile), Culture);

        internal static string Elevation => ResourceManager.GetString(nameof(Elevation), Culture);

        internal static string EmptyOrWhitespaceString => ResourceManager.GetString(nameof(EmptyOrWhitespaceString), Culture);

        internal static string ExceptionCannotBeNullOrWhitespace => ResourceManager.GetString(nameof(ExceptionCannotBeNullOrWhitespace), Culture);

        internal static string ExceptionFileNameCannotBeNullOrWhitespace => ResourceManager.GetString(nameof(ExceptionFileNameCannotBeNullOrWhitespace), Culture);

        internal static string ExceptionIncorrectFileFormat => ResourceManager.GetString(nameof(ExceptionIncorrectFileFormat), Culture);

        internal static string ExceptionPresetNotFound => ResourceManager.GetString(nameof(ExceptionPresetNotFound), Culture);

        internal static string FileNotFound => ResourceManager.GetString(nameof(FileNotFound), Culture);

        internal static string ISO_3166_1 => ResourceManager.GetString(nameof(ISO_3166_1), Culture);

        internal static string InvalidAreaLatitude => ResourceManager.GetString(nameof(InvalidAreaLatitude), Culture);

        internal static string InvalidDecapitalizedParameterValue => ResourceManager.GetString(nameof(InvalidDecapitalizedParameterValue), Culture);

        internal static string InvalidZoneNumber => ResourceManager.GetString(nameof(InvalidZoneNumber), Culture);

        internal static string KindUserDefined => ResourceManager.GetString(nameof(KindUserDefined), Culture);

        internal static string LocalCoordinateSystem => ResourceManager.GetString(nameof(LocalCoordinateSystem), Culture);

        internal static string LocalizationDataInitializationFailed => ResourceManager.GetString(nameof(LocalizationDataInitializationFailed), Culture);

        internal static string LocalizationIdentifierNotFound => ResourceManager.GetString(nameof(LocalizationIdentifierNotFound), Culture);

        internal static string Northern => ResourceManager.GetString(nameof(Northern), Culture);

        internal static string NorthernHemisphere => ResourceManager.GetString(nameof(NorthernHemisphere), Culture);

        internal static string POST_CONVERSION_ADJUSTMENT => ResourceManager.GetString(nameof(POST_CONVERSION_ADJUSTMENT), Culture);

        internal static string PoleNorth => ResourceManager.GetString(nameof(PoleNorth), Culture);

        internal static string PoleSouth => ResourceManager.GetString(nameof(PoleSouth), Culture);

        internal static string SourceGridList => ResourceManager.GetString(nameof(SourceGridList), Culture);

        internal static string Southern => ResourceManager.GetString(nameof(Southern), Culture);

        internal static string SouthernHemisphere => ResourceManager.GetString(nameof(SouthernHemisphere), Culture);

        internal static string StringCannotBeNullEmptyOrWhitespace => ResourceManager.GetString(nameof(StringCannotBeNullEmptyOrWhitespace), Culture);

        internal static string UnknownParameter => ResourceManager.GetString(nameof(UnknownParameter), Culture);

        internal static string Zone => ResourceManager.GetString(nameof(Zone), Culture);

        internal static string Zone0 => ResourceManager.GetString(nameof(Zone0), Culture);

        internal static string Zone0North => ResourceManager.GetString(nameof(Zone0North), Culture);

        internal static string Zone0South => ResourceManager.GetString(nameof(Zone0South), Culture);

        internal static class Errors
        {
            internal static string Error051 => ResourceManager.GetString("Errors_Error051", Culture);

            internal static string Error060 => ResourceManager.GetString("Errors_Error060", Culture);

            internal static string Error157 => ResourceManager.GetString("Errors_Error157", Culture);

            internal static string Error159 => ResourceManager.GetString("Errors_Error159", Culture);

            internal static string Error160 => ResourceManager.GetString("Errors_Error160", Culture);

            internal static string Error161 => ResourceManager.GetString("Errors_Error161", Culture);

            internal static string UnknownGridInitializationResult => ResourceManager.GetString("Errors_UnknownGridInitializationResult", Culture);
        }

        internal static class Exceptions
        {
            internal static string CannotBeEmptyOrWhitespaces => ResourceManager.GetString("Exceptions_CannotBeEmptyOrWhitespaces", Culture);

            internal static string FileDoesNotContainLocalizerTemplate => ResourceManager.GetString("Exceptions_FileDoesNotContainLocalizerTemplate", Culture);

            internal static string ThereWasAFormatExceptionOrTheFileWasInvalid => ResourceManager.GetString("Exceptions_ThereWasAFormatExceptionOrTheFileWasInvalid", Culture);
        }

        internal static class GeographicConversions
        {
            internal static string SourceGeographicConversionName => ResourceManager.GetString("GeographicConversions_SourceGeographicConversionName", Culture);

            internal static string TargetGeographicConversionName => ResourceManager.GetString("GeographicConversions_TargetGeographicConversionName", Culture);
        }

        internal static class GridInterpolations
        {
            internal static string BicubicGridInterpolationMethodName => ResourceManager.GetString("GridInterpolations_BicubicGridInterpolationMethodName", Culture);

            internal static string BicubicSplineGridInterpolationMethodName => ResourceManager.GetString("GridInterpolations_BicubicSplineGridInterpolationMethodName", Culture);

            internal static string BilinearGridInterpolationMethodName => ResourceManager.GetString("GridInterpolations_BilinearGridInterpolationMethodName", Culture);

            internal static string BiquadraticGridInterpolationMethodName => ResourceManager.GetString("GridInterpolations_BiquadraticGridInterpolationMethodName", Culture);

            internal static string InverseDistanceWeightingGridInterpolationMethodName => ResourceManager.GetString("GridInterpolations_InverseDistanceWeightingGridInterpolationMethodName", Culture);

            internal static string NearestNeighborGridInterpolationMethodName => ResourceManager.GetString("GridInterpolations_NearestNeighborGridInterpolationMethodName", Culture);

            internal static string OverhauserSplineGridInterpolationMethodName => ResourceManager.GetString("GridInterpolations_OverhauserSplineGridInterpolationMethodName", Culture);
        }

        internal static class Instance
        {
            internal static string MessageCollectionsMustBeTheSameSize => ResourceManager.GetString("Instance_MessageCollectionsMustBeTheSameSize", Culture);

            internal static string MessageInvalidNumberOfCoefficients => ResourceManager.GetString("Instance_MessageInvalidNumberOfCoefficients", Culture);
        }

        internal static class Interaction
        {
            internal static string ParameterCollectionMustHaveTheSameNumberOfElements => ResourceManager.GetString("Interaction_ParameterCollectionMustHaveTheSameNumberOfElements", Culture);

            internal static string WrongNumberOfCoefficients => ResourceManager.GetString("Interaction_WrongNumberOfCoefficients", Culture);
        }

        internal static class ResourceKeys
        {
            internal static string ErrorFilenameDoesNotExist => ResourceManager.GetString("ResourceKeys_ErrorFilenameDoesNotExist", Culture);

            internal static string ErrorFilenameIsWhitespace => ResourceManager.GetString("ResourceKeys_ErrorFilenameIsWhitespace", Culture);

            internal static string ExceptionWhileReadingLandXmlFile => ResourceManager.GetString("ResourceKeys_ExceptionWhileReadingLandXmlFile", Culture);
        }

        internal static class Strings
        {
            internal static string LOCALIZATION_NO_TITLE => ResourceManager.GetString("Strings_LOCALIZATION_NO_TITLE", Culture);

            internal static string VALIDATION_FILENAME_MISSING => ResourceManager.GetString("Strings_VALIDATION_FILENAME_MISSING", Culture);
        }
    }
}
