using System.Globalization;
using System.Resources;

namespace ZalriVia.GnssPositioning.Resources
{
    /// <summary>
    /// The texts of Strings.resx.
    /// </summary>
    public static class Strings
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("ZalriVia.GnssPositioning.Resources.Strings", typeof(Strings).Assembly));

        internal static CultureInfo Culture { get; set; }

        public static string Acquiring => ResourceManager.GetString("Acquiring", Culture);

        public static string Africa => ResourceManager.GetString("Africa", Culture);

        public static string AlreadyInitializedExceptionMessage => ResourceManager.GetString("AlreadyInitializedExceptionMessage", Culture);

        public static string AlreadyInitializingExceptionMessage => ResourceManager.GetString("AlreadyInitializingExceptionMessage", Culture);

        public static string Antarctica => ResourceManager.GetString("Antarctica", Culture);

        public static string Arabia => ResourceManager.GetString("Arabia", Culture);

        public static string Australia => ResourceManager.GetString("Australia", Culture);

        public static string AuthenticationError => ResourceManager.GetString("AuthenticationError", Culture);

        public static string Caribbea => ResourceManager.GetString("Caribbea", Culture);

        public static string Connected => ResourceManager.GetString("Connected", Culture);

        public static string Connecting => ResourceManager.GetString("Connecting", Culture);

        public static string DelayedReconnect => ResourceManager.GetString("DelayedReconnect", Culture);

        public static string EastSuffix => ResourceManager.GetString("EastSuffix", Culture);

        public static string ElevationMask => ResourceManager.GetString("ElevationMask", Culture);

        public static string Eurasia => ResourceManager.GetString("Eurasia", Culture);

        public static string FirmwareFileNotFound => ResourceManager.GetString("FirmwareFileNotFound", Culture);

        public static string FirmwareUpdateNotSupported => ResourceManager.GetString("FirmwareUpdateNotSupported", Culture);

        public static string India => ResourceManager.GetString("India", Culture);

        public static string JuanDeFuca => ResourceManager.GetString("JuanDeFuca", Culture);

        public static string LogUnknownFormat => ResourceManager.GetString("LogUnknownFormat", Culture);

        public static string LoggedOn => ResourceManager.GetString("LoggedOn", Culture);

        public static string LoggingOn => ResourceManager.GetString("LoggingOn", Culture);

        public static string Nazca => ResourceManager.GetString("Nazca", Culture);

        public static string NoCaster => ResourceManager.GetString("NoCaster", Culture);

        public static string NoFirmwareFile => ResourceManager.GetString("NoFirmwareFile", Culture);

        public static string NorthAmerica => ResourceManager.GetString("NorthAmerica", Culture);

        public static string NorthSuffix => ResourceManager.GetString("NorthSuffix", Culture);

        public static string OperationNotSupported => ResourceManager.GetString("OperationNotSupported", Culture);

        public static string Pacific => ResourceManager.GetString("Pacific", Culture);

        public static string Philippine => ResourceManager.GetString("Philippine", Culture);

        public static string PinLengthExceptionMessage => ResourceManager.GetString("PinLengthExceptionMessage", Culture);

        public static string Reconnecting => ResourceManager.GetString("Reconnecting", Culture);

        public static string ResponseTimeout => ResourceManager.GetString("ResponseTimeout", Culture);

        public static string Rivera => ResourceManager.GetString("Rivera", Culture);

        public static string Scotia => ResourceManager.GetString("Scotia", Culture);

        public static string SouthAmerica => ResourceManager.GetString("SouthAmerica", Culture);

        public static string SouthSuffix => ResourceManager.GetString("SouthSuffix", Culture);

        public static string Stopped => ResourceManager.GetString("Stopped", Culture);

        public static string UnexpectedResponseToCommand => ResourceManager.GetString("UnexpectedResponseToCommand", Culture);

        public static string UninitializedAccessExceptionMessage => ResourceManager.GetString("UninitializedAccessExceptionMessage", Culture);

        public static string UnknownFileFormat => ResourceManager.GetString("UnknownFileFormat", Culture);

        public static string UnknownMountpoint => ResourceManager.GetString("UnknownMountpoint", Culture);

        public static string UnknownPlate => ResourceManager.GetString("UnknownPlate", Culture);

        public static string WestSuffix => ResourceManager.GetString("WestSuffix", Culture);

        public static string WrongAsync => ResourceManager.GetString("WrongAsync", Culture);

        public static string WrongSerialNumberLength => ResourceManager.GetString("WrongSerialNumberLength", Culture);
    }
}
