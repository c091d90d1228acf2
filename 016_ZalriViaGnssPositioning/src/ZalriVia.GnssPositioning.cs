/*
 * Declares the shared contracts and enums of the positioning namespace. IGnssRoverComponent is the
 * common base for the cellular-module and receiver contracts, giving each one initialization over
 * a SerialPort, firmware upgrade with a progress callback, preset configuration and option checks.
 * IRtcm3MessageParser holds three RTCM3 events that INtripClient and INR2 both inherit, and
 * INtripClient adds CMR, correction, NMEA and status events with direct and Begin/End ways to run.
 * The enums name NMEA sentences, SBF blocks, TPS messages, output intervals, NTRIP states, SIM
 * states and UHF radio settings.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using ZalriVia.Geodesy;

using Rtcm3MessageReceivedEventArgs = ZalriVia.GnssPositioning.DifferentialCorrections.Rtcm3MessageReceivedEventArgs;
namespace ZalriVia.GnssPositioning {
    internal interface IGnssRoverComponent {
        bool IsInitialized { get; }
        GnssRoverComponentInformation Component { get; }
        /// <summary>
        /// fileNames is params, so callers may pass one name, several, or none, which arrives as an
        /// empty array. The callback receives FirmwareUpdateProgressChangedEventArgs.
        /// </summary>
        void FirmwareUpgrade(Action<FirmwareUpdateProgressChangedEventArgs> callback, params string[] fileNames);
        /// <summary>
        /// Takes an already constructed SerialPort and reports its outcome as a
        /// GnssRoverInitializeError value rather than a Boolean.
        /// </summary>
        GnssRoverInitializeError Initialize(SerialPort serialPort);
        bool ConfigurePresets();
        IDictionary<string, int> VerifyOptions();
    }

    /// <summary>
    /// Extends IRtcm3MessageParser, so a handler for the RTCM3 events can be attached through
    /// either interface.
    /// </summary>
    public interface INtripClient : IRtcm3MessageParser {
        event EventHandler<CmrMessageReceivedEventArgs> CmrMessageReceived;
        event EventHandler<DifferentialCorrectionsReceivedEventArgs> DifferentialCorrectionsReceived;
        event EventHandler<NtripClientNmeaSentenceSentEventArgs> NmeaSentenceSent;
        event EventHandler<NtripClientStatusChangedEventArgs> StatusChanged;
        GeographicPoint Coordinates { get; set; }
        string DifferentialCorrectionsLoggingFileName { get; }
        TimeSpan DifferentialCorrectionsLoggingTime { get; }
        bool DifferentialCorrectionsMessageParsing { get; set; }
        SerialPort DifferentialCorrectionsPort { get; set; }
        bool IsConnected { get; }
        bool IsRunning { get; }
        NtripClientParameters Parameters { get; set; }
        NtripClientProtocol Protocol { get; }
        TimeSpan ReconnectCountdown { get; }
        bool SendCoordinates { get; set; }
        NtripClientStatus Status { get; }
        TimeSpan Uptime { get; }
        /// <summary>
        /// The IAsyncResult returned by either BeginRun overload is what EndRun takes.
        /// </summary>
        IAsyncResult BeginRun(NtripClientParameters parameters, AsyncCallback userCallback, object state);
        IAsyncResult BeginRun(AsyncCallback userCallback, object state);
        void DisableDifferentialCorrectionsLogger();
        void EnableDifferentialCorrectionsLogger();
        void EnableDifferentialCorrectionsLogger(string fileName);
        void EndRun(IAsyncResult asyncResult);
        /// <summary>
        /// Run and Run(parameters) mirror the two BeginRun overloads without an IAsyncResult; Stop
        /// is a separate call.
        /// </summary>
        void Run();
        void Run(NtripClientParameters parameters);
        void Stop();
    }

    /// <summary>
    /// Shared by INtripClient and INR2. Two of the three events use plain EventArgs and so carry no
    /// data beyond the sender.
    /// </summary>
    public interface IRtcm3MessageParser {
        event EventHandler<EventArgs> DifferentialCorrectionsErrorReceived;
        event EventHandler<Rtcm3MessageReceivedEventArgs> Rtcm3MessageReceived;
        event EventHandler<EventArgs> Rtcm3Restart;
    }

    /// <summary>
    /// Unknown is declared last (2), so default(LBandBeamService) is User, not Unknown.
    /// </summary>
    public enum LBandBeamService {
        User,
        Lbas1,
        Unknown
    }

    /// <summary>
    /// Values are implicit, from Unknown = 0 to Text = 45 (GpsFixData is 3). The members serve as
    /// keys in the NMEA output maps, so adding a member anywhere but the end shifts every later
    /// value.
    /// </summary>
    public enum NmeaSentence {
        Unknown,
        BearingOriginToDestination,
        BearingAndDistanceToWaypoint,
        GpsFixData,
        HeadingTrue,
        HeadingDeviationAndVariation,
        TimeDate,
        SelvatroAttitudeParameters,
        TrueHeadingAndStatus,
        SeptentrioHeadingRollPitchInformation,
        AlrinorLocalPositionAndQuality,
        AlrinorOrientationAndQuality,
        TrimbleLocalCoordinatePositionOutput,
        GeographicPositionLatitudeLongitude,
        RateOfTurn,
        CourseOverGroundAndGroundspeed,
        DatumReference,
        CrossTrackErrorMeasured,
        RecommendedMinimumNavigationInformation,
        RecommendedMinimumSpecificGnssData,
        GnssSatelliteFaultDetection,
        GnssFixData,
        GnssRangeResiduals,
        GnssDopAndActiveSatellites,
        GnssPseudorangeErrorStatistics,
        GnssSatellitesInView,
        GnssMapProjectionFixData,
        HeadingMagnetic,
        Routes,
        UserIdentificationCodes,
        HemisphereHeadingPitchRoll,
        HemisphereTiltMeasurement,
        AshtechHeadingRollPitch,
        AshtechPositionAttitude,
        TrimbleTimeYawTiltRange,
        UbloxLatitudeLongitudePositionData,
        ComNavParametersOfAttitudeAngles,
        FugroDynamicPositioning,
        Ais,
        TextTransmission,
        AlrinorRealTimePositionWithCQ,
        AlrinorLocalPositionAndGdop,
        GarminAltitude,
        GarminEstimatedErrorInformation,
        GarminMapDatum,
        Text
    }

    public enum NtripClientProtocol {
        Unknown,
        Ntrip1,
        Ntrip2,
        DirectTcp,
        Gpuid
    }

    /// <summary>
    /// Unconnected and Disconnected alias Stopped (0). ToString on 0 may give any of the three
    /// names, and a switch cannot hold case labels for two of them because they are the same
    /// constant.
    /// </summary>
    public enum NtripClientStatus {
        Stopped,
        Connecting,
        Connected,
        LoggingOn,
        LoggedOn,
        NoCaster,
        DelayedReconnect,
        Reconnecting,
        AuthenticationError,
        UnknownMountpoint,
        Unconnected = Stopped,
        Disconnected = Stopped
    }

    /// <summary>
    /// Default = 0 comes before Off = 1, so an unset value means Default, not Off; Seconds60 is 5.
    /// </summary>
    public enum NtripPositionInterval {
        Default,
        Off,
        Second1,
        Seconds5,
        Seconds10,
        Seconds60
    }

    public enum NtripVersion {
        Unknown,
        Ntrip1,
        Ntrip2
    }

    /// <summary>
    /// Disabled = 0 is the default, and Milliseconds40 to Seconds10 take 1 to 9. Default =
    /// Int32.MaxValue sits well above them, so intervals appended after Seconds10 cannot collide
    /// with it.
    /// </summary>
    public enum OutputInterval {
        Disabled,
        Milliseconds40,
        Milliseconds50,
        Milliseconds100,
        Milliseconds200,
        Milliseconds500,
        Second1,
        Seconds2,
        Seconds5,
        Seconds10,
        Default = Int32.MaxValue
    }

    public enum PpsPolarity {
        Unknown,
        LowToHigh,
        HighToLow
    }

    public enum PpsTimescale {
        Unknown,
        SatelliteTimeSystem,
        Utc,
        ReceiverClock,
        Glonass
    }

    /// <summary>
    /// Values are explicit numbers from 4000 to 4204 and from 5891 to 5950, with gaps, while
    /// Unknown = 0 and Support = Int32.MaxValue lie outside those ranges. Casting an undeclared
    /// number such as 4010 yields a value that Enum.IsDefined rejects and that ToString prints as
    /// digits.
    /// </summary>
    public enum SbfBlock {
        Unknown = 0,

        MeasExtra = 4000,
        Dop = 4001,
        GalNav = 4002,
        GalAlm = 4003,
        GloNav = 4004,
        GloAlm = 4005,
        PvtCartesian = 4006,
        PvtGeodetic = 4007,
        PvtSatCartesian = 4008,
        PvtResiduals = 4009,
        RaimStatistics = 4011,
        SatVisibility = 4012,
        ChannelStatus = 4013,
        ReceiverStatus = 4014,
        Commands = 4015,
        GpsRawCA = 4017,
        GpsRawL2C = 4018,
        GpsRawL5 = 4019,
        GeoRawL1 = 4020,
        GeoRawL5 = 4021,
        GalRawFNav = 4022,
        GalRawINav = 4023,
        GalRawCNav = 4024,
        GloRawCA = 4026,
        MeasEpoch = 4027,
        BaseVectorGeod = 4028,
        GalIon = 4030,
        GalUtc = 4031,
        GalGstGps = 4032,
        GalSarrlm = 4034,
        GloTime = 4036,
        ExtEventPvtCartesian = 4037,
        ExtEventPvtGeodetic = 4038,
        BBSamples = 4040,
        BaseVectorCart = 4043,
        PosCart = 4044,
        IQCorr = 4046,
        CmpRaw = 4047,
        RtcmDatum = 4049,
        BluetoothStatus = 4051,
        PosLocal = 4052,
        NtripClientStatus = 4053,
        WifiAPStatus = 4054,
        CellularStatus = 4055,
        IPStatus = 4058,
        DiskStatus = 4059,
        QzsRawL1CA = 4066,
        QzsRawL2C = 4067,
        QzsRawL5 = 4068,
        AsciiIn = 4075,
        PvtSupport = 4076,
        CmpNav = 4081,
        QualityInd = 4082,
        BatteryStatus = 4083,
        Ismr = 4086,
        InputLink = 4090,
        OutputLink = 4091,
        RFStatus = 4092,
        PosProjected = 4094,
        WifiClientStatus = 4096,
        DynDnsStatus = 4105,
        NtripServerStatus = 4053,
        LBandTrackerStatus = 4201,
        Lbas1DecoderStatus = 4202,
        Lbas1Messages = 4203,
        LBandBeams = 4204,
        GpsNav = 5891,
        GpsAlm = 5892,
        GpsIon = 5893,
        GpsUtc = 5894,
        GeoNav = 5896,
        GeoAlm = 5897,
        ReceiverSetup = 5902,
        PosCovCartesian = 5905,
        PosCovGeodetic = 5906,
        VelCovCartesian = 5907,
        VelCovGeodetic = 5908,
        XppsOffset = 5911,
        ReceiverTime = 5914,
        GeoServiceLevel = 5917,
        GeoNetworkTime = 5918,
        DiffCorrIn = 5919,
        EndOfPvt = 5921,
        EndOfMeas = 5922,
        ExtEvent = 5924,
        GeoMT00 = 5925,
        GeoPrnMask = 5926,
        GeoFastCorr = 5927,
        GeoIntegrity = 5928,
        GeoFastCorrDegr = 5929,
        GeoDegrFactors = 5930,
        GeoIgpMask = 5931,
        GeoLongTermCorr = 5932,
        GeoIonoDelay = 5933,
        GeoClockEphCovMatrix = 5934,
        GeoCorrections = 5935,
        Comment = 5936,
        AttEuler = 5938,
        AttCovEuler = 5939,
        AuxAntPositions = 5942,
        EndOfAtt = 5943,
        BaszenlaLor = 5949,
        Baseline = 5950,
        Support = Int32.MaxValue
    }

    /// <summary>
    /// Values are implicit, from Static = 0 to Unlimited = 7.
    /// </summary>
    internal enum SeptentrioReceiverDynamics {
        Static,
        Quasistatic,
        Pedestrian,
        Automotive,
        RaceCar,
        HeavyMachinery,
        Uav,
        Unlimited
    }

    /// <summary>
    /// Unknown is declared last (3), so default(SimApplication) is Gsm; SimLocation below likewise
    /// defaults to Holder.
    /// </summary>
    public enum SimApplication {
        Gsm,
        Usim,
        Isim,
        Unknown
    }

    public enum SimLocation {
        Holder,
        Embedded,
        Unknown
    }

    /// <summary>
    /// The explicit values leave 1 unused and put Usim at 255 and Unknown at -1. So
    /// default(SimPhase) is Phase1 (0), and casting 1 gives a value that no member names.
    /// </summary>
    public enum SimPhase {
        Phase1 = 0,

        Phase2 = 2,

        Phase2Plus = 3,

        Usim = 255,

        Unknown = -1
    }

    /// <summary>
    /// Unknown = 0 is the default, and Error is 6.
    /// </summary>
    public enum SimPinAuthentication {
        Unknown,
        Ready,
        SimPin,
        SimPuk,
        SimPin2,
        SimPuk2,
        Error
    }

    /// <summary>
    /// Unknown = 0 is the default, and PinRequired is 6.
    /// </summary>
    public enum SimStatus {
        Unknown,
        Removed,
        Inserted,
        NotSupported,
        Malfunction,
        Initialized,
        PinRequired
    }

    /// <summary>
    /// Unknown = 0 and PositionStatistics is 6; these values key the output map returned by
    /// ITpsMessageCreator.GetTpsOutput.
    /// </summary>
    public enum TpsMessage {
        Unknown,
        NavigationPosition,
        MapProjection,
        GeodeticPosition,
        DilutionOfPrecision,
        AttitudeParameters,
        PositionStatistics
    }

    /// <summary>
    /// Each value equals the number in its name, so casting to int gives that figure directly; None
    /// = 0 is the default.
    /// </summary>
    public enum UhfRadioChannelWidth {
        None           =     0,
        HZ6250         =  6250,
        HZ12500        = 12500,
        HZ20000        = 20000,
        HZ25000        = 25000
    }

    /// <summary>
    /// Values are implicit from 0 to 11, with Unknown = Int32.MaxValue. The default value is
    /// therefore the first member (0), not Unknown.
    /// </summary>
    public enum UhfRadioCompatibility {
        Satelline3AS,
        Simplex,
        TrimTalk,        
        PdlGmsk,      
        Pdl4Fsk,     
        SatellineEasy,    
        PdlFst,        
        Pdl4FskEasy,  
        Generic9600bps,
        Generic9600bpsDashed,
        TrimtalkNavigation,
        Trimtalk450sNavigation,
        Unknown = Int32.MaxValue
    }

    /// <summary>
    /// The enum is int-backed, yet Unknown = Byte.MaxValue (255), which keeps it apart from
    /// Internal = 0 and External = 1.
    /// </summary>
    public enum UhfRadioMode {
        Internal,
        External,
        Unknown = Byte.MaxValue
    }
}
