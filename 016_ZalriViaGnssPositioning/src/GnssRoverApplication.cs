namespace ZalriVia.GnssPositioning
{
    using ZalriVia.Geodesy;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.IO.Ports;

    /// <summary>
    /// The authentication scheme used when the cellular modem opens its packet data connection.
    /// </summary>
    public enum CellularInternetAuthenticationMethod
    {
        None,

        Pap,

        Chap,
    }

    /// <summary>
    /// Unknown is set to -1 so that the listed technologies number from zero upward, starting with
    /// Gsm at 0 and ending with Lte at 7.
    /// </summary>
    public enum CellularNetworkRadioAccessTechnology
    {
        Unknown = -1,

        Gsm,

        GsmCompact,

        Umts,

        Edge,

        Hsdpa,

        Hsupa,

        Hspa,

        Lte,
    }

    /// <summary>
    /// Registration state as the cellular module reports it. None is explicitly the default value,
    /// so zero means NotRegistered.
    /// </summary>
    public enum CellularNetworkRegistration
    {
        NotRegistered,

        Registered,

        Searching,

        RegistrationDenied,

        Unknown,

        Roaming,
    }

    /// <summary>
    /// Unknown is pinned to the lowest int value, so a zero-initialised field does not read as
    /// Unknown. The members after it count upward from that value.
    /// </summary>
    public enum CellularNetworkSelectionMode
    {
        Unknown = -0x7FFFFFFF - 1,

        Automatic,

        Manual,

        Deregister,

        SetFormat,

        ManualAutomatic,
    }

    /// <summary>
    /// Status of one network in an available-network scan, with Unknown as the zero default.
    /// </summary>
    public enum CellularNetworkStatus
    {
        Unknown,

        Available,

        Current,

        Forbidden,
    }

    /// <summary>
    /// Values 0 to 10 run consecutively, from NoPacketSwitchedData at 0 to HspaAttached at 0x0A.
    /// The two LTE states then jump to 0x10 and 0x11, so nothing maps to 11 to 15.
    /// </summary>
    public enum CellularPacketSwitchedStatusIndication
    {
        NoPacketSwitchedData,

        GprsAvailable,

        GprsAttached,

        EgprsAvailable,

        EgprsAttached,

        WcdmaAvailable,

        WcdmaAttached,

        HsdpaAvailable,

        HsdpaAttached,

        HspaAvailable,

        HspaAttached,

        /// <summary>
        /// Explicit values keep the gap after HspaAttached. Renumbering these would shift
        /// LteAvailable away from 0x10.
        /// </summary>
        LteAvailable = 0x10,

        LteAttached = 0x11,
    }

    /// <summary>
    /// The values are symmetric around Normal at zero, so a value's sign tells the side of the
    /// range and its magnitude tells the severity. For example, TooLow is -2 and High is 1.
    /// </summary>
    public enum CellularTemperatureState
    {
        TooLow = -2,

        Low = -1,

        Normal = 0,

        High = 1,

        TooHigh = 2,
    }

    /// <summary>
    /// The correction stream format the receiver decodes. It is read by
    /// GetGnssDifferentialCorrectionsDecoder and set by SetGnssDifferentialCorrectionsDecoder.
    /// </summary>
    public enum DifferentialCorrectionsFormat
    {
        Unknown,

        Rtcm2,

        Rtcm3,

        Cmr,

        DmRtk200Ranging,
    }

    /// <summary>
    /// Stage reported while a component firmware update runs. Completed and Failed are the two end
    /// states.
    /// </summary>
    public enum FirmwareUpdateStage
    {
        Rebooting,

        Transferring,

        Programming,

        Completed,

        Failed,

        Unknown,

        CompletedNothingToDo,
    }

    /// <summary>
    /// Unknown is 0 and Default is pinned to 1, so Wgs84 follows at 2 and the user-defined slots
    /// end at 9.
    /// </summary>
    public enum GeodeticDatum
    {
        Unknown,

        /// <summary>
        /// Keep Default at 1. SetGnssGeodeticDatum rejects Wgs84 itself, so the datum values are
        /// distinct codes and must not be reordered.
        /// </summary>
        Default = 1,

        Wgs84,

        Etrs89,

        Nad83,

        Nad83Pacific11,

        Nad83Marianas11,

        Gda94,

        UserDefined1,

        UserDefined2,
    }

    /// <summary>
    /// Names that SelectGnssAntennaCalibrationDatabaseName accepts as an alternative to a database
    /// name string.
    /// </summary>
    public enum GnssAntenna
    {
        Unknown,

        /// <summary>
        /// This member is explicitly given 0, the same value as Unknown above it. The remaining
        /// members count on from 1.
        /// </summary>
        SeptentrioPolaNtGg = 0,

        SeptentrioPolaNtXMf,

        SeptentrioPolaNtMc,

        AeroAntennaAt1675382,

        AeroAntennaAt2775382,
    }

    /// <summary>
    /// The satellite systems and augmentation services a receiver can track. Unknown is the zero
    /// default.
    /// </summary>
    public enum GnssConstellation
    {
        Unknown,

        Gps,

        Glonass,

        Galileo,

        LBand,

        Sbas,

        BeiDou,

        Qzss,

        Navic,
    }

    /// <summary>
    /// The serial output protocol the data parser decodes. The enable and disable output methods
    /// for each protocol expect GnssDataParserFormat to match it.
    /// </summary>
    public enum GnssDataFormat
    {
        Unknown,

        Nmea,

        Sbf,

        Tps,
    }

    /// <summary>
    /// Explicit values 0 to 5 are given to every member. The receiver notification codes are meant
    /// to map straight onto these numbers.
    /// </summary>
    public enum GnssReceiverEventNotification
    {
        Unknown = 0,

        ScheduledSleep = 1,

        Standby = 2,

        ResetHard = 3,

        ResetSoft = 4,

        ResetUpgrade = 5,
    }

    /// <summary>
    /// Unknown is pushed to int.MaxValue so that Main stays 0, with Aux1 at 1 and Aux2 at 2.
    /// </summary>
    public enum GnssRoverAntenna
    {
        /// <summary>
        /// Main is the entry GetGnssAntennaCalibrationDatabaseSelectedName returns when the rover
        /// has only one antenna.
        /// </summary>
        Main,

        Aux1,

        Aux2,

        Unknown = 0x7FFFFFFF
    }

    /// <summary>
    /// These are the keys of Components and PortNames. GnssReceiver is pinned to 1 so that zero
    /// stays Unknown.
    /// </summary>
    public enum GnssRoverComponent
    {
        Unknown,

        GnssReceiver = 1,

        CellularModule,

        UhfRadio,

        Motherboard,
    }

    /// <summary>
    /// Identifies the hardware fitted for each component. Members marked obsolete still hold their
    /// positions, so the numbers of the members after them do not move.
    /// </summary>
    public enum GnssRoverComponentId
    {
        Unknown,

        UnknownDevice = Unknown,

        [Obsolete]
        ZalriViaGnss1TC,

        SelvatroOem1,

        CinterionEU3E,

        ARWestAW400RX,

        CinterionEU3P,

        [Obsolete]
        ZalriViaGnss1ST,

        SeptentrioAsteRX2EH,

        SimulatorMotherboard,

        SimulatorGnssReceiver,

        SimulatorCellularModule,

        SimulatorUhfRadio,

        SatelSatellineM3R3,

        SeptentrioAsteRX4,

        [Obsolete]
        ZalriViaGnss2ST,

        CinterionPH8P,

        CinterionPls8E,

        SatelSatellineM3R4,

        CinterionEls61E2,

        DualModeRadio,
    }

    /// <summary>
    /// Connection state carried by the ConnectionChanged event.
    /// </summary>
    public enum GnssRoverConnectionStatus
    {
        Unknown,

        Connected,

        Disconnected,
    }

    /// <summary>
    /// Where differential corrections arrive from: the UHF radio link, an internet stream, or an
    /// external input.
    /// </summary>
    public enum GnssRoverDifferentialCorrectionsSource
    {
        Unknown,

        UhfRadio,

        Internet,

        External,
    }

    /// <summary>
    /// This enum has no access modifier, so it is internal to the assembly.
    /// </summary>
    enum GnssRoverError
    {
        UnknownError,

        SelvatroSettingsLost,

        InterfaceAllocationReset,

        Disconnected,

        NativeSerialPort,

        NtripSourcetableError,

        EnableAutomaticNetworkSelectionError,
    }

    /// <summary>
    /// Each member other than None takes its own bit. Several errors can therefore be combined into
    /// one value by OR, for example GnssReceiver | UhfRadio = 0x100 | 0x400 = 0x500.
    /// </summary>
    public enum GnssRoverHardwareError
    {
        /// <summary>
        /// None is zero, so a combined value with no bits set means no hardware error.
        /// </summary>
        None,

        /// <summary>
        /// Bits 0 to 7 are the supply voltage rails, in order.
        /// </summary>
        VoltageBattery = 0x00000001,

        VoltageHybrid = 0x00000002,

        Voltage3V75 = 0x00000004,

        Voltage4V0 = 0x00000008,

        Voltage5V0 = 0x00000010,

        Voltage5V5 = 0x00000020,

        Voltage12V3 = 0x00000040,

        Voltage24V0 = 0x00000080,

        /// <summary>
        /// Bits 8 to 10 are the three main components; the peripheral chips start at bit 11.
        /// </summary>
        GnssReceiver = 0x00000100,

        UmtsModule = 0x00000200,

        UhfRadio = 0x00000400,

        GpioExtender1 = 0x00000800,

        GpioExtender2 = 0x00001000,

        GpioExtender3 = 0x00002000,

        IRSensor = 0x00004000,

        Temperature = 0x00008000,

        Humidity = 0x00010000,

        BatteryGauge = 0x00020000,

        Rtc = 0x00040000,

        Gyro = 0x00080000,

        Adc = 0x00100000,

        Eeprom1 = 0x00200000,

        Eeprom2 = 0x00400000,

        Eeprom3 = 0x00800000,

        Eeprom4 = 0x01000000,

        GnssAntenna = 0x02000000,

        Shutdown = 0x04000000,

        /// <summary>
        /// GyroSelfTest takes bit 27, the highest bit used. New members must take unused bits above
        /// it to stay distinct.
        /// </summary>
        GyroSelfTest = 0x08000000,
    }

    /// <summary>
    /// The result of initialising the rover. None means success; each other member names the first
    /// failure.
    /// </summary>
    public enum GnssRoverInitializeError
    {
        None,

        UnknownError,

        DriverError,

        RoverNotFound,

        SimMalfunction,

        SimNotSupported,

        SimRemoved,

        SimHolderNotLocked,

        UnknownModule,

        UnknownFirmware,

        UnknownResponse,

        SetupError,

        HardwareError,

        NoConnection,

        MultipleRovers,
    }

    /// <summary>
    /// The obsolete models keep values 1 to 3. Simulator is pinned to 0xFF so it stays apart from
    /// hardware models.
    /// </summary>
    public enum GnssRoverModel
    {
        Unknown,

        [Obsolete]
        Gnss1TC,

        [Obsolete]
        Gnss1ST,

        [Obsolete]
        Gnss2ST,

        RoverFlexpad,

        RoverEr300,

        // Models the main program names (UsefulBoolMethods): receivers it checks for by name.
        S6S8DA2_Novatel,

        S9,

        PolarX5,

        SelvatroHiper,

        Simulator = 0xFF
    }

    /// <summary>
    /// The full control surface of one rover. Rtcm3 parsing is inherited from IRtcm3MessageParser.
    /// </summary>
    public interface IGnssRover
        : IRtcm3MessageParser
    {
        event EventHandler<CmrMessageReceivedEventArgs> CmrMessageReceived;

        event EventHandler<GnssRoverConnectionChangedEventArgs> ConnectionChanged;

        event EventHandler<DifferentialCorrectionsReceivedEventArgs> DifferentialCorrectionsReceived;

        event EventHandler<FirmwareUpdateProgressChangedEventArgs> FirmwareUpdateProgressChanged;

        event EventHandler<GnssReceiverEventNotificationEventArgs> GnssReceiverEventNotification;

        event EventHandler<TpsMessageReceivedEventArgs> TpsMessageReceived;

        event EventHandler<GnssRoverHardwareMonitorNotificationReceivedEventArgs> HardwareMonitorNotificationReceived;

        event EventHandler<GnssRoverInitializeProgressChangedEventArgs> InitializeProgressChanged;

        /// <summary>
        /// This event uses the same argument type as CellularNetworkRegistrationChanged. It carries
        /// the internet registration state rather than the network registration state.
        /// </summary>
        event EventHandler<CellularNetworkRegistrationChangedEventArgs> InternetRegistrationChanged;

        event EventHandler<CellularTemperatureStateChangedEventArgs> CellularTemperatureStateChanged;

        event EventHandler<MemsDataReceivedEventArgs> MemsDataReceived;

        event EventHandler<NmeaSentenceReceivedEventArgs> NmeaSentenceReceived;

        event EventHandler<NtripClientNmeaSentenceSentEventArgs> NtripClientNmeaSentenceSent;

        event EventHandler<NtripClientStatusChangedEventArgs> NtripClientStatusChanged;

        event EventHandler<SbfBlockReceivedEventArgs> SbfBlockReceived;

        event EventHandler<CellularNetworkRegistrationChangedEventArgs> CellularNetworkRegistrationChanged;

        /// <summary>
        /// The serial port names the cellular modem exposes.
        /// </summary>
        ICollection<string> CellularModemPortNames { get; }

        /// <summary>
        /// Turns parsing of received correction messages on or off. The value is expected to govern
        /// whether DifferentialCorrectionsReceived reports decoded content.
        /// </summary>
        bool DifferentialCorrectionsMessageParsing { get; set; }

        SerialPort GnssDataOutputPort { get; }

        TimeSpan DifferentialCorrectionsLoggingTime { get; }

        TimeSpan GnssDataLoggingTime { get; }

        string GnssDataLoggingFileName { get; }

        string DifferentialCorrectionsLoggingFileName { get; }

        int GnssDataBitrate { get; }

        GnssReceiverCapabilities GnssReceiverCapabilities { get; }

        IDictionary<GnssRoverComponent, GnssRoverComponentInformation> Components { get; }

        /// <summary>
        /// Each component can expose several serial ports, so each key holds an array of port
        /// names.
        /// </summary>
        IDictionary<GnssRoverComponent, string[]> PortNames { get; }

        /// <summary>
        /// IsInitializing and IsInitialized describe the two phases of BeginInitialize or
        /// Initialize. Most getters are expected to need IsInitialized first.
        /// </summary>
        bool IsInitialized { get; }

        bool IsInitializing { get; }

        bool IsSimPinAuthenticating { get; }

        NtripClientProtocol NtripClientProtocol { get; }

        bool IsNtripClientConnected { get; }

        TimeSpan NtripClientUptime { get; }

        NtripClientParameters NtripClientParameters { get; set; }

        /// <summary>
        /// Time left before the NTRIP client tries to reconnect after its link drops.
        /// </summary>
        TimeSpan NtripClientReconnectCountdown { get; }

        /// <summary>
        /// When true, the NTRIP client sends GGA position sentences to the caster at
        /// NtripClientSendCoordinatesInterval. NtripClientRun throws ArgumentException if no GGA
        /// sentence is configured.
        /// </summary>
        bool NtripClientSendCoordinates { get; set; }

        /// <summary>
        /// 'Write GPGGA sentence to NTRIP Caster server every' Specifies the interval for sending GPGGA sentences to the
        /// NTRIP Caster server.
        /// </summary>
        TimeSpan NtripClientSendCoordinatesInterval { get; set; }

        NtripClientStatus NtripClientStatus { get; }

        GnssRoverModel Model { get; }

        UhfRadioCapabilities UhfRadioCapabilities { get; }

        ICollection<string> SimOwnPhoneNumbers { get; }

        /// <summary>
        /// Gets the unique identifier of the GSM/UMTS subscriber, in other words, the IMSI (International Mobile Subscriber Identity).
        /// </summary>
        string SimSubscriberIdentityNumber { get; }

        CellularModuleCapabilities CellularModuleCapabilities { get; }

        SimPinAuthentication SimPinAuthentication { get; }

        SimLocation SimActive { get; }

        string SimNumber { get; }

        CellularNetworkIdentity SimHomeNetworkIdentity { get; }

        /// <summary>
        /// The format set by EnableGnssDataParser. It decides which of the NMEA, SBF or TPS
        /// received events fire.
        /// </summary>
        GnssDataFormat GnssDataParserFormat { get; }

        /// <remarks>
        /// Reinitializes the cellular module to update the cached network information. If the serving cell is changed the notification
        /// event <see cref="CellularNetworkRegistrationChanged"/> will be raised.
        /// </remarks>
        void ReinitializeCellularModule();

        /// <param name="format">
        /// The format of the GNSS data to parse.
        /// </param>
        void EnableGnssDataParser(GnssDataFormat format);

        /// <summary>
        /// The old PIN must match the current PIN for the change to take effect on the SIM.
        /// </summary>
        void ChangeSimPinAuthentication(string oldPin, string newPin);

        void DisableGnssDataParser();

        /// <remarks>
        /// Disables GNSS data logger (EnableGnssDataLogger).
        /// </remarks>
        void DisableGnssDataLogger();

        void DisableDifferentialCorrectionsLogger();

        /// <summary>
        /// The overload with no arguments turns off all TPS output. The params overload turns off
        /// only the listed messages.
        /// </summary>
        void DisableTpsOutput();

        void DisableTpsOutput(params TpsMessage[] messages);

        /// <summary>
        /// Disables the specified NMEA 0183 sentences.
        /// </summary>
        /// <remarks>
        /// To operate properly the <see cref="GnssDataParserFormat">GnssDataParserFormat</see> should be set to <see cref="GnssDataFormat.Nmea"/>.
        /// </remarks>
        void DisableNmeaOutput();

        /// <summary>
        /// Turns off only the listed sentences. An empty array is expected to change nothing.
        /// </summary>
        void DisableNmeaOutput(params NmeaSentence[] sentences);

        void DisableSbfOutput();

        void DisableSbfOutput(params SbfBlock[] blocks);

        /// <summary>
        /// After this, corrections from every reference station are accepted again, whatever ID
        /// EnableGnssReferenczenlaLorIdFilter set.
        /// </summary>
        void DisableGnssReferenczenlaLorIdFilter();

        /// <summary>
        /// Releases all resources used by <see cref="IGnssRover"/>.
        /// </summary>
        void Dispose();

        bool GetIsSimPinAuthenticationEnabled();

        /// <summary>
        /// The SIM needs the current PIN to turn PIN checking on or off.
        /// </summary>
        void EnableSimPinAuthentication(string pin);

        void DisableSimPinAuthentication(string pin);

        void EnableAutomaticCellularNetworkSelection();

        void EnableGnssDataLogger();

        void EnableDifferentialCorrectionsLogger();

        /// <summary>
        /// The fileName overload names the log file. The overload without a name leaves the naming
        /// to the implementation; DifferentialCorrectionsLoggingFileName reports the name in use.
        /// </summary>
        void EnableDifferentialCorrectionsLogger(string fileName);

        /// <param name="fileName">
        /// The prefix of the data logging file name.
        /// </param>
        void EnableGnssDataLogger(string fileName);

        /// <summary>
        /// Enables the specified NMEA 0183 sentences with individually specified output intervals. The output interval is changed if
        /// NMEA sentence has been previously enabled.
        /// </summary>
        /// <param name="outputs">
        /// The NMEA sentences with output intervals.
        /// </param>
        /// <remarks>
        /// The <see cref="NmeaSentenceReceived"/> event must be handled to get reported NMEA sentences. To operate properly the
        /// <see cref="GnssDataParserFormat"/> should be set to <see cref="GnssDataFormat.Nmea"/>.
        /// </remarks>
        void EnableNmeaOutput(IDictionary<NmeaSentence, OutputInterval> outputs);

        /// <summary>
        /// Enables the specified NMEA 0183 sentences with preconfigured serial port output interval.
        /// </summary>
        /// <param name="sentences">
        /// The NMEA sentences to enable.
        /// </param>
        void EnableNmeaOutput(params NmeaSentence[] sentences);

        /// <summary>
        /// Enables the specified NMEA 0183 sentences with specified output interval.
        /// </summary>
        /// <param name="interval">
        /// The output interval.
        /// </param>
        /// <param name="sentences">
        /// The NMEA sentences to enable.
        /// </param>
        void EnableNmeaOutput(OutputInterval interval, params NmeaSentence[] sentences);

        /// <param name="referenczenlaLorId">
        /// The reference station unique identifier, valid values are from 0 to 4095.
        /// </param>
        void EnableGnssReferenczenlaLorIdFilter(short referenczenlaLorId);

        /// <summary>
        /// Enables the specified SBF (Septentrio Binary Format) blocks with individually specified output intervals. The
        /// output interval is changed if SBF block has been previously enabled.
        /// </summary>
        /// <param name="outputs">
        /// The SBF blocks with output intervals.
        /// </param>
        /// <remarks>
        /// The <see cref="SbfBlockReceived"/> event must be handled to get reported SBF blocks. To operate properly the
        /// <see cref="GnssDataParserFormat"/> should be set to <see cref="GnssDataFormat.Sbf"/>.
        /// </remarks>
        void EnableSbfOutput(IDictionary<SbfBlock, OutputInterval> outputs);

        /// <summary>
        /// Enables the specified SBF (Septentrio Binary Format) blocks with preconfigured serial port output interval.
        /// </summary>
        /// <param name="blocks">
        /// The SBF blocks.
        /// </param>
        void EnableSbfOutput(params SbfBlock[] blocks);

        /// <summary>
        /// Enables the specified SBF (Septentrio Binary Format) blocks with specified output interval.
        /// </summary>
        /// <param name="interval">
        /// The output interval.
        /// </param>
        /// <param name="blocks">
        /// The SBF blocks.
        /// </param>
        void EnableSbfOutput(OutputInterval interval, params SbfBlock[] blocks);

        /// <summary>
        /// Enables the specified TPS (Selvatro Positioning System Format) messages with individually specified output intervals.
        /// The output interval is changed if TPS message has been previously enabled.
        /// </summary>
        /// <param name="outputs">
        /// The TPS messages with output intervals.
        /// </param>
        /// <remarks>
        /// The <see cref="TpsMessageReceived"/> event must be handled to get reported TPS messages. To operate properly the
        /// <see cref="GnssDataParserFormat"/> should be set to <see cref="GnssDataFormat.Tps"/>.
        /// </remarks>
        void EnableTpsOutput(IDictionary<TpsMessage, OutputInterval> outputs);

        /// <summary>
        /// Enables the specified TPS (Selvatro Positioning System Format) messages with preconfigured serial port output interval.
        /// </summary>
        void EnableTpsOutput(params TpsMessage[] messages);

        /// <summary>
        /// Enables the specified TPS (Selvatro Positioning System Format) messages with specified interval.
        /// </summary>
        /// <param name="interval">
        /// The interval.
        /// </param>
        /// <param name="messages">
        /// The TPS messages.
        /// </param>
        void EnableTpsOutput(OutputInterval interval, params TpsMessage[] messages);

        /// <summary>
        /// The asynchronous form of FirmwareUpdate. Progress is reported through
        /// FirmwareUpdateProgressChanged, and EndFirmwareUpdate must be called to collect the
        /// result or exception.
        /// </summary>
        IAsyncResult BeginFirmwareUpdate(GnssRoverComponent component, string[] fileNames, AsyncCallback userCallback, object state);

        /// <param name="asyncResult">
        /// An <see cref="IAsyncResult"/> that represents a specific asynchronous API call. 
        /// </param>
        void EndFirmwareUpdate(IAsyncResult asyncResult);

        /// <param name="fileNames">
        /// An array file names that contains the binaries to upload to <paramref name="component"/>,
        /// in the <see cref="Stream.Position">Position</see> they currently are in.
        /// </param>
        void FirmwareUpdate(GnssRoverComponent component, params string[] fileNames);

        /// <summary>
        /// Gets the available L-Band beams. Each rover supports a different number of beams.
        /// </summary>
        ICollection<LBandBeam> GetLBandBeams();

        /// <summary>
        /// Gets the GNSS antenna calibration database selected names for the antennas.
        /// <b>Requires</b>: <see cref="GnssReceiverCapability.GnssAntennaCalibrationDatabase"/> capability.
        /// </summary>
        /// <returns>
        /// A dictionary with a single (<see cref="GnssRoverAntenna.Main"/>) entry if the <see cref="GnssRoverCapability.GnssDualAntenna"/>
        /// capability is not implemented, otherwise three entries are returned.
        /// </returns>
        /// <remarks>
        /// The main antenna will use the GNSS antenna calibration database selected name to calculate the correct
        /// phase center offset.
        /// </remarks>
        IDictionary<GnssRoverAntenna, string> GetGnssAntennaCalibrationDatabaseSelectedName();

        /// <summary>
        /// Gets the collection of unique names for the installed antennas in the database.
        /// </summary>
        ICollection<string> GetGnssAntennaCalibrationDatabaseNames();

        /// <summary>
        /// Gets the auxiliary receiver position relative to main receiver position.
        /// </summary>
        TopocentricPoint GetGnssAuxiliaryAntennaPosition();

        /// <summary>
        /// Gets the receiver antenna separation distance in meters.
        /// </summary>
        float GetGnssAuxiliaryAntennaSeparation();

        /// <summary>
        /// Gets the processor load as a percentage.
        /// </summary>
        /// <exception cref="OperationNotSupportedException">
        /// The capability <see cref="GnssReceiverCapability.ProcessorLoad"/> is not supported.
        /// </exception>
        float GetGnssProcessorLoad();

        /// <summary>
        /// Gets the current GNSS date and time. 
        /// </summary>
        /// <returns>
        /// The date and time represented in <see cref="DateTimeKind.Utc">UTC</see> format. The entire receiver initialization
        /// process must be finished before a valid date and time is available. The value is <see cref="DateTime.MinValue"/>
        /// if a valid date and time source is not available.
        /// </returns>
        /// <exception cref="OperationNotSupportedException">
        /// The capability <see cref="GnssReceiverCapability.GnssDateTime"/> is not supported.
        /// </exception>
        DateTime GetGnssDateTime();

        /// <summary>
        /// The position is in the receiver's active datum, which SetGnssGeodeticDatum resets to WGS
        /// 84.
        /// </summary>
        ZalriVia.Geodesy.GeographicPoint GetGnssPosition();

        DifferentialCorrectionsFormat GetGnssDifferentialCorrectionsDecoder();

        /// <summary>
        /// The elevation mask is a short value that SetGnssElevationMask sets.
        /// </summary>
        short GetGnssElevationMask();

        /// <summary>
        /// Returns the station ID set with EnableGnssReferenczenlaLorIdFilter, in the range 0 to
        /// 4095. Whether the filter is active is reported separately by
        /// GetGnssReferenczenlaLorIdFilterEnabled.
        /// </summary>
        short GetGnssReferenczenlaLorIdFilter();

        bool GetGnssReferenczenlaLorIdFilterEnabled();

        TimeSpan GetGnssUptime();

        bool GetGnssIgnoreReferenczenlaLorReceiverType();

        CellularNetworkRegistration GetInternetRegistration();

        /// <summary>
        /// Gets all enabled NMEA sentences.
        /// </summary>
        IDictionary<NmeaSentence, OutputInterval> GetNmeaOutput();

        /// <summary>
        /// Whether the power supply is reported good. GetVoltages gives the individual rails.
        /// </summary>
        bool GetPowerGood();

        IDictionary<SbfBlock, OutputInterval> GetSbfOutput();

        IDictionary<TpsMessage, OutputInterval> GetTpsOutput();

        GnssRoverTemperatures GetTemperatures();

        GnssRoverVoltages GetVoltages();

        /// <remarks>
        /// The accuracy depends on the implementation of the serial data parsers (NMEA, TPS (Selvatro Positioning System Format) or SBF (Septentrio Binary Format)). If the parser implementation does not implement accurate timestamps, <see cref="DateTime.UtcNow"/> is returned instead.
        /// </remarks>
        DateTime GetDateTime();

        /// <summary>
        /// Sets the current GNSS date and time. 
        /// </summary>
        /// <param name="dateTime">
        /// The date and time represented in <see cref="DateTimeKind.Utc">UTC</see> format.
        /// </param>
        /// <remarks>
        /// If a GNSS date and time source is available the value set with this method is ignored.
        /// </remarks>
        void SetDateTime(DateTime dateTime);

        /// <summary>
        /// The battery state, as read from the power hardware.
        /// </summary>
        GnssRoverBatteryStatus GetBatteryStatus();

        UhfRadioMode GetUhfRadioMode();

        /// <summary>
        /// The UHF link signal strength, as a short value reported by the radio.
        /// </summary>
        short GetUhfRadioReceivedSignalStrength();

        UhfRadioParameters GetUhfRadioParameters();

        CellularInternetParameters GetCellularInternetParameters();

        /// <summary>
        /// Gets the network registration status.
        /// </summary>
        CellularNetworkRegistration GetCellularNetworkRegistration();

        /// <summary>
        /// Gets information about the serving cell.
        /// </summary>
        /// <returns>
        /// The information about the serving cell.
        /// </returns>
        /// <exception cref="OperationNotSupportedException">
        /// The capability <see cref="CellularModuleCapability.CellularCellInformation"/> is not supported.
        /// </exception>
        CellularCellInformation GetCellularServingCell();

        /// <summary>
        /// Gets the available networks.
        /// </summary>
        /// <exception cref="OperationNotSupportedException">
        /// The capability <see cref="CellularModuleCapability.CellularAvailableNetworkDetection"/> is not supported.
        /// </exception>
        CellularNetworkCollection GetCellularNetworks();

        /// <summary>
        /// Gets the available cellular networks.
        /// </summary>
        /// <param name="userCallback">
        /// The <see cref="AsyncCallback"/> delegate. 
        /// </param>
        /// <param name="state">
        /// Caller-provided object that is available in the <see cref="IAsyncResult">AsyncState</see> property of the
        /// <see cref="IAsyncResult"/> object passed to <see cref="AsyncCallback"/>. Can be null.
        /// </param>
        /// <returns>
        /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
        /// </returns>
        /// <exception cref="OperationNotSupportedException">
        /// The capability <see cref="CellularModuleCapability.CellularAvailableNetworkDetection"/> is not supported.
        /// </exception>
        IAsyncResult BeginGetCellularNetworks(AsyncCallback userCallback, object state);

        IAsyncResult BeginInitialize(AsyncCallback userCallback, object state);

        /// <summary>
        /// Completes the asynchronous <see cref="GetCellularNetworks"/> operation. When calling this function returns the the available cellular networks.
        /// </summary>
        /// <param name="asyncResult">
        /// An <see cref="IAsyncResult"/> that represents a specific asynchronous API call to complete. 
        /// </param>
        /// <returns>
        /// The available cellular networks.
        /// </returns>
        CellularNetworkCollection EndGetCellularNetworks(IAsyncResult asyncResult);

        /// <summary>
        /// Gets the operator name from the cellular module.
        /// </summary>
        /// <returns>
        /// The operator name.
        /// </returns>
        /// <exception cref="OperationNotSupportedException">
        /// The capability <see cref="CellularModuleCapability.CellularOperatorName"/> is not supported.
        /// </exception>
        string GetCellularOperatorName();

        CellularPacketSwitchedStatusIndication GetCellularPacketSwitchedStatusIndication();

        /// <summary>
        /// Get the current network.
        /// </summary>
        CellularCurrentNetwork GetCellularCurrentNetwork();

        /// <summary>
        /// The date and time the cellular network provides. See GetCellularTimeZone and
        /// GetCellularDaylightSavingTimeDelta for the offsets.
        /// </summary>
        DateTime GetCellularDateTime();

        /// <summary>
        /// Gets the cellular received signal strength as reported by cellular module.
        /// </summary>
        short GetCellularReceivedSignalStrength();

        /// <summary>
        /// Gets a counter indicating the remaining attempts before locking the SIM PIN.
        /// </summary>
        SimPinAuthenticationCounters GetSimPinAuthenticationRemainingAttempts();

        SimPhase GetSimPhase();

        string GetCellularServiceProviderName();

        /// <summary>
        /// Gets the status of the SIM holder lock.
        /// </summary>
        /// <returns>
        /// True if the SIM holder is locked; otherwise, false.
        /// </returns>
        /// <exception cref="OperationNotSupportedException">
        /// The capability <see cref="CellularModuleCapability.SimHolderLock"/> is not supported.
        /// </exception>
        bool GetIsSimHolderLocked();

        /// <summary>
        /// Gets the status of the SIM card.
        /// </summary>
        /// <exception cref="OperationNotSupportedException">
        /// The capability <see cref="CellularModuleCapability.SimStatus"/> is not supported.
        /// </exception>
        SimStatus GetSimStatus();

        /// <summary>
        /// Gets the time zone adjustment (offset from UTC) prior to the network being registered.
        /// </summary>
        /// <exception cref="OperationNotSupportedException">
        /// The capability <see cref="CellularModuleCapability.DateTime"/> is not supported.
        /// </exception>
        TimeSpan GetCellularTimeZone();

        /// <summary>
        /// Full-power GSM is turned on and off by EnableCellularFullPowerGsm and
        /// DisableCellularFullPowerGsm.
        /// </summary>
        bool GetIsCellularFullPowerGsmEnabled();

        void EnableCellularFullPowerGsm();

        void DisableCellularFullPowerGsm();

        TimeSpan GetCellularDaylightSavingTimeDelta();

        /// <summary>
        /// The synchronous counterpart of BeginInitialize and EndInitialize. Progress is reported
        /// through InitializeProgressChanged, and failures map to GnssRoverInitializeError.
        /// </summary>
        void Initialize();

        /// <param name="parameters">
        /// The parameters associated to the NTRIP Client.
        /// </param>
        void NtripClientRun(NtripClientParameters parameters);

        /// <param name="parameters">
        /// The parameters associated to the NTRIP Client.
        /// </param>
        /// <param name="userCallback">
        /// The <see cref="AsyncCallback"/> delegate. 
        /// </param>
        /// <param name="state">
        /// Caller-provided object that is available in the <see cref="IAsyncResult">AsyncState</see> property of the
        /// <see cref="IAsyncResult"/> object passed to <see cref="AsyncCallback"/>. Can be null.
        /// </param>
        /// <returns>
        /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
        /// </returns>
        /// <exception cref="OperationNotSupportedException">
        /// The selected network (<see cref="NtripClientParameters.UseSelectedNetwork"/>) have been selected, but the
        /// <see cref="CellularModuleCapability.CellularManualNetworkSelection"/> capability is not supported.
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// There are already a NTRIP Client operation running with different parameters (<paramref name="parameters"/>).
        /// </exception>
        IAsyncResult BeginNtripClientRun(NtripClientParameters parameters, AsyncCallback userCallback, object state);

        /// <summary>
        /// Uses the parameters already stored in NtripClientParameters rather than passing new
        /// ones.
        /// </summary>
        IAsyncResult BeginNtripClientRun(AsyncCallback userCallback, object state);

        /// <summary>
        /// Starts the NTRIP Client synchronously.
        /// </summary>
        /// <exception cref="ArgumentException">
        /// The GGA sentence is not specified in the NTRIP Client parameters, but coordinates should be sent
        /// to the NTRIP Caster server.
        /// </exception>
        /// <exception cref="InvalidOperationException">
        /// The NTRIP Client is already running with the same parameters.
        /// </exception>
        void NtripClientRun();

        /// <summary>
        /// Completes the asynchronous <see cref="NtripClientRun(NtripClientParameters, AsyncCallback, object)"/> operation.
        /// </summary>
        /// <param name="asyncResult">
        /// An <see cref="IAsyncResult"/> that represents a specific asynchronous API call to complete. 
        /// </param>
        void EndNtripClientRun(IAsyncResult asyncResult);

        /// <summary>
        /// Stops a client started by any NtripClientRun form. NtripClientStatusChanged reports the
        /// change.
        /// </summary>
        void NtripClientStop();

        void ResetGnssRtkEngine();

        /// <summary>
        /// Returns whether the restart was carried out. The two-argument overload chooses between a
        /// hardware restart and a software restart.
        /// </summary>
        bool Restart(GnssRoverComponent component);

        bool Restart(GnssRoverComponent component, bool hardware);

        /// <summary>
        /// The name must be one of those returned by GetGnssAntennaCalibrationDatabaseNames.
        /// </summary>
        void SelectGnssAntennaCalibrationDatabaseName(GnssRoverAntenna antenna, string name);

        void SelectGnssAntennaCalibrationDatabaseName(GnssRoverAntenna antenna, GnssAntenna name);

        /// <summary>
        /// Selects a specified cellular network.
        /// </summary>
        /// <param name="network">
        /// The cellular network.
        /// </param>
        /// <exception cref="OperationNotSupportedException">
        /// The capability <see cref="CellularModuleCapability.CellularManualNetworkSelection"/> is not supported. 
        /// </exception>
        void SelectCellularNetwork(CellularNetwork network);

        /// <summary>
        /// Selects a specified cellular network.
        /// </summary>
        /// <param name="network">
        /// The cellular network.
        /// </param>
        /// <param name="userCallback">
        /// The <see cref="AsyncCallback"/> delegate. 
        /// </param>
        /// <param name="state">
        /// Caller-provided object that is available in the <see cref="IAsyncResult">AsyncState</see> property of the
        /// <see cref="IAsyncResult"/> object passed to <see cref="AsyncCallback"/>. Can be null.
        /// </param>
        /// <returns>
        /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
        /// </returns>
        /// <exception cref="OperationNotSupportedException">
        /// The capability <see cref="CellularModuleCapability.CellularManualNetworkSelection"/> is not supported. 
        /// </exception>
        IAsyncResult BeginSelectCellularNetwork(CellularNetwork network, AsyncCallback userCallback, object state);

        /// <summary>
        /// Completes the asynchronous <see cref="SelectCellularNetwork(CellularNetwork)"/> operation.
        /// </summary>
        /// <param name="asyncResult">
        /// An <see cref="IAsyncResult"/> that represents a specific asynchronous API call to complete. 
        /// </param>
        void EndSelectCellularNetwork(IAsyncResult asyncResult);

        /// <summary>
        /// The comment is written into the GNSS data log started by EnableGnssDataLogger.
        /// </summary>
        void SetGnssDataLoggingComment(string comment);

        void SetGnssDifferentialCorrectionsDecoder(DifferentialCorrectionsFormat format);

        void SetGnssElevationMask(short elevation);

        /// <summary>
        /// Specifies if the reference station type should be ignored for everything less than RTCM version 3.3.
        /// </summary>
        void SetGnssIgnoreReferenczenlaLorReceiverType(bool ignore);

        /// <summary>
        /// Configures the UHF radio according to the UHF radio capabilities in <see cref="IGnssRover.UhfRadioCapabilities"/>.
        /// </summary>
        void SetUhfRadioParameters(UhfRadioParameters uhfRadioParameters);

        /// <summary>
        /// Configures the GSM/UMTS internet.
        /// </summary>
        /// <exception cref="OperationNotSupportedException">
        /// The capability <see cref="CellularModuleCapability.InternetPacketSwitchedData"/> is not supported.
        /// </exception>
        void SetCellularInternetParameters(CellularInternetParameters parameters);

        /// <summary>
        /// Enters the PIN alone. The two-argument overload also takes a PUK, for a SIM that has
        /// been blocked.
        /// </summary>
        void SetSimPinAuthentication(string pin);

        /// <summary>
        /// Enters the PIN or / and PUK to disable the SIM block.
        /// </summary>
        /// <param name="pin">
        /// The PIN or empty string.
        /// </param>
        /// <param name="puk">
        /// The PUK. The PUK is optional and if used PIN is mandatory.
        /// </param>
        /// <seealso cref="GetSimPhase">SIM functional phase</seealso>
        void SetSimPinAuthentication(string pin, string puk);

        /// <summary>
        /// The asynchronous PIN entry. IsSimPinAuthenticating is expected to be true until
        /// EndSetSimPinAuthentication completes it.
        /// </summary>
        IAsyncResult BeginSetSimPinAuthentication(string pin, AsyncCallback userCallback, object state);

        /// <summary>
        /// Enters the PIN or / and PUK to disable the SIM block asynchronously.
        /// </summary>
        /// <param name="pin">
        /// The PIN or empty string.
        /// </param>
        /// <param name="puk">
        /// The PUK. The PUK is optional and if used PIN is mandatory.
        /// </param>
        /// <param name="userCallback">
        /// The <see cref="AsyncCallback"/> delegate. 
        /// </param>
        /// <param name="state">
        /// Caller-provided object that is available in the <see cref="IAsyncResult">AsyncState</see> property of the
        /// <see cref="IAsyncResult"/> object passed to <see cref="AsyncCallback"/>. Can be null.
        /// </param>
        /// <returns>
        /// An <see cref="IAsyncResult"/> that represents the asynchronous operation.
        /// </returns>
        /// <seealso cref="GetSimPhase">SIM functional phase</seealso>
        IAsyncResult BeginSetSimPinAuthentication(string pin, string puk, AsyncCallback userCallback, object state);

        /// <summary>
        /// Completes the asynchronous SIM PIN authentication operation.
        /// </summary>
        /// <param name="asyncResult">
        /// An <see cref="IAsyncResult"/> that represents a specific asynchronous API call to complete. 
        /// </param>
        void EndSetSimPinAuthentication(IAsyncResult asyncResult);

        /// <summary>
        /// Locks the auxiliary receiver using the default receiver antenna separation (1 meters) and inclination (0 degrees).
        /// </summary>
        void LockGnssAuxiliaryReceiver();

        /// <param name="separation">
        /// The receiver antenna separation distance in meters.
        /// </param>
        void LockGnssAuxiliaryReceiver(float separation);

        /// <param name="separation">
        /// The receiver antenna separation distance in meters.
        /// </param>
        /// <param name="inclination">
        /// The receiver antenna heading inclination, either 45 or 0.
        /// </param>
        void LockGnssAuxiliaryReceiver(float separation, float inclination);

        /// <summary>
        /// Resets receiver antenna parameters to the defaults by deleting the receiver antenna separation datum parameters.
        /// </summary>
        void ReleaseGnssAuxiliaryReceiver();

        /// <summary>
        /// Gets the receiver antenna parameters.
        /// </summary>
        GnssAuxiliaryReceiverParameters GetGnssAuxiliaryReceiverParameters();

        /// <summary>
        /// Gets the language preference of the SIM.
        /// </summary>
        ICollection<CultureInfo> GetSimLanguagePreference();

        /// <summary>
        /// The pulse-per-second output settings, which are set through SetPpsParameters.
        /// </summary>
        PpsParameters GetPpsParameters();

        void SetPpsParameters(PpsParameters parameters);

        /// <summary>
        /// GetHourMeter gives the total operating time. GetResettableHourMeter gives the time since
        /// the last ResetHourMeter call.
        /// </summary>
        TimeSpan GetHourMeter();

        TimeSpan GetResettableHourMeter();

        void ResetHourMeter();

        /// <summary>
        /// Gets the network display name provided by the SIM-card provider.
        /// </summary>
        /// <returns>
        /// The collection of display names within a SIM card, if any.
        /// </returns>
        ICollection<SimApplication> GetSimApplications();

        /// <summary>
        /// The network location information stored on the SIM.
        /// </summary>
        SimNetworkLocation GetSimNetworkLocation();

        /// <summary>
        /// The SIM slots that can be used. SimActive reports the slot in use, and SelectSim
        /// switches to another.
        /// </summary>
        ICollection<SimLocation> GetSimAvailable();

        /// <summary>
        /// This overload shuts down without forcing. Shutdown(true) shuts down as soon as possible.
        /// </summary>
        void Shutdown();

        /// <param name="force">
        /// Set to true to shutdown the rover as soon as possible.
        /// </param>
        void Shutdown(bool force);

        /// <param name="userCallback">
        /// The <see cref="AsyncCallback"/> delegate. 
        /// </param>
        /// <param name="state">
        /// Caller-provided object that is available in the <see cref="IAsyncResult">AsyncState</see> property of the
        /// <see cref="IAsyncResult"/> object passed to <see cref="AsyncCallback"/>. Can
        /// be null.
        /// </param>
        IAsyncResult BeginShutdown(AsyncCallback userCallback, object state);

        /// <param name="asyncResult">
        /// An <see cref="IAsyncResult"/> that represents a specific asynchronous API call to complete. 
        /// </param>
        void EndShutdown(IAsyncResult asyncResult);

        /// <param name="asyncResult">
        /// An <see cref="IAsyncResult"/> that represents a specific asynchronous API call to complete.
        /// </param>
        /// <exception cref="PlatformNotSupportedException">
        /// The current platform is not supported. Requires Microsoft Windows.
        /// </exception>
        void EndInitialize(IAsyncResult asyncResult);

        /// <summary>
        /// Switching the SIM changes the SIM values reported, such as SimNumber and
        /// SimSubscriberIdentityNumber.
        /// </summary>
        void SelectSim(SimLocation location);

        IAsyncResult BeginSelectSim(SimLocation location, AsyncCallback userCallback, object state);

        void EndSelectSim(IAsyncResult asyncResult);

        /// <summary>
        /// Sets the configured geodetic datum to <paramref name="datum"/> and the active datum to the default
        /// WGS 84 datum.
        /// </summary>
        /// <param name="datum">
        /// The geodetic datum to configure.
        /// </param>
        /// <exception cref="NotSupportedException">
        /// The GNSS receiver does not support any of the capability constants
        /// <see cref="GnssRoverCapability.GnssGeodeticDatumEtrs89">GnssGeodeticDatumEtrs89</see>,
        /// <see cref="GnssRoverCapability.GnssGeodeticDatumNad83">GnssGeodeticDatumNad83</see> or
        /// <see cref="GnssRoverCapability.GnssGeodeticDatumUser">GnssGeodeticDatumUser</see>.
        /// </exception>
        /// <exception cref="ArgumentException">
        /// The value passed to the <paramref name="datum"/> parameter is <see cref="GeodeticDatum.Wgs84"/>.
        /// </exception>
        void SetGnssGeodeticDatum(GeodeticDatum datum);
        /// <summary>
        /// Returns the datum configured by SetGnssGeodeticDatum. The active datum is WGS 84 after
        /// that call.
        /// </summary>
        GeodeticDatum GetGnssGeodeticDatum();

        /// <summary>
        /// Returns each error that is set as a separate GnssRoverHardwareError member. An empty
        /// collection is the expected result when no error is present.
        /// </summary>
        ICollection<GnssRoverHardwareError> GetHardwareErrors();

        /// <summary>
        /// Sets the coordinates transformation (datum) parameters used by the receiver.
        /// The target datum is determined by the parameter values, not the name. The equivalent datum code
        /// is also set in the receiver.
        /// <b>Requires</b>: <see cref="GnssReceiverCapability.DatumTransformationParameters"/> capability.
        /// </summary>
        /// <param name="datum">
        /// This is the equivalent geodetic datum code to store in the receiver.
        /// </param>
        /// <param name="parameters">
        /// The transformation parameters.
        /// </param>
        void SetGnssDatumTransformationParameters(GeodeticDatum datum, DatumTransformationParameters parameters);
        /// <summary>
        /// Reads back the transformation parameters stored for the given datum code by
        /// SetGnssDatumTransformationParameters.
        /// </summary>
        DatumTransformationParameters GetGnssDatumTransformationParameters(GeodeticDatum datum);
    }
}
