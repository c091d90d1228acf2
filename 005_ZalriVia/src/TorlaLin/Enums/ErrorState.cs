/*
 * Result and error codes numbered by position, 0 to 49, from OK to NotATriangleFile. The first
 * five members match CalculatorValueState name for name and value for value, so a cast between the
 * two by number keeps its meaning for those five only. Inserting a member anywhere before the end
 * moves every later number, which changes any stored or compared integer.
 */
using System.Reflection;

namespace TorlaLin.Enums
{
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum ErrorState
    {
        OK,
        BiggerThan90Deegres,
        ZeroNotOK,
        CouldNotConvertToNumber,
        ZeroOrLessNotOK,
        /// <summary>
        /// From here on the codes have no match in CalculatorValueState; ProjectNameAlreadyExists
        /// is 5.
        /// </summary>
        ProjectNameAlreadyExists,
        NoFilesFound,
        NoUSBAttached,
        DocNameAlreadyExists,
        EncodingOfLandXMLfileNotSupported,
        NoTrianglesOrLineInfoFound,
        NameCanNotBeZero,
        CircleCenterNotFound,
        CoordinateCanNotBeTheSame,
        SomeThingWrongWithProjectFile,
        InsertCoordinator,
        SomethingWrongInWithStatKartDll,
        NMEAMUSTGIVELATLONG,
        NoRTKFIX,
        NoTrianglesAndNoLinesListed,
        NoNewJoysticksFound,
        StartupCheckSensors,
        PINWRONG,
        NotValid,
        PIN2WRONG,
        PUKWRONG,
        PUK2WRONG,
        PhoneNotConnected,
        UnknownError,
        USerNameOrPasswordNotValid,
        ZalriViaGNSSNotCorrectlyInitaliased,
        CouldNotConnectMountPoint,
        SimMissing,
        SimHolderNotLocked,
        SimError,
        GPSHardwareFailure,
        DriversMissing,
        RoverNotFound,
        NoInternetConnection,
        ZalriViaGNSSShutDownWhileOperating,
        ZalriViaBug,
        SetupNew,
        DistanceTooLong,
        GPSRadioProblem,
        GPSCellularProblem,
        TooFewCoordinates,
        ServiceProviderNotRecognised,
        NoConnectionToDPOffice,
        UpgradeSoftwareToAccodomateRover,
        NotATriangleFile
    }
}
