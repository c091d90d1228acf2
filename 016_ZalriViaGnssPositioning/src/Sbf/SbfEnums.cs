namespace ZalriVia.GnssPositioning.Sbf
{
    // The values are the codes of the SBF fields the blocks cast them from.

    /// <summary>PVT mode (bits 0-3 of the Mode field).</summary>
    public enum PvtMode
    {
        NoPvt = 0,
        StandAlone = 1,
        Differential = 2,
        FixedLocation = 3,
        RealTimeKinematicFixed = 4,
        RealTimeKinematicFloat = 5,
        SbasAided = 6,
        MovingBaseRealTimeKinematicFixed = 7,
        MovingBaseRealTimeKinematicFloat = 8,
        PrecisePointPositioning = 10,
        Unknown = int.MaxValue
    }

    /// <summary>PVT error code.</summary>
    public enum PvtError
    {
        None = 0,
        NotEnoughMeasurements = 1
    }

    /// <summary>Time system of a PVT.</summary>
    public enum TimeSystem
    {
        Gps = 0,
        Galileo = 1
    }

    /// <summary>Datum of a PVT.</summary>
    public enum Datum
    {
        Wgs84 = 0
    }

    /// <summary>Status of the RAIM computation.</summary>
    public enum RaimIntegrity
    {
        NotActive = 0,
        Successful = 1,
        Failed = 2
    }

    /// <summary>Source of the seed of a PPP solution.</summary>
    public enum PppSeed
    {
        NoSeed = 0
    }

    /// <summary>Antenna reference points and other information of a PVT.</summary>
    public enum Arps
    {
    }

    /// <summary>Attitude mode.</summary>
    public enum AttitudeMode
    {
        NotCalculated = 0,
        HeadingPitchFloat = 1,
        HeadingPitchFix = 2,
        HeadingPitchRollFloat = 3,
        HeadingPitchRollFix = 4
    }

    /// <summary>Attitude error of an antenna baseline.</summary>
    public enum AttitudeError
    {
        None = 0,
        NotEnoughMeasurements = 1
    }

    /// <summary>Connection type of the cellular modem.</summary>
    public enum CellularConnectionType
    {
    }

    /// <summary>Status of the cellular modem.</summary>
    public enum CellularStatus
    {
    }

    /// <summary>Error of the cellular modem.</summary>
    public enum CellularError
    {
    }

    /// <summary>Status of the data call of the cellular modem.</summary>
    public enum CellularDataCallStatus
    {
        Unknown = int.MaxValue
    }

    /// <summary>Format of incoming differential corrections.</summary>
    public enum DiffCorrInMode
    {
        Rtcm2 = 0,
        Cmr2 = 1,
        Rtcm3 = 2
    }

    /// <summary>Connection the differential corrections came in on.</summary>
    public enum DiffCorrInSource
    {
    }

    /// <summary>Identifier of a disk.</summary>
    public enum DiskDataId
    {
    }

    /// <summary>Status of the dynamic DNS client.</summary>
    public enum DynDnsStatus
    {
    }

    /// <summary>Error of the dynamic DNS client.</summary>
    public enum DynDnsError
    {
    }

    /// <summary>Frontend code of an AGC entry.</summary>
    public enum FrontEndCode
    {
    }

    /// <summary>Health of a satellite signal.</summary>
    public enum HealthStatus
    {
    }

    /// <summary>Whether a satellite is rising or setting.</summary>
    public enum RiseSet
    {
    }

    /// <summary>Tracking status of a signal.</summary>
    public enum TrackingStatus
    {
    }

    /// <summary>Use of a signal in the PVT.</summary>
    public enum PvtStatus
    {
    }

    /// <summary>Combination of <see cref="PvtStatus"/> (tens) and the PVT information bits (units).</summary>
    public enum PvtInfo
    {
    }

    /// <summary>Identifier of a quality indicator.</summary>
    public enum QualityIndicator
    {
    }

    /// <summary>Status of the NTRIP client connection.</summary>
    public enum NtripClientConnectionStatus
    {
    }

    /// <summary>Error of the NTRIP client connection.</summary>
    public enum NtripClientConnectionError
    {
    }

    /// <summary>Status of an L-band tracker.</summary>
    public enum TrackerStatus
    {
        Idle = 0,
        Search = 1,
        FrameSearch = 2,
        Locked = 3
    }

    /// <summary>Mode of the Wi-Fi interface.</summary>
    public enum WifiMode
    {
    }

    /// <summary>Hotspot status of the Wi-Fi interface.</summary>
    public enum WifiHotspot
    {
    }
}
