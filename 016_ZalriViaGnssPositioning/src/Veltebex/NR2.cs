/*
 * Wraps a Septentrio receiver as one device that can be reached over Wi-Fi, Ethernet, USB,
 * Bluetooth or a named serial port. A constructor fixes the connection kind and target.
 * Initialize, or the BeginInitialize/EndInitialize pair, then opens the command link through
 * DoInitialize and runs Setup; for network and USB links it also opens a second data stream that
 * feeds an SbfParser. Parsed blocks come back through SbfParserCallback, which raises
 * SbfBlockReceived and, for RTCM3 coordinate-transformation corrections, the IRtcm3MessageParser
 * event. Every configuration method takes hardwareAccessLock, requires a completed initialize, and
 * turns GnssRoverException into NR2Exception through ExceptionManager.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Net.Sockets;
using System.Threading;
using ZalriVia.GnssPositioning.GnssReceiver;
using ZalriVia.GnssPositioning.Ntrip;
using ZalriVia.GnssPositioning.Resources;
using ZalriVia.GnssPositioning.Rtcm3;
using ZalriVia.GnssPositioning.Sbf;
using ZalriVia.Geodesy;

using Rtcm3MessageReceivedEventArgs = ZalriVia.GnssPositioning.DifferentialCorrections.Rtcm3MessageReceivedEventArgs;
namespace ZalriVia.GnssPositioning.Veltebex
{
    /// <summary>
    /// Callbacks from the receiver arrive off the caller's thread. Event notifications are
    /// re-posted to the thread pool, and SBF blocks are raised on whatever thread SbfParser calls
    /// back on, so subscribers can be invoked while another thread is sending commands.
    /// </summary>
    public sealed class NR2 : INR2, IRtcm3MessageParser, IDisposable
    {
        /// <summary>
        /// TCP port of the receiver's command interface; DoInitialize passes this same value,
        /// 28784, written as a literal.
        /// </summary>
        private const int CommandPort = 28784;

        /// <summary>
        /// Port that Setup assigns to the receiver's IP server 1 and that DoInitialize then
        /// connects to for the SBF data stream on Wi-Fi and Ethernet, so the two must match.
        /// </summary>
        private const int DataOutputPort = 28785;

        /// <summary>
        /// Serializes each command sent to the receiver, so two threads never interleave requests
        /// on the single command link; DoRestart holds it across both Reset and Setup.
        /// </summary>
        private readonly object hardwareAccessLock = new object();

        /// <summary>
        /// Dynamics model that Setup writes to the receiver after every initialize and every
        /// restart.
        /// </summary>
        private readonly SeptentrioReceiverDynamics dynamics = SeptentrioReceiverDynamics.Quasistatic;

        /// <summary>
        /// Set as the last step of Dispose(bool); after that, repeat Dispose calls return at once
        /// and NotDisposedCheck throws ObjectDisposedException.
        /// </summary>
        private bool disposed;

        /// <summary>
        /// Network target for Wi-Fi and Ethernet; stays empty for USB, Bluetooth and serial
        /// connections.
        /// </summary>
        private readonly string host = string.Empty;

        /// <summary>
        /// Serial port name given to the string constructor; only the SerialPort connection case of
        /// DoInitialize reads it.
        /// </summary>
        private readonly string portName = string.Empty;

        /// <summary>
        /// Receiver-side port that SBF output is routed to. DoInitialize picks it per connection
        /// (IpServer1, Usb2, Bluetooth1 or Port1), and every SBF enable, disable and query call
        /// passes it, so those calls depend on initialize having run.
        /// </summary>
        private GnssReceiverPort gnssDataPort;

        /// <summary>
        /// Written by DoInitialize, possibly on an async worker, and read by every public member
        /// through InitializationCheck; volatile so readers on other threads see the completed
        /// value. It only becomes true once the whole initialize, including Setup and the data
        /// stream, has succeeded.
        /// </summary>
        private volatile bool isInitialized;

        /// <summary>
        /// Set by BeginInitialize and cleared only by EndInitialize, so it marks an asynchronous
        /// initialize that has not yet been ended, not whether the work is still running.
        /// </summary>
        private ManualResetEvent initializeEvent = new ManualResetEvent(false);

        /// <summary>
        /// Driver for the receiver, created in each constructor with a callback into
        /// EventNotificationCallback; disposed by Dispose(bool).
        /// </summary>
        private Septentrio gnssReceiver;

        /// <summary>
        /// Set by BeginRestart and cleared by EndRestart; IsRestarting reports it, and a second
        /// BeginRestart is refused while it is set.
        /// </summary>
        private ManualResetEvent restartEvent = new ManualResetEvent(false);

        /// <summary>
        /// Backing delegate for the explicit Rtcm3MessageReceived event; SbfParserCallback invokes
        /// it.
        /// </summary>
        private EventHandler<Rtcm3MessageReceivedEventArgs> rtcm3MessageReceived;

        /// <summary>
        /// Backing delegate for the explicit Rtcm3Restart event; the accessors below add to and
        /// remove from it.
        /// </summary>
        private EventHandler<EventArgs> rtcm3Restart;

        /// <summary>
        /// Parser over the SBF data stream. DoInitialize creates it only for Wi-Fi, Ethernet and
        /// USB, so it stays null for Bluetooth and serial connections.
        /// </summary>
        private SbfParser sbfParser;

        public event EventHandler<NR2EventNotificationEventArgs> EventNotification;
        /// <summary>
        /// Raised for every parsed SBF block, after any Rtcm3MessageReceived that was raised for
        /// the same block.
        /// </summary>
        public event EventHandler<SbfBlockReceivedEventArgs> SbfBlockReceived;

        /// <summary>
        /// Explicit implementation, so the event is reachable only through an IRtcm3MessageParser
        /// reference; handlers are stored in rtcm3MessageReceived.
        /// </summary>
        event EventHandler<Rtcm3MessageReceivedEventArgs> IRtcm3MessageParser.Rtcm3MessageReceived {
            add{
                this.rtcm3MessageReceived += value;
            }
            remove{
                this.rtcm3MessageReceived -= value;
            }
        }

        event EventHandler<EventArgs> IRtcm3MessageParser.Rtcm3Restart {
            add{
                this.rtcm3Restart += value;
            }
            remove{
                this.rtcm3Restart -= value;
            }
        }

        /// <summary>
        /// Add and remove discard the handler, so a subscriber through IRtcm3MessageParser never
        /// receives this event from this class.
        /// </summary>
        event EventHandler<EventArgs> IRtcm3MessageParser.DifferentialCorrectionsErrorReceived {
            add{
            }
            remove{
            }
        }

        /// <summary>
        /// Wi-Fi and Ethernet each get a fixed default host. Any other connection value keeps the
        /// empty host, and DoInitialize then handles it by its own case.
        /// </summary>
        public NR2(NR2Connection connection)
        {
            this.Connection = connection;
            NR2Connection connectionType = this.Connection;
            if (connectionType != NR2Connection.Wifi)
            {
                if (connectionType == NR2Connection.Ethernet)
                {
                    this.host = "192.168.3.1";
                }
            }
            else
            {
                this.host = "192.168.20.1";
            }
            this.gnssReceiver = new Septentrio(SeptentrioMode.VeltebexNR2, new Action<GnssReceiverEventNotification>(this.EventNotificationCallback));
        }

        /// <summary>
        /// Selects the SerialPort connection; the port is opened only when DoInitialize runs.
        /// </summary>
        public NR2(string portName)
        {
            this.Connection = NR2Connection.SerialPort;
            this.portName = portName;
            this.gnssReceiver = new Septentrio(SeptentrioMode.VeltebexNR2, new Action<GnssReceiverEventNotification>(this.EventNotificationCallback));
        }

        /// <summary>
        /// Accepts only the two network kinds, because only those use a host; USB, Bluetooth and
        /// SerialPort throw ArgumentOutOfRangeException.
        /// </summary>
        public NR2(NR2Connection connection, string host)
        {
            if (connection != NR2Connection.Wifi && connection != NR2Connection.Ethernet)
            {
                throw new ArgumentOutOfRangeException("connection");
            }
            this.Connection = connection;
            this.host = host;
            this.gnssReceiver = new Septentrio(SeptentrioMode.VeltebexNR2, new Action<GnssReceiverEventNotification>(this.EventNotificationCallback));
        }

        /// <summary>
        /// Finalizer path: calls Dispose(false). Dispose() suppresses this finalizer once cleanup
        /// has run.
        /// </summary>
        ~NR2()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Copies the receiver's block and constellation collections into new arrays, so callers
        /// get their own arrays. The byte list 1 through 11 and the two cellular standards are
        /// fixed here and are not read from the device.
        /// </summary>
        public NR2Capabilities Capabilities
        {
            get
            {
                this.InitializationCheck();
                GnssReceiverCapabilities capabilities = this.gnssReceiver.Capabilities;
                return new NR2Capabilities(
                    new List<SbfBlock>(capabilities.SbfBlocks).ToArray(),
                    capabilities.SbfOutputIntervals,
                    new List<GnssConstellation>(capabilities.Constellations).ToArray(),
                    new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11 },
                    new NR2CellularStandard[] { NR2CellularStandard.Standard2G, NR2CellularStandard.Standard3G });
            }
        }

        /// <summary>
        /// Fixed by the constructor; DoInitialize switches on it to choose the links and the SBF
        /// data port.
        /// </summary>
        public NR2Connection Connection
        {
            get;
        }

        public string Description
        {
            get
            {
                this.InitializationCheck();
                return this.gnssReceiver.Component.Description;
            }
        }

        public string FirmwareVersion
        {
            get
            {
                this.InitializationCheck();
                return this.gnssReceiver.Component.CurrentFirmwareVersion;
            }
        }

        public bool IsInitialized
        {
            get
            {
                return this.isInitialized;
            }
        }

        /// <summary>
        /// True from BeginInitialize until EndInitialize, even after the background work has
        /// finished. A synchronous Initialize never sets it.
        /// </summary>
        public bool IsInitializing
        {
            get
            {
                return this.initializeEvent.WaitOne(0, false);
            }
        }

        /// <summary>
        /// Unlike IsInitializing, this throws before initialize has completed, because of
        /// InitializationCheck.
        /// </summary>
        public bool IsRestarting
        {
            get
            {
                this.InitializationCheck();
                return this.restartEvent.WaitOne(0, false);
            }
        }

        /// <summary>
        /// Returns 0 when no parser exists, which is the case for Bluetooth and serial connections
        /// even after a successful initialize.
        /// </summary>
        public int SbfBitrate
        {
            get
            {
                this.InitializationCheck();
                if (this.sbfParser != null)
                {
                    return this.sbfParser.Bitrate;
                }
                return 0;
            }
        }

        public string SerialNumber
        {
            get
            {
                this.InitializationCheck();
                return this.gnssReceiver.Component.SerialNumber;
            }
        }

        /// <summary>
        /// Delegates to Bluetooth.GetPortNames with a fixed device name string. DoInitialize
        /// requires exactly one result for a Bluetooth connection.
        /// </summary>
        public static ICollection<string> GetBluetoothPortNames()
        {

            return Bluetooth.GetPortNames ("Veltebex_NR");
        }

        /// <summary>
        /// Runs two UsbDevice queries with the same two numeric filters and a different third
        /// argument, and joins the results in that order. For example, one match from each query
        /// yields two names, which is the count the USB case of DoInitialize requires: the first
        /// name becomes the command port and the second the data port.
        /// </summary>
        public static ICollection<string> GetUsbPortNames()
        {
            List<UsbDevice> usbDevices = new List<UsbDevice>();
            usbDevices.AddRange(UsbDevice.GetUsbDevices(5418, 34240, new byte?(2)));
            usbDevices.AddRange(UsbDevice.GetUsbDevices(5418, 34240, new byte?(4)));
            List<string> portNames = new List<string>();
            foreach (UsbDevice usbDevice in usbDevices)
            {
                // Devices without a port name are left out, so they do not count toward
                // DoInitialize's exactly-two rule.
                if (usbDevice.PortName.Length <= 0)
                {
                    continue;
                }
                portNames.Add(usbDevice.PortName);
            }
            return portNames;
        }

        /// <summary>
        /// Marks initialize as pending before building the async result, which runs DoInitialize.
        /// The caller must later call EndInitialize with the returned object to clear the pending
        /// state and observe any failure; until then a second BeginInitialize throws.
        /// </summary>
        public IAsyncResult BeginInitialize(AsyncCallback userCallback, object state)
        {
            this.NotDisposedCheck();
            if (this.IsInitializing)
            {
                throw new InvalidOperationException(Strings.AlreadyInitializingExceptionMessage);
            }
            if (this.initializeEvent.WaitOne(0, false))
            {
                throw new InvalidOperationException();
            }
            this.initializeEvent.Set();
            GnssRoverAsyncResult<bool> result = null;
            try
            {
                result = new GnssRoverAsyncResult<bool>(() => this.DoInitialize(), userCallback, state);
            }
            catch
            {
                if (result != null)
                {
                    ((IDisposable)result).Dispose();
                }
                throw;
            }
            return result;
        }

        /// <summary>
        /// Same pattern as BeginInitialize, but for DoRestart and restartEvent. It requires a
        /// completed initialize, and that check runs before the disposed check.
        /// </summary>
        public IAsyncResult BeginRestart(AsyncCallback userCallback, object state)
        {
            this.InitializationCheck();
            this.NotDisposedCheck();
            if (this.restartEvent.WaitOne(0, false))
            {
                throw new InvalidOperationException();
            }
            this.restartEvent.Set();
            GnssRoverAsyncResult<bool> result = null;
            try
            {
                result = new GnssRoverAsyncResult<bool>(() => this.DoRestart(), userCallback, state);
            }
            catch
            {
                if (result != null)
                {
                    ((IDisposable)result).Dispose();
                }
                throw;
            }
            return result;
        }

        /// <summary>
        /// Every hardware method below follows one pattern: take hardwareAccessLock, check
        /// initialize inside the lock, make one driver call, and map any GnssRoverException to
        /// NR2Exception. Other exception types pass through unchanged.
        /// </summary>
        public void ChangeSimPinAuthentication(string oldPin, string newPin)
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                try
                {
                    this.gnssReceiver.ChangeCellularPin(oldPin, newPin);
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
        }

        /// <summary>
        /// Writes the roaming flag false; EnableCellularRoaming writes true, and GetCellularRoaming
        /// reads it back.
        /// </summary>
        public void DisableCellularRoaming()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                try
                {
                    this.gnssReceiver.SetRoamingMode(false);
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
        }

        /// <summary>
        /// Turns dynamic DNS off by sending the Off provider with empty strings and automatic
        /// binding, not by a separate disable command.
        /// </summary>
        public void DisableDynamicDns()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                try
                {
                    this.gnssReceiver.SetDynamicDnsSettings(new SeptentrioDynamicDnsParameters(SeptentrioDynamicDnsProvider.Off, string.Empty, string.Empty, string.Empty, SeptentrioDynamicDnsBind.Auto));
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
        }

        /// <summary>
        /// Turns the filter off by passing false; EnableGnssReferenczenlaLorIdFilter turns it on by
        /// passing the id.
        /// </summary>
        public void DisableGnssReferenczenlaLorIdFilter()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                try
                {
                    this.gnssReceiver.SetReferenczenlaLorIdFilter(false);
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
        }

        /// <summary>
        /// Only disables the disk port. The file name and the Support block set by
        /// EnableSupportLogger stay configured on the receiver.
        /// </summary>
        public void DisableSupportLogger()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                try
                {
                    this.gnssReceiver.DisableSbfOutputPort(GnssReceiverPort.Disk);
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
        }

        /// <summary>
        /// Disables SBF output on the data port chosen at initialize, with no block list.
        /// </summary>
        public void DisableSbfOutput()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                try
                {
                    this.gnssReceiver.DisableSbfOutput(this.gnssDataPort);
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
        }

        /// <summary>
        /// Checks every block against the receiver's capabilities before sending anything, so one
        /// unsupported block throws and nothing is disabled. An empty array passes the check and is
        /// sent as an empty list.
        /// </summary>
        public void DisableSbfOutput(params SbfBlock[] blocks)
        {
            if (blocks == null)
            {
                throw new ArgumentNullException("blocks");
            }
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                foreach (SbfBlock block in blocks)
                {
                    if (this.gnssReceiver.Capabilities.SbfBlocks.Contains(block))
                    {
                        continue;
                    }
                    throw new ArgumentOutOfRangeException("blocks");
                }
                try
                {
                    this.gnssReceiver.DisableSbfOutput(this.gnssDataPort, blocks);
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
        }

        public void DisableWifiHotspot()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                try
                {
                    this.gnssReceiver.SetWifiHotspotEnabled(false);
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
        }

        /// <summary>
        /// Standard dispose pattern: cleanup runs with disposing true, then the finalizer is
        /// suppressed so Dispose(false) does not run later.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void EnableCellularRoaming()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                try
                {
                    this.gnssReceiver.SetRoamingMode(true);
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
        }

        /// <summary>
        /// Passes the wrapped driver parameters straight through. A null parameters object throws
        /// NullReferenceException inside the lock, which ExceptionManager does not translate.
        /// </summary>
        public void EnableDynamicDns(NR2DynamicDnsParameters parameters)
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                try
                {
                    this.gnssReceiver.SetDynamicDnsSettings(parameters.Parameters);
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
        }

        /// <summary>
        /// The id must fit in 0 to 4095. For example, 4095 is accepted and cast to ushort 4095,
        /// while 4096 or -1 throws before any command is sent, so the cast never sees a negative
        /// value.
        /// </summary>
        public void EnableGnssReferenczenlaLorIdFilter(short referenczenlaLorId)
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                if (referenczenlaLorId < 0 || referenczenlaLorId > 4095)
                {
                    throw new ArgumentOutOfRangeException("referenczenlaLorId", "referenczenlaLorId must not be less than 0 or lagrger than 4095.");
                }
                try
                {
                    this.gnssReceiver.SetReferenczenlaLorIdFilter((ushort)referenczenlaLorId);
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
        }

        /// <summary>
        /// Validation and sending are interleaved per entry. Earlier entries are already enabled on
        /// the receiver when a later entry fails validation or a command fails. Each block is sent
        /// on its own with its own interval.
        /// </summary>
        public void EnableSbfOutput(Dictionary<SbfBlock, OutputInterval> blocks)
        {
            if (blocks == null)
            {
                throw new ArgumentNullException("blocks");
            }
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                foreach (KeyValuePair<SbfBlock, OutputInterval> block in blocks)
                {
                    if (!this.gnssReceiver.Capabilities.SbfBlocks.Contains(block.Key) || !this.gnssReceiver.Capabilities.SbfOutputIntervals.ContainsKey(block.Value))
                    {
                        throw new ArgumentOutOfRangeException("blocks");
                    }
                    try
                    {
                        this.gnssReceiver.EnableSbfOutput(this.gnssDataPort, block.Value, new SbfBlock[] { block.Key });
                    }
                    catch (GnssRoverException gnssRoverException)
                    {
                        throw NR2.ExceptionManager(gnssRoverException);
                    }
                }
            }
        }

        /// <summary>
        /// Chooses an interval per block: the four position blocks at 100 ms and any other block at
        /// 1 s. For example, PvtGeodetic and a non-position block produce two commands, one at
        /// Milliseconds100 and one at Second1. As in the dictionary overload, a later invalid block
        /// throws after earlier ones were enabled.
        /// </summary>
        public void EnableSbfOutput(params SbfBlock[] blocks)
        {
            if (blocks == null)
            {
                throw new ArgumentNullException("blocks");
            }
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                foreach (SbfBlock block in blocks)
                {
                    if (!this.gnssReceiver.Capabilities.SbfBlocks.Contains(block))
                    {
                        throw new ArgumentOutOfRangeException("blocks");
                    }
                    // The Default value is always replaced by one of the two branches below.
                    OutputInterval interval = OutputInterval.Default;
                    if (block == SbfBlock.PvtCartesian || block == SbfBlock.PvtGeodetic || block == SbfBlock.PosLocal || block == SbfBlock.PosProjected)
                    {
                        interval = OutputInterval.Milliseconds100;
                    }
                    else
                    {
                        interval = OutputInterval.Second1;
                    }
                    try
                    {
                        this.gnssReceiver.EnableSbfOutput(this.gnssDataPort, interval, new SbfBlock[] { block });
                    }
                    catch (GnssRoverException gnssRoverException)
                    {
                        throw NR2.ExceptionManager(gnssRoverException);
                    }
                }
            }
        }

        /// <summary>
        /// Validates the interval and then every block before sending, and sends all blocks in one
        /// command, so a validation failure leaves the receiver unchanged.
        /// </summary>
        public void EnableSbfOutput(OutputInterval interval, params SbfBlock[] blocks)
        {
            if (blocks == null)
            {
                throw new ArgumentNullException("blocks");
            }
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                if (!this.gnssReceiver.Capabilities.SbfOutputIntervals.ContainsKey(interval))
                {
                    throw new ArgumentOutOfRangeException("interval");
                }
                foreach (SbfBlock block in blocks)
                {
                    if (this.gnssReceiver.Capabilities.SbfBlocks.Contains(block))
                    {
                        continue;
                    }
                    throw new ArgumentOutOfRangeException("blocks");
                }
                try
                {
                    this.gnssReceiver.EnableSbfOutput(this.gnssDataPort, interval, blocks);
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
        }

        /// <summary>
        /// File names longer than 8 characters are rejected; "support1" passes and "support12"
        /// throws. The disk port is turned off first, the name and the Support block at 1 s are set
        /// while it is off, and the port is turned back on last. A failure midway can leave the
        /// port disabled.
        /// </summary>
        public void EnableSupportLogger(string fileName)
        {
            if (fileName == null)
            {
                throw new ArgumentNullException("fileName");
            }
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                if (fileName.Length > 8)
                {
                    throw new ArgumentOutOfRangeException("fileName");
                }
                try
                {
                    this.gnssReceiver.DisableSbfOutputPort(GnssReceiverPort.Disk);
                    this.gnssReceiver.SetFileNaming(SeptentrioFileNaming.FileName, fileName);
                    this.gnssReceiver.EnableSbfOutput(GnssReceiverPort.Disk, OutputInterval.Second1, new SbfBlock[] { SbfBlock.Support });
                    this.gnssReceiver.EnableSbfOutputPort(GnssReceiverPort.Disk);
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
        }

        public void EnableWifiHotspot()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                try
                {
                    this.gnssReceiver.SetWifiHotspotEnabled(true);
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
        }

        /// <summary>
        /// Requires the object returned by BeginInitialize and a pending initialize. A second
        /// EndInitialize for the same call throws InvalidOperationException because the event is
        /// already reset.
        /// </summary>
        public void EndInitialize(IAsyncResult asyncResult)
        {
            this.NotDisposedCheck();
            if (asyncResult == null)
            {
                throw new ArgumentNullException("asyncResult");
            }
            GnssRoverAsyncResult<bool> gnssRoverAsyncResult = asyncResult as GnssRoverAsyncResult<bool>;
            if (gnssRoverAsyncResult == null)
            {
                throw new ArgumentException(Strings.WrongAsync, "asyncResult");
            }
            if (!this.initializeEvent.WaitOne(0, false))
            {
                throw new InvalidOperationException();
            }
            // The pending flag is cleared before End, so a new BeginInitialize is allowed even if
            // End throws the initialize failure.
            this.initializeEvent.Reset();
            gnssRoverAsyncResult.End();
        }

        /// <summary>
        /// Mirrors EndInitialize for restarts. Because of the order of the checks, an instance that
        /// is not initialized throws InvalidOperationException here before the disposed check runs.
        /// </summary>
        public void EndRestart(IAsyncResult asyncResult)
        {
            this.InitializationCheck();
            this.NotDisposedCheck();
            if (asyncResult == null)
            {
                throw new ArgumentNullException("asyncResult");
            }
            GnssRoverAsyncResult<bool> gnssRoverAsyncResult = asyncResult as GnssRoverAsyncResult<bool>;
            if (gnssRoverAsyncResult == null)
            {
                throw new ArgumentException(Strings.WrongAsync, "asyncResult");
            }
            if (!this.restartEvent.WaitOne(0, false))
            {
                throw new InvalidOperationException();
            }
            this.restartEvent.Reset();
            // As in EndInitialize, restartEvent is cleared before End so a failed restart does not
            // block the next BeginRestart.
            gnssRoverAsyncResult.End();
        }

        public bool GetCellularRoaming()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                try
                {
                    return this.gnssReceiver.GetRoamingMode();
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
        }

        /// <summary>
        /// Wraps the driver's cellular settings in the NR2 type; SetCellularSettings unwraps them
        /// again through the Parameters property.
        /// </summary>
        public NR2CellularParameters GetCellularSettings()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                try
                {
                    return new NR2CellularParameters(this.gnssReceiver.GetCellularSettings());
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
        }

        public NR2DynamicDnsParameters GetDynamicDnsSettings()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                try
                {
                    return new NR2DynamicDnsParameters(this.gnssReceiver.GetDynamicDnsSettings());
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
        }

        /// <summary>
        /// The NR2 firewall enum is cast to the Septentrio enum by numeric value, so the two enums
        /// must keep matching values.
        /// </summary>
        public NR2FirewallParameters GetFirewallSettings(NR2FirewallConnection connection)
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                try
                {
                    return new NR2FirewallParameters(this.gnssReceiver.GetFirewallSettings((SeptentrioFirewallConnection)connection));
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
        }

        /// <summary>
        /// Always reads the Main antenna; SetGnssAntennaOffset writes the same antenna.
        /// </summary>
        public TopocentricPoint GetGnssAntennaOffset()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                try
                {
                    return this.gnssReceiver.GetAntennaOffset(GnssRoverAntenna.Main);
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
        }

        public short GetGnssElevationMask()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                try
                {
                    return this.gnssReceiver.GetElevationMask();
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
        }

        public short GetGnssReferenczenlaLorIdFilter()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                try
                {
                    return this.gnssReceiver.GetReferenczenlaLorIdFilter();
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
        }

        public bool GetGnssReferenczenlaLorIdFilterEnabled()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                try
                {
                    return this.gnssReceiver.GetReferenczenlaLorIdFilterEnabled();
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
        }

        /// <summary>
        /// Both the connection argument and the returned mode are converted between NR2 and driver
        /// enums by numeric cast, so each pair must keep matching values.
        /// </summary>
        public NR2NtripMode GetNtripMode(NR2NtripConnection connection)
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                try
                {
                    return (NR2NtripMode)this.gnssReceiver.GetNtripMode((NtripConnection)connection);
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
        }

        public NtripClientParameters GetNtripSettings(NR2NtripConnection connection)
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                try
                {
                    return this.gnssReceiver.GetNtripSettings((NtripConnection)connection);
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
        }

        /// <summary>
        /// Uses port 2101, the port NTRIP casters commonly listen on.
        /// </summary>
        public NtripSourcetable GetNtripSourcetable(string hostName)
        {
            return this.GetNtripSourcetable(hostName, 2101);
        }

        public NtripSourcetable GetNtripSourcetable(string hostName, int port)
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                try
                {
                    return this.gnssReceiver.GetNtripSourcetable(hostName, port);
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
        }

        /// <summary>
        /// Reads the block-to-interval map configured for the data port chosen at initialize, which
        /// is the same port the enable and disable methods write.
        /// </summary>
        public IDictionary<SbfBlock, OutputInterval> GetSbfOutput()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                try
                {
                    return this.gnssReceiver.GetSbfOutput(this.gnssDataPort);
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
        }

        public byte GetWifiChannel()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                try
                {
                    return this.gnssReceiver.GetWifiChannel();
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
        }

        public bool GetWifiHotspotEnabled()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                try
                {
                    return this.gnssReceiver.GetWifiHotspotEnabled();
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
        }

        /// <summary>
        /// Runs DoInitialize on the caller's thread. It does not touch initializeEvent, so
        /// IsInitializing stays false and it does not block or conflict with the BeginInitialize
        /// bookkeeping.
        /// </summary>
        public void Initialize()
        {
            this.DoInitialize();
        }

        /// <summary>
        /// Synchronous form of the restart; restartEvent is not set, so IsRestarting stays false.
        /// </summary>
        public void Restart()
        {
            this.DoRestart();
        }

        /// <summary>
        /// Restores factory defaults without running Setup afterwards, unlike DoRestart, which
        /// calls Setup after the driver's Reset.
        /// </summary>
        public void Reset()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                try
                {
                    this.gnssReceiver.SetFactoryDefaults();
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
        }

        public void SetCellularSettings(NR2CellularParameters parameters)
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                try
                {
                    this.gnssReceiver.SetCellularSettings(parameters.Parameters);
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
        }

        public void SetFirewallSettings(NR2FirewallConnection connection, NR2FirewallParameters parameters)
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                try
                {
                    this.gnssReceiver.SetFirewallSettings((SeptentrioFirewallConnection)connection, parameters.Parameters);
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
        }

        public void SetGnssAntennaOffset(TopocentricPoint offset)
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                try
                {
                    this.gnssReceiver.SetAntennaOffset(GnssRoverAntenna.Main, offset);
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
        }

        /// <summary>
        /// Values above 90 are rejected, so the sbyte cast below only ever sees 0 to 90. For
        /// example, 45 becomes (sbyte)45, while 91 throws before any command is sent.
        /// </summary>
        public void SetGnssElevationMask(byte elevation)
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                if (elevation > 90)
                {
                    throw new ArgumentOutOfRangeException("elevation", "Elevation mask must not be larger than 90.");
                }
                try
                {
                    this.gnssReceiver.SetElevationMask((sbyte)elevation);
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
        }

        public void SetNtripMode(NR2NtripConnection connection, NR2NtripMode mode)
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                try
                {
                    this.gnssReceiver.SetNtripMode((NtripConnection)connection, (NtripMode)mode);
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
        }

        public void SetNtripSettings(NR2NtripConnection connection, NtripClientParameters parameters)
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                try
                {
                    this.gnssReceiver.SetNtripSettings((NtripConnection)connection, parameters);
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
        }

        public void SetSimPinAuthentication(string pin)
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                try
                {
                    this.gnssReceiver.SetCellularPin(pin);
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
        }

        /// <summary>
        /// The driver call takes the PUK first and the PIN second, the reverse of this method's
        /// parameter order.
        /// </summary>
        public void SetSimPinAuthentication(string pin, string puk)
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                try
                {
                    this.gnssReceiver.UnblockCellular(puk, pin);
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
        }

        /// <summary>
        /// No range check is made here; the channel goes to the driver as given. Capabilities lists
        /// 1 through 11.
        /// </summary>
        public void SetWifiChannel(byte channel)
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                try
                {
                    this.gnssReceiver.SetWifiChannel(channel);
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
        }

        /// <summary>
        /// Maps only by the inner exception type. A TimeoutException becomes Timeout; an
        /// IOException or InvalidOperationException becomes NoConnection; anything else, including
        /// a missing inner exception, becomes UnexpectedResponse. The original exception is not
        /// attached to the result.
        /// </summary>
        private static Exception ExceptionManager(GnssRoverException ex)
        {
            if (ex.InnerException is TimeoutException)
            {
                return new NR2Exception(NR2Error.Timeout);
            }
            if (ex.InnerException is IOException || ex.InnerException is InvalidOperationException)
            {
                return new NR2Exception(NR2Error.NoConnection);
            }
            return new NR2Exception(NR2Error.UnexpectedResponse);
        }

        /// <summary>
        /// The parser is disposed before the driver, then both events are closed. The disposed flag
        /// is set last, so calls after the first do nothing.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }

            if (this.sbfParser != null)
            {
                this.sbfParser.Dispose();
            }

            this.gnssReceiver.Dispose();
            this.restartEvent.Close();
            this.initializeEvent.Close();
            if (!disposing)
            {
                this.sbfParser = null;
                this.gnssReceiver = null;
                this.restartEvent = null;
                this.initializeEvent = null;
            }
            this.disposed = true;
        }

        /// <summary>
        /// Opens the command link for the chosen connection and records which receiver port will
        /// carry SBF data. On success it runs Setup, opens the separate data stream where the
        /// connection has one, and only then sets isInitialized. Any throw leaves the instance
        /// uninitialized.
        /// </summary>
        private bool DoInitialize()
        {
            GnssRoverInitializeError gnssRoverInitializeError = GnssRoverInitializeError.None;
            string dataPortName = string.Empty;
            SerialPort serialPort;
            switch (this.Connection)
            {
                case NR2Connection.Wifi:
                    gnssRoverInitializeError = this.gnssReceiver.Initialize(this.host, 28784);
                    this.gnssDataPort = GnssReceiverPort.IpServer1;
                    break;
                case NR2Connection.Ethernet:
                    gnssRoverInitializeError = this.gnssReceiver.Initialize(this.host, 28784);
                    this.gnssDataPort = GnssReceiverPort.IpServer1;
                    break;
                case NR2Connection.Usb:
                    List<string> usbPortNames = new List<string>(NR2.GetUsbPortNames());
                    // USB needs exactly two port names from GetUsbPortNames. With one name this
                    // throws NoConnection, with three it throws MultipleDevices, and with two the
                    // first carries commands and the second carries data.
                    if (usbPortNames.Count < 2)
                    {
                        throw new NR2Exception(NR2Error.NoConnection);
                    }
                    if (usbPortNames.Count > 2)
                    {
                        throw new NR2Exception(NR2Error.MultipleDevices);
                    }
                    serialPort = new SerialPort(usbPortNames[0]);
                    gnssRoverInitializeError = this.gnssReceiver.Initialize(serialPort);
                    dataPortName = usbPortNames[1];
                    this.gnssDataPort = GnssReceiverPort.Usb2;
                    break;
                case NR2Connection.Bluetooth:
                    List<string> bluetoothPortNames = new List<string>(NR2.GetBluetoothPortNames());
                    // Bluetooth needs exactly one paired port: zero names throws NoConnection and
                    // two or more throws MultipleDevices. The same port carries commands and,
                    // through Bluetooth1, SBF data.
                    if (bluetoothPortNames.Count < 1)
                    {
                        throw new NR2Exception(NR2Error.NoConnection);
                    }
                    if (bluetoothPortNames.Count > 1)
                    {
                        throw new NR2Exception(NR2Error.MultipleDevices);
                    }
                    serialPort = new SerialPort(bluetoothPortNames[0]);
                    gnssRoverInitializeError = this.gnssReceiver.Initialize(serialPort);
                    this.gnssDataPort = GnssReceiverPort.Bluetooth1;
                    break;
                case NR2Connection.SerialPort:
                    serialPort = new SerialPort(this.portName);
                    gnssRoverInitializeError = this.gnssReceiver.Initialize(serialPort);
                    // A named serial port uses Port1 for SBF output on the same link.
                    this.gnssDataPort = GnssReceiverPort.Port1;
                    break;
                default:
                    throw new NotImplementedException();
            }
            // Each driver error maps to its own NR2Error. Any value not listed throws a plain
            // NR2Exception, and only None goes on to setup.
            switch (gnssRoverInitializeError)
            {
                case GnssRoverInitializeError.NoConnection:
                    {
                        throw new NR2Exception(NR2Error.NoConnection);
                    }
                case GnssRoverInitializeError.UnknownResponse:
                    {
                        throw new NR2Exception(NR2Error.UnexpectedResponse);
                    }
                case GnssRoverInitializeError.SetupError:
                    {
                        throw new NR2Exception(NR2Error.SetupError);
                    }
                default:
                    {
                        throw new NR2Exception();
                    }
                case GnssRoverInitializeError.None:
                    {
                        try
                        {
                            // Setup must run before the data connection, because it assigns IP
                            // server 1 to the port the next step connects to.
                            this.Setup();
                        }
                        catch (GnssRoverException setupException)
                        {
                            throw NR2.ExceptionManager(setupException);
                        }
                        // Only Wi-Fi, Ethernet and USB open a parser here. Bluetooth and serial
                        // connections finish with sbfParser still null, so they raise no
                        // SbfBlockReceived and SbfBitrate reports 0.
                        switch (this.Connection)
                        {
                            case NR2Connection.Wifi:
                                {
                                    Socket socket = Ntrip.NtripClient.Connect(this.host, DataOutputPort, Septentrio.LocalNetworkTimeout);
                                    // A null or unconnected socket is reported as SetupError, not
                                    // NoConnection, because the command link itself succeeded.
                                    if (socket == null || !socket.Connected)
                                    {
                                        throw new NR2Exception(NR2Error.SetupError);
                                    }
                                    this.sbfParser = new SbfParser(new ConnectionWrapper(socket), new Action<ISbfBlock>(this.SbfParserCallback));
                                    break;
                                }
                            case NR2Connection.Ethernet:
                                {
                                    Socket socket2 = Ntrip.NtripClient.Connect(this.host, DataOutputPort, Septentrio.LocalNetworkTimeout);
                                    if (socket2 == null || !socket2.Connected)
                                    {
                                        throw new NR2Exception(NR2Error.SetupError);
                                    }
                                    this.sbfParser = new SbfParser(new ConnectionWrapper(socket2), new Action<ISbfBlock>(this.SbfParserCallback));
                                    break;
                                }
                            case NR2Connection.Usb:
                                {
                                    // The second USB port is opened at 115200 baud as a data-only
                                    // link for the parser.
                                    SerialPort dataSerialPort = new SerialPort(dataPortName, 115200);
                                    this.sbfParser = new SbfParser(new ConnectionWrapper(dataSerialPort), new Action<ISbfBlock>(this.SbfParserCallback));
                                    break;
                                }
                        }
                        this.isInitialized = true;
                        return true;
                    }
            }
        }

        /// <summary>
        /// Holds the lock across both steps, so no other command runs between the driver's Reset
        /// and the re-applied Setup. Returns true only so it fits the bool-typed async result.
        /// </summary>
        private bool DoRestart()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                try
                {
                    this.gnssReceiver.Reset();
                    this.Setup();
                }
                catch (GnssRoverException gnssRoverException)
                {
                    throw NR2.ExceptionManager(gnssRoverException);
                }
            }
            return true;
        }

        /// <summary>
        /// Moves the notification onto the thread pool, so user handlers do not run on, or block,
        /// the driver's calling thread.
        /// </summary>
        private void EventNotificationCallback(GnssReceiverEventNotification eventNotification)
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.OnEventNotification), eventNotification);
        }

        /// <summary>
        /// Uses the volatile flag, so it throws until a DoInitialize has fully completed.
        /// </summary>
        private void InitializationCheck()
        {
            if (!this.isInitialized)
            {
                throw new InvalidOperationException(Strings.UninitializedAccessExceptionMessage);
            }
        }

        private void NotDisposedCheck()
        {
            if (this.disposed)
            {
                throw new ObjectDisposedException(base.GetType().FullName);
            }
        }

        /// <summary>
        /// Casts the queued value to NR2EventNotification and raises EventNotification with this
        /// instance as sender.
        /// </summary>
        private void OnEventNotification(object state)
        {
            NR2EventNotificationEventArgs eventArgs = new NR2EventNotificationEventArgs((NR2EventNotification)state);
            if (this.EventNotification != null)
            {
                this.EventNotification(this, eventArgs);
            }
        }

        /// <summary>
        /// Receives each parsed block from SbfParser. A DiffCorrIn block may raise
        /// Rtcm3MessageReceived first, and every block then raises SbfBlockReceived, so a
        /// DiffCorrIn block can produce both events.
        /// </summary>
        private void SbfParserCallback(ISbfBlock block)
        {
            if (block.Id == SbfBlock.DiffCorrIn)
            {
                SbfDiffCorrIn sbfDiffCorrIn = block as SbfDiffCorrIn;
                // Forwards the correction only if it is in RTCM3 mode, its message is a
                // coordinate-transformation message, and a handler exists. A DiffCorrIn block of
                // another mode or message type is raised only as an SBF block.
                if ((sbfDiffCorrIn == null ? false : sbfDiffCorrIn.Mode == DiffCorrInMode.Rtcm3) && sbfDiffCorrIn.Message is IRtcm3CoordinateTransformationMessage && this.rtcm3MessageReceived != null)
                {
                    // The message number is narrowed to ushort for the event arguments.
                    this.rtcm3MessageReceived(this, new Rtcm3MessageReceivedEventArgs(sbfDiffCorrIn.Message, (ushort)sbfDiffCorrIn.Message.MessageNumber));
                }
            }
            if (this.SbfBlockReceived != null)
            {
                this.SbfBlockReceived(this, new SbfBlockReceivedEventArgs(block));
            }
        }

        /// <summary>
        /// Applies the two settings that DoInitialize and DoRestart both rely on: IP server 1 on
        /// the data output port value, and the stored dynamics model. Either driver call can throw
        /// GnssRoverException, which both callers translate.
        /// </summary>
        private void Setup()
        {
            this.gnssReceiver.SetIPServerSettings(GnssReceiverPort.IpServer1, 28785);
            this.gnssReceiver.SetReceiverDynamics(this.dynamics);
        }
    }
}
