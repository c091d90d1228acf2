namespace ZalriVia
{
    [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum AxisEnum : byte
    {
        /// <summary>
        /// Numbering starts at 1, so default(AxisEnum), which is 0, matches no named axis.
        /// </summary>
        X = 0x01,
        Y = 0x02,
        Z = 0x03
    };

    [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    internal enum CalculatorValueState
    {
        /// <summary>
        /// OK is 0, which is also the default value of this type.
        /// </summary>
        OK,
        BiggerThan90Deegres,
        ZeroNotOK,
        CouldNotConvertToNumber,
        ZeroOrLessNotOK
    };

    [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum CellularConnectionStatus
    {
        /// <summary>
        /// This is value 0, so an unassigned field of this type reads as FailedNoContact.
        /// </summary>
        FailedNoContact,
        ConnectingToCellChip,
        ConnectingToGPSBoard,
        ConnectingIP,
        ConnectingAPN,
        ConnectingMountPoint,
        FailedIP,
        FailedAPN,
        FailedMountPoint,
        ReturnValueInPlace,
        SettingUPGPSCard,
        RoverSettings,
        ListOfMountPointsOK,
        ConnectingToRadio,
        CommunicatingRadio,
        ListOfRadioChannelsOK,
        SavingBaszenlaLor,
        Disconnection,
        FindingVersionForRadio
    }

    [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum ChannelSpacing
    {
        TwentyFivekHz,
        TwelwePointFivekHz,
        TwentykHz,
        Six350kHz
    }

    [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum ColorToShow
    {
        Regular,
        Dark,
        Darker,
        BlackWhiteContrast_Green,
        // Colour schemes the digging windows name that stood only in other versions of this enum.
        Day,
        Night,
        White,
        Black,
        Inverse,
        InverseWithBackgroundImage,
        RedBlackWhite,
        Fluorescent,
        ColorBlind
    };

    [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum CorrectionSignal
    {
        CMR,
        CMRpluss,
        RTCM_V2_3,
        RTCM_V3
    }

    [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum CurrentExcavatorType
    {
        ExcavatorWithArticBoomAndArm = 0,
        ExcavatorWithArticBoom = 1,
        ExcavatorWithArticArm = 2,
        NormalExcavator = 3,
        BackHoeExcavator = 4
    }
    
    [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum DiggingModes_ZalriViaGPS 
    { 
        /// <summary>
        /// Only Trench has an explicit value; the rest follow declaration order (Unknown is 10,
        /// Baugrube 11), so inserting a member anywhere but the end renumbers every later one.
        /// </summary>
        Trench=0,
        LandXML_Triangles,
        Plane,
        SingleGrade,
        DualGrade,
        Profile,
        Land_XML_StringLines,
        Wall,
        LandXML_LineAndPoints,  
        TypedInLineAndPoints, 
        Unknown,
        Baugrube,
        RoadGrade,
        DualRoadGrade,
        Grade3DAndLineAndWork,
        GradeAndLineAndWork,
        GradeAndWork,
        MapViewAndGrade3D,
        MapViewAndGrade2D,
        Baugrubenteil,
        Rigid
    }
}
