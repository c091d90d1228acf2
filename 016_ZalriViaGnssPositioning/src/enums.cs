namespace ZalriVia.GnssPositioning
{
    using System.Diagnostics.CodeAnalysis;

    /// <summary>Types of unit of angle.</summary>
    public enum UnitOfAngle
    {
        /// <summary>Degrees.</summary>
        Degree,

        /// <summary>Radians.</summary>
        Radian
    }

    /// <summary>A formatting pattern (list of symbols).</summary>
    /// <remarks>
    /// Formatting symbols follow general formatting conventions. They are public code constants,
    /// and are used by the coordinate formatter. When used to declare more than one way to format
    /// a coordinate, format specifiers are delimited (optionally surrounded with spaces) with a
    /// vertical line symbol ('|').
    /// <para>Symbols:</para>
    /// <para>d: degrees (0-180 °)</para>
    /// <para>m: minutes (0-60 ′)</para>
    /// <para>s: seconds (0-60 ″)</para>
    /// </remarks>
    /// <example>
    /// <para>dmsSeconds, decimal degrees, decimal arc minutes , decimal arc seconds</para>
    /// <c>ddd°mm′ss.s" | d.ddddd° | m.mmm′ | s.s″</c>
    /// </example>
    public enum GeodeticCoordinateFormatPattern
    {
        /// <summary>
        /// Decimal degrees.
        /// </summary>
        Degrees,

        /// <summary>
        /// Degrees and decimal arc minutes.
        /// </summary>
        DegreesArcMinutes,

        /// <summary>
        /// Degrees, arc minutes and arc seconds.
        /// </summary>
        DegreesArcMinutesArcSeconds
    }

    /// <summary>Unit of length.</summary>
    public enum UnitOfLength
    {
        /// <summary>Invalid or unknown unit of length.</summary>
        Unknown,

        /// <summary>Metre (SI unit of length).</summary>
        Meter
    }

    #region GpsReceiver

    /// <summary>GPS receiver setup result.</summary>
    public enum GnssRoverInitializeResult
    {
        /// <summary>Unknown error.</summary>
        UnknownError,

        /// <summary>GPS setup was successful.</summary>
        Ok,

        /// <summary>Problem with the receiver driver.</summary>
        DriverError,

        /// <summary>The GPS device could not be found.</summary>
        RoverNotFound,

        /// <summary>SIM card malfunction.</summary>
        UmtsSimMalfunction,

        /// <summary>Unsupported SIM.</summary>
        UmtsSimNotSupported,

        /// <summary>The SIM card has been removed.</summary>
        UmtsSimRemoved,

        /// <summary>The SIM card holder has not been locked.</summary>
        UmtsSimHolderNotLocked,

        /// <summary>Unkown module.</summary>
        UnknownModule,

        /// <summary>Unkown firmware.</summary>
        UnknownFirmware,

        /// <summary>Unkown response.</summary>
        UnknownResponse,

        /// <summary>Problems when setting up the receiver.</summary>
        SetupError,

        /// <summary>Hardware error.</summary>
        HardwareError,

        /// <summary>No connection to the GPS device.</summary>
        NoConnection,

        /// <summary>The system detected more than one GPS device.</summary>
        MultipleRovers
    }
    #endregion

    #region Gril

    /// <summary>Receiver interface control document message identifiers.</summary>
    public enum GrilMessage
    {
        /// <summary>Unknown.</summary>
        Unknown,

        /// <summary>Navigation position.</summary>
        NavigationPosition,

        /// <summary>Map projection.</summary>
        MapProjection
    }
    #endregion

    #region 3gpp

    /// <summary>Radio access technology codes.</summary>
    /// <remarks>3gpp TS 24.008 V10.5.0 10.5.5.15.</remarks>
    [SuppressMessage("Microsoft.Design", "CA1027:MarkEnumsWithFlags", Justification = "This is not a flags enum.")]
    public enum UmtsNetworkRadioAccessTechnology
    {
        /// <summary>Unknown.</summary>
        Unknown = -1,

        /// <summary>GSM.</summary>
        Gsm = 0,

        /// <summary>GSM Compact.</summary>
        GsmCompact = 1,

        /// <summary>Universal Mobile Telecomunication System (UMTS).</summary>
        Umts = 2,

        /// <summary>GSM EGPRS.</summary>
        Edge = 3,

        /// <summary>High speed downlink packet access (HSDPA).</summary>
        Hsdpa = 4,

        /// <summary>High speed uplink packet access (HSUPA).</summary>
        Hsupa = 5,

        /// <summary>High speed packet access (HSPA).</summary>
        Hspa = 6,

        /// <summary>Long term evolution (LTE).</summary>
        Lte = 7
    }
    
    /// <summary>Network registration status codes (3gpp TS 27.007, 10.1.14).</summary>
    public enum UmtsNetworkRegistration
    {
        /// <summary>Not registered, not searching.</summary>
        NotRegistered = 0,

        /// <summary>Registered, home network.</summary>
        Registered = 1,

        /// <summary>Not registered, but searching.</summary>
        Searching = 2,

        /// <summary>Indicates NotRegistered and the modem will not attempt to connect to a network; maybe activated by the command +CREG and +CGREG.</summary>
        RegistrationDenied = 3,

        /// <summary>Unknown.</summary>
        Unknown = 4,

        /// <summary>Registered, roaming.</summary>
        Roaming = 5
    }

    /// <summary>3gpp TS 27.007, AT+COPS.</summary>
    public enum UmtsNetworkSelectionMode
    {
        /// <summary>Automatic mode.</summary>
        Automatic = 0,

        /// <summary>Manual mode.</summary>
        Manual = 1,

        /// <summary>Deregister.</summary>
        Deregister = 2,

        /// <summary>Set format.</summary>
        SetFormat = 3,

        /// <summary>Manual, automatic mode.</summary>
        ManualAutomatic = 4,

        /// <summary>Unknown mode.</summary>
        Unknown = int.MinValue
    }

    /// <summary>3gpp TS 27.007, AT+COPS.</summary>
    public enum UmtsNetworkStatus
    {
        /// <summary>Unknown status.</summary>
        Unknown = 0,

        /// <summary>Network is avilable.</summary>
        Available = 1,

        /// <summary>Current network.</summary>
        Current = 2,

        /// <summary>Forbidden network.</summary>
        Forbidden = 3
    }

    /// <summary>Packet data protocol (PDP) types (3gpp TS 27.007 V10.2.0, AT+CGDCONT).</summary>
    [SuppressMessage("Microsoft.Design", "CA1027:MarkEnumsWithFlags", Justification = "Implements specification.")]
    public enum UmtsPacketSwitchedStatusIndication
    {
        /// <summary>No packet switched data service available.</summary>
        NoPacketSwitchedData = 0,

        /// <summary>General packet radio service (GPRS) available.</summary>
        GprsAvailable = 1,

        /// <summary>General packet radio service (GPRS) attached.</summary>
        GprsAttached = 2,

        /// <summary>GSM enhanced data rates for GSM evolution (EGPRS) available.</summary>
        EgprsAvailable = 3,

        /// <summary>GSM enhanced data rates for GSM evolution (EGPRS) attached.</summary>
        EgprsAttached = 4,

        /// <summary>Wideband code-division multiple access (WCDMA) available.</summary>
        WcdmaAvailable = 5,

        /// <summary>Wideband code-division multiple access (WCDMA) attached.</summary>
        WcdmaAttached = 6,

        /// <summary>High speed downlink packet access (HSDPA) available.</summary>
        HsdpaAvailable = 7,

        /// <summary>High speed downlink packet access (HSDPA) attached.</summary>
        HsdpaAttached = 8,

        /// <summary>High speed packet access (HSPA) available.</summary>
        HspaAvailable = 9,

        /// <summary>High speed packet access (HSPA) attached.</summary>
        HspaAttached = 10,

        /// <summary>Long term evolution (LTE) available.</summary>
        LteAvailable = 16,

        /// <summary>Long term evolution (LTE) attached.</summary>
        LteAttached = 17,
    }

    /// <summary>PIN code requirement and PIN code authentication status (3gpp TS 27.007, AT+CPIN).</summary>
    public enum UmtsPinAuthentication
    {
        /// <summary>Unknown.</summary>
        Unknown = 0,

        /// <summary>Ready (no PIN code required).</summary>
        Ready = 1,

        /// <summary>SIM PIN.</summary>
        SimPin = 2,

        /// <summary>SIM PUK.</summary>
        SimPuk = 3,

        /// <summary>SIM PIN2.</summary>
        SimPin2 = 4,

        /// <summary>SIM PUK2.</summary>
        SimPuk2 = 5,

        /// <summary>Error.</summary>
        Error = 6,
    }

    /// <summary>Applications available on the SIM card.</summary>
    public enum UmtsSimApplication
    {
        /// <summary>GSM application.</summary>
        Gsm = 0,

        /// <summary>Universal subscriber identity module (USIM) application.</summary>
        Usim = 1,

        /// <summary>IP multimedia services identity module (ISIM) application.</summary>
        Isim = 2,

        /// <summary>Unknown application.</summary>
        Unknown = 3
    }

    /// <summary>SIM card holder status.</summary>
    public enum UmtsSimHolderStatus
    {
        /// <summary>Holder locked, SIM card detected.</summary>
        LockedAndDetected = 0,

        /// <summary>Holder locked, SIM card not detected.</summary>
        LockedAndNotDetected = 1,

        /// <summary>Holder open, SIM card detected.</summary>
        OpenAndDetected = 2,

        /// <summary>Holder open, SIM card not detected.</summary>
        OpenAndNotDetected = 3
    }

    /// <summary>SIM card location.</summary>
    public enum UmtsSimLocation
    {
        /// <summary>SIM card in the holder.</summary>
        Holder = 0,

        /// <summary>Embedded SIM.</summary>
        Embedded = 1,

        /// <summary>Unknown location.</summary>
        Unknown = 2
    }

    /// <summary>SIM card status.</summary>
    public enum UmtsSimStatus
    {
        /// <summary>Unknown status.</summary>
        Unknown = 0,

        /// <summary>SIM card removed.</summary>
        Removed = 1,

        /// <summary>SIM card inserted.</summary>
        Inserted = 2,

        /// <summary>SIM card not supported.</summary>
        NotSupported = 3,

        /// <summary>SIM card malfunction.</summary>
        Malfunction = 4,

        /// <summary>SIM card initialized.</summary>
        Initialized = 5
    }
    #endregion
}
