namespace ZalriVia.GnssPositioning.Nmea
{
    /// <summary>NMEA-0183 talker, from the two letters after the start character.</summary>
    public enum TalkerId
    {
        Unknown,
        Ais,
        BeiDou,
        DynamicPositioning,
        Galileo,
        Glonass,
        Gnss,
        Gps,
        GyroNorthSeeking,
        MagneticCompass,
        NavIC,
        Qzss
    }

    /// <summary>
    /// Positioning system mode indicator. The values are the GGA fix quality codes, which
    /// <see cref="NmeaGpsFixData.FixQuality"/> casts directly; the letters of the other sentences
    /// map onto the same members.
    /// </summary>
    public enum ModeIndicator
    {
        Invalid = 0,
        NoFix = Invalid,
        Autonomous = 1,
        Differential = 2,
        Precise = 3,
        RealTimeKinematicFixed = 4,
        FloatRealTimeKinematic = 5,
        RealTimeKinematicFloat = FloatRealTimeKinematic,
        EstimatedMode = 6,
        ManualInputMode = 7,
        SimulatorMode = 8,
        Unknown = int.MaxValue
    }

    /// <summary>Navigational status (NMEA 4.1 and later).</summary>
    public enum NavigationalStatus
    {
        Unknown,
        Safe,
        Caution,
        Unsafe,
        NotValid
    }

    /// <summary>Direction to steer.</summary>
    public enum Direction
    {
        Unknown,
        Left,
        Right
    }

    /// <summary>Switching between 2D and 3D positioning.</summary>
    public enum SwitchingMode
    {
        Unknown,
        Automatic,
        Manual
    }

    /// <summary>Fix type.</summary>
    public enum PositionMode
    {
        Unknown,
        FixNotAvailable,
        Position2D,
        Position3D
    }

    /// <summary>Local datum code of the DTM sentence.</summary>
    public enum DatumCode
    {
        Unknown,
        Wgs84,
        Wgs72,
        Sgs85,
        PE90
    }

    /// <summary>Height reference of a position.</summary>
    public enum HeightReference
    {
        Unknown,
        Ellipsoid,
        Geoid
    }

    /// <summary>Source of the heading of the HPR sentence.</summary>
    public enum HemisphereHeadingSource
    {
        Unknown,
        Gyro,
        Gnss
    }

    /// <summary>Coordinate format of an Alrinor position; the values are the codes of the sentence.</summary>
    public enum AlrinorPositionFormat
    {
        WgsGeodetic = 0,
        WgsCartesian = 1,
        LocalGeodetic = 2,
        LocalCartesian = 3,
        LocalGrid = 4,
        Unknown = int.MaxValue
    }

    /// <summary>Control type of the Alrinor orientation sentence; the values are the codes of the sentence.</summary>
    public enum AlrinorControlType
    {
        PositionPositionHeading = 0,
        PositionPositionElevationAngle = 1,
        Unknown = int.MaxValue
    }

    /// <summary>Solution type of an Alrinor position; the values are the codes of the sentence.</summary>
    public enum AlrinorSolutionType
    {
        Unknown = int.MaxValue
    }

    /// <summary>Antenna setup of the Ashtech HPR sentence; the values are the codes of the sentence.</summary>
    public enum AshtechAntennaSetup
    {
        Unknown = int.MaxValue
    }

    /// <summary>Mode indicator of the Septentrio HRP sentence; the values are the codes of the sentence.</summary>
    public enum SeptentrioHeadingRollPitchModeIndicator
    {
        NoAttitudeAvailable = 0,
        HeadingPitchFloat = 1,
        HeadingPitchFixed = 2,
        HeadingPitchRollFloat = 3,
        HeadingPitchRollFixed = 4
    }

    /// <summary>GPS quality indicator of the Trimble sentences; the values are the codes of the sentence.</summary>
    public enum TrimbleGpsQualityIndicator
    {
        FixNotAvailable = 0,
        Autonomous = 1,
        RealTimeKinematicFloat = 2,
        RealTimeKinematicFixed = 3,
        Differential = 4,
        Unknown = int.MaxValue
    }

    /// <summary>Navigation status of the u-blox position sentence.</summary>
    public enum UbloxNavigationStatus
    {
        Unknown,
        NoFix,
        DeadReckoning,
        Standalone2D,
        Standalone3D,
        Differential2D,
        Differential3D,
        CombinedGpsDeadReckoning,
        TimeOnly
    }
}
