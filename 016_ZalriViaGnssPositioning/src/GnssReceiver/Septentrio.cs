/*
 * Drives a GNSS receiver over a serial port or a TCP socket using line-based text commands, and
 * exposes its configuration, status queries and firmware upgrade through the rover interfaces.
 * Initialize opens the link and starts a background read thread. Every request then goes through
 * Command, which writes one line and waits while ReadData, on that thread, collects text up to a
 * port prompt, splits it into lines and publishes them in commandReply; the same bytes are also
 * copied into sbfBuffer for the one-shot SBF and NMEA queries. Identification at start-up fixes
 * the component, firmware and serial number, and these in turn select the supported blocks,
 * constellations and preset command lists used later. The class caches which NMEA sentences and
 * SBF blocks it has enabled, so enable and disable calls send only changes. A firmware upgrade
 * captures the configuration, stops the read thread so it can talk to the bootloader directly,
 * then re-initializes and replays the captured settings.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml;
using ZalriVia.Geodesy;
using ZalriVia.Geodesy.GeographicTransformations;
using ZalriVia.GnssPositioning.Veltebex;
using ZalriVia.GnssPositioning.Ntrip;
using ZalriVia.GnssPositioning.Nmea;
using ZalriVia.GnssPositioning.Sbf;

namespace ZalriVia.GnssPositioning.GnssReceiver
{
    /// <summary>
    /// Every public operation funnels through Command, so each needs a prior successful Initialize.
    /// Two calls in flight at once would share the single commandReply field and the single
    /// sbfBuffer. Most methods throw GnssRoverException with the command text when the reply's
    /// first line starts with "$R?". A few methods instead ignore the result or only update their
    /// cache on success; those are noted where they occur.
    /// </summary>
    internal sealed class Septentrio : IDisposable, IGnssReceiver, IGnssRoverComponent, INmeaSentenceCreator, ISbfBlockCreator
    {
        /// <summary>
        /// Registered on the command ports with exeRegisteredApplications at start-up, after
        /// presets are replayed and after Reset. Dispose registers "Unknown" in its place, because
        /// SetRegisteredApplications substitutes that for an empty name.
        /// </summary>
        internal const string ApplicationName = "ZalriVia";
        /// <summary>
        /// Message used for every bootloader and upgrade failure. Those exceptions carry an empty
        /// command string, because the failure comes from waiting on boot text rather than from a
        /// rejected command.
        /// </summary>
        internal const string ErrorMessage = "GNSS receiver firmware upgrade did not complete.";

        /// <summary>
        /// Static, so all instances serialize on one lock. It guards sbfBuffer and bufferTimer
        /// between Command, which resets them, ReadData, which fills them on the read thread, and
        /// ParseBufferedSbfBlock, which consumes them.
        /// </summary>
        private static readonly object BufferLock = new object();
        /// <summary>
        /// Five seconds. Used as the serial read timeout, as the limit on how long Command waits
        /// for a reply, as the limit on how long ReadData keeps collecting text, as the window in
        /// which bytes are copied into sbfBuffer, and as the wait for the read thread to start.
        /// </summary>
        private static TimeSpan defaultTimeout = TimeSpan.FromSeconds(5);
        /// <summary>
        /// Fifteen seconds. Bounds each bootloader wait, the pause after a firmware upgrade, the
        /// settling pause in Reset and Initialize, and the wait for the S-record ready message.
        /// </summary>
        private static TimeSpan bootloaderTimeout = TimeSpan.FromSeconds(15);
        /// <summary>
        /// One second. Bounds the TCP connect in Initialize(hostName, port) and is published
        /// through LocalNetworkTimeout.
        /// </summary>
        private static TimeSpan localNetworkTimeout = TimeSpan.FromSeconds(1);
        /// <summary>
        /// Text the bootloader prints when it is ready for input. EnterSsrc2Bootloader waits for
        /// it. TransferSrecFirmware requires the collected output to end with it. WriteFirmware
        /// requires it together with "executed" before it treats flashing as finished.
        /// </summary>
        private const string BootLoaderPrompt = "U-Boot> ";

        /// <summary>
        /// Used in both directions. SetDynamicDnsSettings looks up the key, while
        /// GetDynamicDnsSettings first checks ContainsValue and then calls GetByValue. As a result,
        /// a provider token not listed here raises GnssRoverException instead of mapping to some
        /// enum value.
        /// </summary>
        private static readonly Dictionary<SeptentrioDynamicDnsProvider, string> DynamicDnsProviders =
            new Dictionary<SeptentrioDynamicDnsProvider,string>
            {
                { SeptentrioDynamicDnsProvider.Off, "off" },
                { SeptentrioDynamicDnsProvider.DynDnsOrg, "dyndns.org" },
                { SeptentrioDynamicDnsProvider.NoIPCom, "no-ip.com" }
            };

        /// <summary>
        /// Same two-way use as DynamicDnsProviders, for the link that dynamic DNS binds to. A bind
        /// token not listed here is rejected on read, and an unlisted enum value is rejected on
        /// write.
        /// </summary>
        private static readonly Dictionary<SeptentrioDynamicDnsBind, string> DynamicDnsBinds =
            new Dictionary<SeptentrioDynamicDnsBind,string>
            {
                { SeptentrioDynamicDnsBind.Auto, "auto" },
                { SeptentrioDynamicDnsBind.Wifi, "WiFi" },
                { SeptentrioDynamicDnsBind.Cellular, "Cell" }
            };

        /// <summary>
        /// Read only by SetFileNaming. Its key check turns any enum value missing from this table
        /// into ArgumentOutOfRangeException before a command is sent.
        /// </summary>
        private static readonly Dictionary<SeptentrioFileNaming, string> FileNaming = new Dictionary<SeptentrioFileNaming,string>
        {
            { SeptentrioFileNaming.FileName, "FileName" },
            { SeptentrioFileNaming.Incremental, "Incremental" },
            { SeptentrioFileNaming.Igs15M, "IGS15M" },
            { SeptentrioFileNaming.Igs1H, "IGS1H" },
            { SeptentrioFileNaming.Igs6H, "IGS6H" },
            { SeptentrioFileNaming.Igs24H, "IGS24H" }
        };
        /// <summary>
        /// Selects which link's firewall is read or written. Enum values missing from this table
        /// are rejected with ArgumentOutOfRangeException in both directions.
        /// </summary>
        private static readonly Dictionary<SeptentrioFirewallConnection, string> FirewallConnections =
            new Dictionary<SeptentrioFirewallConnection,string>
            {
                { SeptentrioFirewallConnection.Wifi, "WiFi" },
                { SeptentrioFirewallConnection.Cellular, "Cell" }
            };

        /// <summary>
        /// Two-way mapping for the firewall mode. GetFirewallSettings rejects any mode text not
        /// listed here. SetFirewallSettings rejects any enum value not listed here.
        /// </summary>
        private static readonly Dictionary<SeptentrioFirewallMode, string> FirewallModes =
            new Dictionary<SeptentrioFirewallMode,string>
            {
                { SeptentrioFirewallMode.Closed, "none" },
                { SeptentrioFirewallMode.Default, "default" },
                { SeptentrioFirewallMode.Open, "all" },
                { SeptentrioFirewallMode.List, "PortList" }
            };

        /// <summary>
        /// A three-entry subset of connectionDescriptors. It limits SetIPServerSettings to the
        /// server ports, so any other port value is rejected before a command is built.
        /// </summary>
        private static readonly Dictionary<GnssReceiverPort, string> IPServerPorts =
            new Dictionary<GnssReceiverPort,string>
            {
                { GnssReceiverPort.IpServer1, "IPS1" },
                { GnssReceiverPort.IpServer2, "IPS2" },
                { GnssReceiverPort.IpServer3, "IPS3" }
            };

        /// <summary>
        /// Connection tokens for getNtripSettings and setNtripSettings. All four NTRIP methods
        /// check membership first and throw ArgumentOutOfRangeException otherwise.
        /// </summary>
        private static readonly Dictionary<NtripConnection, string> NtripConnections = new Dictionary<NtripConnection,string>
            {
                { NtripConnection.Connection1, "NTR1" },
                { NtripConnection.Connection2, "NTR2" },
                { NtripConnection.Connection3, "NTR3" }
            };

        /// <summary>
        /// GetNtripMode maps the third reply field back through this table. SetNtripMode writes the
        /// value it finds here for the requested mode.
        /// </summary>
        private static readonly Dictionary<NtripMode, string> NtripModes = new Dictionary<NtripMode,string>
        {
            { NtripMode.Off, "Off" },
            { NtripMode.Server, "Server" },
            { NtripMode.Client, "Client" }
        };

        /// <summary>
        /// The version token sits in field index 8 of the NTRIP settings. Reading and writing both
        /// go through this table, so an unlisted version fails in either direction.
        /// </summary>
        private static readonly Dictionary<NtripVersion, string> NtripVersions = new Dictionary<NtripVersion,string>
        {
            { NtripVersion.Ntrip1, "v1" },
            { NtripVersion.Ntrip2, "v2" }
        };

        /// <summary>
        /// NtripPositionInterval.Default is written as "auto", so reading "auto" back yields
        /// Default. The token sits in field index 9 of the NTRIP settings.
        /// </summary>
        private static readonly Dictionary<NtripPositionInterval, string> NtripPositionIntervals =
            new Dictionary<NtripPositionInterval,string>
            {
                { NtripPositionInterval.Default, "auto" },
                { NtripPositionInterval.Off, "off" },
                { NtripPositionInterval.Second1, "sec1" },
                { NtripPositionInterval.Seconds5, "sec5" },
                { NtripPositionInterval.Seconds10, "sec10" },
                { NtripPositionInterval.Seconds60, "sec60" }
            };

        /// <summary>
        /// Human-readable rate labels, static and shared. They are used for display through
        /// SbfOutputIntervalsNR2. The instance field outputIntervals, by contrast, holds the
        /// command tokens that are actually sent to the receiver.
        /// </summary>
        private static readonly Dictionary<OutputInterval, string> OutputIntervals = new Dictionary<OutputInterval, string>
            {
                { OutputInterval.Second1, "1 Hz" },
                { OutputInterval.Milliseconds500, "2 Hz" },
                { OutputInterval.Milliseconds200, "5 Hz" },
                { OutputInterval.Milliseconds100, "10 Hz" },
                { OutputInterval.Milliseconds50, "20 Hz" }
            };

        /// <summary>
        /// Tokens for SetReceiverDynamics only. DoConfigurePresets sends a dynamics token that is
        /// not in this table, as a literal command string.
        /// </summary>
        private static readonly Dictionary<SeptentrioReceiverDynamics, string> ReceiverDynamics =
            new Dictionary<SeptentrioReceiverDynamics,string>
            {
                { SeptentrioReceiverDynamics.Static, "Static" },
                { SeptentrioReceiverDynamics.Quasistatic, "Quasistatic" },
                { SeptentrioReceiverDynamics.Pedestrian, "Pedestrian" },
                { SeptentrioReceiverDynamics.Automotive, "Automotive" },
                { SeptentrioReceiverDynamics.RaceCar, "RaceCar" },
                { SeptentrioReceiverDynamics.Uav, "UAV" },
                { SeptentrioReceiverDynamics.Unlimited, "Unlimited" }
            };

        /// <summary>
        /// ReadData tries these headers in this order and cuts the reply at the last occurrence of
        /// the first header it finds. ReplyOK treats a first line starting with "$R?" as an error
        /// reply.
        /// </summary>
        private readonly ICollection<string> replyHeaders = new[]
        {
            "$R: ",
            "$R; ",
            "$R? "
        };

        /// <summary>
        /// Every code here is exactly four characters long. ReadData relies on this when it keeps
        /// endIndex + 7 characters, which is "\r\n", four characters and "&gt;".
        /// EnterSsrc2Bootloader relies on it when it checks the last five characters for a prompt.
        /// Indexing with a port that is not listed throws KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<GnssReceiverPort, string> connectionDescriptors =
            new Dictionary<GnssReceiverPort, string>
        {
            { GnssReceiverPort.Bluetooth1, "BT01" },
            { GnssReceiverPort.Disk, "DSK1" },
            { GnssReceiverPort.IP10, "IP10" },
            { GnssReceiverPort.IP11, "IP11" },
            { GnssReceiverPort.IP12, "IP12" },
            { GnssReceiverPort.IP13, "IP13" },
            { GnssReceiverPort.IP14, "IP14" },
            { GnssReceiverPort.IP15, "IP15" },
            { GnssReceiverPort.IP16, "IP16" },
            { GnssReceiverPort.IP17, "IP17" },
            { GnssReceiverPort.IpServer1, "IPS1" },
            { GnssReceiverPort.IpServer2, "IPS2" },
            { GnssReceiverPort.IpServer3, "IPS3" },
            { GnssReceiverPort.Port1, "COM1" },
            { GnssReceiverPort.Port2, "COM2" },
            { GnssReceiverPort.Port3, "COM3" },
            { GnssReceiverPort.Port4, "COM4" },
            { GnssReceiverPort.Usb1, "USB1" },
            { GnssReceiverPort.Usb2, "USB2" },
        };

        /// <summary>
        /// Antenna names for getAntennaOffset and setAntennaOffset. Only Main and Aux1 are listed,
        /// so any other antenna makes the indexer throw.
        /// </summary>
        private readonly IDictionary<GnssRoverAntenna, string> gnssRoverAntenna = new Dictionary<GnssRoverAntenna, string>
                                                                                  {
                                                                                      { GnssRoverAntenna.Main, "Main" },
                                                                                      { GnssRoverAntenna.Aux1, "Aux1" },
                                                                                  };

        /// <summary>
        /// Firmware version strings accepted for GnssRoverComponentId.SeptentrioAsteRX2EH.
        /// Initialize maps the reported version through this table and returns UnknownFirmware when
        /// the version is absent. Component lists the keys.
        /// </summary>
        private readonly IDictionary<string, SeptentrioFirmware> asteRX2EHSupportedFirmwareVersions =
            new Dictionary<string, SeptentrioFirmware>
                {
                    { "2.5.1", SeptentrioFirmware.Firmware251 },
                    { "3.3.0", SeptentrioFirmware.Firmware330 },
                    { "3.4.0", SeptentrioFirmware.Firmware340 }
                };

        /// <summary>
        /// The equivalent table for GnssRoverComponentId.SeptentrioAsteRX4. The firmware gates
        /// elsewhere, such as 401 and 471, are compared against values taken from here.
        /// </summary>
        private readonly IDictionary<string, SeptentrioFirmware> asteRX4SupportedFirmwareVersions =
            new Dictionary<string, SeptentrioFirmware>
                {
                    { "4.0.1", SeptentrioFirmware.Firmware401 },
                    { "4.1.3", SeptentrioFirmware.Firmware413 },
                    { "4.1.4", SeptentrioFirmware.Firmware414 },
                    { "4.2.2", SeptentrioFirmware.Firmware422 },
                    { "4.4.1", SeptentrioFirmware.Firmware441 },
                    { "4.4.2", SeptentrioFirmware.Firmware442 },
                    { "4.4.3", SeptentrioFirmware.Firmware443 },
                    { "4.7.1", SeptentrioFirmware.Firmware471 },
                    { "4.8.0", SeptentrioFirmware.Firmware480 }
                };

        /// <summary>
        /// Sentence codes that can be sent. EnableNmeaOutput silently skips sentences that are not
        /// listed. DisableNmeaOutput indexes this table directly, so an unlisted sentence throws
        /// KeyNotFoundException there.
        /// </summary>
        private readonly IDictionary<NmeaSentence, string> supportedNmeaSentences =
            new Dictionary<NmeaSentence, string>
            {
                { NmeaSentence.GpsFixData, "GGA" },
                { NmeaSentence.HeadingTrue, "HDT" },
                { NmeaSentence.TimeDate, "ZDA" },
                { NmeaSentence.SeptentrioHeadingRollPitchInformation, "HRP" }
            };

        /// <summary>
        /// Rates accepted by SetPortBaudRate, with the matching receiver tokens; any other rate is
        /// rejected with ArgumentException before sending.
        /// </summary>
        private readonly IDictionary<int, string> baudRates = new Dictionary<int, string>
                                                              {
                                                                  { 1200, "baud1200" },
                                                                  { 2400, "baud2400" },
                                                                  { 4800, "baud4800" },
                                                                  { 9600, "baud9600" },
                                                                  { 19200, "baud19200" },
                                                                  { 38400, "baud38400" },
                                                                  { 57600, "baud57600" },
                                                                  { 115200, "baud115200" },
                                                                  { 230400, "baud230400" },
                                                                  { 460800, "baud460800" }
                                                              };

        /// <summary>
        /// Rate tokens that are written into commands. EnableNmeaOutput and EnableSbfOutput return
        /// silently for an interval not listed here. SetPpsParameters also uses this table, and so
        /// do the parsers that read intervals back with GetByValue.
        /// </summary>
        private readonly IDictionary<OutputInterval, string> outputIntervals = new Dictionary<OutputInterval, string>
                                                                               {
                                                                                   { OutputInterval.Default, "OnChange" },
                                                                                   { OutputInterval.Seconds10, "sec10" },
                                                                                   { OutputInterval.Seconds5, "sec5" },
                                                                                   { OutputInterval.Seconds2, "sec2" },
                                                                                   { OutputInterval.Second1, "sec1" },
                                                                                   { OutputInterval.Milliseconds500, "msec500" },
                                                                                   { OutputInterval.Milliseconds200, "msec200" },
                                                                                   { OutputInterval.Milliseconds100, "msec100" },
                                                                                   { OutputInterval.Milliseconds50, "msec50" }
                                                                               };

        /// <summary>
        /// One output stream per rate, so blocks that share an interval also share a stream.
        /// Stream1 is used for Port2 NMEA and Stream7 for the Support block, and neither appears
        /// here. Default, Seconds10, Seconds5 and Seconds2 have no stream.
        /// </summary>
        private readonly IDictionary<OutputInterval, string> outputStreams = new Dictionary<OutputInterval, string>
                                                                             {
                                                                                 { OutputInterval.Second1, "Stream2" },
                                                                                 { OutputInterval.Milliseconds500, "Stream3" },
                                                                                 { OutputInterval.Milliseconds200, "Stream4" },
                                                                                 { OutputInterval.Milliseconds100, "Stream5" },
                                                                                 { OutputInterval.Milliseconds50, "Stream6" }
                                                                             };
        /// <summary>
        /// Not readonly: Initialize and DoInitializeNR2 add or remove entries depending on the
        /// device. Each change is guarded by ContainsKey, so running initialization again does not
        /// add duplicates. Capabilities reports whatever keys are present at the moment it is read.
        /// </summary>
        private IDictionary<SbfBlock, string> supportedSbfBlocks = new Dictionary<SbfBlock, string>
                                                                   {
                                                                       { SbfBlock.Dop, "DOP" },
                                                                       { SbfBlock.PvtCartesian, "PVTCartesian" },
                                                                       { SbfBlock.PvtGeodetic, "PVTGeodetic" },
                                                                       { SbfBlock.SatVisibility, "SatVisibility" },
                                                                       { SbfBlock.ChannelStatus, "ChannelStatus" },
                                                                       { SbfBlock.ReceiverStatus, "ReceiverStatus" },
                                                                       { SbfBlock.BBSamples, "BBSamples" },
                                                                       { SbfBlock.PosLocal, "PosLocal" },
                                                                       { SbfBlock.DiskStatus, "DiskStatus" },
                                                                       { SbfBlock.ReceiverTime, "ReceiverTime" },
                                                                       { SbfBlock.Comment, "Comment" },
                                                                       { SbfBlock.AttEuler, "AttEuler" },
                                                                       { SbfBlock.AuxAntPositions, "AuxAntPositions" },
                                                                       { SbfBlock.DiffCorrIn, "DiffCorrIn" },
                                                                       { SbfBlock.QualityInd, "QualityInd" },
                                                                       { SbfBlock.Support, "Support" }
                                                                   };

        /// <summary>
        /// Null while a command is pending. ReadData assigns a complete list on the read thread,
        /// and Command polls for it. The field is volatile so the polling thread sees the new
        /// assignment.
        /// </summary>
        private volatile List<string> commandReply;
        /// <summary>
        /// Set by Initialize only for two hardware product strings. For any other product it keeps
        /// its previous or default value, and rover-mode initialization then throws
        /// NotSupportedException.
        /// </summary>
        private GnssRoverComponentId component;

        /// <summary>
        /// Host-side serial speed applied in Initialize(SerialPort). SetPortBaudRate changes only
        /// the receiver's port and never updates this value.
        /// </summary>
        private int baudRate = 115200;
        /// <summary>
        /// Filled from the permissions file during initialization. Capabilities reads it, and the
        /// user-datum methods use it as an L-band gate.
        /// </summary>
        private List<GnssConstellation> constellations = new List<GnssConstellation>();
        /// <summary>
        /// Raw bytes of the current command's traffic. Command clears it at the start of each
        /// command. ReadData appends to it until bufferTimer alarms. ParseBufferedSbfBlock and
        /// GetDateTime consume it.
        /// </summary>
        private volatile List<byte> sbfBuffer = new List<byte>();
        /// <summary>
        /// The receiver's own code for the link in use, taken from the prompt that ends the
        /// identification reply. One-shot exeSBFOnce and exeNMEAOnce requests target this code so
        /// that their output returns on the same link.
        /// </summary>
        private string connectionDescriptor = string.Empty;

        /// <summary>
        /// Local record of which sentences run at which interval. EnableNmeaOutput adds entries
        /// (for ports other than Port2) and GetNmeaOutput rebuilds the record. It is not keyed by
        /// port.
        /// </summary>
        private Dictionary<NmeaSentence, OutputInterval> enabledNmeaSentences =
            new Dictionary<NmeaSentence, OutputInterval>();

        /// <summary>
        /// Local record of the enabled blocks and their intervals. GetSbfOutput rebuilds it and
        /// returns this same instance. Reset and the full disable clear it.
        /// </summary>
        private Dictionary<SbfBlock, OutputInterval> enabledSbfBlocks = new Dictionary<SbfBlock, OutputInterval>();
        private string firmwareVersion = string.Empty;
        private SeptentrioFirmware firmware;
        private string product = string.Empty;
        /// <summary>
        /// Loop flag for ReadThread. ReadThreadJoin sets it to false. ReadThread sets it back to
        /// true when it leaves its loop, so a thread started by a later Initialize runs normally.
        /// </summary>
        private volatile bool readThreadRun = true;
        private string serialNumber = string.Empty;
        /// <summary>
        /// Command replaces this with a fresh five-second timer. ReadData appends bytes to
        /// sbfBuffer only while that timer has not alarmed, so traffic arriving long after a
        /// command does not accumulate. The initial timer is created with a zero span.
        /// </summary>
        private volatile HighResolutionTimer bufferTimer = new HighResolutionTimer(TimeSpan.Zero);

        /// <summary>
        /// Lines of "lstConfigFile,Current" captured by ReadPresets. DoConfigurePresets replays the
        /// selected lines and then empties this array.
        /// </summary>
        private string[] readPresets = new string[0];

        /// <summary>
        /// Used as an interruptible delay. ReadThread exits as soon as this event is signaled, and
        /// Initialize and Reset wait on it for bootloaderTimeout as a pause that ends early only if
        /// it is set.
        /// </summary>
        private volatile ManualResetEvent wait = new ManualResetEvent(false);
        /// <summary>
        /// Set by ReadThread once the connection has opened. Both Initialize overloads wait on it
        /// for up to defaultTimeout before they continue.
        /// </summary>
        private volatile AutoResetEvent waitThreadStart = new AutoResetEvent(false);
        /// <summary>
        /// Set when ReadThread has to reopen a closed connection. Reset waits on it for up to 60
        /// seconds.
        /// </summary>
        private volatile AutoResetEvent reconnected = new AutoResetEvent(false);

        private volatile Thread readThread;
        private volatile ConnectionWrapper connection;

        private bool disposed;
        /// <summary>
        /// Selects the initialization path, the SBF rate table in Capabilities, and which ports
        /// Dispose unregisters.
        /// </summary>
        private SeptentrioMode mode;

        /// <summary>
        /// Invoked from the read thread for each "$TE " event line. It may be null, in which case
        /// events are parsed but not reported.
        /// </summary>
        private Action<GnssReceiverEventNotification> eventNotificationCallback;

        internal static TimeSpan LocalNetworkTimeout
        {
            get { return localNetworkTimeout; }
        }

        /// <summary>
        /// Only stores its arguments. No I/O happens until one of the Initialize overloads is
        /// called.
        /// </summary>
        public Septentrio(SeptentrioMode mode, Action<GnssReceiverEventNotification> eventNotificationCallback)
        {
            this.mode = mode;
            this.eventNotificationCallback = eventNotificationCallback;
        }

        /// <summary>
        /// Dispose(false) runs the same path as Dispose(true). If the receiver is initialized, it
        /// still sends the unregister commands before it closes the link.
        /// </summary>
        ~Septentrio()
        {
            Dispose(false);
        }

        /// <summary>
        /// Rebuilt on every read from mode, firmware, component and constellations. Values read
        /// before Initialize differ from those read after it.
        /// </summary>
        public GnssReceiverCapabilities Capabilities
        {
            get
            {
                Dictionary<OutputInterval, string> sbfOutputIntervals = new Dictionary<OutputInterval, string>();
                switch (mode)
                {
                    case SeptentrioMode.GnssRover:
                        // Firmware251 lists the 20 Hz rate for every component. Later firmware
                        // lists 20 Hz only for the SeptentrioAsteRX4 component.
                        if (firmware == SeptentrioFirmware.Firmware251)
                        {
                            sbfOutputIntervals.Add(OutputInterval.Second1, "1 Hz");
                            sbfOutputIntervals.Add(OutputInterval.Milliseconds500, "2 Hz");
                            sbfOutputIntervals.Add(OutputInterval.Milliseconds200, "5 Hz");
                            sbfOutputIntervals.Add(OutputInterval.Milliseconds100, "10 Hz");
                            sbfOutputIntervals.Add(OutputInterval.Milliseconds50, "20 Hz");
                        }
                        else
                        {
                            sbfOutputIntervals.Add(OutputInterval.Second1, "1 Hz");
                            sbfOutputIntervals.Add(OutputInterval.Milliseconds500, "2 Hz");
                            sbfOutputIntervals.Add(OutputInterval.Milliseconds200, "5 Hz");
                            sbfOutputIntervals.Add(OutputInterval.Milliseconds100, "10 Hz");
                            if (component == GnssRoverComponentId.SeptentrioAsteRX4)
                            {
                                sbfOutputIntervals.Add(OutputInterval.Milliseconds50, "20 Hz");
                            }
                        }
                        break;
                    case SeptentrioMode.VeltebexNR2:
                        // For the NR2 mode, the table comes from the static labels and offers four
                        // rates, up to 10 Hz.
                        sbfOutputIntervals = SbfOutputIntervalsNR2();
                        break;
                }

                Dictionary<OutputInterval, string> nmeaOutputInterval = new Dictionary<OutputInterval, string>();
                // This switch has only a default branch, so NMEA rates never depend on firmware.
                // The 20 Hz rate is added only for the SeptentrioAsteRX4 component.
                switch (firmware)
                {
                    default:
                        nmeaOutputInterval.Add(OutputInterval.Second1, "1 Hz");
                        nmeaOutputInterval.Add(OutputInterval.Milliseconds500, "2 Hz");
                        nmeaOutputInterval.Add(OutputInterval.Milliseconds200, "5 Hz");
                        nmeaOutputInterval.Add(OutputInterval.Milliseconds100, "10 Hz");
                        if (component == GnssRoverComponentId.SeptentrioAsteRX4)
                        {
                            nmeaOutputInterval.Add(OutputInterval.Milliseconds50, "20 Hz");
                        }
                        break;
                }

                // Empty unless the component is SeptentrioAsteRX4. GPS appears from Firmware401,
                // and three constellations from Firmware471. These >= comparisons use the
                // underlying order of the SeptentrioFirmware values.
                GnssConstellation[] GnssRoverSupportedConstellations = new GnssConstellation[0];
                if (component == GnssRoverComponentId.SeptentrioAsteRX4)
                {
                    if (firmware >= SeptentrioFirmware.Firmware401)
                    {
                        GnssRoverSupportedConstellations = new[] { GnssConstellation.Gps };
                    }
                    if (firmware >= SeptentrioFirmware.Firmware471)
                    {
                        GnssRoverSupportedConstellations = new[]
                                                           {
                                                               GnssConstellation.Galileo,
                                                               GnssConstellation.Glonass,
                                                               GnssConstellation.Gps
                                                           };
                    }
                }

                // Correction formats and the empty TPS collections are fixed. Of the arguments,
                // only the interval tables, the block and sentence lists, the constellations and
                // the Firmware341 flag vary between receivers.
                return new GnssReceiverCapabilities(
                    new Dictionary<DifferentialCorrectionsFormat, string>
                    {
                        { DifferentialCorrectionsFormat.Cmr, "CMR/CMR+/Alrinor" },
                        { DifferentialCorrectionsFormat.Rtcm2, "RTCM 2.x" },
                        { DifferentialCorrectionsFormat.Rtcm3, "RTCM 3.x" }
                    },
                    new List<NmeaSentence>(supportedNmeaSentences.Keys).ToArray(),
                    nmeaOutputInterval,
                    new List<SbfBlock>(supportedSbfBlocks.Keys).ToArray(),
                    sbfOutputIntervals,
                    new TpsMessage[0],
                    new Dictionary<OutputInterval, string>(),
                    constellations.ToArray(),
                    false,
                    firmware >= SeptentrioFirmware.Firmware341,
                    GnssRoverSupportedConstellations);
            }
        }

        /// <summary>
        /// Lists the firmware versions for the current component id. For any other component the
        /// list is empty.
        /// </summary>
        public GnssRoverComponentInformation Component
        {
            get
            {
                List<string> firmwareVersions = new List<string>();
                switch (component)
                {
                    case GnssRoverComponentId.SeptentrioAsteRX2EH:
                        firmwareVersions.AddRange(asteRX2EHSupportedFirmwareVersions.Keys);
                        break;
                    case GnssRoverComponentId.SeptentrioAsteRX4:
                        firmwareVersions.AddRange(asteRX4SupportedFirmwareVersions.Keys);
                        break;
                }
                return new GnssRoverComponentInformation(component, product, serialNumber, firmwareVersion, firmwareVersions);
            }
        }

        /// <summary>
        /// Becomes true only when the parameterless Initialize reaches its end. Dispose uses it to
        /// decide whether to send the unregister commands.
        /// </summary>
        public bool IsInitialized { get; private set; }

        /// <summary>
        /// Only Port2 and Port3 send anything; every other port returns without a command. Port2
        /// switches off Stream1, and Port3 switches off all rate streams, giving for example
        /// "setNMEAOutput,+Stream2+Stream3+Stream4+Stream5+Stream6,none,none,off". On success the
        /// whole cache is cleared, whichever port the entries came from.
        /// </summary>
        public void DisableNmeaOutput(GnssReceiverPort port)
        {
            string command = "setNMEAOutput,";
            switch (port)
            {
                case GnssReceiverPort.Port2:
                    command += "Stream1";
                    break;
                case GnssReceiverPort.Port3:
                    foreach (string stream in outputStreams.Values)
                    {
                        command += "+" + stream;
                    }
                    break;
                default:
                    return;
            }
            command += ",none,none,off";
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver, command);
            }
            enabledNmeaSentences.Clear();
        }

        /// <summary>
        /// For Port2, each sentence is stripped from Stream1, the reply is not checked, and the
        /// cache is left alone, because Port2 sentences are never cached. For other ports, only
        /// cached sentences are stripped across every rate stream with the connection field left
        /// empty. With GGA cached, this gives
        /// "setNMEAOutput,+Stream2+Stream3+Stream4+Stream5+Stream6,,-GGA".
        /// </summary>
        public void DisableNmeaOutput(GnssReceiverPort port, params NmeaSentence[] sentences)
        {
            string command = string.Empty;

            if (port == GnssReceiverPort.Port2)
            {
                command = "setNMEAOutput,Stream1,,";

                foreach (NmeaSentence sentence in sentences)
                {
                    command += "-" + supportedNmeaSentences[sentence];
                }
                ReplyOK(Command(command));
                return;
            }

            command = "setNMEAOutput,";

            foreach (string stream in outputStreams.Values)
            {
                command += "+" + stream;
            }

            command += ",,";

            Collection<NmeaSentence> disabled = new Collection<NmeaSentence>();

            foreach (NmeaSentence sentence in sentences)
            {
                if (!enabledNmeaSentences.ContainsKey(sentence))
                {
                    continue;
                }
                disabled.Add(sentence);
                command += "-" + supportedNmeaSentences[sentence];
            }

            // If none of the requested sentences were cached, no command is sent at all.
            if (disabled.Count == 0)
            {
                return;
            }
            // Cache entries are removed only after the receiver accepts the command, so a rejected
            // reply leaves the cache unchanged.
            if (ReplyOK(Command(command)))
            {
                foreach (NmeaSentence sentence in disabled)
                {
                    enabledNmeaSentences.Remove(sentence);
                }
            }
        }

        /// <summary>
        /// Switches all seven streams off for the port, for example
        /// "setSBFOutput,Stream1+Stream2+Stream3+Stream4+Stream5+Stream6+Stream7,COM1,none,off" for
        /// Port1. On success the cache is cleared completely.
        /// </summary>
        public void DisableSbfOutput(GnssReceiverPort port)
        {
            string command = "setSBFOutput,Stream1+Stream2+Stream3+Stream4+Stream5+Stream6+Stream7," +
                             connectionDescriptors[port] + ",none,off";
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver, command);
            }
            enabledSbfBlocks.Clear();
        }

        /// <summary>
        /// A request for the Support block alone, while Support is cached, only switches Stream7
        /// off. Every other request strips the cached blocks from all seven streams. That command
        /// is sent even when none of the blocks were cached, in which case it ends with a comma. On
        /// success every requested block is removed from the cache.
        /// </summary>
        public void DisableSbfOutput(GnssReceiverPort port, params SbfBlock[] blocks)
        {
            if (blocks.Length == 1 && blocks[0] == SbfBlock.Support
                                   && enabledSbfBlocks.ContainsKey(SbfBlock.Support))
            {
                string command = "setSBFOutput,Stream7,none,none,off";

                if (ReplyOK(Command(command)))
                {
                    enabledSbfBlocks.Remove(SbfBlock.Support);
                }
                return;
            }

            string command2 = "setSBFOutput,Stream1+Stream2+Stream3+Stream4+Stream5+Stream6+Stream7," +
                              connectionDescriptors[port] + ",";

            foreach (SbfBlock block in blocks)
            {
                if (!enabledSbfBlocks.ContainsKey(block))
                {
                    continue;
                }
                command2 += "-" + supportedSbfBlocks[block];
            }

            if (ReplyOK(Command(command2)))
            {
                foreach (SbfBlock block in blocks)
                {
                    enabledSbfBlocks.Remove(block);
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Ports whose enum value lies above GnssReceiverPort.Disk are ignored, as are intervals
        /// missing from outputIntervals. A sentence already running at the same interval is
        /// skipped. One running at a different interval is disabled first, because each rate has
        /// its own stream. Port2 always uses Stream1 and is not recorded in the cache.
        /// </summary>
        public void EnableNmeaOutput(GnssReceiverPort port, OutputInterval interval, params NmeaSentence[] sentences)
        {
            if (port > GnssReceiverPort.Disk)
            {
                return;
            }

            if (!outputIntervals.ContainsKey(interval))
            {
                return;
            }

            Collection<NmeaSentence> enabled = new Collection<NmeaSentence>();

            foreach (NmeaSentence sentence in sentences)
            {
                if (!supportedNmeaSentences.ContainsKey(sentence))
                {
                    continue;
                }
                if (enabledNmeaSentences.ContainsKey(sentence))
                {
                    if (enabledNmeaSentences[sentence] == interval)
                    {
                        continue;
                    }
                    DisableNmeaOutput(port, sentence);
                }
                enabled.Add(sentence);
            }

            // Nothing is sent when every requested sentence was unsupported or already running at
            // this interval.
            if (enabled.Count == 0)
            {
                return;
            }

            string command = "setNMEAOutput,";

            if (port == GnssReceiverPort.Port2)
            {
                command += "Stream1";
            } else
            {
                // For ports other than Port2, the interval must be one of the five keys in
                // outputStreams. Any other interval makes this lookup throw KeyNotFoundException.
                command += outputStreams[interval];
            }
            // For Port3 at Second1 with GGA and HDT, the finished command reads
            // "setNMEAOutput,Stream2,COM3,+GGA+HDT,sec1".
            command += "," + connectionDescriptors[port] + ",";
            foreach (NmeaSentence sentence in enabled)
            {
                command += "+" + supportedNmeaSentences[sentence];
            }
            command += "," + outputIntervals[interval];
            if (ReplyOK(Command(command)))
            {
                // Only ports other than Port2 are recorded. That is why the Port2 branch of
                // DisableNmeaOutput never consults the cache.
                if (port != GnssReceiverPort.Port2)
                {
                    foreach (NmeaSentence sentence in enabled)
                    {
                        enabledNmeaSentences.Add(sentence, interval);
                    }
                }
            }
        }

        /// <summary>
        /// Support must be requested on its own and goes to Stream7 together with the Comment
        /// block. After the Support branch, execution continues into the general loop. That loop
        /// finds Support cached at the same interval and sends nothing more. If the Stream7 command
        /// failed, Support is not cached, and the loop sends it again on the interval's own stream.
        /// </summary>
        public void EnableSbfOutput(GnssReceiverPort port, OutputInterval interval, params SbfBlock[] blocks)
        {
            if (blocks.Length == 0)
            {
                return;
            }

            if (blocks.Length > 1 && new List<SbfBlock>(blocks).Contains(SbfBlock.Support))
            {
                throw new ArgumentException("Support blocks can not be enabled at the same time as other blocks.");
            }

            if (!outputIntervals.ContainsKey(interval))
            {
                return;
            }

            if (blocks[0] == SbfBlock.Support)
            {
                if (enabledSbfBlocks.ContainsKey(SbfBlock.Support))
                {
                    DisableSbfOutput(port, SbfBlock.Support);
                }
                // For Port1 at Second1, this gives
                // "setSBFOutput,Stream7,COM1,+Support+Comment,sec1".
                string command = "setSBFOutput,Stream7," + connectionDescriptors[port] + ",+" +
                                 supportedSbfBlocks[SbfBlock.Support] + "+" + supportedSbfBlocks[SbfBlock.Comment] +
                                 "," + outputIntervals[interval];
                if (ReplyOK(Command(command)))
                {
                    enabledSbfBlocks.Add(SbfBlock.Support, interval);
                }
            }

            Collection<SbfBlock> enabled = new Collection<SbfBlock>();

            foreach (SbfBlock block in blocks)
            {
                if (!supportedSbfBlocks.ContainsKey(block))
                {
                    continue;
                }
                if (enabledSbfBlocks.ContainsKey(block))
                {
                    if (enabledSbfBlocks[block] == interval)
                    {
                        continue;
                    }
                    // A block already running at a different interval is removed from every stream
                    // first, so it does not keep running at its old rate alongside the new one.
                    DisableSbfOutput(port, block);
                }
                enabled.Add(block);
            }

            if (enabled.Count == 0)
            {
                return;
            }

            // Blocks are added in the order they were requested. For Usb1 at Milliseconds100 with
            // PvtGeodetic and Dop, this gives
            // "setSBFOutput,Stream5,USB1,+PVTGeodetic+DOP,msec100".
            string command2 = "setSBFOutput," + outputStreams[interval] + "," + connectionDescriptors[port] + ",";
            foreach (SbfBlock block in enabled)
            {
                command2 += "+" + supportedSbfBlocks[block];
            }
            command2 += "," + outputIntervals[interval];
            if (ReplyOK(Command(command2)))
            {
                foreach (SbfBlock block in enabled)
                {
                    enabledSbfBlocks.Add(block, interval);
                }
                return;
            }
        }

        /// <summary>
        /// The order of steps matters. Presets are read while the read thread still serves Command.
        /// The thread is then stopped so the bootloader helpers can read the port directly. After
        /// the upgrade and a pause, Initialize starts a new thread, and the presets are replayed.
        /// The callback reports Rebooting, then Failed, Completed or CompletedNothingToDo.
        /// </summary>
        public void FirmwareUpgrade(Action<FirmwareUpdateProgressChangedEventArgs> callback, params string[] fileNames)
        {
            callback(new FirmwareUpdateProgressChangedEventArgs(GnssRoverComponent.GnssReceiver,
                                                                FirmwareUpdateStage.Rebooting));
            // Must run before ReadThreadJoin, because Command relies on the read thread to deliver
            // the reply.
            ReadPresets();
            // After this call no thread consumes serial input, so the ReadExisting loops in the
            // bootloader helpers see all the boot output themselves.
            ReadThreadJoin();
            bool updated = false;
            try
            {
                updated = DoFirmwareUpgrade(callback, fileNames);
            } catch (IOException e)
            {
                throw new GnssRoverException(ErrorMessage, e, GnssRoverComponent.GnssReceiver, string.Empty);
            }
            // Wait for the receiver to reboot.
            Thread.Sleep((int)bootloaderTimeout.TotalMilliseconds);
            // Reinitializes over the same serial port. The old read thread restored readThreadRun
            // when it exited, so the new thread's loop runs.
            if (Initialize(connection.SerialPort) != GnssRoverInitializeError.None)
            {
                callback(new FirmwareUpdateProgressChangedEventArgs(GnssRoverComponent.GnssReceiver,
                                                                    FirmwareUpdateStage.Failed));
                return;
            }

            // Loads the default configuration and then replays the settings captured before the
            // upgrade.
            DoConfigurePresets();

            // updated is false when the component has no upgrade path or no file was given, and
            // the callback then reports CompletedNothingToDo.
            callback(new FirmwareUpdateProgressChangedEventArgs(GnssRoverComponent.GnssReceiver,
                                                                updated
                                                                    ? FirmwareUpdateStage.Completed
                                                                    : FirmwareUpdateStage.CompletedNothingToDo));
        }

        /// <summary>
        /// Sends one query per antenna. A failure on either antenna throws, and no partial
        /// dictionary is returned.
        /// </summary>
        public IDictionary<GnssRoverAntenna, string> GetAntennaCalibrationDatabaseSelectedName()
        {
            string main = GetAntennaCalibrationDatabaseSelectedName(GnssRoverAntenna.Main);
            string aux1 = GetAntennaCalibrationDatabaseSelectedName(GnssRoverAntenna.Aux1);
            return new Dictionary<GnssRoverAntenna, string>
                   {
                       { GnssRoverAntenna.Main, main },
                       { GnssRoverAntenna.Aux1, aux1 }
                   };
        }

        /// <summary>
        /// Reads the antenna information as XML and returns the ID attribute of
        /// /AntennaInfo/Antenna. If the XML cannot be parsed, or the node or the attribute is
        /// missing, it returns an empty string instead of throwing.
        /// </summary>
        public string GetAntennaCalibrationDatabaseSelectedName(GnssRoverAntenna antenna)
        {
            string command = "lstAntennaInfo,";
            switch (antenna)
            {
                case GnssRoverAntenna.Main:
                    command += "Main";
                    break;
                case GnssRoverAntenna.Aux1:
                    command += "Aux1";
                    break;
                default:
                    throw new ArgumentOutOfRangeException("antenna");
            }

            string[] reply = Command(command);
            if (!ReplyOK(reply))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }

            XmlDocument document = new XmlDocument();
            try
            {
                document.LoadXml(string.Join(string.Empty, reply, 1, reply.Length - 2));
            } catch (XmlException)
            {
                return string.Empty;
            }
            XmlNode antennaNode = document.SelectSingleNode("/AntennaInfo/Antenna");
            return antennaNode == null || antennaNode.Attributes["ID"] == null ? string.Empty : antennaNode.Attributes["ID"].Value;
        }

        /// <summary>
        /// Parses one beam per reply line. Lines whose service begins with "User" or "LBAS1" and
        /// carry enough fields are turned into beams. A line that fails number parsing is skipped,
        /// because the catches only swallow FormatException and OverflowException.
        /// </summary>
        public ICollection<LBandBeam> GetLBandBeams()
        {
            string command = "lstLBandBeams";
            string[] reply = Command(command);
            if (reply == null)
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
            // Blanking the header and prompt lines lets the length check in the loop skip them.
            reply[0] = string.Empty;
            reply[reply.Length - 1] = string.Empty;

            Collection<LBandBeam> beams = new Collection<LBandBeam>();
            foreach (string line in reply)
            {
                if (line.Length == 0)
                {
                    continue;
                }

                string[] parameters = line.Split(new[] { ',' });
                string service = parameters[1].Trim();
                if (service.StartsWith("User", StringComparison.Ordinal))
                {
                    if (parameters.Length >= 7 && service.Length >= 5)
                    {
                        try
                        {
                            // The digits after "User" become the service index, so "User3" gives
                            // 3. A suffix above 255 or one that is not numeric drops the line
                            // through the catches.
                            byte serviceIndex = byte.Parse(service.Substring(4, service.Length - 4), NumberStyles.Integer,
                                                           CultureInfo.InvariantCulture);
                            uint frequency = uint.Parse(parameters[2].Trim(), NumberStyles.Integer,
                                                        CultureInfo.InvariantCulture);

                            ushort bitRate = 0;
                            // A bit-rate token that is not listed here leaves the bit rate at 0
                            // instead of rejecting the line.
                            switch (parameters[3].Trim())
                            {
                                case "baud600":
                                    bitRate = 600;
                                    break;
                                case "baud1200":
                                    bitRate = 1200;
                                    break;
                                case "baud2400":
                                    bitRate = 2400;
                                    break;
                                case "baud4800":
                                    bitRate = 4800;
                                    break;
                            }
                            // Drops two characters at each end of the field, so an eight-character
                            // field "ab1234cd" becomes "1234".
                            string searchZone = parameters[4].Substring(2, parameters[4].Length - 4);
                            // Only the exact text "enabled", after trimming, counts as enabled.
                            bool isEnabled = parameters[6].Trim() == "enabled" ;

                            beams.Add(new LBandBeam(LBandBeamService.User, serviceIndex, frequency, bitRate, searchZone,
                                                    float.NaN, isEnabled));
                        } catch (FormatException) { } catch (OverflowException) { }
                    }
                } else if (service.StartsWith("LBAS1", StringComparison.Ordinal))
                {
                    if (parameters.Length >= 8)
                    {
                        // The index comes after the '|', so a service of "LBAS1|2" gives index 2.
                        // A service without '|' is skipped.
                        string[] serviceParameters = service.Split(new[] { '|' });
                        if (serviceParameters.Length > 1)
                        {
                            try
                            {
                                byte serviceIndex = byte.Parse(serviceParameters[1], NumberStyles.Integer,
                                                               CultureInfo.InvariantCulture);
                                uint frequency = uint.Parse(parameters[2].Trim(), NumberStyles.Integer,
                                                            CultureInfo.InvariantCulture);

                                ushort bitRate = 0;
                                switch (parameters[3].Trim())
                                {
                                    case "baud600":
                                        bitRate = 600;
                                        break;
                                    case "baud1200":
                                        bitRate = 1200;
                                        break;
                                    case "baud2400":
                                        bitRate = 2400;
                                        break;
                                    case "baud4800":
                                        bitRate = 4800;
                                        break;
                                }
                                string searchZone = parameters[4].Substring(2, parameters[4].Length - 4).Trim();
                                // The distance field, index 6, goes through float.Parse. If it is
                                // not a number, the whole line is dropped.
                                float distance = float.Parse(parameters[6].Trim(), CultureInfo.InvariantCulture);
                                // The quotes are part of the compared text, so only "\"Granted\""
                                // marks a beam as active.
                                bool isActive = parameters[7].Trim() == "\"Granted\"";

                                beams.Add(new LBandBeam(LBandBeamService.Lbas1, serviceIndex, frequency, bitRate,
                                                        searchZone, distance, isActive));
                            } catch (FormatException) { } catch (OverflowException) { }
                        }
                    }
                }
            }

            return beams;
        }

        /// <summary>
        /// Returns the ID attribute of every child of AntennaInfo in reply order. If the XML cannot
        /// be parsed or the element is empty, it returns an empty array.
        /// </summary>
        public ICollection<string> GetAntennaCalibrationDatabaseNames()
        {
            string command = "lstAntennaInfo,Overview";
            string[] reply = Command(command);
            if (reply == null)
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
            XmlDocument document = new XmlDocument();
            try
            {
                document.LoadXml(string.Join(string.Empty, reply, 1, reply.Length - 2));
            } catch (XmlException)
            {
                return new string[0];
            }

            XmlElement infoNode = document["AntennaInfo"];
            if (infoNode == null || !infoNode.HasChildNodes)
            {
                return new string[0];
            }

            List<string> names = new List<string>();
            foreach (XmlElement typeNode in infoNode.ChildNodes)
            {
                XmlAttribute typeAttribute = typeNode.Attributes["ID"];
                if (typeAttribute == null)
                {
                    continue; // Don't break completely.
                }
                names.Add(typeAttribute.Value);
            }
            return names;
        }

        /// <summary>
        /// The block is requested on the receiver's own link, so it arrives in sbfBuffer during
        /// Command. ReadData has already aligned that buffer to the start of the block. The first
        /// auxiliary antenna's delta is returned. If the block is missing or invalid, or the list
        /// is empty, the result is a point whose three coordinates are NaN.
        /// </summary>
        public TopocentricPoint GetAuxiliaryAntennaPosition()
        {
            string command = "exeSBFOnce," + connectionDescriptor + "," +
                             supportedSbfBlocks[SbfBlock.AuxAntPositions];
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
            SbfAuxAntPositions auxAntPositions = ParseBufferedSbfBlock() as SbfAuxAntPositions;
            if (auxAntPositions != null)
            {
                foreach (AuxAntPosition position in auxAntPositions.AuxiliaryAntennaPositions)
                {
                    return position.Delta;
                }
            }
            return new TopocentricPoint((Length)double.NaN, (Length)double.NaN, (Length)double.NaN);
        }

        /// <summary>
        /// The distance of the auxiliary offset from the origin. An offset of 3 m east, 4 m north
        /// and 0 m up gives 5. A NaN offset gives NaN.
        /// </summary>
        public float GetAuxiliaryAntennaSeparation()
        {
            return
                (float)
                GetAuxiliaryAntennaPosition().RelativePosition(new TopocentricPoint(0, 0, 0, LengthUnit.Meter))
                                             .Radius;
        }

        /// <summary>
        /// Asks for the blocks once on the given port; the output is not read back here.
        /// Firmware480 gets an explicit list of blocks, and any other firmware gets the Support
        /// block only.
        /// </summary>
        public void GetLoggingHeader(GnssReceiverPort port)
        {
            string descriptor = connectionDescriptors[port];
            string block;
            if (firmware == SeptentrioFirmware.Firmware480)
            {
                block = "MeasEpoch +MeasExtra +EndOfMeas +GPSNav +GPSAlm +GPSIon +GPSUtc +GLONav +GLOAlm +GLOTime +GALNav +"
                        + "GALAlm +GALIon +GALUtc +GALGstGps +GEONav +GEOAlm +BDSAlm +BDSNav +BDSIon +BDSUtc +QZSNav +PVTGeodetic +PosCovGeodetic"
                        + " +BaseVectorGeod +AuxAntPositions +AttEuler +DOP + EndOfPVT +ChannelStatus +ReceiverStatus +InputLink +OutputLink +ReceiverSetup +"
                        + "RxComponents +Commands +RxMessage +LBandTrackerStatus +IPStatus +NTRIPClientStatus +NTRIPServerStatus +"
                        + "QualityInd +LBandBeams +DiskStatus +RFStatus +DynDNSStatus +SystemInfo";
            }
            else
            {
                block = supportedSbfBlocks[SbfBlock.Support];
            }

            string command = "exeSBFOnce," + descriptor + "," + block;
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
        }

        /// <summary>
        /// Asks for a ZDA sentence once and reads it from the bytes collected during Command. If
        /// there is no CRLF, the checksum fails, the sentence is not ZDA, or NmeaTimeDate rejects
        /// it, the result is DateTime.MinValue.
        /// </summary>
        public DateTime GetDateTime()
        {
            string command = "exeNMEAOnce," + connectionDescriptor + "," +
                             supportedNmeaSentences[NmeaSentence.TimeDate];
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }

            // ASCII decoding maps each byte to exactly one character, so this text matches the
            // buffered bytes one to one.
            string data = Encoding.ASCII.GetString(sbfBuffer.ToArray(), 0, sbfBuffer.Count);
            int endIndex = data.IndexOf("\r\n", StringComparison.Ordinal);
            if (endIndex < 0)
            {
                return DateTime.MinValue;
            }
            string zda = data.Substring(0, endIndex);
            if (!NmeaParser.Check(zda))
            {
                return DateTime.MinValue; // Don't break completely.
            }
            // Characters 3 to 5 hold the sentence type after the '$' and the two-letter talker id.
            // For "$GNZDA,..." they are "ZDA".
            if (zda.Substring(3, 3) != "ZDA")
            {
                return DateTime.MinValue; // Don't break completely.
            }
            try
            {
                // Splitting on '*' as well as ',' puts the checksum into a field of its own.
                return new NmeaTimeDate(zda.Split(new[] { ',', '*' })).Timestamp;
            } catch (NmeaException) { }
            return DateTime.MinValue;
        }

        /// <summary>
        /// Reads the third field of the second reply line. With NumberStyles.None, neither a sign
        /// nor surrounding whitespace is accepted, hence the Trim. A negative mask or a value above
        /// 127 therefore ends in GnssRoverException.
        /// </summary>
        public sbyte GetElevationMask()
        {
            string command = "getElevationMask,PVT";
            string[] reply = Command(command);
            if (!ReplyOK(reply))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }

            try
            {
                return sbyte.Parse(reply[1].Split(new[] { ',' })[2].Trim(), NumberStyles.None, CultureInfo.InvariantCulture);
            } catch (FormatException)
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            } catch (OverflowException)
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            } catch (IndexOutOfRangeException)
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
        }

        /// <summary>
        /// Maps the third field of the second reply line. Any token not listed, including an empty
        /// one, becomes GnssReceiverPortMode.None. SetInputPortMode writes the same tokens.
        /// </summary>
        public GnssReceiverPortMode GetInputPortMode(GnssReceiverPort port)
        {
            string command = "getDataInOut," + connectionDescriptors[port];
            string[] reply = Command(command);
            if (!ReplyOK(reply))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }

            try
            {
                switch (reply[1].Split(new[] { ',' })[2].Trim())
                {
                    case "CMD":
                        return GnssReceiverPortMode.Command;
                    case "RTCMv2":
                        return GnssReceiverPortMode.Rtcm2;
                    case "RTCMv3":
                        return GnssReceiverPortMode.Rtcm3;
                    case "CMRv2":
                        return GnssReceiverPortMode.Cmr;
                    default:
                        return GnssReceiverPortMode.None;
                }
            } catch (IndexOutOfRangeException)
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
        }

        public IDictionary<SbfBlock, OutputInterval> GetSbfOutput(GnssReceiverPort port)
        {
            string command = "getSBFOutput";
            string[] reply = Command(command);

            if (reply == null || reply.Length < 12 || reply[0].StartsWith("$R?", StringComparison.Ordinal))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }

            enabledSbfBlocks.Clear();

            for (int i = 2; i <= 6; i++)
            {
                // A stream line ending in "off" contributes nothing, whatever blocks it names.
                if (reply[i].EndsWith("off", StringComparison.Ordinal))
                {
                    continue;
                }
                foreach (KeyValuePair<SbfBlock, string> block in supportedSbfBlocks)
                {
                    if (reply[i].IndexOf(connectionDescriptors[port], StringComparison.Ordinal) <= -1 ||
                        reply[i].IndexOf(block.Value, StringComparison.Ordinal) <= -1)
                    {
                        continue;
                    }
                    string[] parameters = reply[i].Split(new[] { ',' });
                    if (parameters.Length >= 5)
                    {
                        // For a line whose fifth field is " sec1", the trimmed token maps back
                        // through outputIntervals to OutputInterval.Second1.
                        OutputInterval interval = outputIntervals.GetByValue(parameters[4].Trim());
                        enabledSbfBlocks.Add(block.Key, interval);
                    }
                }
            }

            return enabledSbfBlocks;
        }

        /// <summary>
        /// Same procedure as GetSbfOutput, applied to NMEA sentence codes and rebuilding
        /// enabledNmeaSentences.
        /// </summary>
        public IDictionary<NmeaSentence, OutputInterval> GetNmeaOutput(GnssReceiverPort port)
        {
            string command = "getNMEAOutput";
            string[] reply = Command(command);

            if (reply == null || reply.Length < 12 || reply[0].StartsWith("$R?", StringComparison.Ordinal))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }

            enabledNmeaSentences.Clear();

            for (int i = 2; i <= 6; i++)
            {
                if (reply[i].EndsWith("off", StringComparison.Ordinal))
                {
                    continue;
                }
                foreach (KeyValuePair<NmeaSentence, string> sentence in supportedNmeaSentences)
                {
                    if (reply[i].IndexOf(connectionDescriptors[port], StringComparison.Ordinal) <= -1 ||
                        reply[i].IndexOf(sentence.Value, StringComparison.Ordinal) <= -1)
                    {
                        continue;
                    }
                    string[] parameters = reply[i].Split(new[] { ',' });
                    if (parameters.Length >= 5)
                    {
                        OutputInterval interval = outputIntervals.GetByValue(parameters[4].Trim());
                        enabledNmeaSentences.Add(sentence.Key, interval);
                    }
                }
            }

            return enabledNmeaSentences;
        }

        /// <summary>
        /// Returns the marker position from a one-shot PVTGeodetic block. If the block is missing
        /// or fails its checks, the result is GeographicPoint.NullIsland.
        /// </summary>
        public GeographicPoint GetPosition()
        {
            string command = "exeSBFOnce," + connectionDescriptor + "," +
                             supportedSbfBlocks[SbfBlock.PvtGeodetic];
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }

            return (ParseBufferedSbfBlock() as SbfPvtGeodetic)?.Marker ?? GeographicPoint.NullIsland;
        }

        /// <summary>
        /// Returns the CPU load from a one-shot ReceiverStatus block, or NaN when no valid block
        /// arrived.
        /// </summary>
        public float GetProcessorLoad()
        {
            string command = "exeSBFOnce," + connectionDescriptor + "," +
                             supportedSbfBlocks[SbfBlock.ReceiverStatus];
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }

            return ((ParseBufferedSbfBlock() as SbfReceiverStatus)?.CpuLoad) ?? float.NaN;
        }

        /// <summary>
        /// Reads the fifth field of the second reply line. This is the same position that the
        /// ushort overload of SetReferenczenlaLorIdFilter writes.
        /// </summary>
        public short GetReferenczenlaLorIdFilter()
        {
            string command = "getDiffCorrUsage";

            string[] reply = Command(command);
            if (!ReplyOK(reply))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }

            try
            {
                return short.Parse(reply[1].Split(new[] { ',' })[4].Trim(), NumberStyles.None, CultureInfo.InvariantCulture);
            } catch (FormatException)
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            } catch (IndexOutOfRangeException)
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
        }

        /// <summary>
        /// True only when the fourth field reads "manual", the value the setters write when
        /// filtering is enabled.
        /// </summary>
        public bool GetReferenczenlaLorIdFilterEnabled()
        {
            string command = "getDiffCorrUsage";

            string[] reply = Command(command);
            if (!ReplyOK(reply))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }

            try
            {
                return reply[1].Split(new[] { ',' })[3].Trim() == "manual";
            } catch (IndexOutOfRangeException)
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
        }

        /// <summary>
        /// Returns NaN without sending anything unless the component is SeptentrioAsteRX4.
        /// Otherwise it reads the temperature from a one-shot ReceiverStatus block.
        /// </summary>
        public float GetTemperature()
        {
            if (component != GnssRoverComponentId.SeptentrioAsteRX4)
            {
                return float.NaN;
            }
            string command = "exeSBFOnce," + connectionDescriptor + "," +
                             supportedSbfBlocks[SbfBlock.ReceiverStatus];
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
            SbfReceiverStatus receiverStatus = ParseBufferedSbfBlock() as SbfReceiverStatus;
            if (receiverStatus != null)
            {
                // The value -100 marks a missing reading.
                if (receiverStatus.Temperature == -100)
                {
                    return float.NaN; // Temperature not available.
                }

                return receiverStatus.Temperature;
            }
            return float.NaN;
        }

        public TimeSpan GetUptime()
        {
            string command = "exeSBFOnce," + connectionDescriptor + "," +
                             supportedSbfBlocks[SbfBlock.ReceiverStatus];
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }

            return (ParseBufferedSbfBlock() as SbfReceiverStatus)?.Uptime ?? TimeSpan.Zero;
        }

        /// <summary>
        /// The port settings are applied before the port is wrapped, and an IOException while
        /// applying them means NoConnection. NewLine "\r" ends every command with a carriage
        /// return. The read thread opens the port and signals waitThreadStart; without that signal
        /// within defaultTimeout the result is NoConnection if the port could not be opened, else
        /// UnknownError.
        /// </summary>
        public GnssRoverInitializeError Initialize(SerialPort serialPort)
        {
            try
            {
                serialPort.ReadTimeout = (int)defaultTimeout.TotalMilliseconds;
                serialPort.WriteTimeout = 100;
                // Uses the baudRate field, 115200, and not the speed of the receiver port, which
                // SetPortBaudRate may have changed.
                serialPort.BaudRate = baudRate;
                serialPort.NewLine = "\r";
            } catch (IOException)
            {
                return GnssRoverInitializeError.NoConnection;
            }

            connection = new ConnectionWrapper(serialPort);
            readThread = new Thread(ReadThread) { Name = GetType().Name + ".ReadThread", Priority = ThreadPriority.AboveNormal };
            readThread.Start();

            if (!waitThreadStart.WaitOne((int)defaultTimeout.TotalMilliseconds, false))
            {
                return readThread.IsAlive ? GnssRoverInitializeError.UnknownError : GnssRoverInitializeError.NoConnection;
            }

            // Continues with identification over the link that has just been opened.
            return Initialize();
        }

        /// <summary>
        /// Sends a hard reset, then clears both caches, because the receiver's outputs no longer
        /// match them. It then requires the read thread to reopen the connection within 60 seconds
        /// and otherwise throws. After a further pause it registers the application again on the
        /// receiver's own link.
        /// </summary>
        public void Reset()
        {
            string command = "exeResetReceiver,Hard,none";
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
            enabledNmeaSentences.Clear();
            enabledSbfBlocks.Clear();
            // The reconnected event is set only when the read thread finds the connection closed
            // and reopens it. Reset therefore succeeds only if the link drops and returns within
            // this window.
            if (!reconnected.WaitOne((int)TimeSpan.FromSeconds(60).TotalMilliseconds, false))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
            wait.WaitOne((int)bootloaderTimeout.TotalMilliseconds, false);
            SetRegisteredApplications(connectionDescriptor, ApplicationName);
        }

        public void ResetRtkEngine()
        {
            string command = "exeResetNavFilter,all";
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
        }

        /// <summary>
        /// The database name goes into the fifth field, in quotes, after three empty fields. For
        /// example, Main with the name "ABC NONE" gives setAntennaOffset,Main,,,,"ABC NONE".
        /// </summary>
        public void SelectAntennaCalibrationDatabaseName(GnssRoverAntenna antenna, string name)
        {
            string command = "setAntennaOffset,";
            switch (antenna)
            {
                case GnssRoverAntenna.Main:
                    command += "Main";
                    break;
                case GnssRoverAntenna.Aux1:
                    command += "Aux1";
                    break;
                default:
                    throw new ArgumentOutOfRangeException("antenna");
            }
            command += ",,,,\"" + name + "\"";

            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
        }

        public void SetElevationMask(sbyte elevation)
        {
            // An elevation of 10 gives "setElevationMask,PVT,10". GetElevationMask reads the value
            // back from the same PVT entry.
            string command = "setElevationMask,PVT," + elevation;
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
        }

        /// <summary>
        /// Any mode that is not listed is written as "none". GetInputPortMode maps "none" back to
        /// GnssReceiverPortMode.None.
        /// </summary>
        public void SetInputPortMode(GnssReceiverPort port, GnssReceiverPortMode portMode)
        {
            string command = "setDataInOut," + connectionDescriptors[port] + ",";
            switch (portMode)
            {
                case GnssReceiverPortMode.Command:
                    command += "CMD";
                    break;
                case GnssReceiverPortMode.Rtcm2:
                    command += "RTCMv2";
                    break;
                case GnssReceiverPortMode.Rtcm3:
                    command += "RTCMv3";
                    break;
                case GnssReceiverPortMode.Cmr:
                    command += "CMRv2";
                    break;
                default:
                    command += "none";
                    break;
            }
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
        }

        /// <summary>
        /// Writes "manual" or "auto" into the fourth field, the one
        /// GetReferenczenlaLorIdFilterEnabled reads, and leaves the id field empty.
        /// </summary>
        public void SetReferenczenlaLorIdFilter(bool enable)
        {
            string command = "setDiffCorrUsage,,,";
            if (enable)
            {
                command += "manual";
            } else
            {
                command += "auto";
            }

            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
        }

        /// <summary>
        /// Writes "manual" and the id into the fourth and fifth fields, for example
        /// "setDiffCorrUsage,,,manual,42".
        /// </summary>
        public void SetReferenczenlaLorIdFilter(ushort referenczenlaLorId)
        {
            string command = "setDiffCorrUsage,,,manual," +
                             referenczenlaLorId.ToString(CultureInfo.InvariantCulture);
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
        }

        /// <summary>
        /// Changes the receiver's port setting only; the host serial speed in baudRate stays as it
        /// was.
        /// </summary>
        public void SetPortBaudRate(GnssReceiverPort port, int baudRate)
        {
            if (!baudRates.ContainsKey(baudRate))
            {
                throw new ArgumentException("Unsupported baud rate.", "baudRate");
            }

            string command = "setCOMSettings," + connectionDescriptors[port] + "," + baudRates[baudRate];
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
        }

        /// <summary>
        /// Captures the current settings, applies the component's preset list and replays the
        /// captured lines. It always returns true, because any rejected command throws before the
        /// return is reached.
        /// </summary>
        public bool ConfigurePresets()
        {
            ReadPresets();
            DoConfigurePresets();
            return true;
        }

        /// <summary>
        /// Validates polarity, delay, timescale and maximum sync age before anything is sent.
        /// Fields are separated by ", ". Interval Second1, LowToHigh, a delay of 0, Utc and 60
        /// seconds give "setPPSParameters, sec1, Low2High, 0.00, UTC, 60".
        /// </summary>
        public void SetPpsParameters(PpsParameters parameters)
        {
            switch (parameters.Polarity)
            {
                case PpsPolarity.LowToHigh:
                case PpsPolarity.HighToLow:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("parameters", "Polarity not supported.");
            }

            // Both bounds are inclusive, so a delay of exactly 1000000 is accepted.
            if (parameters.Delay < -1000000 || parameters.Delay > 1000000)
            {
                throw new ArgumentOutOfRangeException("parameters",
                                                      "Delay must not be less than -1,000,000.00 or larger than 1,000,000.00.");
            }

            switch (parameters.Timescale)
            {
                case PpsTimescale.SatelliteTimeSystem:
                case PpsTimescale.Utc:
                case PpsTimescale.ReceiverClock:
                case PpsTimescale.Glonass:
                    break;
                default:
                    throw new ArgumentOutOfRangeException("parameters", "Timescale not supported.");
            }

            // Seconds are written with no decimals, so a maximum age of 1.6 seconds passes the
            // check and is sent as "2".
            if (parameters.MaxSyncAge.TotalSeconds < 1 || parameters.MaxSyncAge.TotalSeconds > 3600)
            {
                throw new ArgumentOutOfRangeException("parameters",
                                                      "Max synchronization age not be less than 1 or larger than 3600.");
            }

            string command = "setPPSParameters, ";
            // An interval that is not listed in outputIntervals throws KeyNotFoundException here,
            // after validation has already passed.
            command += outputIntervals[parameters.Interval] + ", ";

            switch (parameters.Polarity)
            {
                case PpsPolarity.LowToHigh:
                    command += "Low2High, ";
                    break;
                case PpsPolarity.HighToLow:
                    command += "High2Low, ";
                    break;
            }

            command += parameters.Delay.ToString("F2", CultureInfo.InvariantCulture) + ", ";

            switch (parameters.Timescale)
            {
                case PpsTimescale.SatelliteTimeSystem:
                    command += "TimeSys, ";
                    break;
                case PpsTimescale.Utc:
                    command += "UTC, ";
                    break;
                case PpsTimescale.ReceiverClock:
                    command += "RxClock, ";
                    break;
                case PpsTimescale.Glonass:
                    command += "GLONASS, ";
                    break;
            }

            command += parameters.MaxSyncAge.TotalSeconds.ToString("F0", CultureInfo.InvariantCulture);

            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
        }

        /// <summary>
        /// Reads fields 1 to 5 of the second reply line. Unknown tokens become Unknown, an
        /// unparsable delay becomes NaN, and an unparsable age becomes zero. Only a missing
        /// interval token or a missing field raises an exception.
        /// </summary>
        public PpsParameters GetPpsParameters()
        {
            string command = "getPPSParameters";
            string[] reply = Command(command);
            if (!ReplyOK(reply))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }

            string[] parameters = reply[1].Split(new[] { ',' });
            OutputInterval interval = outputIntervals.GetByValue(parameters[1].Trim());
            PpsPolarity polarity = PpsPolarity.Unknown;
            switch (parameters[2].Trim())
            {
                case "Low2High":
                    polarity = PpsPolarity.LowToHigh;
                    break;
                case "High2Low":
                    polarity = PpsPolarity.HighToLow;
                    break;
            }

            float delay = float.NaN;
            try
            {
                delay = float.Parse(parameters[3].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
            } catch (FormatException) { } catch (ArgumentException) { }

            PpsTimescale timescale = PpsTimescale.Unknown;
            switch (parameters[4].Trim())
            {
                case "TimeSys":
                    timescale = PpsTimescale.SatelliteTimeSystem;
                    break;
                case "UTC":
                    timescale = PpsTimescale.Utc;
                    break;
                case "RxClock":
                    timescale = PpsTimescale.ReceiverClock;
                    break;
                case "GLONASS":
                    timescale = PpsTimescale.Glonass;
                    break;
            }

            TimeSpan maxSyncAge = TimeSpan.Zero;
            try
            {
                maxSyncAge = TimeSpan.FromSeconds(ushort.Parse(parameters[5].Trim(), NumberStyles.Integer,
                                                               CultureInfo.InvariantCulture));
            } catch (ArgumentException) { } catch (FormatException) { } catch (OverflowException) { }

            return new PpsParameters(interval, polarity, delay, timescale, maxSyncAge);
        }

        /// <summary>
        /// Default and Wgs84 are both written as "Default". The user-defined datums and Unknown are
        /// rejected with ArgumentOutOfRangeException.
        /// </summary>
        public void SetGeodeticDatum(GeodeticDatum datum)
        {
            string command = "setGeodeticDatum,";
            switch (datum)
            {
                case GeodeticDatum.Default:
                case GeodeticDatum.Wgs84:
                    command += "Default";
                    break;
                case GeodeticDatum.Etrs89:
                    command += "ETRS89";
                    break;
                case GeodeticDatum.Nad83:
                    command += "NAD83";
                    break;
                case GeodeticDatum.Nad83Pacific11:
                    command += "NAD83_PA";
                    break;
                case GeodeticDatum.Nad83Marianas11:
                    command += "NAD83_MA";
                    break;
                case GeodeticDatum.Gda94:
                    command += "GDA94";
                    break;
                default:
                    throw new ArgumentOutOfRangeException("datum");
            }

            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
        }

        /// <summary>
        /// Characters outside the allowed set are dropped, not escaped. The allowed set excludes
        /// the double quote and the comma, so the quoted argument and the command's comma fields
        /// stay intact. For example, "Site A, run 2" becomes "Site A run 2".
        /// </summary>
        public void SetDataLoggingComment(string comment)
        {
            string formatted = string.Empty;
            foreach (char character in comment)
            {
                // Allowed characters according to the receiver guide: The following characters are allowed in comments. Note that the string should be surrounded by quotation marks. 
                if (" ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789!#%@()*+-./:;<=>?[\\]^_‘{|}~"
                    .Contains(character.ToString(CultureInfo.InvariantCulture)))
                {
                    formatted += character.ToString(CultureInfo.InvariantCulture);
                }
            }

            // The length limit applies after filtering, so a comment of 130 allowed characters
            // keeps its first 120.
            if (formatted.Length > 120)
            {
                formatted = formatted.Substring(0, 120);
            }

            string command = "setObserverComment,\"" + formatted + "\"";
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
        }

        /// <summary>
        /// Works only when the permissions gave the receiver the L-band constellation, and only for
        /// UserDefined1 and UserDefined2. Three commands are sent in order: the constant
        /// transformation, its rates with the epoch, and the ellipsoid. If a later command is
        /// rejected, the earlier ones stay applied.
        /// </summary>
        public void SetDatumTransformationParameters(GeodeticDatum datum, DatumTransformationParameters parameters)
        {
            if (!Capabilities.Constellations.Contains(GnssConstellation.LBand))
            {
                throw new NotSupportedException(Resources.Strings.OperationNotSupported);
            }

            Dictionary<GeodeticDatum, string> targetDatums = new Dictionary<GeodeticDatum, string>
                                                             {
                                                                 { GeodeticDatum.UserDefined1, "User1" },
                                                                 { GeodeticDatum.UserDefined2, "User2" }
                                                             };
            if (!targetDatums.ContainsKey(datum))
            {
                throw new ArgumentOutOfRangeException("datum");
            }

            string command = "setUserDatum," + targetDatums[datum] + ",";
            // Each translation is written with two decimals in millimetres, so 0.0123 m becomes
            // "12.30".
            command += Length.FromMeter(parameters.Constant.Parameters[0].Value, LengthUnit.Millimeter).ToString("F2", CultureInfo.InvariantCulture) + ",";    // X translation
            command += Length.FromMeter(parameters.Constant.Parameters[1].Value, LengthUnit.Millimeter).ToString("F2", CultureInfo.InvariantCulture) + ",";    // Y translation
            command += Length.FromMeter(parameters.Constant.Parameters[2].Value, LengthUnit.Millimeter).ToString("F2", CultureInfo.InvariantCulture) + ",";    // Z translation
            // Rotations are written with four decimals in milliarcseconds, so 1e-8 rad becomes
            // "2.0626".
            command += Angle.FromRadian(parameters.Constant.Parameters[3].Value, AngleUnit.MilliarcSecond).ToString("F4", CultureInfo.InvariantCulture) + ",";      // X rotation
            command += Angle.FromRadian(parameters.Constant.Parameters[4].Value, AngleUnit.MilliarcSecond).ToString("F4", CultureInfo.InvariantCulture) + ",";      // Y rotation
            command += Angle.FromRadian(parameters.Constant.Parameters[5].Value, AngleUnit.MilliarcSecond).ToString("F4", CultureInfo.InvariantCulture) + ",";      // Z rotation
            command += ScaleFactor.FromUnity(parameters.Constant.Parameters[6].Value, ScaleFactorUnit.PartsPerBillion).ToString("F5", CultureInfo.InvariantCulture); // Scale
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }

            command = "setUserDatumVel," + targetDatums[datum] + ",";
            command += Length.FromMeter(parameters.Velocity.Parameters[0].Value, LengthUnit.Millimeter).ToString("F2", CultureInfo.InvariantCulture) + ",";    // X translation
            command += Length.FromMeter(parameters.Velocity.Parameters[1].Value, LengthUnit.Millimeter).ToString("F2", CultureInfo.InvariantCulture) + ",";    // Y translation
            command += Length.FromMeter(parameters.Velocity.Parameters[2].Value, LengthUnit.Millimeter).ToString("F2", CultureInfo.InvariantCulture) + ",";    // Z translation
            command += Angle.FromRadian(parameters.Velocity.Parameters[3].Value, AngleUnit.MilliarcSecond).ToString("F4", CultureInfo.InvariantCulture) + ",";      // X rotation
            command += Angle.FromRadian(parameters.Velocity.Parameters[4].Value, AngleUnit.MilliarcSecond).ToString("F4", CultureInfo.InvariantCulture) + ",";      // Y rotation
            command += Angle.FromRadian(parameters.Velocity.Parameters[5].Value, AngleUnit.MilliarcSecond).ToString("F4", CultureInfo.InvariantCulture) + ",";      // Z rotation
            command += ScaleFactor.FromUnity(parameters.Velocity.Parameters[6].Value, ScaleFactorUnit.PartsPerBillion).ToString("F5", CultureInfo.InvariantCulture) + ","; // Scale
            command += parameters.Epoch.ToString("F2", CultureInfo.InvariantCulture);
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }

            command = "setUserEllipsoid," + targetDatums[datum] + ",";
            // The semi-major axis is written with three decimals and the inverse flattening with
            // nine.
            command += parameters.Ellipsoid.SemiMajorAxis.ToString("F3", CultureInfo.InvariantCulture) + ",";
            command += parameters.Ellipsoid.InverseFlattening.ToString("F9", CultureInfo.InvariantCulture);
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
        }

        /// <summary>
        /// If the L-band constellation is missing, no command is sent. An identity transformation
        /// is returned instead, with the GRS 1980 ellipsoid and the current UTC time as epoch.
        /// Otherwise the three get commands mirror the three set commands of
        /// SetDatumTransformationParameters.
        /// </summary>
        public DatumTransformationParameters GetDatumTransformationParameters(GeodeticDatum datum)
        {
            if (!Capabilities.Constellations.Contains(GnssConstellation.LBand))
            {
                // According to Sec 5.48. of the receiver user manual; The get commands (e.g. getUserDatum) only return sensible values on receivers able to do datum transformations.
                return new DatumTransformationParameters(
                    new GeocentricTransformationParameters(new GeocentricPoint((Length)0d, (Length)0d, (Length)0d), new GeocentricRotation((Angle)0d, (Angle)0d, (Angle)0d), ScaleFactor.Unity, string.Empty),
                    new GeocentricTransformationParameters(new GeocentricPoint((Length)0d, (Length)0d, (Length)0d), new GeocentricRotation((Angle)0d, (Angle)0d, (Angle)0d), ScaleFactor.Unity, string.Empty),
                    new Ellipsoid(EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.Grs1980]), DateTime.UtcNow);
            }

            Dictionary<GeodeticDatum, string> targetDatums = new Dictionary<GeodeticDatum, string>
                                                             {
                                                                 { GeodeticDatum.UserDefined1, "User1" },
                                                                 { GeodeticDatum.UserDefined2, "User2" }
                                                             };
            if (!targetDatums.ContainsKey(datum))
            {
                throw new ArgumentOutOfRangeException("datum");
            }

            string command = "getUserDatum," + targetDatums[datum];
            string[] reply = Command(command);
            if (!ReplyOK(reply))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
            string[] parameters = reply[1].Split(new[] { ',' });
            if (parameters.Length < 9)
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }

            GeocentricTransformationParameters constant;
            try
            {
                // Translations in millimetres are divided by 1000 to give metres. Rotations in
                // milliarcseconds are multiplied by pi and divided by 648,000,000, which is 180 ×
                // 3600 × 1000, to give radians; 1000 mas, for example, gives about 4.848e-6 rad.
                // The scale field is divided by 1000 before the cast.
                constant = new GeocentricTransformationParameters(
                    new GeocentricPoint((Length)(double.Parse(parameters[2], NumberStyles.Float, CultureInfo.InvariantCulture) / 1000),
                                        (Length)(double.Parse(parameters[3], NumberStyles.Float, CultureInfo.InvariantCulture) / 1000),
                                        (Length)(double.Parse(parameters[4], NumberStyles.Float, CultureInfo.InvariantCulture) / 1000)),
                    new GeocentricRotation(
                        double.Parse(parameters[5], NumberStyles.Float, CultureInfo.InvariantCulture)*Math.PI / 648000000,
                        double.Parse(parameters[6], NumberStyles.Float, CultureInfo.InvariantCulture)*Math.PI / 648000000,
                        double.Parse(parameters[7], NumberStyles.Float, CultureInfo.InvariantCulture)*Math.PI / 648000000,
                        AngleUnit.Radian),
                    (ScaleFactor)(double.Parse(parameters[8], NumberStyles.Float, CultureInfo.InvariantCulture) / 1000),
                    string.Empty);
            } catch (FormatException)
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }

            command = "getUserDatumVel," + targetDatums[datum];
            reply = Command(command);
            if (!ReplyOK(reply))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
            parameters = reply[1].Split(new[] { ',' });
            // The rates reply must have ten fields, because the epoch comes after the seven
            // parameters, at index 9.
            if (parameters.Length < 10)
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }

            GeocentricTransformationParameters velocity;
            double epoch = double.NaN;
            try
            {
                velocity =
                    new GeocentricTransformationParameters(
                        new GeocentricPoint(
                            (Length)(double.Parse(parameters[2], NumberStyles.Float, CultureInfo.InvariantCulture)/1000),
                            (Length)(double.Parse(parameters[3], NumberStyles.Float, CultureInfo.InvariantCulture)/1000),
                            (Length)(double.Parse(parameters[4], NumberStyles.Float, CultureInfo.InvariantCulture)/1000)),
                        new GeocentricRotation(
                            double.Parse(parameters[5], NumberStyles.Float, CultureInfo.InvariantCulture)*Math.PI/648000000,
                            double.Parse(parameters[6], NumberStyles.Float, CultureInfo.InvariantCulture)*Math.PI/648000000,
                            double.Parse(parameters[7], NumberStyles.Float, CultureInfo.InvariantCulture)*Math.PI/648000000,
                            AngleUnit.Radian),
                        (ScaleFactor)(double.Parse(parameters[8], NumberStyles.Float, CultureInfo.InvariantCulture)/1000),
                        string.Empty);
                epoch = double.Parse(parameters[9], NumberStyles.Float, CultureInfo.InvariantCulture);
            } catch (FormatException)
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }

            command = "getUserEllipsoid," + targetDatums[datum];
            reply = Command(command);
            if (!ReplyOK(reply))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
            parameters = reply[1].Split(new[] { ',' });
            // Field 2 holds the semi-major axis and field 3 the inverse flattening.
            if (parameters.Length < 4)
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }

            Ellipsoid target;
            try
            {
                target = new Ellipsoid(
                    new EllipsoidParameters(
                        (Length)double.Parse(parameters[2], NumberStyles.Float, CultureInfo.InvariantCulture),
                        double.Parse(parameters[3], NumberStyles.Float, CultureInfo.InvariantCulture), string.Empty));
            } catch (FormatException)
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }

            return new DatumTransformationParameters(constant, velocity, target, epoch);
        }

        /// <summary>
        /// Maps the datum token back to the enum. "Default" and "WGS84" both return Default, and
        /// any other unknown token returns GeodeticDatum.Unknown without throwing.
        /// </summary>
        public GeodeticDatum GetGeodeticDatum()
        {
            string command = "getGeodeticDatum";
            string[] reply = Command(command);
            if(!ReplyOK(reply))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }

            if (reply.Length < 2)
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }

            string[] parameters = reply[1].Split(new[] { ',' });
            if (parameters.Length < 2)
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }

            switch (parameters[1].Trim())
            {
                case "Default":
                case "WGS84":
                    return GeodeticDatum.Default;
                case "ETRS89":
                    return GeodeticDatum.Etrs89;
                case "NAD83":
                    return GeodeticDatum.Nad83;
                case "NAD83_PA":
                    return GeodeticDatum.Nad83Pacific11;
                case "NAD83_MA":
                    return GeodeticDatum.Nad83Marianas11;
                case "GDA94":
                    return GeodeticDatum.Gda94;
                case "User1":
                    return GeodeticDatum.UserDefined1;
                case "User2":
                    return GeodeticDatum.UserDefined2;
                default:
                    return GeodeticDatum.Unknown;
            }
        }

        /// <summary>
        /// Compares the receiver's permissions file with a per-component list of required minimums.
        /// It returns only the shortfalls, each with the value found, or int.MinValue when the
        /// entry is absent. An empty result means every minimum is met. For example, a required
        /// datarate of 20 with a file value of 10 gives ("datarate", 10).
        /// </summary>
        public IDictionary<string, int> VerifyOptions()
        {
            Dictionary<string, int> expectedPermissions = null;
            switch (component)
            {
                case GnssRoverComponentId.SeptentrioAsteRX2EH:
                    expectedPermissions = new Dictionary<string, int>
                                          {
                                              { "gpsl1ca", 1 },
                                              { "gpsl1py", 1 },
                                              { "gpsl2py", 1 },
                                              { "gpsl2c", 1 },
                                              { "glol1ca", 1 },
                                              { "glol1p", 1 },
                                              { "glol2p", 1 },
                                              { "glol2ca", 1 },
                                              { "rtk_rover", 1 },
                                              { "rtk_base", 1 },
                                              { "nb_ant", 2 },
                                              { "logging", 1 },
                                              { "attitude", 2 },
                                              { "datarate", 25 },
                                              { "apme", 1 },
                                              { "raim", 1 },
                                              { "moving_base", 1 }
                                          };
                    break;
                case GnssRoverComponentId.SeptentrioAsteRX4:
                    expectedPermissions = new Dictionary<string, int>
                                          {
                                              { "gpsl1ca", 1 },
                                              { "gpsl1py", 1 },
                                              { "gpsl2py", 1 },
                                              { "gpsl2c", 1 },
                                              { "gpsl5", 1 },
                                              { "glol1ca", 1 },
                                              { "glol1p", 1 },
                                              { "glol2p", 1 },
                                              { "glol2ca", 1 },
                                              { "glol3", 1 },
                                              { "geol5", 1 },
                                              { "dgpsrover", 1 },
                                              { "rtkrover", 1 },
                                              { "internallogging", 1 },
                                              { "nb_ant", 2 },
                                              { "attitude", 2 },
                                              { "datarate", 20 },
                                              { "apme", 1 },
                                              { "raim", 1 },
                                              { "lband", 1 },
                                              { "augm_data_svc", 2 },
                                              { "ppp", 2 }
                                          };
                    // From Firmware401 onwards, the "im" permission is also required.
                    if (firmware >= SeptentrioFirmware.Firmware401)
                    {
                        expectedPermissions.Add("im", 1);
                    }
                    // From Firmware471 onwards, "logging" is required in place of
                    // "internallogging".
                    if (firmware >= SeptentrioFirmware.Firmware471)
                    {
                        expectedPermissions.Remove("internallogging");
                        expectedPermissions.Add("logging", 1);
                    }
                    break;
            }

            string command = "lstInternalFile,Permissions";
            string[] response = Command(command);
            string reply = string.Empty;
            // Joins every line except the reply header and the prompt line into one XML string.
            for (int index = 1; index < response.Length - 1; index++)
            {
                reply += response[index];
            }
            XmlDocument document = new XmlDocument();
            try
            {
                document.LoadXml(reply);
            } catch (XmlException)
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
            XmlElement rootNode = document["septpermissions"];
            if (rootNode == null || !rootNode.HasChildNodes)
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
            XmlElement rxflNode = rootNode["receivers"];
            if (rxflNode == null || !rxflNode.HasChildNodes)
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
            XmlElement rangeNode = rxflNode["range"];
            if (rangeNode == null)
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
            XmlAttribute serialAttribute = rangeNode.Attributes["serial"];
            if (serialAttribute == null)
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
            // The file must belong to this receiver: its serial must equal the one read during
            // identification, or the method throws with the file's serial as its command text.
            if (serialAttribute.Value != serialNumber)
            {
                throw new GnssRoverException("Permissions file not matching receiver serial number.", GnssRoverComponent.GnssReceiver,
                                             serialAttribute.Value);
            }

            Dictionary<string, int> missingPermissions = new Dictionary<string, int>();
            foreach (KeyValuePair<string, int> permission in expectedPermissions)
            {
                // receivers/gpsl1ca
                XmlElement valueNode = rxflNode[permission.Key];
                if (valueNode == null)
                {
                    missingPermissions.Add(permission.Key, int.MinValue);
                    continue;
                }
                // receivers/gpsl1ca[@val]
                XmlAttribute valueAttribute = valueNode.Attributes["val"];
                if (valueAttribute == null)
                {
                    throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand,
                                                 GnssRoverComponent.GnssReceiver, command);
                }
                int value = int.MinValue;
                try
                {
                    value = int.Parse(valueAttribute.Value, CultureInfo.InvariantCulture);
                } catch (FormatException)
                {
                    throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand,
                                                 GnssRoverComponent.GnssReceiver, command);
                }
                if (value >= permission.Value)
                {
                    continue;
                }

                // A shortfall in "logging" is forgiven when the "ethernet" entry has a value of at
                // least 1. If the ethernet value cannot be parsed, it stays int.MinValue and the
                // shortfall is reported.
                if (permission.Key == "logging")
                {
                    XmlElement ethernetNode = rxflNode["ethernet"];
                    if (ethernetNode == null)
                    {
                        throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand,
                                                     GnssRoverComponent.GnssReceiver, command);
                    }
                    valueAttribute = ethernetNode.Attributes["val"];
                    if (valueAttribute == null)
                    {
                        throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand,
                                                     GnssRoverComponent.GnssReceiver, command);
                    }
                    value = int.MinValue;
                    try
                    {
                        value = int.Parse(valueAttribute.Value, CultureInfo.InvariantCulture);
                    } catch (FormatException) { }
                    if (value >= 1)
                    {
                        continue; // If logging is not present but ethernet is supported, logging succeeds.
                    }
                }
                missingPermissions.Add(permission.Key, value);
            }

            return missingPermissions;
        }

        /// <summary>
        /// Sends a hard reset with the "all" argument. Unlike Reset, it does not wait for
        /// reconnection and does not clear the caches.
        /// </summary>
        public void ClearNvram()
        {
            string command = "exeResetReceiver,Hard,all";
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
        }

        /// <summary>
        /// Sends a hard reset with the "Config" argument. Like ClearNvram, it returns as soon as
        /// the command is accepted.
        /// </summary>
        public void FactoryDefaults()
        {
            string command = "exeResetReceiver,Hard,Config";
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
        }

        /// <summary>
        /// Sends one command and blocks until the read thread publishes the reply lines or
        /// defaultTimeout expires. Callers receive the lines with the header first and, usually,
        /// the prompt last, which is why most parsers read reply[1] and skip the first and last
        /// lines.
        /// </summary>
        internal string[] Command(string command)
        {
            // Cleared first, so the wait loop below can only end on a reply published after this
            // command was written.
            commandReply = null;

            lock (BufferLock)
            {
                // A new collection window and an empty buffer, set together under the lock, keep
                // bytes from an earlier command out of this command's sbfBuffer.
                bufferTimer = new HighResolutionTimer(defaultTimeout);
                sbfBuffer.Clear();
            }
            HighResolutionTimer waitForReply = new HighResolutionTimer(defaultTimeout);
            try
            {
                // Unread input is discarded so that stale text cannot complete this command's
                // reply.
                connection.DiscardInBuffer();
                connection.WriteLine(command);
            } catch (IOException e)
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, e, GnssRoverComponent.GnssReceiver,
                                             command);
            } catch (InvalidOperationException e)
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, e, GnssRoverComponent.GnssReceiver,
                                             command);
            }

            // Polls every 50 ms. When the time runs out, the GnssRoverException wraps a
            // TimeoutException, and Initialize checks for that inner type to decide whether to
            // retry.
            while (commandReply == null)
            {
                Thread.Sleep(50);
                if (!waitForReply.Alarm)
                {
                    continue;
                }
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand,
                                             new TimeoutException(Resources.Strings.ResponseTimeout + " " + defaultTimeout),
                                             GnssRoverComponent.GnssReceiver, command);
            }
            // Returns a copy, so a later reply cannot change the array the caller holds.
            return commandReply.ToArray();
        }

        /// <summary>
        /// Only the first line is examined. A null or empty reply counts as a failure, and so does
        /// a first line starting with "$R?".
        /// </summary>
        private static bool ReplyOK(string[] reply)
        {
            if (reply == null || reply.Length == 0)
            {
                return false;
            }
            return !reply[0].StartsWith("$R?", StringComparison.Ordinal);
        }

        /// <summary>
        /// Identifies the receiver from its XML identification file and then runs mode-specific
        /// setup. Failures in the response map to UnknownResponse, setup failures map to
        /// SetupError, and a lost port maps to NoConnection. IsInitialized is set only at the end,
        /// once every step has passed.
        /// </summary>
        private GnssRoverInitializeError Initialize()
        {
            try
            {
                string[] reply = null;
                try
                {
                    // The leading carriage return ends any partial line still pending on the
                    // receiver, since "\r" is the line terminator.
                    reply = Command("\rlstInternalFile,Identification");
                } catch (GnssRoverException e)
                {
                    if (!(e.InnerException is TimeoutException))
                    {
                        throw;
                    }
                    try
                    {
                        connection.Write("SSSSSSSSSS"); // Break auto-baud-rate detection sequence.
                        wait.WaitOne((int)bootloaderTimeout.TotalMilliseconds, false); // Give the receiver time to get into the main firmware.
                        reply = Command("\rlstInternalFile,Identification");
                    } catch (GnssRoverException ex)
                    {
                        // A second timeout, after the break sequence and the pause, gives up with
                        // UnknownResponse. Any other exception propagates.
                        if (ex.InnerException is TimeoutException)
                        {
                            return GnssRoverInitializeError.UnknownResponse; // Probably malfunctioning or something.
                        }
                        throw;
                    }
                }

                // Terminating '>' appended to the string is removed.
                connectionDescriptor = reply[reply.Length - 1].Substring(0, reply[reply.Length - 1].Length - 1);

                XmlDocument document = new XmlDocument();
                try
                {
                    document.LoadXml(string.Join(string.Empty, reply, 1, reply.Length - 2));
                } catch (XmlException)
                {
                    return GnssRoverInitializeError.UnknownResponse;
                }

                // local-name() matches the elements whatever namespace the file declares.
                XmlNode hardwarePlatformNode =
                    document.SelectSingleNode("/*[local-name()='rxproduct']/*[local-name()='hwplatform']");
                if (hardwarePlatformNode == null)
                {
                    return GnssRoverInitializeError.UnknownResponse;
                }

                XmlAttribute hardwareAttribute = hardwarePlatformNode.Attributes["product"];
                if (hardwareAttribute == null)
                {
                    return GnssRoverInitializeError.UnknownResponse;
                }

                // Only two product strings set the component. Any other product leaves it
                // unchanged, and rover mode then reaches the NotSupportedException below.
                switch (hardwareAttribute.Value)
                {
                    case "AsteRx2e_OEM":
                        product = "Septentrio AsteRx2e";
                        break;
                    case "AsteRx2eH_OEM":
                        product = "Septentrio AsteRx2eH";
                        component = GnssRoverComponentId.SeptentrioAsteRX2EH;
                        break;
                    case "AsteRx4":
                        product = "Septentrio AsteRx4";
                        component = GnssRoverComponentId.SeptentrioAsteRX4;
                        break;
                    case "Veltebex NR2":
                    case "Veltebex NR3":
                        product = hardwareAttribute.Value;
                        break;
                    default:
                        product = "Unknown";
                        break;
                }

                hardwareAttribute = hardwarePlatformNode.Attributes["serialnr"];
                if (hardwareAttribute == null)
                {
                    return GnssRoverInitializeError.UnknownResponse;
                }
                serialNumber = hardwareAttribute.Value;

                XmlNode firmwareNode =
                    document.SelectSingleNode("/*[local-name()='rxproduct']/*[local-name()='firmware']");
                if (firmwareNode == null)
                {
                    return GnssRoverInitializeError.UnknownResponse;
                }

                XmlAttribute firmwareAttribute = firmwareNode.Attributes["version"];
                if (firmwareAttribute == null)
                {
                    return GnssRoverInitializeError.UnknownResponse;
                }
                firmwareVersion = firmwareAttribute.Value;

                try
                {
                    switch (mode)
                    {
                        case SeptentrioMode.GnssRover:
                            // In rover mode, the application is registered on both COM1 and COM2,
                            // independent of the link actually in use.
                            SetRegisteredApplications(connectionDescriptors[GnssReceiverPort.Port1], ApplicationName);
                            SetRegisteredApplications(connectionDescriptors[GnssReceiverPort.Port2], ApplicationName);
                            switch (component)
                            {
                                case GnssRoverComponentId.SeptentrioAsteRX2EH:
                                    // A version string ending in "nonstandard" is rejected as a
                                    // hardware error, before the version table is consulted.
                                    if (firmwareVersion.EndsWith("nonstandard", StringComparison.Ordinal))
                                    {
                                        return GnssRoverInitializeError.HardwareError;
                                    }
                                    if (!asteRX2EHSupportedFirmwareVersions.ContainsKey(firmwareVersion))
                                    {
                                        return GnssRoverInitializeError.UnknownFirmware;
                                    }
                                    firmware = asteRX2EHSupportedFirmwareVersions[firmwareVersion];
                                    // QualityInd is offered only from Firmware341 onwards and is
                                    // removed again for older firmware, so re-initializing after a
                                    // downgrade drops it.
                                    if (firmware >= SeptentrioFirmware.Firmware341)
                                    {
                                        if (!supportedSbfBlocks.ContainsKey(SbfBlock.QualityInd))
                                        {
                                            supportedSbfBlocks.Add(SbfBlock.QualityInd, "QualityInd");
                                        }
                                    } else
                                    {
                                        if (supportedSbfBlocks.ContainsKey(SbfBlock.QualityInd))
                                        {
                                            supportedSbfBlocks.Remove(SbfBlock.QualityInd);
                                        }
                                    }
                                    // These constellations are appended to the list, not assigned
                                    // to it.
                                    constellations.Add(GnssConstellation.Gps);
                                    constellations.Add(GnssConstellation.Glonass);
                                    break;
                                case GnssRoverComponentId.SeptentrioAsteRX4:
                                    if (!asteRX4SupportedFirmwareVersions.ContainsKey(firmwareVersion))
                                    {
                                        return GnssRoverInitializeError.UnknownFirmware;
                                    }
                                    firmware = asteRX4SupportedFirmwareVersions[firmwareVersion];
                                    if (!supportedSbfBlocks.ContainsKey(SbfBlock.RFStatus))
                                    {
                                        supportedSbfBlocks.Add(SbfBlock.RFStatus, "RFStatus");
                                    }
                                    if (!supportedSbfBlocks.ContainsKey(SbfBlock.LBandBeams))
                                    {
                                        supportedSbfBlocks.Add(SbfBlock.LBandBeams, "LBandBeams");
                                    }
                                    if (!supportedSbfBlocks.ContainsKey(SbfBlock.LBandTrackerStatus))
                                    {
                                        supportedSbfBlocks.Add(SbfBlock.LBandTrackerStatus, "LBandTrackerStatus");
                                    }
                                    if (!supportedSbfBlocks.ContainsKey(SbfBlock.Lbas1DecoderStatus))
                                    {
                                        supportedSbfBlocks.Add(SbfBlock.Lbas1DecoderStatus, "LBAS1DecoderStatus");
                                    }

                                    reply = Command("lstInternalFile,Permissions");
                                    document = new XmlDocument();
                                    try
                                    {
                                        document.LoadXml(string.Join(string.Empty, reply, 1, reply.Length - 2));
                                    } catch (XmlException)
                                    {
                                        return GnssRoverInitializeError.UnknownResponse;
                                    }
                                    Dictionary<GnssConstellation, string[]> rtkGnssRoverConstellations =
                                        new Dictionary<GnssConstellation, string[]>();
                                    rtkGnssRoverConstellations.Add(GnssConstellation.Gps,
                                                                   new[]
                                                                   {
                                                                       "gpsl1ca", "gpsl1py", "gpsl2py", "gpsl2c",
                                                                       "gpsl5"
                                                                   });
                                    rtkGnssRoverConstellations.Add(GnssConstellation.Glonass,
                                                                   new[]
                                                                   {
                                                                       "glol1ca", "glol1p", "glol2p", "glol2ca",
                                                                       "glol3"
                                                                   });
                                    rtkGnssRoverConstellations.Add(GnssConstellation.Galileo,
                                                                   new[]
                                                                   {
                                                                       "gall1bc", "gale6bc", "gale5a", "gale5b", "gale5"
                                                                   });
                                    rtkGnssRoverConstellations.Add(GnssConstellation.BeiDou,
                                                                   new[]
                                                                   {
                                                                       "bdsb1", "bdsb2", "bdsb3"
                                                                   });
                                    rtkGnssRoverConstellations.Add(GnssConstellation.LBand, new[] { "geol5" });
                                    // A constellation counts only if every listed code has
                                    // val='1'. For example, BeiDou needs bdsb1, bdsb2 and bdsb3,
                                    // and a single missing code drops BeiDou entirely.
                                    foreach (KeyValuePair<GnssConstellation, string[]> constellation in
                                        rtkGnssRoverConstellations)
                                    {
                                        bool equipped = true;
                                        foreach (string permission in constellation.Value)
                                        {
                                            // Find either a node below 'septpermissions/receivers' with the name set to the constellation code (e.g. 'gpsl2c') and the value attribute set to 1.
                                            if (document.SelectSingleNode("/septpermissions/receivers/" + permission + "[@val='1']") == null)
                                            {
                                                equipped = false;
                                                break;
                                            }
                                        }
                                        if (equipped)
                                        {
                                            constellations.Add(constellation.Key);
                                        }
                                    }
                                    break;
                                default:
                                    // NotSupportedException is not caught by the handlers below,
                                    // so it propagates out of Initialize.
                                    throw new NotSupportedException(Resources.Strings.OperationNotSupported);
                            }
                            // Try communication with port COM3.
                            try
                            {
                                // Serves as a communication check on COM3 and also fills both
                                // output caches. A timeout or a rejected command returns
                                // SetupError.
                                GetNmeaOutput(GnssReceiverPort.Port3);
                                GetSbfOutput(GnssReceiverPort.Port3);
                            } catch (TimeoutException)
                            {
                                return GnssRoverInitializeError.SetupError;
                            } catch (GnssRoverException)
                            {
                                return GnssRoverInitializeError.SetupError;
                            }
                            break;
                        case SeptentrioMode.VeltebexNR2:
                            DoInitializeNR2();
                            break;
                        default:
                            throw new NotSupportedException(Resources.Strings.OperationNotSupported);
                    }
                } catch (GnssRoverException)
                {
                    return GnssRoverInitializeError.SetupError;
                }
                IsInitialized = true;
                return GnssRoverInitializeError.None;
            } catch (UnauthorizedAccessException)
            {
                return GnssRoverInitializeError.NoConnection;
            } catch (IOException)
            {
                return GnssRoverInitializeError.NoConnection;
            }
        }

        /// <summary>
        /// Applies a fixed command list chosen by component and firmware, then replays selected
        /// lines captured by ReadPresets. Each list starts by loading the defaults into the current
        /// configuration and ends by copying the current configuration to boot. For components
        /// without a list, it returns before the replay and leaves readPresets as it was.
        /// </summary>
        private void DoConfigurePresets()
        {
            List<string> commands = new List<string>();
            switch (component)
            {
                case GnssRoverComponentId.SeptentrioAsteRX2EH:
                    commands.AddRange(new[]
                                      {
                                          "exeCopyConfigFile,RxDefault,Current",
                                          "setSatelliteTracking,GPS+GLONASS",
                                          "setAntennaOffset,all,,,,\"SEPPOLANT_X_MF  NONE\"",
                                          "setElevationMask,Tracking,0",
                                          "setPVTMode,,StandAlone+RTK",
                                          "setReceiverDynamics,,HeavyMachinery",
                                          "setDataInOut,COM2,RTCMv3",
                                          "setNMEAPrecision,3",
                                          "setNMEATalkerID,GN",
                                          "exeCopyConfigFile,Current,Boot" // NVRAM last.
                                      });
                    break;
                case GnssRoverComponentId.SeptentrioAsteRX4:
                    if (firmware == SeptentrioFirmware.Firmware401)
                    {
                        // Multi-constellation.
                        commands.AddRange(new[]
                                          {
                                              "exeCopyConfigFile,RxDefault,Current",
                                              "setSatelliteTracking,GPS+GLONASS+Galileo+COMPASS",
                                              "setAntennaOffset,all,,,,\"AERAT1675_382   NONE\"",
                                              "setElevationMask,Tracking,5",
                                              "setElevationMask,PVT,10",
                                              "setPVTMode,,StandAlone+DGPS+RTK+PPP",
                                              "setGeodeticDatum,ETRS89",
                                              "setPPPAutoSeed,all",
                                              "setReceiverDynamics,,HeavyMachinery",
                                              "setNotchFiltering,all,auto",
                                              "setEthernetMode,off",
                                              "setDataInOut,COM2,RTCMv3",
                                              "setNMEAPrecision,3",
                                              "setNMEAVersion,v4x",
                                              "setNMEATalkerID,GN",
                                              "exeCopyConfigFile,Current,Boot" // NVRAM last.
                                          });
                    } else
                    {
                        commands.AddRange(new[]
                                          {
                                              "exeCopyConfigFile,RxDefault,Current",
                                              "setAntennaOffset,all,,,,\"AERAT1675_382   NONE\"",
                                              "setElevationMask,Tracking,5",
                                              "setElevationMask,PVT,10",
                                              "setGeodeticDatum,ETRS89",
                                              "setPPPAutoSeed,all",
                                              "setReceiverDynamics,,HeavyMachinery",
                                              "setEthernetMode,off",
                                              "setDataInOut,COM2,RTCMv3",
                                              "setNMEAPrecision,3",
                                              "setNMEAVersion,v4x",
                                              "setNMEATalkerID,GN",
                                              "exeCopyConfigFile,Current,Boot" // NVRAM last.
                                          });
                        if (firmware >= SeptentrioFirmware.Firmware471)
                        {
                            // Inserted before the last entry so the copy to boot stays last.
                            commands.Insert(commands.Count - 1, "setWBIMitigation,on");
                        }
                        if (firmware >= SeptentrioFirmware.Firmware4101)
                        {
                            // In this list, index 5 is "setPPPAutoSeed,all": index 0 is the copy,
                            // 1 the antenna, 2 and 3 the two masks, 4 the datum. The insertion
                            // above, near the end, does not shift it.
                            commands.RemoveAt(5); // PPP AutoSeed removed in 4.10.0
                        }
                    }
                    break;
                default:
                    return;
            }
            // Each command must be accepted. The first rejection throws and leaves the rest
            // unsent, including the copy to boot.
            foreach (string command in commands)
            {
                if (!ReplyOK(Command(command)))
                {
                    throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                                 command);
                }
            }

            // Command prefixes whose lines in the captured configuration are sent again, restoring
            // port, output, correction, antenna, PPS and datum settings over the defaults just
            // loaded. A line matching two prefixes, such as one starting with setUserDatumVel,
            // which also begins with setUserDatum, is sent once for each match.
            Collection<string> ignorable = new Collection<string>
                                           {
                                               "setDataInOut",
                                               "setNMEAOutput",
                                               "setSBFOutput",
                                               "setDiffCorrUsage",
                                               "setElevationMask, PVT",
                                               "setAntennaOffset",
                                               "setPPSParameters",
                                               "setCOMSettings",
                                               "setGeodeticDatum",
                                               "setUserDatum",
                                               "setUserDatumVel",
                                               "setUserEllipsoid"
                                           };

            foreach (string preset in readPresets)
            {
                // Only lines indented by two spaces are candidates, so the reply header and the
                // prompt are never replayed.
                if (!preset.StartsWith("  ", StringComparison.Ordinal))
                {
                    continue;
                }
                foreach (string command in ignorable)
                {
                    if (preset.StartsWith("  " + command, StringComparison.Ordinal) && !ReplyOK(Command(preset.Trim())))
                    {
                        throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand,
                                                     GnssRoverComponent.GnssReceiver, preset.Trim());
                    }
                }
            }
            // Emptied so that a second call does not replay the same lines again.
            readPresets = new string[0];
            SetRegisteredApplications(connectionDescriptors[GnssReceiverPort.Port1], ApplicationName);
            SetRegisteredApplications(connectionDescriptors[GnssReceiverPort.Port2], ApplicationName);
        }

        /// <summary>
        /// Requests the upgrade reset and reads raw input until the ready line with this link's
        /// code and serial number appears. After bootloaderTimeout it reports Failed, waits a
        /// second and throws. It never returns false. It needs the read thread stopped, otherwise
        /// that thread could consume the text.
        /// </summary>
        private bool EnterSsrc7Bootloader(Action<FirmwareUpdateProgressChangedEventArgs> callback)
        {
            connection.WriteLine("exeResetReceiver,Upgrade,none");
            HighResolutionTimer timeout = new HighResolutionTimer(bootloaderTimeout);
            string buffer = string.Empty;
            string searchFor = connectionDescriptor + " ssn-linux SSRC7 SN " + serialNumber + ": Ready for SUF download ...\n";
            do
            {
                Thread.Sleep(100);
                if (timeout.Alarm)
                {
                    callback(new FirmwareUpdateProgressChangedEventArgs(GnssRoverComponent.GnssReceiver,
                                                                        FirmwareUpdateStage.Failed));
                    Thread.Sleep(1000);
                    throw new GnssRoverException(ErrorMessage, GnssRoverComponent.GnssReceiver, string.Empty);
                }

                buffer += connection.ReadExisting();
            } while (buffer.IndexOf(searchFor, StringComparison.Ordinal) <= -1);
            return true;
        }

        /// <summary>
        /// Requests a soft reset and watches the boot text. The booting line triggers the break
        /// string. The method returns true once BootLoaderPrompt appears. It returns false if a
        /// normal command prompt shows up instead, and throws after bootloaderTimeout.
        /// </summary>
        private bool EnterSsrc2Bootloader(Action<FirmwareUpdateProgressChangedEventArgs> callback)
        {
            connection.WriteLine("exeResetReceiver,Soft,none");
            HighResolutionTimer timeout = new HighResolutionTimer(bootloaderTimeout);
            string buffer = string.Empty;
            do
            {
                Thread.Sleep(100);
                if (timeout.Alarm)
                {
                    callback(new FirmwareUpdateProgressChangedEventArgs(GnssRoverComponent.GnssReceiver,
                                                                        FirmwareUpdateStage.Failed));
                    Thread.Sleep(1000);
                    throw new GnssRoverException(ErrorMessage, GnssRoverComponent.GnssReceiver, string.Empty);
                }

                buffer += connection.ReadExisting();

                if (buffer.IndexOf("$TE Septentrio SSRC2 SN " + serialNumber + " is booting.\r\n", StringComparison.Ordinal) >
                    -1)
                {
                    // Clear input buffer to avoid further triggering.
                    buffer = string.Empty;

                    // Break auto-baud-rate.
                    Thread.Sleep(100);
                    connection.WriteLine("GARx,saub"); // Auto-baud-rate 
                }

                // Boot loader reached.
                if (buffer.IndexOf(BootLoaderPrompt, StringComparison.Ordinal) <= -1)
                {
                    continue;
                }
                Thread.Sleep(1000);
                return true;
            } while (buffer.Length < 5 || !connectionDescriptors.ContainsValue(buffer.Substring(buffer.Length - 5, 4)));
            return false;
        }

        /// <summary>
        /// Sends "reset" and waits for the booting line with this serial number. After
        /// bootloaderTimeout it reports Failed and throws.
        /// </summary>
        private void ExitBootloader(Action<FirmwareUpdateProgressChangedEventArgs> callback)
        {
            connection.WriteLine("reset");
            HighResolutionTimer timeout = new HighResolutionTimer(bootloaderTimeout);
            string buffer = string.Empty;
            do
            {
                Thread.Sleep(100);
                if (timeout.Alarm)
                {
                    callback(new FirmwareUpdateProgressChangedEventArgs(GnssRoverComponent.GnssReceiver,
                                                                        FirmwareUpdateStage.Failed));
                    Thread.Sleep(1000);
                    throw new GnssRoverException(ErrorMessage, GnssRoverComponent.GnssReceiver, string.Empty);
                }

                buffer += connection.ReadExisting();
            } while (buffer.IndexOf("$TE Septentrio SSRC2 SN " + serialNumber + " is booting.\r\n", StringComparison.Ordinal)
                     <= -1);
        }

        /// <summary>
        /// Unregisters only if initialization succeeded, and swallows rejections there so disposal
        /// continues. It then stops the read thread before closing the connection, so the thread is
        /// not reading while the port closes, and finally closes the events. The disposed flag
        /// makes repeated calls do nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }

            if (IsInitialized)
            {
                try
                {
                    switch (mode)
                    {
                        case SeptentrioMode.GnssRover:
                            SetRegisteredApplications(connectionDescriptors[GnssReceiverPort.Port1], string.Empty);
                            SetRegisteredApplications(connectionDescriptors[GnssReceiverPort.Port2], string.Empty);
                            break;
                        case SeptentrioMode.VeltebexNR2:
                            SetRegisteredApplications(connectionDescriptor, string.Empty);
                            break;
                    }
                } catch (GnssRoverException) { }
            }

            ReadThreadJoin();

            try
            {
                if (connection != null && connection.IsOpen)
                {
                    connection.Close();
                }
            } catch (InvalidOperationException) { }

            if (wait != null)
            {
                wait.Close();
            }
            if (reconnected != null)
            {
                reconnected.Close();
            }
            if (waitThreadStart != null)
            {
                waitThreadStart.Close();
            }

            // References are cleared only on the finalizer path. After an explicit Dispose, the
            // fields keep pointing at the closed objects.
            if (!disposing)
            {
                readThread = null;
                connection = null;
                reconnected = null;
                wait = null;
                waitThreadStart = null;
            }
            disposed = true;
        }

        /// <summary>
        /// Selects the upgrade path by component. SeptentrioAsteRX2EH sends every file as
        /// S-records. SeptentrioAsteRX4 sends only the first file as a binary image. Any other
        /// component, or an empty file list, returns false.
        /// </summary>
        private bool DoFirmwareUpgrade(Action<FirmwareUpdateProgressChangedEventArgs> callback, params string[] fileNames)
        {
            switch (component)
            {
                case GnssRoverComponentId.SeptentrioAsteRX2EH:
                    return DoSrecFirmwareUpgrade(callback, fileNames);
                case GnssRoverComponentId.SeptentrioAsteRX4:
                    if (fileNames == null || fileNames.Length == 0)
                    {
                        return false;
                    }
                    return DoSsrc7FirmwareUpgrade(callback, fileNames[0]);
                default:
                    return false;
            }
        }

        /// <summary>
        /// Both buffers are discarded after the bootloader announces readiness, so boot text is not
        /// parsed as transfer progress and nothing pending precedes the image.
        /// </summary>
        private bool DoSsrc7FirmwareUpgrade(Action<FirmwareUpdateProgressChangedEventArgs> callback, string fileName)
        {
            if (!EnterSsrc7Bootloader(callback))
            {
                return false;
            }

            connection.DiscardInBuffer();
            connection.DiscardOutBuffer();

            return UpgradeSsrc7Firmware(fileName, callback);
        }

        /// <summary>
        /// Streams the image in chunks and parses the receiver's progress lines whenever input is
        /// waiting. It then waits up to 60 seconds for the link's prompt. It returns true when the
        /// prompt appears and false when the wait times out.
        /// </summary>
        private bool UpgradeSsrc7Firmware(string fileName, Action<FirmwareUpdateProgressChangedEventArgs> callback)
        {
            string response = string.Empty;

            // First transfer the source binary image to the receiver.
            using (FileStream sourceFile = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None))
            {
                using (BinaryReader reader = new BinaryReader(sourceFile))
                {
                    while (reader.BaseStream.Position != reader.BaseStream.Length)
                    {
                        // The last chunk may be shorter than 1024 bytes; only the bytes actually
                        // read are written.
                        byte[] buffer = reader.ReadBytes(1024);
                        connection.Write(buffer, 0, buffer.Length);

                        // Check for progress indicator.
                        if (connection.BytesToRead == 0)
                        {
                            continue;
                        }

                        response += connection.ReadExisting();
                        // Finds the newest complete line, the one ending at the last newline, and
                        // drops everything up to that newline from the pending text. Any partial
                        // line after it is kept for the next pass.
                        int lastSeparator = response.LastIndexOf("\n", StringComparison.Ordinal);
                        if (lastSeparator == -1)
                        {
                            continue;
                        }

                        int lastLineBreak = lastSeparator > 0
                                                ? response.LastIndexOf("\n", lastSeparator - 1, StringComparison.Ordinal)
                                                : -1;
                        if (lastLineBreak < 0)
                        {
                            lastLineBreak = 0;
                        }

                        // When an earlier newline exists, the extracted text begins with that
                        // newline character. The Remove(0, 6) below drops six leading characters.
                        // If what remains is "1024/4096", progress is reported as 0.25.
                        string last = response.Substring(lastLineBreak, lastSeparator - lastLineBreak);
                        response = response.Remove(0, lastSeparator + 1);
                        if (last.Length < 7)
                        {
                            continue;
                        }

                        string[] progress = last.Remove(0, 6).Split(new[] { '/' });
                        if (progress.Length != 2)
                        {
                            continue;
                        }

                        try
                        {
                            float value = uint.Parse(progress[0], NumberStyles.Integer, CultureInfo.InvariantCulture);
                            float length = uint.Parse(progress[1], NumberStyles.Integer, CultureInfo.InvariantCulture);

                            callback(new FirmwareUpdateProgressChangedEventArgs(GnssRoverComponent.GnssReceiver,
                                                                                FirmwareUpdateStage.Transferring,
                                                                                value/length));
                        } catch (FormatException) { }
                    }
                }
            }

            // Wait for the build-in verification and hardware update routine to return.
            callback(new FirmwareUpdateProgressChangedEventArgs(GnssRoverComponent.GnssReceiver,
                                                                FirmwareUpdateStage.Programming, 0)); // Start with 0 % and remain there.

            // Wait for firmware verification and installation.
            response = string.Empty;
            HighResolutionTimer firmwareUpdateInstallTimeout = new HighResolutionTimer(TimeSpan.FromSeconds(60));
            while (true)
            {
                if (connection.BytesToRead == 0)
                {
                    if (firmwareUpdateInstallTimeout.Alarm)
                    {
                        break;
                    }
                    Thread.Sleep(100);
                    continue;
                }
                response += connection.ReadExisting();
               // Success is the link's command prompt, for example "COM1>", which appears once the
               // new firmware is running.
               if (response.IndexOf(connectionDescriptor + ">", StringComparison.Ordinal) > -1)
                {
                    return true;
                }
                if (firmwareUpdateInstallTimeout.Alarm)
                {
                    break;
                }
            }

            return false;
        }

        /// <summary>
        /// Enters the bootloader once, then for each file transfers it and flashes it. A failed
        /// transfer leaves the bootloader and returns false, skipping the remaining files. The
        /// wrapped callbacks add the file position, for example 2 of 3.
        /// </summary>
        private bool DoSrecFirmwareUpgrade(Action<FirmwareUpdateProgressChangedEventArgs> callback,
                                           params string[] fileNames)
        {
            // Place receiver in boot loader mode.
            if (!EnterSsrc2Bootloader(callback))
            {
                return false;
            }

            // For each firmware file to transfer.
            for (int fileNumber = 0; fileNumber < fileNames.Length; fileNumber++)
            {
                // Transfer firmware binary to the receiver.
                bool success = TransferSrecFirmware(fileNames[fileNumber],
                                                    delegate(
                                                        FirmwareUpdateProgressChangedEventArgs progress)
                                                        {
                                                            // The delegates capture fileNumber itself. They run
                                                            // synchronously inside the transfer and flash calls,
                                                            // so they see the index of the current file.
                                                            callback(new FirmwareUpdateProgressChangedEventArgs(progress.Component, progress.Stage, fileNumber + 1, fileNames.Length, progress.Progress));
                                                        });
                if (!success)
                {
                    ExitBootloader(callback);
                    return false;
                }

                // Write transferred firmware to Flash (finalize).
                WriteFirmware(delegate(FirmwareUpdateProgressChangedEventArgs progress)
                                  {
                                      callback(new FirmwareUpdateProgressChangedEventArgs(progress.Component,
                                                                                          progress.Stage, fileNumber + 1,
                                                                                          fileNames.Length,
                                                                                          progress.Progress));
                                  });
            }

            // Exit boot loader.
            callback(new FirmwareUpdateProgressChangedEventArgs(GnssRoverComponent.GnssReceiver,
                                                                FirmwareUpdateStage.Rebooting));
            ExitBootloader(callback);

            return true;
        }

        /// <summary>
        /// Decodes one block from the start of sbfBuffer and then always clears the buffer, whether
        /// the block was valid or not. Bytes 0 and 1 are the sync marker, 2 and 3 the CRC, 4 and 5
        /// the id, and 6 and 7 the length. Only four block types produce an object; any other valid
        /// block returns null.
        /// </summary>
        private ISbfBlock ParseBufferedSbfBlock()
        {
            lock (BufferLock)
            {
                // Fewer than eight bytes cannot hold the header, and a wrong marker means the
                // buffer is not aligned on a block.
                if (sbfBuffer.Count < 8 || sbfBuffer[0] != 0x24 || sbfBuffer[1] != 0x40)
                {
                    sbfBuffer.Clear();
                    return null;
                }
                ushort checkSum = BitConverter.ToUInt16(sbfBuffer.ToArray(), 2);
                // Keeps the low 13 bits of the id field.
                SbfBlock id = (SbfBlock)(BitConverter.ToUInt16(sbfBuffer.ToArray(), 4) & 0x1FFF);
                ushort length = BitConverter.ToUInt16(sbfBuffer.ToArray(), 6);
                // The length must be a multiple of 4 and must fit within the bytes received.
                if (length%4 != 0 || length > sbfBuffer.Count)
                {
                    sbfBuffer.Clear();
                    return null;
                }

                // The CRC covers the bytes from the id to the end of the block. For a length of
                // 96, that is bytes 4 to 95, 92 bytes in all.
                if (!Crc16Ccitt.Check(sbfBuffer.GetRange(4, length - 4).ToArray(), checkSum))
                {
                    sbfBuffer.Clear();
                    return null;
                }

                byte[] block = sbfBuffer.GetRange(0, length).ToArray();
                sbfBuffer.Clear();
                switch (id)
                {
                    case SbfBlock.PvtGeodetic:
                        return new SbfPvtGeodetic(block);
                    case SbfBlock.ReceiverStatus:
                        return new SbfReceiverStatus(block);
                    case SbfBlock.ReceiverTime:
                        return new SbfReceiverTime(block);
                    case SbfBlock.AuxAntPositions:
                        return new SbfAuxAntPositions(block);
                }
                return null;
            }
        }

        /// <summary>
        /// Collects text from the link until a prompt appears, "STOP&gt;" appears, or five seconds
        /// pass. It raises the first event line, aligns sbfBuffer for SBF replies, trims the text
        /// to the last reply header, removes block-progress lines and finally publishes the lines.
        /// Whatever was collected is published even after a timeout, which ends Command's wait.
        /// </summary>
        private void ReadData()
        {
            string read = string.Empty;
            HighResolutionTimer waitForReply = new HighResolutionTimer(defaultTimeout);
            do
            {
                byte[] buffer = new byte[connection.BytesToRead];
                connection.Read(out buffer, 0, buffer.Length);
                lock (BufferLock)
                {
                    // Bytes are appended only inside the window that Command opened.
                    if (!bufferTimer.Alarm)
                    {
                        sbfBuffer.AddRange(buffer);
                        sbfBuffer.TrimExcess();
                    }
                }
                // One character per byte, so a string index in read equals the byte offset of the
                // same data in sbfBuffer.
                read += Encoding.ASCII.GetString(buffer, 0, buffer.Length);

                if (read.EndsWith("STOP>\r\n", StringComparison.Ordinal))
                {
                    break;
                }

                int endIndex = -1;
                foreach (string descriptor in connectionDescriptors.Values)
                {
                    endIndex = read.LastIndexOf("\r\n" + descriptor + ">", StringComparison.Ordinal);
                    if (endIndex <= -1)
                    {
                        continue;
                    }
                    // The prompt match is at endIndex, and adding 7 keeps "\r\n", the
                    // four-character code and ">". Any text after the prompt is dropped.
                    read = read.Substring(0, endIndex + 7);
                    break;
                }
                if (endIndex > -1)
                {
                    break;
                }

                Thread.Sleep(50);
            } while (!waitForReply.Alarm);

            // Only the first "$TE " line is examined, and it is reported even when its text is not
            // recognized, as Unknown.
            int eventIndex = -1;
            if (read.IndexOf("$TE ", StringComparison.Ordinal) > -1)
            {
                eventIndex = read.IndexOf("$TE ", StringComparison.Ordinal) + 4;
                int endIndex = read.IndexOf("\r\n", eventIndex, StringComparison.Ordinal);
                if (endIndex == -1)
                {
                    endIndex = read.Length;
                }
                if (eventNotificationCallback != null)
                {
                    GnssReceiverEventNotification notification = GnssReceiverEventNotification.Unknown;
                    switch (read.Substring(eventIndex, endIndex - eventIndex))
                    {
                        case "PowerMode ScheduledSleep":
                            notification = GnssReceiverEventNotification.ScheduledSleep;
                            break;
                        case "PowerMode Standby":
                            notification = GnssReceiverEventNotification.Standby;
                            break;
                        case "ResetReceiver Hard":
                            notification = GnssReceiverEventNotification.ResetHard;
                            break;
                        case "ResetReceiver Soft":
                            notification = GnssReceiverEventNotification.ResetSoft;
                            break;
                        case "ResetReceiver Upgrade":
                            notification = GnssReceiverEventNotification.ResetUpgrade;
                            break;
                    }

                    eventNotificationCallback(notification);
                }
            }
            // After a one-shot SBF request, sbfBuffer is cut at the first "$@" so that
            // ParseBufferedSbfBlock sees the block header at offset 0. This holds as long as
            // sbfBuffer began with the same bytes as read.
            if (read.LastIndexOf("$R: exeSBFOnce", StringComparison.Ordinal) > -1)
            {
                int binaryBlockIndex = read.IndexOf("$@", StringComparison.Ordinal);
                if (binaryBlockIndex > -1)
                {
                    lock (BufferLock)
                    {
                        sbfBuffer.RemoveRange(0, binaryBlockIndex);
                    }
                }
            }

            // Everything before the last occurrence of the first matching header is discarded, so
            // an echo or earlier text does not become reply[0].
            foreach (string header in replyHeaders)
            {
                int replyHeaderIndex = read.LastIndexOf(header, StringComparison.Ordinal);
                if (replyHeaderIndex <= -1)
                {
                    continue;
                }
                read = read.Substring(replyHeaderIndex);
                break;
            }


            // Removes each span from "---->" through the end of the next line containing "$--
            // BLOCK ", so that only the reply body remains.
            while (read.IndexOf("---->", StringComparison.Ordinal) > -1)
            {
                    int startIndex = read.IndexOf("---->", StringComparison.Ordinal);
                    int dollarIndex = read.IndexOf("$-- BLOCK ", startIndex, StringComparison.Ordinal);
                    int endIndex = read.IndexOf("\n", dollarIndex, StringComparison.Ordinal);
                    read = read.Remove(startIndex, endIndex - startIndex + 1);
            
            }
            if (read.IndexOf("$-- BLOCK 1 / 0 C", StringComparison.Ordinal) > -1)
            {
                int blockIndex = read.IndexOf("$-- BLOCK 1 / 0 C", StringComparison.Ordinal);
                int endIndex = read.IndexOf("\n", blockIndex, StringComparison.Ordinal);
                read = read.Remove(blockIndex, endIndex - blockIndex + 1);
            }

            // Splits on '\n' and strips a trailing '\r' from each line. For example, "$R: x\r\n
            // a, 1\r\nCOM1>" gives "$R: x", "  a, 1" and "COM1>".
            string[] lines = read.Split(new[] { '\n' });
            for (int index = 0; index < lines.Length; index++)
            {
                if (lines[index].Length > 0 && lines[index][lines[index].Length - 1] == '\r')
                {
                    lines[index] = lines[index].Substring(0, lines[index].Length - 1);
                }
            }

            // Publishing the lines is what releases the wait loop in Command.
            commandReply = new List<string>(lines);
        }

        /// <summary>
        /// Captures the current configuration listing for DoConfigurePresets. It must run while the
        /// read thread is alive, and a rejected reply throws.
        /// </summary>
        private void ReadPresets()
        {
            string command = "lstConfigFile,Current";
            readPresets = Command(command);
            if (!ReplyOK(readPresets))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
        }

        /// <summary>
        /// Opens the connection and signals waitThreadStart, then drains input through ReadData
        /// about every 50 ms. If the connection closes, it reopens it and signals reconnected. I/O
        /// errors are swallowed and retried after 500 ms. The thread exits when wait is signaled or
        /// when readThreadRun turns false.
        /// </summary>
        private void ReadThread()
        {
            try
            {
                // If the first open fails, the thread ends without signaling, so Initialize times
                // out, sees a dead thread and returns NoConnection.
                connection.Open();
            } catch (IOException)
            {
                return;
            } catch (UnauthorizedAccessException)
            {
                return;
            } catch (InvalidOperationException)
            {
                return;
            }
            waitThreadStart.Set();
            while (readThreadRun)
            {
                try
                {
                    if (!connection.IsOpen)
                    {
                        connection.Open();
                        // Input that arrived while the link was down is discarded before
                        // reconnected is signaled.
                        connection.DiscardInBuffer();
                        reconnected.Set();
                    }
                    while (connection.BytesToRead > 0)
                    {
                        ReadData();
                    }
                    if (wait.WaitOne(50, false))
                    {
                        return;
                    }
                    continue;
                } catch (IOException) { } catch (NullReferenceException) { } catch(InvalidOperationException) { } catch (UnauthorizedAccessException) { }
                if (wait.WaitOne(500, false))
                {
                    return;
                }
            }
            // Restores the flag so that a thread started later by Initialize will run its loop.
            readThreadRun = true;
        }
        
        /// <summary>
        /// Blocks until the read thread has left its loop. That can take as long as an ongoing
        /// ReadData, up to five seconds, plus its wait of up to 500 ms. It returns at once if no
        /// thread was ever started.
        /// </summary>
        private void ReadThreadJoin()
        {
            if (readThread == null)
            {
                return;
            }
            readThreadRun = false;
            readThread.Join();
        }

        /// <summary>
        /// An empty name is registered as "Unknown". Dispose relies on this to release the ports.
        /// </summary>
        private void SetRegisteredApplications(string connectionDescriptor, string application)
        {
            if (application.Length == 0)
            {
                application = "Unknown";
            }
            string command = "exeRegisteredApplications," + connectionDescriptor + ",\"" + application + "\"";
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
        }

        /// <summary>
        /// Counts the lines first so progress can be reported as a percentage. It then starts the
        /// S-record download, waits for the ready message, and sends the file line by line. It
        /// returns false if an abort message appears, and true only if the final output ends with
        /// BootLoaderPrompt.
        /// </summary>
        private bool TransferSrecFirmware(string fileName, Action<FirmwareUpdateProgressChangedEventArgs> callback)
        {
            uint lineCount = 0;
            using (StreamReader count = new StreamReader(fileName))
            {
                while ((count.ReadLine()) != null)
                {
                    lineCount++;
                }
            }

            using (StreamReader sourceFile = new StreamReader(fileName))
            {
                connection.WriteLine("loads");
                HighResolutionTimer waitForReady = new HighResolutionTimer(bootloaderTimeout);

                string firmwareFile = string.Empty;
                do
                {
                    Thread.Sleep(100);
                    if (waitForReady.Alarm)
                    {
                        throw new GnssRoverException(ErrorMessage, GnssRoverComponent.GnssReceiver, string.Empty);
                    }

                    firmwareFile += connection.ReadExisting();
                } while (
                    firmwareFile.IndexOf("## Ready for S-Record download ...", StringComparison.Ordinal)
                    <= -1);

                int lineNumber = 0;
                firmwareFile = string.Empty;
                while (!sourceFile.EndOfStream)
                {
                    // Lines are sent without waiting for acknowledgement. Whatever answer is
                    // already available is read immediately after each line.
                    connection.WriteLine(sourceFile.ReadLine());

                    string response = connection.ReadExisting();

                    // A '.' in the answer advances the count, and this progress is a percentage:
                    // 250 of 1000 lines gives 25.
                    if (response.IndexOf('.') > -1)
                    {
                        callback(new FirmwareUpdateProgressChangedEventArgs(GnssRoverComponent.GnssReceiver,
                                                                            FirmwareUpdateStage.Transferring,
                                                                            ++lineNumber * 100 / (float)lineCount));
                    }
                    firmwareFile += response;

                    if (firmwareFile.IndexOf("## S-Record download aborted", StringComparison.Ordinal) > -1)
                    {
                        return false;
                    }
                }

                // Always reach 100 %.
                if (lineNumber * 100 / (float)lineCount < 1)
                {
                    callback(new FirmwareUpdateProgressChangedEventArgs(GnssRoverComponent.GnssReceiver,
                                                                        FirmwareUpdateStage.Transferring, 1));
                }

                Thread.Sleep(1000);
                firmwareFile += connection.ReadExisting();

                if (firmwareFile.IndexOf("## S-Record download aborted", StringComparison.Ordinal) > -1)
                {
                    return false;
                }

                // Wait for the firmware to become ready.
                Thread.Sleep(1000);

                return firmwareFile.EndsWith(BootLoaderPrompt, StringComparison.Ordinal);
            }
        }

        /// <summary>
        /// Starts flashing and parses the expected duration from the output. It then reports
        /// time-based progress once per second and finishes when "executed" and BootLoaderPrompt
        /// have both appeared. If they have not appeared 60 seconds after the expected duration, it
        /// reports Failed and throws.
        /// </summary>
        private void WriteFirmware(Action<FirmwareUpdateProgressChangedEventArgs> callback)
        {
            // Start the firmware flash procedure.
            connection.WriteLine("autoscr 0x20000000");
            HighResolutionTimer timeout = new HighResolutionTimer(bootloaderTimeout);
            string responseBuffer = string.Empty;
            int duration = 0;
            while (true)
            {
                Thread.Sleep(100);
                if (timeout.Alarm)
                {
                    callback(new FirmwareUpdateProgressChangedEventArgs(GnssRoverComponent.GnssReceiver,
                                                                        FirmwareUpdateStage.Failed));
                    Thread.Sleep(1000);
                    throw new GnssRoverException(ErrorMessage, GnssRoverComponent.GnssReceiver, string.Empty);
                }

                responseBuffer += connection.ReadExisting();

                // Expected duration of the flashing procedure.
                int durationIndex = responseBuffer.IndexOf("expected duration ", StringComparison.Ordinal);
                if (durationIndex <= -1)
                {
                    continue;
                }

                // 18 is the length of "expected duration ", so the index now points at the first
                // digit.
                durationIndex += 18;
                int durationEndIndex = responseBuffer.IndexOf("s\r", durationIndex, StringComparison.Ordinal);
                if (durationEndIndex <= -1)
                {
                    continue;
                }

                try
                {
                    // For "expected duration 42s\r", the parsed duration is 42.
                    duration = int.Parse(responseBuffer.Substring(durationIndex, durationEndIndex - durationIndex),
                                         CultureInfo.InvariantCulture);
                } catch (FormatException)
                {
                    continue;
                }
                break;
            }

            // Prepare progress indicator and timer.
            timeout = new HighResolutionTimer();
            int remain = int.MaxValue;

            // Write progress indicator and await completion.
            while (true)
            {
                Thread.Sleep(100);

                int elapsed = (int)timeout.ToTimeSpan.TotalSeconds;
                int secondsRest = duration - elapsed;
                // remain keeps this block to one pass per second, and completion is checked only
                // during those passes.
                if (secondsRest < remain)
                {
                    float progress = elapsed / (float)duration;
                    if (progress > 1)
                    {
                        progress = 1;
                    }
                    callback(new FirmwareUpdateProgressChangedEventArgs(GnssRoverComponent.GnssReceiver,
                                                                        FirmwareUpdateStage.Programming, progress));
                    remain = secondsRest;
                    if (secondsRest < 1)
                    {
                        responseBuffer += connection.ReadExisting();
                        if (responseBuffer.IndexOf("executed", StringComparison.Ordinal) > -1 &&
                            responseBuffer.IndexOf(BootLoaderPrompt, StringComparison.Ordinal) > -1)
                        {
                            // Let boot loader catch up.
                            Thread.Sleep(1000);
                            return;
                        }
                    }

                    // With a duration of 90 seconds, the method gives up once 151 seconds have
                    // elapsed, when secondsRest falls to -61.
                    if (secondsRest >= -60)
                    {
                        continue;
                    }
                    break;
                }
            }

            callback(new FirmwareUpdateProgressChangedEventArgs(GnssRoverComponent.GnssReceiver,
                                                                FirmwareUpdateStage.Failed));
            Thread.Sleep(1000);
            throw new GnssRoverException(ErrorMessage, GnssRoverComponent.GnssReceiver, string.Empty);
        }

        /// <summary>
        /// Removes SBF from the port's output list through the third field of setDataInOut, leaving
        /// the other fields empty.
        /// </summary>
        internal void DisableSbfOutputPort(GnssReceiverPort port)
        {
            if (!connectionDescriptors.ContainsKey(port))
            {
                throw new ArgumentOutOfRangeException("port");
            }
            string command = "setDataInOut," + connectionDescriptors[port] + ",,-SBF";
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
        }

        /// <summary>
        /// Adds SBF to the port's output list, the counterpart of DisableSbfOutputPort.
        /// </summary>
        internal void EnableSbfOutputPort(GnssReceiverPort port)
        {
            if (!connectionDescriptors.ContainsKey(port))
            {
                throw new ArgumentOutOfRangeException("port");
            }
            string command = "setDataInOut," + connectionDescriptors[port] + ",,+SBF";
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
        }

        /// <summary>
        /// Fields 2, 3 and 4 of the second line are read as east, north and height in metres. A
        /// missing or unparsable field throws GnssRoverException.
        /// </summary>
        internal TopocentricPoint GetAntennaOffset(GnssRoverAntenna antenna)
        {
            string command = "getAntennaOffset," + gnssRoverAntenna[antenna];
            string[] reply = Command(command);
            if (!ReplyOK(reply))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }

            string[] parameters = reply[1].Trim().Split(new[] { ',' });
            try
            {
                double easting = double.Parse(parameters[2], CultureInfo.InvariantCulture);
                double northing = double.Parse(parameters[3], CultureInfo.InvariantCulture);
                double height = double.Parse(parameters[4], CultureInfo.InvariantCulture);
                return new TopocentricPoint(easting, northing, height, LengthUnit.Meter);
            } catch (IndexOutOfRangeException) { } catch (FormatException) { } catch (OverflowException) { }
            throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                         command);
        }

        /// <summary>
        /// Fields 1 and 2 must be "on" or "off". Fields 3 to 5 are the access point name, user and
        /// password, with spaces and quotes trimmed. Field 6 lists the standards joined by '+'. Any
        /// unexpected token or missing field throws GnssRoverException.
        /// </summary>
        internal SeptentrioCellularParameters GetCellularSettings()
        {
            string command = "getCellularParameters";
            string[] reply = Command(command);
            if (!ReplyOK(reply))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }

            string[] parameters = reply[1].Trim().Split(new[] { ',' });
            try
            {
                bool power;
                switch (parameters[1].Trim())
                {
                    case "off":
                        power = false;
                        break;
                    case "on":
                        power = true;
                        break;
                    default:
                        throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand,
                                                     GnssRoverComponent.GnssReceiver, command);
                }

                bool connect;
                switch (parameters[2].Trim())
                {
                    case "off":
                        connect = false;
                        break;
                    case "on":
                        connect = true;
                        break;
                    default:
                        throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand,
                                                     GnssRoverComponent.GnssReceiver, command);
                }

                string accessPointName = parameters[3].Trim(new[] { ' ', '"' });
                string userName = parameters[4].Trim(new[] { ' ', '"' });
                string password = parameters[5].Trim(new[] { ' ', '"' });

                List<SeptentrioCellularStandard> standards = new List<SeptentrioCellularStandard>();
                foreach (string standard in parameters[6].Trim().Split(new[] { '+' }))
                {
                    switch (standard)
                    {
                        case "2G":
                            standards.Add(SeptentrioCellularStandard.Standard2G);
                            break;
                        case "3G":
                            standards.Add(SeptentrioCellularStandard.Standard3G);
                            break;
                        default:
                            throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand,
                                                         GnssRoverComponent.GnssReceiver, command);
                    }
                }

                // The authentication method is always PAP; it is not read from the reply.
                return new SeptentrioCellularParameters(power, connect,
                                                        new CellularInternetParameters(accessPointName,
                                                                                       new NetworkCredential(userName, password),
                                                                                       CellularInternetAuthenticationMethod.Pap),
                                                        standards.ToArray());
            } catch (IndexOutOfRangeException) { }
            throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                         command);
        }

        /// <summary>
        /// Field 1 is the provider, 2 the user, 4 the host and 5 the bind. Field 3 is not read, and
        /// the password is returned empty. An unknown provider or bind token throws
        /// GnssRoverException.
        /// </summary>
        internal SeptentrioDynamicDnsParameters GetDynamicDnsSettings()
        {
            string command = "getDynamicDns";
            string[] reply = Command(command);
            if (!ReplyOK(reply))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }

            string[] parameters = reply[1].Trim().Split(new[] { ',' });
            if (!DynamicDnsProviders.ContainsValue(parameters[1].Trim()))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
            SeptentrioDynamicDnsProvider provider = DynamicDnsProviders.GetByValue(parameters[1].Trim());
            string userName = parameters[2].Trim(new[] { ' ', '"' });
            string hostName = parameters[4].Trim(new[] { ' ', '"' });
            if (!DynamicDnsBinds.ContainsValue(parameters[5].Trim()))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
            SeptentrioDynamicDnsBind bind = DynamicDnsBinds.GetByValue(parameters[5].Trim());
            return new SeptentrioDynamicDnsParameters(provider, userName, string.Empty, hostName, bind);
        }

        /// <summary>
        /// Field 2 is the mode and field 3 a quoted list of ports separated by spaces. An empty
        /// list trims to "", which int.Parse rejects, so it ends in GnssRoverException.
        /// </summary>
        internal SeptentrioFirewallParameters GetFirewallSettings(SeptentrioFirewallConnection connection)
        {
            if (!FirewallConnections.ContainsKey(connection))
            {
                throw new ArgumentOutOfRangeException("connection");
            }
            string command = "getPortFirewall," + FirewallConnections[connection];
            string[] reply = Command(command);
            if (!ReplyOK(reply))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }

            string[] parameters = reply[1].Trim().Split(new[] { ',' });
            try
            {
                if (!FirewallModes.ContainsValue(parameters[2].Trim()))
                {
                    throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand,
                                                 GnssRoverComponent.GnssReceiver, command);
                }
                SeptentrioFirewallMode firewallMode = FirewallModes.GetByValue(parameters[2].Trim());
                string[] portList = parameters[3].Trim(new[] { ' ', '"' }).Split(new[] { ' ' });
                List<int> ports = new List<int>(portList.Length);
                foreach (string port in portList)
                {
                    ports.Add(int.Parse(port, CultureInfo.InvariantCulture));
                }
                return new SeptentrioFirewallParameters(firewallMode, ports.ToArray());
            } catch (IndexOutOfRangeException) { } catch (FormatException) { } catch (OverflowException) { }
            throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                         command);
        }

        /// <summary>
        /// Returns the mode from field 2. Fewer than three fields, or an unknown token, throws
        /// GnssRoverException.
        /// </summary>
        internal NtripMode GetNtripMode(NtripConnection connection)
        {
            if (!NtripConnections.ContainsKey(connection))
            {
                throw new ArgumentOutOfRangeException("connection");
            }
            string command = "getNtripSettings," + NtripConnections[connection];
            string[] reply = Command(command);
            if (!ReplyOK(reply))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }

            string[] parameters = reply[1].Trim().Split(new[] { ',' });
            if (parameters.Length < 3)
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
            string ntripMode = parameters[2].Trim(new[] { ' ' });
            if (!NtripModes.ContainsValue(ntripMode))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
            return NtripModes.GetByValue(ntripMode);
        }

        /// <summary>
        /// Reads the host (3), port (4), user (5), mountpoint (7), version (8) and position
        /// interval (9). Field 6 is not read, and the password is returned empty.
        /// </summary>
        internal NtripClientParameters GetNtripSettings(NtripConnection connection)
        {
            if (!NtripConnections.ContainsKey(connection))
            {
                throw new ArgumentOutOfRangeException("connection");
            }
            string command = "getNtripSettings," + NtripConnections[connection];
            string[] reply = Command(command);
            if (!ReplyOK(reply))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }

            string[] parameters = reply[1].Trim().Split(new[] { ',' });
            try
            {
                string hostName = parameters[3].Trim(new[] { ' ', '"' });
                int port = int.Parse(parameters[4].Trim(new[] { ' ' }), CultureInfo.InvariantCulture);
                string userName = parameters[5].Trim(new[] { ' ', '"' });
                string mountpoint = parameters[7].Trim(new[] { ' ', '"' });
                if (!NtripVersions.ContainsValue(parameters[8].Trim(new[] { ' ' })))
                {
                    throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand,
                                                 GnssRoverComponent.GnssReceiver, command);
                }
                NtripVersion version = NtripVersions.GetByValue(parameters[8].Trim(new[] { ' ' }));
                if (!NtripPositionIntervals.ContainsValue(parameters[9].Trim(new[] { ' ' })))
                {
                    throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand,
                                                 GnssRoverComponent.GnssReceiver, command);
                }
                NtripPositionInterval positionInterval = NtripPositionIntervals.GetByValue(parameters[9].Trim(new[] { ' ' }));
                return new NtripClientParameters(hostName, port, mountpoint, userName, string.Empty, version, positionInterval);
            } catch (FormatException) { } catch (IndexOutOfRangeException) { } catch (OverflowException) { }
            throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                         command);
        }

        /// <summary>
        /// Requires a non-empty host and a port from 1 to 65535. The lines between the header and
        /// the prompt are rejoined with CRLF for NtripSourcetable.
        /// </summary>
        internal NtripSourcetable GetNtripSourcetable(string hostName, int port)
        {
            if (hostName.Length < 1)
            {
                throw new ArgumentOutOfRangeException("hostName");
            }
            if (port < 1 || port > 65535)
            {
                throw new ArgumentOutOfRangeException("port");
            }
            string command = "lstNTRIPSourceTable," + hostName + "," + port;
            string[] reply = Command(command);
            if (!ReplyOK(reply))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }

            StringBuilder sourcetable = new StringBuilder();
            for (int index = 1; index < reply.Length - 1; index++)
            {
                sourcetable.Append(reply[index] + "\r\n");
            }
            return new NtripSourcetable(sourcetable.ToString());
        }

        /// <summary>
        /// Field 1 must be exactly "on" or "off". Any other value, or a missing field, throws
        /// GnssRoverException.
        /// </summary>
        internal bool GetRoamingMode()
        {
            string command = "getRoamingMode";
            string[] reply = Command(command);
            if (!ReplyOK(reply))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }

            string[] parameters = reply[1].Trim().Split(new[] { ',' });
            try
            {
                switch (parameters[1].Trim())
                {
                    case "off":
                        return false;
                    case "on":
                        return true;
                }
            } catch (IndexOutOfRangeException) { }
            throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                         command);
        }

        /// <summary>
        /// Reads the channel from field 4, the position SetWifiChannel writes. A non-numeric value
        /// surfaces as FormatException from byte.Parse, since only IndexOutOfRangeException is
        /// caught.
        /// </summary>
        internal byte GetWifiChannel()
        {
            string command = "getWiFiAccessPoint";
            string[] reply = Command(command);
            if (!ReplyOK(reply))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }

            string[] parameters = reply[1].Trim().Split(new[] { ',' });
            try
            {
                return byte.Parse(parameters[4].Trim(), NumberStyles.None, CultureInfo.InvariantCulture);
            } catch (IndexOutOfRangeException) { }
            throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                         command);
        }

        /// <summary>
        /// Reads field 5, the position SetWifiHotspotEnabled writes. Any value other than "on" or
        /// "off" throws GnssRoverException.
        /// </summary>
        internal bool GetWifiHotspotEnabled()
        {
            string command = "getWiFiAccessPoint";
            string[] reply = Command(command);
            if (!ReplyOK(reply))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }

            string[] parameters = reply[1].Trim().Split(new[] { ',' });
            try
            {
                switch (parameters[5].Trim())
                {
                    case "off":
                        return false;
                    case "on":
                        return true;
                }
            } catch (IndexOutOfRangeException) { }
            throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                         command);
        }

        /// <summary>
        /// Connects over TCP within localNetworkTimeout. It sends an empty line, which ends any
        /// partial command on the receiver, then starts the read thread and continues with
        /// identification. A failed connect returns NoConnection, and a thread that never signals
        /// returns UnknownError.
        /// </summary>
        internal GnssRoverInitializeError Initialize(string hostName, int port)
        {
            Socket socket = Ntrip.NtripClient.Connect(hostName, port, localNetworkTimeout);
            if (socket == null || !socket.Connected)
            {
                return GnssRoverInitializeError.NoConnection;
            }

            connection = new ConnectionWrapper(socket) { NewLine = "\r" };
            connection.WriteLine(string.Empty);
            readThread = new Thread(ReadThread) { Name = GetType().Name + ".ReadThread", Priority = ThreadPriority.AboveNormal };
            readThread.Start();

            if (!waitThreadStart.WaitOne((int)defaultTimeout.TotalMilliseconds, false))
            {
                return GnssRoverInitializeError.UnknownError;
            }

            return Initialize();
        }

        /// <summary>
        /// Each component is written with four decimals in the order east, north, height, the same
        /// order GetAntennaOffset reads back.
        /// </summary>
        internal void SetAntennaOffset(GnssRoverAntenna antenna, TopocentricPoint offset)
        {
            StringBuilder command = new StringBuilder();
            command.Append("setAntennaOffset," + gnssRoverAntenna[antenna] + ",");
            command.Append(offset.Easting.ToString("F4", CultureInfo.InvariantCulture) + ",");
            command.Append(offset.Northing.ToString("F4", CultureInfo.InvariantCulture) + ",");
            command.Append(offset.Height.ToString("F4", CultureInfo.InvariantCulture));
            if (!ReplyOK(Command(command.ToString())))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command.ToString());
            }
        }

        /// <summary>
        /// Accepts 4 to 8 characters. The exception carries only the command name, so the PIN is
        /// not part of it.
        /// </summary>
        internal void SetCellularPin(string pin)
        {
            if (pin.Length < 4 || pin.Length > 8)
            {
                throw new ArgumentOutOfRangeException("pin");
            }
            string command = "setCellularPIN," + pin;
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             "setCellularPIN");
            }
        }

        /// <summary>
        /// Loads the default configuration into the current one and then saves it to boot. If the
        /// second step fails, the current configuration has already changed.
        /// </summary>
        internal void SetFactoryDefaults()
        {
            string command = "exeCopyConfigFile,RxDefault,Current";
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
            command = "exeCopyConfigFile,Current,Boot";
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
        }

        /// <summary>
        /// Both PINs must be 4 to 8 characters. The exception carries only the command name.
        /// </summary>
        internal void ChangeCellularPin(string oldPin, string newPin)
        {
            if (oldPin.Length < 4 || oldPin.Length > 8)
            {
                throw new ArgumentOutOfRangeException("oldPin");
            }
            if (newPin.Length < 4 || newPin.Length > 8)
            {
                throw new ArgumentOutOfRangeException("newPin");
            }
            string command = "exeChangeCellularPIN," + oldPin + "," + newPin;
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             "exeChangeCellularPIN");
            }
        }

        /// <summary>
        /// Each standard is cast to NR2CellularStandard, so its underlying value must equal 2G or
        /// 3G, otherwise ArgumentOutOfRangeException. Both standards give "2G+3G". The exception
        /// carries only the command name, keeping the credentials out of it.
        /// </summary>
        internal void SetCellularSettings(SeptentrioCellularParameters parameters)
        {
            Collection<NR2CellularStandard> supportedStandards = new Collection<NR2CellularStandard>
                                                                 {
                                                                     NR2CellularStandard.Standard2G,
                                                                     NR2CellularStandard.Standard3G
                                                                 };
            string standards = string.Empty;
            foreach (SeptentrioCellularStandard standard in parameters.Standards)
            {
                NR2CellularStandard nr2Standard = (NR2CellularStandard)standard;
                if (!supportedStandards.Contains(nr2Standard))
                {
                    throw new ArgumentOutOfRangeException("parameters");
                }
                if (standards.Length > 0)
                {
                    standards += "+";
                }
                switch (nr2Standard)
                {
                    case NR2CellularStandard.Standard2G:
                        standards += "2G";
                        break;
                    case NR2CellularStandard.Standard3G:
                        standards += "3G";
                        break;
                }
            }

            string command = "setCellularParameters," + (parameters.Power ? "on" : "off") + "," +
                             (parameters.Connect ? "on" : "off") + "," + parameters.AccessPointName.AccessPointName + "," +
                             parameters.AccessPointName.Credential.UserName + "," +
                             parameters.AccessPointName.Credential.Password + "," + standards;
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             "setCellularParameters");
            }
        }

        /// <summary>
        /// Provider and bind must be listed in their tables. The exception carries only the command
        /// name.
        /// </summary>
        internal void SetDynamicDnsSettings(SeptentrioDynamicDnsParameters parameters)
        {
            if (!DynamicDnsProviders.ContainsKey(parameters.Provider))
            {
                throw new ArgumentOutOfRangeException("parameters");
            }
            if (!DynamicDnsBinds.ContainsKey(parameters.Bind))
            {
                throw new ArgumentOutOfRangeException("parameters");
            }
            string command = "setDynamicDNS," + DynamicDnsProviders[parameters.Provider] + "," + parameters.UserName + "," +
                             parameters.Password + "," + parameters.HostName + "," + DynamicDnsBinds[parameters.Bind];
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             "setDynamicDNS");
            }
        }

        /// <summary>
        /// The name may contain only letters, digits and underscores. An empty name passes the
        /// check.
        /// </summary>
        internal void SetFileNaming(SeptentrioFileNaming fileNaming, string fileName)
        {
            if (!FileNaming.ContainsKey(fileNaming))
            {
                throw new ArgumentOutOfRangeException("fileNaming");
            }
            string allowed = "_0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz";
            foreach (char character in fileName)
            {
                if (allowed.IndexOf(character.ToString(CultureInfo.InvariantCulture), StringComparison.Ordinal) == -1)
                {
                    throw new ArgumentOutOfRangeException("fileName");
                }
            }
            string command = "setFileNaming," + FileNaming[fileNaming] + "," + fileName;
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
        }

        /// <summary>
        /// Ports are joined with spaces inside quotes, so ports 80 and 443 give "80 443".
        /// </summary>
        internal void SetFirewallSettings(SeptentrioFirewallConnection connection, SeptentrioFirewallParameters parameters)
        {
            if (!FirewallConnections.ContainsKey(connection))
            {
                throw new ArgumentOutOfRangeException("connection");
            }
            if (!FirewallModes.ContainsKey(parameters.FirewallMode))
            {
                throw new ArgumentOutOfRangeException("parameters");
            }
            string ports = string.Empty;
            foreach (int port in parameters.Ports)
            {
                if (ports.Length > 0)
                {
                    ports += " ";
                }
                ports += port.ToString();
            }
            string command = "setPortFirewall," + FirewallConnections[connection] + "," +
                             FirewallModes[parameters.FirewallMode] + ",\"" + ports + "\"";
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
        }

        /// <summary>
        /// The port range check includes 0.
        /// </summary>
        internal void SetIPServerSettings(GnssReceiverPort connection, int port)
        {
            if (!IPServerPorts.ContainsKey(connection))
            {
                throw new ArgumentOutOfRangeException("connection");
            }
            if (port < 0 || port > 65535)
            {
                throw new ArgumentOutOfRangeException("port");
            }
            string command = "setIPServerSettings," + IPServerPorts[connection] + "," +
                             port.ToString(CultureInfo.InvariantCulture);
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
        }

        internal void SetNtripMode(NtripConnection connection, NtripMode mode)
        {
            if (!NtripConnections.ContainsKey(connection))
            {
                throw new ArgumentOutOfRangeException("connection");
            }
            if (!NtripModes.ContainsKey(mode))
            {
                throw new ArgumentOutOfRangeException("mode");
            }
            string command = "setNtripSettings," + NtripConnections[connection] + "," + NtripModes[mode];
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
        }

        /// <summary>
        /// The field after the connection is left empty. The exception carries only the command and
        /// the connection code, which keeps the credentials out of it.
        /// </summary>
        internal void SetNtripSettings(NtripConnection connection, NtripClientParameters parameters)
        {
            if (!NtripConnections.ContainsKey(connection))
            {
                throw new ArgumentOutOfRangeException("connection");
            }
            if (!NtripVersions.ContainsKey(parameters.Version))
            {
                throw new ArgumentOutOfRangeException("parameters");
            }
            if (!NtripPositionIntervals.ContainsKey(parameters.PositionInterval))
            {
                throw new ArgumentOutOfRangeException("parameters");
            }
            string command = "setNtripSettings," + NtripConnections[connection] + ",," + parameters.HostName + "," +
                             parameters.Port.ToString(CultureInfo.InvariantCulture) + "," + parameters.UserName + "," +
                             parameters.Password + "," + parameters.Mountpoint + "," + NtripVersions[parameters.Version] +
                             "," + NtripPositionIntervals[parameters.PositionInterval];
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             "setNtripSettings," + NtripConnections[connection]);
            }
        }

        internal void SetReceiverDynamics(SeptentrioReceiverDynamics dynamics)
        {
            if (!ReceiverDynamics.ContainsKey(dynamics))
            {
                throw new ArgumentOutOfRangeException("dynamics");
            }
            // The token is forwarded with the "fwd,Gnss_receiver," prefix, not sent as a plain
            // setReceiverDynamics command.
            string command = "fwd,Gnss_receiver,setReceiverDynamics,," + ReceiverDynamics[dynamics];
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
        }

        internal void SetRoamingMode(bool enabled)
        {
            string command = "setRoamingMode," + (enabled ? "on" : "off");
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
        }

        /// <summary>
        /// Accepts channels 1 to 11 only. The channel is written as the fifth field, which
        /// GetWifiChannel reads.
        /// </summary>
        internal void SetWifiChannel(byte channel)
        {
            if (channel < 1 || channel > 11)
            {
                throw new ArgumentOutOfRangeException("channel");
            }
            string command = "setWiFiAccessPoint,,,," + channel;
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
        }

        /// <summary>
        /// Writes the sixth field, which GetWifiHotspotEnabled reads.
        /// </summary>
        internal void SetWifiHotspotEnabled(bool enabled)
        {
            string command = "setWiFiAccessPoint,,,,," + (enabled ? "on" : "off");
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             command);
            }
        }

        /// <summary>
        /// The exception carries only the command name, so neither code appears in it.
        /// </summary>
        internal void UnblockCellular(string puk, string pin)
        {
            string command = "exeUnblockCellular," + puk + "," + pin;
            if (!ReplyOK(Command(command)))
            {
                throw new GnssRoverException(Resources.Strings.UnexpectedResponseToCommand, GnssRoverComponent.GnssReceiver,
                                             "exeUnblockCellular");
            }
        }

        /// <summary>
        /// Display labels for rates up to 10 Hz. Capabilities uses these in the NR2 mode in place
        /// of the rover table.
        /// </summary>
        private static Dictionary<OutputInterval, string> SbfOutputIntervalsNR2()
        {
            return new Dictionary<OutputInterval, string>
                   {
                       { OutputInterval.Second1, OutputIntervals[OutputInterval.Second1] },
                       { OutputInterval.Milliseconds500, OutputIntervals[OutputInterval.Milliseconds500] },
                       { OutputInterval.Milliseconds200, OutputIntervals[OutputInterval.Milliseconds200] },
                       { OutputInterval.Milliseconds100, OutputIntervals[OutputInterval.Milliseconds100] }
                   };
        }

        /// <summary>
        /// Requires firmware of at least 1.2.0 before anything is sent, registers the application
        /// on the receiver's own link, and adjusts the supported block list. It then derives the
        /// constellations from the permissions file the same way rover initialization does. If that
        /// XML cannot be parsed, it resets the list to empty instead of failing.
        /// </summary>
        private void DoInitializeNR2()
        {
            // Check firmware version.
            string[] firmwareParts = firmwareVersion.Split(new[] { '-' });
            // Only the text before the first '-' is compared. "1.1.3-x" gives 1.1.3, which is
            // rejected. A two-part "1.2" also compares below 1.2.0 and is rejected.
            if (new Version(firmwareParts[0]) < new Version(1, 2, 0))
            {
                throw new NR2Exception(firmwareParts[0], NR2Error.OldFirmware);
            }

            SetRegisteredApplications(connectionDescriptor, ApplicationName);

            // Remove firmware features not available on the Veltebex NR2.
            if (supportedSbfBlocks.ContainsKey(SbfBlock.BBSamples))
            {
                supportedSbfBlocks.Remove(SbfBlock.BBSamples);
            }
            if (supportedSbfBlocks.ContainsKey(SbfBlock.AttEuler))
            {
                supportedSbfBlocks.Remove(SbfBlock.AttEuler);
            }
            if (supportedSbfBlocks.ContainsKey(SbfBlock.AuxAntPositions))
            {
                supportedSbfBlocks.Remove(SbfBlock.AuxAntPositions);
            }

            if (!supportedSbfBlocks.ContainsKey(SbfBlock.PosProjected))
            {
                supportedSbfBlocks.Add(SbfBlock.PosProjected, "PosProjected");
            }
            if (!supportedSbfBlocks.ContainsKey(SbfBlock.NtripClientStatus))
            {
                supportedSbfBlocks.Add(SbfBlock.NtripClientStatus, "NTRIPClientStatus");
            }
            if (!supportedSbfBlocks.ContainsKey(SbfBlock.IPStatus))
            {
                supportedSbfBlocks.Add(SbfBlock.IPStatus, "IPStatus");
            }
            if (!supportedSbfBlocks.ContainsKey(SbfBlock.WifiAPStatus))
            {
                supportedSbfBlocks.Add(SbfBlock.WifiAPStatus, "WiFiAPStatus");
            }
            if (!supportedSbfBlocks.ContainsKey(SbfBlock.CellularStatus))
            {
                supportedSbfBlocks.Add(SbfBlock.CellularStatus, "CellularStatus");
            }
            if (!supportedSbfBlocks.ContainsKey(SbfBlock.BluetoothStatus))
            {
                supportedSbfBlocks.Add(SbfBlock.BluetoothStatus, "BluetoothStatus");
            }
            if (!supportedSbfBlocks.ContainsKey(SbfBlock.DynDnsStatus))
            {
                supportedSbfBlocks.Add(SbfBlock.DynDnsStatus, "DynDNSStatus");
            }
            if (!supportedSbfBlocks.ContainsKey(SbfBlock.BatteryStatus))
            {
                supportedSbfBlocks.Add(SbfBlock.BatteryStatus, "BatteryStatus");
            }

            string[] reply = Command("lstInternalFile,Permissions");
            XmlDocument document = new XmlDocument();
            try
            {
                // The same header-and-prompt trimming as the other XML replies. A parse failure
                // jumps to the catch and leaves the constellations empty.
                document.LoadXml(string.Join(string.Empty, reply, 1, reply.Length - 2));

                Dictionary<GnssConstellation, string[]> rtkGnssRoverConstellations = new Dictionary<GnssConstellation, string[]>();
                rtkGnssRoverConstellations.Add(GnssConstellation.Gps, new[] { "gpsl1ca", "gpsl1py", "gpsl2py", "gpsl2c", "gpsl5" });
                rtkGnssRoverConstellations.Add(GnssConstellation.Glonass, new[] { "glol1ca", "glol1p", "glol2p", "glol2ca", "glol3" });
                rtkGnssRoverConstellations.Add(GnssConstellation.Galileo, new[] { "gall1bc", "gale6bc", "gale5a", "gale5b", "gale5" });
                rtkGnssRoverConstellations.Add(GnssConstellation.BeiDou, new[] { "bdsb1", "bdsb2", "bdsb3" });
                rtkGnssRoverConstellations.Add(GnssConstellation.LBand, new[] { "geol5" });
                foreach (KeyValuePair<GnssConstellation, string[]> constellation in rtkGnssRoverConstellations)
                {
                    bool equipped = true;
                    foreach (string permission in constellation.Value)
                    {
                        if (document.SelectSingleNode("/septpermissions/receivers/" + permission + "[@val='1']") == null)
                        {
                            equipped = false;
                            break;
                        }
                    }
                    if (equipped)
                    {
                        constellations.Add(constellation.Key);
                    }
                }
            } catch (XmlException)
            {
                constellations = new List<GnssConstellation>();
            }
        }
    }
}
