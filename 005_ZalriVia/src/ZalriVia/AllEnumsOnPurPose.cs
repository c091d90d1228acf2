/*
 * Declares the named option sets for filter strength, tilt-sensor placement, part of the bucket
 * tip, machine and GPS mode, measuring unit, laser reference, update frequency, bucket height
 * against target, and error results. Each is a plain enum whose int values come from explicit
 * assignments or from declaration order.
 */
using System.Reflection;

namespace ZalriVia
{
    //-------------------------------------
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum PitchRollFilter
    {
        /// <summary>
        /// Because maximum is 0, it is the value of default(PitchRollFilter) and of any unassigned
        /// field of this type.
        /// </summary>
        maximum=0,
        minimum=1,
        medium=2
    }
    //-------------------------------------
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum PlacementTiltSensor
    {        
        /// <summary>
        /// NotSet is 2 rather than 0, so an uninitialised PlacementTiltSensor reads as Forward, not
        /// NotSet.
        /// </summary>
        Forward=0,
        Sideways=1,
        NotSet=2
    }
    //---------------------------------
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum PartOfBucketTipToUse
    {
        Middle=0,
        Left=1,
        Right=2,
        /// <summary>
        /// LeftAndRight is a value of its own; no Flags attribute is declared, though Left | Right
        /// (1 | 2) also equals 3.
        /// </summary>
        LeftAndRight = 3
    }
    //----------------------------------
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    internal enum GPS_Or_RegularMode
    {
        /// <summary>
        /// Values run explicitly from 0 to 19 with no gaps, so only ints 0 through 19 cast to a
        /// named member.
        /// </summary>
        OneDTwo_Excavator = 0,
        Zaltetro_GPS_Excavator = 1,
        ZalriVia_GPS_Excavator = 2,
        Belrobex_Excavator = 3,
        OneDTwoD_BackHoe = 4,
        Demo_GPS_Excavator = 5,
        Wheelloader_GPS = 6,
        Demo_GPS_WheelLoader=7,
        Demo_Doser_GPS = 8,
        Doser_GPS = 9,
        Dredger_GPS = 10,
        Demo_GPS_Dredger = 11,
        HarvesterGPS=12,
        HarvesterGPSDemo=13,
        DoserWithAntennasOnBackTool=14,
        DoserWithAntennasOnBackToolDemo=15,
        DoserWithAntennasOnRoof=16,
        DoserWithAntennasOnRoofDemo=17,
        DoserWithAntennasOnRoofWithBackTool=18,
        DoserWithAntennasOnRoofWithBackToolDemo=19
    }
    //---------------------------------------
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum MeasuringUnit
    {
        /// <summary>
        /// Only Meters is assigned; Decimalfeet and USSurveyFeet take 1 and 2 by order.
        /// </summary>
        Meters=0,
        Decimalfeet,
        USSurveyFeet
    }
    //---------------------------------------
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum LaserReferenceType
    {
        /// <summary>
        /// Numbering starts at 1, so SemiAutomatic is 2 and default(LaserReferenceType), which is
        /// 0, matches no named member.
        /// </summary>
        Manual=1,
        SemiAutomatic
    }
    //-------------------------------------
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum Frequency
    {
        /// <summary>
        /// Values are positions 0 to 4, not hertz: casting Ten_Hertz to int gives 3, not 10.
        /// </summary>
        One_Hertz,
        Two_Hertz,
        Five_Hertz,
        Ten_Hertz,
        Twenty_Hertz
    }
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum HeightOfBucket
    {
        /// <summary>
        /// OnTarget is 0, so it is the default value of HeightOfBucket.
        /// </summary>
        OnTarget,
        BelowTarget,
        OverTarget
    }
    //----------------------------------------
    [Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum ErrorState
    {
        /// <summary>
        /// Values follow declaration order from OK = 0, so adding a member anywhere but the end
        /// renumbers every later one.
        /// </summary>
        OK,
        BiggerThan90Deegres,
        ZeroNotOK,
        CouldNotConvertToNumber,
        ZeroOrLessNotOK,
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
        /// <summary>
        /// As the last member, NotATriangleFile has the value 49.
        /// </summary>
        NotATriangleFile
    }
    
}
