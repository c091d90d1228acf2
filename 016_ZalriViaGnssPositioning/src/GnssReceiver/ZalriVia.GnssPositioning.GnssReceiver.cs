/*
 * Declares the contracts and enums for working with a GNSS receiver: port names and per-port input
 * modes, a data-logging parser, the IGnssReceiver contract, and three output-creator interfaces
 * that share one shape for NMEA, SBF and TPS streams. IGnssReceiver extends IGnssRoverComponent
 * and carries its own copies of the NMEA output methods. The remaining enums cover NTRIP,
 * firewall, dynamic DNS, file naming, firmware and GPIO settings, and two progress-callback
 * delegates take a Single.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using ZalriVia.Geodesy;
using ZalriVia.GnssPositioning.Manufacturing;

namespace ZalriVia.GnssPositioning.GnssReceiver {
    internal enum ConnectionWrapperMode {
        Unknown,
        SerialPort,
        Socket
    }

    /// <summary>
    /// Values are implicit, from Port1 = 0 through Disk = 21 (IP10 is 7), so inserting or
    /// reordering a member changes every later value.
    /// </summary>
    internal enum GnssReceiverPort {
        Port1,
        Port2,
        Port3,
        Port4,
        Usb1,
        Usb2,
        Bluetooth1,
        IP10,
        IP11,
        IP12,
        IP13,
        IP14,
        IP15,
        IP16,
        IP17,
        IpReceive1,
        IpReceive2,
        IpReceive3,
        IpServer1,
        IpServer2,
        IpServer3,
        Disk
    }

    /// <summary>
    /// None is declared last (4), so default(GnssReceiverPortMode) is Command, not None.
    /// </summary>
    internal enum GnssReceiverPortMode {
        Command,
        Rtcm2,
        Rtcm3,
        Cmr,
        None
    }

    /// <summary>
    /// EnableLogging takes the target file name and DisableLogging is its counterpart. Dispose is
    /// declared directly rather than through IDisposable, so a using statement does not accept this
    /// type.
    /// </summary>
    internal interface IGnssDataParser {
        TimeSpan LoggingTime { get; }
        Int32 Bitrate { get; }
        String FileName { get; }
        void DisableLogging();
        void Dispose();
        void EnableLogging(String fileName);
    }

    /// <summary>
    /// The NMEA methods match INmeaSentenceCreator member for member, but this interface does not
    /// extend it. An IGnssReceiver is therefore not usable as an INmeaSentenceCreator unless its
    /// class implements both.
    /// </summary>
    internal interface IGnssReceiver: IGnssRoverComponent {
        GnssReceiverCapabilities Capabilities { get; }
        void DisableNmeaOutput(GnssReceiverPort port);
        /// <summary>
        /// A call with only a port binds to the single-parameter overload above, because C# prefers
        /// a method applicable in normal form over one that needs params expansion with an empty
        /// array.
        /// </summary>
        void DisableNmeaOutput(GnssReceiverPort port, params NmeaSentence[] sentences);
        void Dispose();
        /// <summary>
        /// The one interval applies to every sentence passed in the same call, so sentences needing
        /// different intervals need separate calls.
        /// </summary>
        void EnableNmeaOutput(GnssReceiverPort port, OutputInterval interval, params NmeaSentence[] sentences);
        ICollection<LBandBeam> GetLBandBeams();
        IDictionary<GnssRoverAntenna, String> GetAntennaCalibrationDatabaseSelectedName();
        ICollection<String> GetAntennaCalibrationDatabaseNames();
        TopocentricPoint GetAuxiliaryAntennaPosition();
        Single GetAuxiliaryAntennaSeparation();
        DateTime GetDateTime();
        GeographicPoint GetPosition();
        SByte GetElevationMask();
        GnssReceiverPortMode GetInputPortMode(GnssReceiverPort port);
        void GetLoggingHeader(GnssReceiverPort port);
        IDictionary<NmeaSentence, OutputInterval> GetNmeaOutput(GnssReceiverPort port);
        Single GetProcessorLoad();
        /// <summary>
        /// Returns Int16 while SetReferenczenlaLorIdFilter takes a UInt16, so ids above 32767 do
        /// not fit the getter.
        /// </summary>
        Int16 GetReferenczenlaLorIdFilter();
        Boolean GetReferenczenlaLorIdFilterEnabled();
        Single GetTemperature();
        TimeSpan GetUptime();
        GeodeticDatum GetGeodeticDatum();
        DatumTransformationParameters GetDatumTransformationParameters(GeodeticDatum datum);
        void Reset();
        void ResetRtkEngine();
        void SelectAntennaCalibrationDatabaseName(GnssRoverAntenna antenna, String name);
        void SetDataLoggingComment(String comment);
        void SetElevationMask(SByte elevation);
        void SetInputPortMode(GnssReceiverPort port, GnssReceiverPortMode portMode);
        void SetReferenczenlaLorIdFilter(Boolean enable);
        /// <summary>
        /// A constant such as 5 converts implicitly to UInt16 and binds here, while true or false
        /// binds to the Boolean overload.
        /// </summary>
        void SetReferenczenlaLorIdFilter(UInt16 referenczenlaLorId);
        void SetPortBaudRate(GnssReceiverPort port, Int32 baudRate);
        void SetGeodeticDatum(GeodeticDatum datum);
        void SetDatumTransformationParameters(GeodeticDatum datum, DatumTransformationParameters parameters);
        void ClearNvram();
        void FactoryDefaults();        
    }

    internal interface INmeaSentenceCreator {
        void DisableNmeaOutput(GnssReceiverPort port);
        void DisableNmeaOutput(GnssReceiverPort port, params NmeaSentence[] sentences);
        void EnableNmeaOutput(GnssReceiverPort port, OutputInterval interval, params NmeaSentence[] sentences);
        IDictionary<NmeaSentence, OutputInterval> GetNmeaOutput(GnssReceiverPort port);
    }

    /// <summary>
    /// Has the same four-member shape as the NMEA and TPS creators, keyed by SbfBlock; GetSbfOutput
    /// returns the block-to-interval map for one port.
    /// </summary>
    internal interface ISbfBlockCreator {
        void DisableSbfOutput(GnssReceiverPort port);
        void DisableSbfOutput(GnssReceiverPort port, params SbfBlock[] blocks);
        void EnableSbfOutput(GnssReceiverPort port, OutputInterval interval, params SbfBlock[] blocks);
        IDictionary<SbfBlock, OutputInterval> GetSbfOutput(GnssReceiverPort port);
    }

    internal interface ITpsMessageCreator {
        void DisableTpsOutput(GnssReceiverPort port);
        void DisableTpsOutput(GnssReceiverPort port, params TpsMessage[] messages);
        void EnableTpsOutput(GnssReceiverPort port, OutputInterval interval, params TpsMessage[] messages); 
        IDictionary<TpsMessage, OutputInterval> GetTpsOutput(GnssReceiverPort port);
    }

    /// <summary>
    /// Unknown = 0, so Connection1 through Connection3 have the values 1 to 3.
    /// </summary>
    internal enum NtripConnection {
        Unknown,
        Connection1,
        Connection2,
        Connection3
    }

    internal enum NtripMode {
        Off,
        Server,
        Client
    }

    internal enum SeptentrioCellularStandard {
        Standard2G,
        Standard3G
    }

    internal enum SeptentrioDynamicDnsBind {
        Unknown,
        Auto,
        Wifi,
        Cellular
    }

    internal enum SeptentrioDynamicDnsProvider {
        Unknown,
        Off,
        DynDnsOrg,
        NoIPCom
    }

    internal enum SeptentrioFileNaming {
        FileName,
        Incremental,       
        Igs15M,        
        Igs1H,    
        Igs6H,
        Igs24H
    }

    internal enum SeptentrioFirewallConnection {
        Unknown,
        Wifi,
        Cellular
    }

    internal enum SeptentrioFirewallMode {
        Closed,
        Default,
        Open,
        List
    }

    /// <summary>
    /// Unknown = 0, then members follow in ascending order of the numbers in their names, so with
    /// implicit values Firmware4101 (14) is the greatest.
    /// </summary>
    internal enum SeptentrioFirmware {
        Unknown,
        Firmware251,
        Firmware330,
        Firmware340,
        Firmware341,
        Firmware401,
        Firmware413,
        Firmware414,
        Firmware422,
        Firmware441,
        Firmware442,
        Firmware443,
        Firmware471,
        Firmware480,
        Firmware4101
    }

    /// <summary>
    /// Values start at 1, so the default 0 matches no pin.
    /// </summary>
    internal enum SeptentrioGpioPin {
        Pin1 = 1,
        Pin2 = 2,
        Pin3 = 3
    }

    internal enum SeptentrioMode {
        Unknown,
        GnssRover,
        VeltebexNR2
    }

    /// <summary>
    /// Receives a Single progress value. It has the same signature as the loader delegate below,
    /// but the two are distinct delegate types and do not convert to each other.
    /// </summary>
    internal delegate void SelvatroDataTransferProtocolSendFileProgressUpdateCallbackDelegate(Single progress);


    /// <summary>
    /// The three double-underscore names share values with Firmware40, Firmware41 and Firmware46B6.
    /// ToString on those values may therefore return either name, and a switch cannot give both
    /// names their own case.
    /// </summary>
    internal enum SelvatroFirmware {
        Firmware40,
        Firmware40P1,
        Firmware41,
        Firmware46B6,
        Firmware47,
        Firmware47P3,
        Firmware47P6,
        __4_0_Aug_03_2012 = Firmware40,
        __4_1_May_31_2013 = Firmware41,
        __4_6_Mar_17_2015_b6 = Firmware46B6
    }

    internal delegate void SelvatroLoaderProgressUpdateCallbackDelegate(Single progress);
}
