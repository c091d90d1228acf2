/*
 * Models a GNSS rover that owns three things: a differential corrections parser, an NTRIP client,
 * and an optional GNSS data parser that reads either from a serial port or, in simulator mode,
 * from embedded resource data. Public synchronous methods and Begin/End asynchronous pairs check
 * the rover's state and then hand the device-specific work to abstract Do* methods that subclasses
 * implement. Each Begin/End pair uses its own ManualResetEvent as a busy flag, so only one
 * operation of each kind can be outstanding at a time. Callbacks from the parsers and the NTRIP
 * client become public events: correction, status and progress events are queued on the thread
 * pool, while GNSS data and MEMS events are raised on the calling thread. Three static locks guard
 * the data parser, the serial port and the NTRIP client, and Dispose tears all of them down.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Threading;
using ZalriVia.GnssPositioning.Cmr;
using ZalriVia.GnssPositioning.GnssReceiver;
using ZalriVia.GnssPositioning.Nmea;
using ZalriVia.GnssPositioning.Rtcm3;
using ZalriVia.GnssPositioning.Ntrip;
using ZalriVia.GnssPositioning.Resources;
using ZalriVia.GnssPositioning.Sbf;
using ZalriVia.GnssPositioning.Tps;
using ZalriVia.Geodesy;

using Rtcm3MessageReceivedEventArgs = ZalriVia.GnssPositioning.DifferentialCorrections.Rtcm3MessageReceivedEventArgs;
namespace ZalriVia.GnssPositioning
{
    /// <summary>Represents a GNSS rover.</summary>
    public abstract class GnssRoverBase : IDisposable
    {
        /// <summary>
        /// Busy flags for the asynchronous operations. Each flag is set by its Begin method and
        /// reset by its End method, and WaitOne(0, false) serves as a non-blocking test of whether
        /// that operation is outstanding.
        /// </summary>
        ManualResetEvent firmwareUpdateEvent           = new ManualResetEvent(false);
        ManualResetEvent getCellularNetworksEvent      = new ManualResetEvent(false);
        ManualResetEvent initializeEvent               = new ManualResetEvent(false);
        ManualResetEvent ntripClientRunEvent           = new ManualResetEvent(false);
        ManualResetEvent selectCellularNetworkEvent    = new ManualResetEvent(false);
        ManualResetEvent selectSimEvent                = new ManualResetEvent(false);
        ManualResetEvent setSimPinAuthenticationEvent  = new ManualResetEvent(false);
        ManualResetEvent shutdownEvent                 = new ManualResetEvent(false);
        /// <summary>
        /// Set only through the internal constructor overload. When true, EnableGnssDataParser
        /// builds parsers over embedded resource streams instead of the serial port and never
        /// changes a baud rate.
        /// </summary>
        readonly bool                    simulator;
        bool                             disposed;
        /// <summary>
        /// Format of the current GNSS data parser, or Unknown after DisableGnssDataParser.
        /// EnableGnssDataParser returns early when asked for this same format, and the logger
        /// methods choose their file prefix from it.
        /// </summary>
        GnssDataFormat                   gnssDataFormat;
        /// <summary>
        /// Marked volatile because the internal GnssDataParser getter reads it without taking
        /// GnssDataParserLock, while other members replace it under that lock.
        /// </summary>
        volatile IGnssDataParser         gnssDataParser;
        volatile SerialPort              gnssDataPort;
        volatile bool                    isInitialized;
        /// <summary>
        /// Starts true so that the first Connected status after construction raises Rtcm3Restart.
        /// OnNtripClientStatusChanged clears it on Connected and sets it again on Unconnected.
        /// </summary>
        volatile bool                    ntripClientStopped             = true;
        /// <summary>
        /// Last parameters handed to the NTRIP client. The parameterless run overloads reuse them,
        /// and DoNtripClientRun overwrites them on every run.
        /// </summary>
        NtripClientParameters            ntripClientParameters;
        /// <summary>
        /// These locks are static, so they are shared by every rover instance in the process, and
        /// two rovers serialize on the same parser, port and NTRIP client locks.
        /// </summary>
        static readonly object           GnssDataParserLock = new object();
        static readonly object           GnssDataPortLock = new object();
        static readonly object           NtripClientLock = new object();

        internal GnssRoverBase()
        {
            // The corrections parser reports results through four callbacks: finished raw messages
            // go to an overridable hook, parse errors and decoded RTCM3 and CMR messages are
            // turned into events.
            DifferentialCorrectionsParser = new DifferentialCorrectionsParser(DifferentialCorrectionsMessageReadyCallback,
                                                                              DifferentialCorrectionsErrorReceivedCallback,
                                                                              Rtcm3MessageReceivedCallback,
                                                                              CmrMessageReceivedCallback);
            // The client pushes received correction bytes into
            // DifferentialCorrectionsReceivedCallback, asks the subclass for a position sentence
            // to send, and reports each sent sentence and every status change back through the
            // remaining callbacks.
            NtripClient = new Ntrip.NtripClient(DifferentialCorrectionsReceivedCallback,
                                          NtripClientGetPositionCallback,
                                          NtripClientNmeaSentenceSentCallback,
                                          NtripClientStatusChangedCallback);
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the parser and the NTRIP client exist
        /// before the simulator flag is stored.
        /// </summary>
        internal GnssRoverBase(bool simulator)
            : this()    { this.simulator = simulator; }

        ~GnssRoverBase()
        {
            // Finalizer path: Dispose(false) also nulls the managed references after releasing
            // them.
            Dispose(false);
        }

        /// <summary>Occurs when a CMR message is received.</summary>
        public event EventHandler<CmrMessageReceivedEventArgs>   CmrMessageReceived;

        /// <summary>Occurs when a differential corrections error is received.</summary>
        public event EventHandler<EventArgs>                     DifferentialCorrectionsErrorReceived;

        /// <summary>Occurs when differential corrections are received.</summary>
        public event EventHandler<DifferentialCorrectionsReceivedEventArgs> DifferentialCorrectionsReceived;

        /// <summary>Occurs when firmware update progress has changed.</summary>
        public event EventHandler<FirmwareUpdateProgressChangedEventArgs>        FirmwareUpdateProgressChanged;

        /// <summary>Occurs when a TPS message is received.</summary>
        public event EventHandler<TpsMessageReceivedEventArgs> TpsMessageReceived;

        /// <summary>Occurs when initialization progress has changed.</summary>
        public event EventHandler<GnssRoverInitializeProgressChangedEventArgs>   InitializeProgressChanged;

        /// <summary>Occurs when an NMEA sentence is received.</summary>
        public event EventHandler<NmeaSentenceReceivedEventArgs> NmeaSentenceReceived;

        /// <summary>Occurs when an MEMS message is received.</summary>
        public event EventHandler<MemsDataReceivedEventArgs>     MemsDataReceived;

        /// <summary>Occurs when an NTRIP client NMEA sentence is sent to the caster.</summary>
        public event EventHandler<NtripClientNmeaSentenceSentEventArgs> NtripClientNmeaSentenceSent;

        /// <summary>Occurs when NTRIP client status has changed.</summary>
        public event EventHandler<NtripClientStatusChangedEventArgs> NtripClientStatusChanged;

        /// <summary>Occurs when a RTCM3 message is received.</summary>
        public event EventHandler<Rtcm3MessageReceivedEventArgs> Rtcm3MessageReceived;

        /// <summary>Occurs when the RTCM3 stream is restarted.</summary>
        public event EventHandler<EventArgs>                     Rtcm3Restart;

        /// <summary>Occurs when a SBF block is received.</summary>
        public event EventHandler<SbfBlockReceivedEventArgs>     SbfBlockReceived;

        /// <summary>Gets or sets whether differential corrections message should be parsed.</summary>
        public bool DifferentialCorrectionsMessageParsing
        {
            // Passes straight through to the corrections parser without any lock or disposal
            // check.
            get    { return DifferentialCorrectionsParser.EnableMessageParsing; }
            set    { DifferentialCorrectionsParser.EnableMessageParsing = value; }
        }

        /// <summary>Gets the GNSS data bitrate.</summary>
        public int GnssDataBitrate
        {
            get
            {
                lock(GnssDataParserLock)
                {
                    // Returns 0 when no GNSS data parser is enabled, for example after
                    // DisableGnssDataParser.
                    if(gnssDataParser == null) return 0;
                    return gnssDataParser.Bitrate;
                }
            }
        }

        /// <summary>Gets the name of the file that GNSS data is being logged to.</summary>
        public string GnssDataLoggingFileName
        {
            get
            {
                lock(GnssDataParserLock)
                {
                    if(gnssDataParser == null) return string.Empty;
                    // Reports only the file name and drops any directory part of the parser's
                    // logging path.
                    return Path.GetFileName(gnssDataParser.FileName);
                }
            }
        }

        /// <summary>Gets the name of the file that differential corrections are being logged to.</summary>
        public string DifferentialCorrectionsLoggingFileName
        {
            // Unlike the GNSS data properties, this reads the corrections parser without a lock,
            // because that parser exists for the whole lifetime of the rover.
            get    { return Path.GetFileName(DifferentialCorrectionsParser.FileName); }
        }

        /// <summary>Gets how long GNSS data is being logged.</summary>
        public TimeSpan GnssDataLoggingTime
        {
            get
            {
                lock(GnssDataParserLock)
                {
                    // Returns TimeSpan.Zero when no parser exists, so callers see zero rather than
                    // an exception.
                    if(gnssDataParser == null) return TimeSpan.Zero;
                    return gnssDataParser.LoggingTime;
                }
            }
        }

        /// <summary>Gets how long differential corrections are being logged.</summary>
        public TimeSpan DifferentialCorrectionsLoggingTime
        {
            get    { return DifferentialCorrectionsParser.LoggingTime; }
        }

        /// <summary>Gets the GNSS data parser format.</summary>
        public GnssDataFormat GnssDataParserFormat
        {
            get
            {
                // Read under the parser lock so that it is consistent with the parser that
                // EnableGnssDataParser installs under the same lock.
                lock(GnssDataParserLock) return gnssDataFormat;
            }
        }

        /// <summary>Gets the protocol used by the NTRIP client.</summary>
        public NtripClientProtocol NtripClientProtocol
        {
            get
            {
                lock(NtripClientLock) return NtripClient.Protocol;
            }
        }

        /// <summary>Gets or sets whether the rover has been initialized.</summary>
        public bool                    IsInitialized
        {
            // Volatile backing field, because subclasses set it from whichever thread runs
            // DoInitialize or DoShutdown.
            get    { return isInitialized; }
            internal set    { isInitialized = value; }
        }

        /// <summary>Gets whether the rover is being initialized.</summary>
        public bool                    IsInitializing
        {
            // True only between BeginInitialize and EndInitialize. The synchronous Initialize
            // never sets this flag, so this property stays false during a synchronous
            // initialization.
            get    { return initializeEvent.WaitOne(0, false); }
        }

        /// <summary>Gets whether the rover is connected by the NTRIP client.</summary>
        public bool IsNtripClientConnected
        {
            get
            {
                lock(NtripClientLock) return NtripClient.IsConnected;
            }
        }

        /// <summary>Gets whether the rover is running the NTRIP client.</summary>
        public bool IsNtripClientRunning
        {
            get
            {
                lock(NtripClientLock) return NtripClient.IsRunning;
            }
        }

        /// <summary>Gets whether the SIM PIN authentication is in progress.</summary>
        public bool IsSimPinAuthenticating
        {
            get
            {
                // The initialization check runs before the disposal check, so a rover that is both
                // uninitialized and disposed reports InvalidOperationException.
                InitializationCheck();
                NotDisposedCheck();
                return setSimPinAuthenticationEvent.WaitOne(0, false);
            }
        }

        /// <summary>Gets or sets the NTRIP client parameters.</summary>
        public NtripClientParameters    NtripClientParameters
        {
            get
            {
                // Guarded by the NTRIP client lock because DoNtripClientRun writes this field
                // under that lock.
                lock(NtripClientLock) return ntripClientParameters;
            }
            set
            {
                lock(NtripClientLock) ntripClientParameters = value;
            }
        }

        /// <summary>Gets the NTRIP client reconnect countdown.</summary>
        public TimeSpan NtripClientReconnectCountdown
        {
            get
            {
                // All NTRIP client state is read under NtripClientLock so that it cannot
                // interleave with Run, Stop or Dispose on the same client.
                lock(NtripClientLock) return NtripClient.ReconnectCountdown;
            }
        }

        /// <summary>Gets or sets whether the NTRIP client sends GGA sentences to the caster.</summary>
        public bool NtripClientSendCoordinates
        {
            get
            {
                lock(NtripClientLock) return NtripClient.SendCoordinates;
            }
            set
            {
                // The client uses this flag to decide whether to send NMEA sentences built by
                // NtripClientGetPositionCallback to the caster.
                lock(NtripClientLock) NtripClient.SendCoordinates = value;
            }
        }

        /// <summary>Gets or sets the NTRIP client send coordinates interval.</summary>
        public TimeSpan NtripClientSendCoordinatesInterval
        {
            get
            {
                lock(NtripClientLock) return NtripClient.SendCoordinatesInterval;
            }
            set
            {
                lock(NtripClientLock) NtripClient.SendCoordinatesInterval = value;
            }
        }

        /// <summary>Gets the NTRIP client status.</summary>
        public NtripClientStatus NtripClientStatus
        {
            get
            {
                lock(NtripClientLock) return NtripClient.Status;
            }
        }

        /// <summary>Gets how long the NTRIP client has been up.</summary>
        public TimeSpan         NtripClientUptime
        {
            get
            {
                lock(NtripClientLock) return NtripClient.Uptime;
            }
        }

        internal DifferentialCorrectionsFormat DifferentialCorrectionsFormat
        {
            // Internal pass-through. Both EnableDifferentialCorrectionsLogger overloads choose
            // their behaviour from this value.
            get    { return DifferentialCorrectionsParser.Format; }
            set    { DifferentialCorrectionsParser.Format = value; }
        }

        internal DifferentialCorrectionsParser DifferentialCorrectionsParser { get; private set; }

        internal IGnssDataParser       GnssDataParser
        {
            get
            {
                // Read without a lock and relies on the field being volatile. A caller may
                // therefore get a parser that another thread is about to replace or dispose.
                return gnssDataParser;
            }
        }

        internal SerialPort            GnssDataPort
        {
            get
            {
                // Subclasses assign the port here. EnableGnssDataParser and DisableGnssDataParser
                // read and change its baud rate under this same lock.
                lock(GnssDataPortLock) return gnssDataPort;
            }
            set
            {
                lock(GnssDataPortLock) gnssDataPort = value;
            }
        }

        /// <summary>
        /// Created once in the constructor and set to null only by the finalizer path of Dispose.
        /// </summary>
        internal Ntrip.NtripClient NtripClient { get; private set; }

        protected bool IsRtcm3MessageReceivedSubscribed
        {
            get
            {
                // Lets subclasses skip work that only serves the RTCM3 event when no handler is
                // attached.
                return Rtcm3MessageReceived != null;
            }
        }

        /// <summary>Begins updating firmware on a GNSS rover component.</summary>
        /// <returns>IAsyncResult to be passed to <see cref="EndFirmwareUpdate"/>.</returns>
        public IAsyncResult BeginFirmwareUpdate(GnssRoverComponent component, string[] fileNames, AsyncCallback userCallback, object state)
        {
            InitializationCheck();
            NotDisposedCheck();

            // Throws if a firmware update is already outstanding, that is, if Begin was called and
            // End has not yet reset the flag.
            if(firmwareUpdateEvent.WaitOne(0, false))
                throw new InvalidOperationException();
            // The flag is set before the async result is created and stays set until
            // EndFirmwareUpdate resets it.
            firmwareUpdateEvent.Set();
            GnssRoverAsyncResult<bool> asyncResult = null;
            // The lambda captures component and fileNames. The async result receives the work, the
            // user callback and the state object, and EndFirmwareUpdate later reads the result.
            try { asyncResult = new GnssRoverAsyncResult<bool>(() => DoFirmwareUpdate(component, fileNames), userCallback, state); }
            catch { asyncResult?.Dispose(); throw; }
            return asyncResult;
        }

        /// <summary>Begins finding the rover's cellular networks.</summary>
        /// <returns>IAsyncResult to be passed to <see cref="EndGetCellularNetworks"/>.</returns>
        public IAsyncResult BeginGetCellularNetworks(AsyncCallback userCallback, object state)
        {
            // Requires an initialized, undisposed rover, like every Begin method except
            // BeginInitialize.
            InitializationCheck();
            NotDisposedCheck();

            if(getCellularNetworksEvent.WaitOne(0, false))
                throw new InvalidOperationException();
            getCellularNetworksEvent.Set();
            GnssRoverAsyncResult<CellularNetworkCollection> asyncResult = null;
            // The collection returned by DoGetCellularNetworks is carried in the async result and
            // returned by EndGetCellularNetworks.
            try { asyncResult = new GnssRoverAsyncResult<CellularNetworkCollection>(() => DoGetCellularNetworks(), userCallback, state); }
            catch { asyncResult?.Dispose(); throw; }
            return asyncResult;
        }

        /// <summary>Begins initializing the rover.</summary>
        /// <returns>IAsyncResult to be passed to <see cref="EndInitialize"/>.</returns>
        public IAsyncResult BeginInitialize(AsyncCallback userCallback, object state)
        {
            // No initialization check here, because this call is what initializes the rover.
            NotDisposedCheck();
            // IsInitializing reads the same flag as the next check, and this check gives the more
            // specific message when an initialization is already outstanding.
            if(IsInitializing)
                throw new InvalidOperationException(Strings.AlreadyInitializingExceptionMessage);
            if(initializeEvent.WaitOne(0, false))
                throw new InvalidOperationException();
            initializeEvent.Set();
            GnssRoverAsyncResult<bool> asyncResult = null;
            try { asyncResult = new GnssRoverAsyncResult<bool>(() => DoInitialize(), userCallback, state); }
            catch { asyncResult?.Dispose(); throw; }
            return asyncResult;
        }

        /// <summary>Begins running the NTRIP client.</summary>
        /// <returns>IAsyncResult to be passed to <see cref="EndNtripClientRun"/>.</returns>
        public IAsyncResult BeginNtripClientRun(AsyncCallback userCallback, object state)
        {
            // Uses the stored parameters, that is, those from the last run or from the
            // NtripClientParameters setter.
            return BeginNtripClientRun(ntripClientParameters, userCallback, state);
        }

        /// <summary>Begins running the NTRIP client using the specified parameters.</summary>
        /// <returns>IAsyncResult to be passed to <see cref="EndNtripClientRun"/>.</returns>
        public IAsyncResult BeginNtripClientRun(NtripClientParameters parameters, AsyncCallback userCallback, object state)
        {
            InitializationCheck();
            NotDisposedCheck();

            // Only one asynchronous run may be outstanding. The synchronous NtripClientRun does
            // not look at this flag.
            if(ntripClientRunEvent.WaitOne(0, false))
                throw new InvalidOperationException();
            ntripClientRunEvent.Set();
            GnssRoverAsyncResult<bool> asyncResult = null;
            try { asyncResult = new GnssRoverAsyncResult<bool>(() => DoNtripClientRun(parameters), userCallback, state); }
            catch { asyncResult?.Dispose(); throw; }
            return asyncResult;
        }

        /// <summary>Begins selecting a cellular network.</summary>
        /// <returns>IAsyncResult to be passed to <see cref="EndSelectCellularNetwork"/>.</returns>
        public IAsyncResult BeginSelectCellularNetwork(CellularNetwork network, AsyncCallback userCallback, object state)
        {
            InitializationCheck();
            NotDisposedCheck();

            if(selectCellularNetworkEvent.WaitOne(0, false))
                throw new InvalidOperationException();
            selectCellularNetworkEvent.Set();
            GnssRoverAsyncResult<bool> asyncResult = null;
            // The network to select is captured by the lambda and passed to the subclass's
            // DoSelectCellularNetwork.
            try { asyncResult = new GnssRoverAsyncResult<bool>(() => DoSelectCellularNetwork(network), userCallback, state); }
            catch { asyncResult?.Dispose(); throw; }
            return asyncResult;
        }

        /// <summary>Begins selecting a SIM card.</summary>
        /// <returns>IAsyncResult to be passed to <see cref="EndSelectSim"/>.</returns>
        public IAsyncResult BeginSelectSim(SimLocation location, AsyncCallback userCallback, object state)
        {
            InitializationCheck();
            NotDisposedCheck();

            if(selectSimEvent.WaitOne(0, false))
                throw new InvalidOperationException();
            selectSimEvent.Set();
            GnssRoverAsyncResult<bool> asyncResult = null;
            try { asyncResult = new GnssRoverAsyncResult<bool>(() => DoSelectSim(location), userCallback, state); }
            catch { asyncResult?.Dispose(); throw; }
            return asyncResult;
        }

        /// <summary>Begins setting the SIM card PIN authentication.</summary>
        /// <returns>IAsyncResult to be passed to <see cref="EndSetSimPinAuthentication"/>.</returns>
        public IAsyncResult BeginSetSimPinAuthentication(string pin, AsyncCallback userCallback, object state)
        {
            // Delegates with an empty PUK, as the synchronous single-argument overload also does.
            return BeginSetSimPinAuthentication(pin, string.Empty, userCallback, state);
        }

        /// <summary>Begins setting the SIM card PIN authentication.</summary>
        /// <returns>IAsyncResult to be passed to <see cref="EndSetSimPinAuthentication"/>.</returns>
        public IAsyncResult BeginSetSimPinAuthentication(string pin, string puk, AsyncCallback userCallback, object state)
        {
            InitializationCheck();
            NotDisposedCheck();

            if(setSimPinAuthenticationEvent.WaitOne(0, false))
                throw new InvalidOperationException();
            setSimPinAuthenticationEvent.Set();
            GnssRoverAsyncResult<bool> asyncResult = null;
            // Both the PIN and the PUK are captured by the lambda. IsSimPinAuthenticating reports
            // true until EndSetSimPinAuthentication resets the flag.
            try { asyncResult = new GnssRoverAsyncResult<bool>(() => DoSetSimPinAuthentication(pin, puk), userCallback, state); }
            catch { asyncResult?.Dispose(); throw; }
            return asyncResult;
        }

        /// <summary>Begins shutting down the rover.</summary>
        /// <returns>IAsyncResult to be passed to <see cref="EndShutdown"/>.</returns>
        public IAsyncResult BeginShutdown(AsyncCallback userCallback, object state)
        {
            InitializationCheck();
            NotDisposedCheck();

            if(shutdownEvent.WaitOne(0, false))
                throw new InvalidOperationException();
            // Once set, a second BeginShutdown throws until EndShutdown is called.
            shutdownEvent.Set();
            GnssRoverAsyncResult<bool> asyncResult = null;
            try { asyncResult = new GnssRoverAsyncResult<bool>(() => DoShutdown(), userCallback, state); }
            catch { asyncResult?.Dispose(); throw; }
            return asyncResult;
        }

        /// <summary>Disables logging GNSS data.</summary>
        public void DisableGnssDataLogger()
        {
            NotDisposedCheck();

            lock(GnssDataParserLock)
            {
                // Does nothing when no parser exists. The parser itself is kept, and only its
                // logging stops.
                if(gnssDataParser != null)
                    gnssDataParser.DisableLogging();
            }
        }
        
        /// <summary>Disables logging differential corrections.</summary>
        public void DisableDifferentialCorrectionsLogger()
        {
            NotDisposedCheck();

            // The corrections parser always exists until disposal, so no null check is needed.
            DifferentialCorrectionsParser.DisableLogging();
        }

        /// <summary>Disables the GNSS data parser.</summary>
        public void DisableGnssDataParser()
        {
            NotDisposedCheck();

            lock(GnssDataParserLock)
            {
                if(gnssDataParser != null)
                {
                    // The parser is disposed and dropped first, so nothing reads the port under
                    // the old format while the baud rate changes.
                    gnssDataParser.Dispose();
                    gnssDataParser = null;
                }
            }
            lock(GnssDataPortLock)
            {
                if(gnssDataPort != null)
                {
                    // Returns the port to 115200 baud, the rate that EnableGnssDataParser uses for
                    // NMEA and TPS, and lets the subclass react to that rate through the hook.
                    gnssDataPort.BaudRate = 115200;
                    SelectedGnssDataParser(gnssDataPort.BaudRate);
                }
            }
            // Set to Unknown so that a later EnableGnssDataParser call with any format builds a
            // new parser, rather than returning early on a matching format.
            gnssDataFormat = GnssDataFormat.Unknown;
        }

        /// <summary>Disposes the object releasing all resources it holds.</summary>
        public void    Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>Enables logging differential corrections using a generated file name.</summary>
        public void EnableDifferentialCorrectionsLogger()
        {
            // Builds the name from the format and the current UTC ticks. For example, RTCM3 at
            // ticks 638000000000000000 gives "Rtcm3-638000000000000000". Any format, Rtcm2
            // included, falls back to the prefix "DifferentialCorrections".
            NotDisposedCheck();
            var fileName = string.Empty;
            switch(DifferentialCorrectionsParser.Format)
            {
            case DifferentialCorrectionsFormat.Rtcm3:
                fileName = "Rtcm3";
                break;
            case DifferentialCorrectionsFormat.Cmr:
                fileName = "Cmr";
                break;
            default:
                fileName = "DifferentialCorrections";
                break;
            }
            fileName += "-" + DateTime.UtcNow.Ticks.ToString(CultureInfo.InvariantCulture);
            DifferentialCorrectionsParser.EnableLogging(fileName);
        }

        /// <summary>Enables logging differential corrections using the specified file name.</summary>
        public void EnableDifferentialCorrectionsLogger(string fileName)
        {
            NotDisposedCheck();
            // Null and invalid path characters are rejected before the format is inspected.
            if(fileName == null) throw new ArgumentNullException("fileName");
            if(fileName.IndexOfAny(Path.GetInvalidPathChars()) > -1) throw new ArgumentException("Invalid path characters.", "fileName");
            switch(DifferentialCorrectionsParser.Format)
            {
            // This overload accepts only Rtcm2, Rtcm3 and CMR and throws NotSupportedException for
            // any other format, unlike the generated-name overload.
            case DifferentialCorrectionsFormat.Rtcm2:
            case DifferentialCorrectionsFormat.Rtcm3:
            case DifferentialCorrectionsFormat.Cmr:
                break;
            default:
                throw new NotSupportedException(Strings.LogUnknownFormat);
            }
            DifferentialCorrectionsParser.EnableLogging(fileName);
        }

        /// <summary>Enables logging GNSS data using the parser's format and a generated file name.</summary>
        public void EnableGnssDataLogger()
        {
            NotDisposedCheck();
            var fileName = string.Empty;
            // The format is checked before the lock is taken. An Unknown format, as left by
            // DisableGnssDataParser, throws NotSupportedException.
            switch(gnssDataFormat)
            {
            case GnssDataFormat.Nmea:
                fileName = "Nmea";
                break;
            case GnssDataFormat.Sbf:
                fileName = "Septentrio";
                break;
            case GnssDataFormat.Tps:
                fileName = "Selvatro";
                break;
            default:
                throw new NotSupportedException(Strings.LogUnknownFormat);
            }
            lock(GnssDataParserLock)
            {
                // A missing parser throws the same exception as an unknown format, so callers
                // cannot tell these two cases apart.
                if(gnssDataParser == null)
                    throw new NotSupportedException(Strings.LogUnknownFormat);
                // The name has the form prefix, dash, UTC ticks, for example
                // "Septentrio-638000000000000000" for SBF.
                fileName += "-" + DateTime.UtcNow.Ticks.ToString(CultureInfo.InvariantCulture);
                gnssDataParser.EnableLogging(fileName);
                // Virtual hook that runs after logging is enabled and while the parser lock is
                // still held, so the subclass sees the parser that was just set up.
                GetGnssDataLoggingHeader();
            }
        }

        /// <summary>Enables logging GNSS data using the parser's format and the specified file name.</summary>
        public void EnableGnssDataLogger(string fileName)
        {
            NotDisposedCheck();
            if(fileName == null) throw new ArgumentNullException("fileName");
            if(fileName.IndexOfAny(Path.GetInvalidPathChars()) > -1) throw new ArgumentException("Invalid path characters.", "fileName");
            // NMEA, SBF and TPS are the only formats that can be logged. The same three are the
            // only ones EnableGnssDataParser accepts.
            switch(gnssDataFormat)
            {
            case GnssDataFormat.Nmea:
            case GnssDataFormat.Sbf:
            case GnssDataFormat.Tps:
                break;
            default:
                throw new NotSupportedException(Strings.LogUnknownFormat);
            }
            lock(GnssDataParserLock)
            {
                if(gnssDataParser == null)
                    throw new NotSupportedException(Strings.LogUnknownFormat);
                gnssDataParser.EnableLogging(fileName);
                GetGnssDataLoggingHeader();
            }
        }

        /// <summary>Enables the GNSS data parser using the specified GNSS data format.</summary>
        public void EnableGnssDataParser(GnssDataFormat format)
        {
            NotDisposedCheck();
            // Unsupported formats are rejected before any lock is taken or any parser is disposed.
            switch(format)
            {
            case GnssDataFormat.Nmea:
            case GnssDataFormat.Sbf:
            case GnssDataFormat.Tps:
                break;
            default:
                throw new NotSupportedException("Attempted to parse unknown GNSS data format.");
            }
            lock(GnssDataParserLock)
            {
                // Asking for the current format is a no-op: the existing parser and the baud rate
                // are left unchanged.
                if(gnssDataFormat == format) return;
                // The old parser is disposed before its replacement is created, so two parsers
                // never read the same source at once.
                if(gnssDataParser != null) gnssDataParser.Dispose();
                if(simulator)
                {
                    switch(format)
                    {
                    case GnssDataFormat.Nmea:
                        // The simulator replays embedded resource data rather than reading the
                        // port, and GnssDataParserSimulationSpeed is called for each parsed
                        // message.
                        gnssDataParser =
                            new NmeaParser(GetType().Assembly.GetManifestResourceStream("ZalriVia.GnssPositioning.Resources.GnssRoverSimulatorData.nmea"),
                                           NmeaParserCallback);
                        break;
                    case GnssDataFormat.Sbf:
                        gnssDataParser =
                            new SbfParser(GetType().Assembly.GetManifestResourceStream("ZalriVia.GnssPositioning.Resources.GnssRoverSimulatorData.sbf"),
                                          SbfParserCallback);
                        break;
                    }
                }
                else
                {
                    lock(GnssDataPortLock)
                    {
                        // With no port assigned, the method returns before recording the format,
                        // so gnssDataFormat keeps its previous value.
                        if(gnssDataPort == null)
                            return;
                        switch(format)
                        {
                        case GnssDataFormat.Nmea:
                            // NMEA and TPS run at 115200 baud and SBF at 230400. The rate is
                            // changed before the parser wraps the port.
                            gnssDataPort.BaudRate = 115200;
                            // ConnectionWrapper wraps the serial port as the parser's input
                            // source. The parser reports each sentence through NmeaParserCallback.
                            gnssDataParser = new NmeaParser(new ConnectionWrapper(gnssDataPort),
                                                            NmeaParserCallback);
                            break;
                        case GnssDataFormat.Sbf:
                            gnssDataPort.BaudRate = 230400;
                            gnssDataParser = new SbfParser(new ConnectionWrapper(gnssDataPort),
                                                           SbfParserCallback);
                            break;
                        case GnssDataFormat.Tps:
                            gnssDataPort.BaudRate = 115200;
                            gnssDataParser = new TpsParser(new ConnectionWrapper(gnssDataPort),
                                                           TpsParserCallback);
                            break;
                        }
                        // The subclass hook receives the new baud rate after the parser exists and
                        // while both the parser lock and the port lock are held.
                        SelectedGnssDataParser(gnssDataPort.BaudRate);
                    }
                }
                // Recorded only after a parser has been built, so repeated requests for this
                // format return early from now on.
                gnssDataFormat = format;
            }
        }

        /// <summary>Finishes updating firmware on the rover.</summary>
        public void EndFirmwareUpdate(IAsyncResult asyncResult)
        {
            InitializationCheck();
            NotDisposedCheck();
            if(asyncResult == null) throw new ArgumentNullException("asyncResult");
            // The result must be the exact generic type that the matching Begin method created.
            // Any other IAsyncResult gets an ArgumentException.
            var gnssRoverAsyncResult = asyncResult as GnssRoverAsyncResult<bool>;
            if(gnssRoverAsyncResult == null) throw new ArgumentException(Strings.WrongAsync, "asyncResult");
            // Ending an operation that was never begun, or ending it twice, throws because the
            // flag is no longer set.
            if(!firmwareUpdateEvent.WaitOne(0, false))
                throw new InvalidOperationException();
            // The flag is reset before End is called, so it is cleared even if End throws, and a
            // new Begin call can follow.
            firmwareUpdateEvent.Reset();
            gnssRoverAsyncResult.End();
        }
        
        /// <summary>Finishes finding the rover's cellular networks.</summary>
        /// <returns>A cellular network collection containing the found networks.</returns>
        public CellularNetworkCollection EndGetCellularNetworks(IAsyncResult asyncResult)
        {
            InitializationCheck();
            NotDisposedCheck();
            if(asyncResult == null) throw new ArgumentNullException("asyncResult");
            var gnssRoverAsyncResult = asyncResult as GnssRoverAsyncResult<CellularNetworkCollection>;
            if(gnssRoverAsyncResult == null) throw new ArgumentException(Strings.WrongAsync, "asyncResult");
            if(!getCellularNetworksEvent.WaitOne(0, false))
                throw new InvalidOperationException();
            getCellularNetworksEvent.Reset();
            // Returns the collection produced by DoGetCellularNetworks through the async result.
            return gnssRoverAsyncResult.End();
        }

        /// <summary>Finishes initializing the rover.</summary>
        public void EndInitialize(IAsyncResult asyncResult)
        {
            // There is no initialization check, because initialization may not have succeeded when
            // End is called.
            NotDisposedCheck();
            if(asyncResult == null) throw new ArgumentNullException("asyncResult");
            var gnssRoverAsyncResult = asyncResult as GnssRoverAsyncResult<bool>;
            if(gnssRoverAsyncResult == null) throw new ArgumentException(Strings.WrongAsync, "asyncResult");
            if(!initializeEvent.WaitOne(0, false))
                throw new InvalidOperationException();
            initializeEvent.Reset();
            gnssRoverAsyncResult.End();
        }

        /// <summary>Finishes running the NTRIP client.</summary>
        public void EndNtripClientRun(IAsyncResult asyncResult)
        {
            // There is no initialization check here, unlike BeginNtripClientRun.
            NotDisposedCheck();
            if(asyncResult == null) throw new ArgumentNullException("asyncResult");
            var gnssRoverAsyncResult = asyncResult as GnssRoverAsyncResult<bool>;
            if(gnssRoverAsyncResult == null) throw new ArgumentException(Strings.WrongAsync, "asyncResult");
            if(!ntripClientRunEvent.WaitOne(0, false))
                throw new InvalidOperationException();
            ntripClientRunEvent.Reset();
            gnssRoverAsyncResult.End();
        }

        /// <summary>Finishes selecting a cellular network.</summary>
        public void EndSelectCellularNetwork(IAsyncResult asyncResult)
        {
            InitializationCheck();
            NotDisposedCheck();
            if(asyncResult == null) throw new ArgumentNullException("asyncResult");
            var gnssRoverAsyncResult = asyncResult as GnssRoverAsyncResult<bool>;
            if(gnssRoverAsyncResult == null) throw new ArgumentException(Strings.WrongAsync, "asyncResult");
            if(!selectCellularNetworkEvent.WaitOne(0, false))
                throw new InvalidOperationException();
            selectCellularNetworkEvent.Reset();
            gnssRoverAsyncResult.End();
        }

        /// <summary>Finishes selecting a SIM card.</summary>
        public void EndSelectSim(IAsyncResult asyncResult)
        {
            InitializationCheck();
            NotDisposedCheck();
            if(asyncResult == null) throw new ArgumentNullException("asyncResult");
            var gnssRoverAsyncResult = asyncResult as GnssRoverAsyncResult<bool>;
            if(gnssRoverAsyncResult == null) throw new ArgumentException(Strings.WrongAsync, "asyncResult");
            if(!selectSimEvent.WaitOne(0, false))
                throw new InvalidOperationException();
            selectSimEvent.Reset();
            gnssRoverAsyncResult.End();
        }

        /// <summary>Finishes setting the SIM card PIN authentication.</summary>
        public void EndSetSimPinAuthentication(IAsyncResult asyncResult)
        {
            InitializationCheck();
            NotDisposedCheck();
            if(asyncResult == null) throw new ArgumentNullException("asyncResult");
            var gnssRoverAsyncResult = asyncResult as GnssRoverAsyncResult<bool>;
            if(gnssRoverAsyncResult == null) throw new ArgumentException(Strings.WrongAsync, "asyncResult");
            if(!setSimPinAuthenticationEvent.WaitOne(0, false))
                throw new InvalidOperationException();
            setSimPinAuthenticationEvent.Reset();
            gnssRoverAsyncResult.End();
        }

        /// <summary>Finishes shutting down the rover.</summary>
        public void EndShutdown(IAsyncResult asyncResult)
        {
            // There is no initialization check, so this End call does not depend on IsInitialized
            // after the shutdown.
            NotDisposedCheck();
            if(asyncResult == null) throw new ArgumentNullException("asyncResult");
            var gnssRoverAsyncResult = asyncResult as GnssRoverAsyncResult<bool>;
            if(gnssRoverAsyncResult == null) throw new ArgumentException(Strings.WrongAsync, "asyncResult");
            if(!shutdownEvent.WaitOne(0, false))
                throw new InvalidOperationException();
            shutdownEvent.Reset();
            gnssRoverAsyncResult.End();
        }

        /// <summary>Updates firmware on a GNSS rover component.</summary>
        public void FirmwareUpdate(GnssRoverComponent component, params string[] fileNames)
        {
            InitializationCheck();
            NotDisposedCheck();
            // Runs on the caller's thread and does not touch firmwareUpdateEvent, so it is not
            // blocked by an outstanding BeginFirmwareUpdate.
            DoFirmwareUpdate(component, fileNames);
        }

        /// <summary>Finds the rover's cellular networks.</summary>
        /// <returns>A cellular network collection containing the found networks.</returns>
        public CellularNetworkCollection GetCellularNetworks()
        {
            InitializationCheck();
            NotDisposedCheck();

            return DoGetCellularNetworks();
        }

        /// <summary>Initializes the rover.</summary>
        public void Initialize()
        {
            NotDisposedCheck();
            // A synchronous initialization is refused while an asynchronous one is outstanding,
            // but two synchronous calls are not guarded against each other.
            if(IsInitializing) throw new InvalidOperationException(Strings.AlreadyInitializingExceptionMessage);
            DoInitialize();
        }

        /// <summary>Runs the NTRIP client.</summary>
        public void NtripClientRun()
        {
            // Reuses the stored parameters. There is no initialization check; DoNtripClientRun
            // checks only for disposal.
            DoNtripClientRun(ntripClientParameters);
        }

        /// <summary>Runs the NTRIP client using the specified parameters.</summary>
        public void NtripClientRun(NtripClientParameters parameters)
        {
            DoNtripClientRun(parameters);
        }

        /// <summary>Stops the NTRIP client.</summary>
        public void NtripClientStop()
        {
            NotDisposedCheck();

            // Stopping goes through the same lock as Run and the status getters. The resulting
            // Unconnected status later re-arms the Rtcm3Restart trigger.
            lock(NtripClientLock) NtripClient.Stop();
        }

        /// <summary>Selects a cellular network.</summary>
        public void SelectCellularNetwork(CellularNetwork network)
        {
            InitializationCheck();
            NotDisposedCheck();

            DoSelectCellularNetwork(network);
        }

        /// <summary>Selects a SIM card.</summary>
        public void SelectSim(SimLocation location)
        {
            InitializationCheck();
            NotDisposedCheck();

            DoSelectSim(location);
        }

        /// <summary>Sets the SIM card PIN authentication.</summary>
        public void SetSimPinAuthentication(string pin)
        {
            InitializationCheck();
            NotDisposedCheck();

            DoSetSimPinAuthentication(pin, string.Empty);
        }

        /// <summary>Sets the SIM card PIN authentication.</summary>
        public void SetSimPinAuthentication(string pin, string puk)
        {
            InitializationCheck();
            NotDisposedCheck();

            DoSetSimPinAuthentication(pin, puk);
        }

        /// <summary>
        /// Subclass work for each public operation. These methods run on the caller's thread for
        /// the synchronous methods and inside GnssRoverAsyncResult for the Begin/End pairs.
        /// </summary>
        internal abstract bool DoFirmwareUpdate(GnssRoverComponent component, string[] fileNames);

        internal abstract CellularNetworkCollection DoGetCellularNetworks();

        internal abstract bool DoInitialize();

        internal abstract bool DoSelectCellularNetwork(CellularNetwork network);

        internal abstract bool DoSelectSim(SimLocation location);

        internal abstract bool DoSetSimPinAuthentication(string pin, string puk);

        internal abstract bool DoShutdown();

        /// <summary>
        /// Called by the NTRIP client whenever it needs the rover's position as an NMEA sentence to
        /// send to the caster.
        /// </summary>
        internal abstract INmeaSentence NtripClientGetPositionCallback();

        /// <summary>
        /// Hook that receives every raw corrections message the parser finishes. The base
        /// implementation ignores it.
        /// </summary>
        internal virtual void DifferentialCorrectionsMessageReadyCallback(byte[] message)   { }

        internal void DifferentialCorrectionsReceivedCallback(GnssRoverDifferentialCorrectionsSource source, byte[] data)
        {
            // Internet data is always accepted. UHF radio data is accepted only while the NTRIP
            // client is missing or Unconnected. Every other source is dropped. For example, UHF
            // bytes that arrive while NTRIP is Connected are discarded.
            if(source == GnssRoverDifferentialCorrectionsSource.Internet ||
               (source == GnssRoverDifferentialCorrectionsSource.UhfRadio &&
                (NtripClient == null || NtripClient.Status == NtripClientStatus.Unconnected)))
            {
                // The bytes go to the parser first. The event that follows carries only the source
                // and the byte count, not the data.
                DifferentialCorrectionsParser.Add(data);
                if(DifferentialCorrectionsReceived != null)
                    ThreadPool.QueueUserWorkItem(OnDifferentialCorrectionsReceived, new DifferentialCorrectionsReceivedEventArgs(source, data.Length));
            }
        }

        internal void FirmwareUpdateProgressChangedCallback(FirmwareUpdateProgressChangedEventArgs progress)
        {
            // Queued on the thread pool and only when a handler is attached.
            // OnFirmwareUpdateProgressChanged rechecks the handler when the work item runs.
            if(FirmwareUpdateProgressChanged != null)
                ThreadPool.QueueUserWorkItem(OnFirmwareUpdateProgressChanged, progress);
        }

        /// <summary>
        /// Called for every parsed NMEA, SBF or TPS message before its event is raised. Subclasses
        /// may use it to pace simulated data.
        /// </summary>
        internal virtual void GnssDataParserSimulationSpeed<T>(T message)               { }

        /// <summary>
        /// Hook for logging headers, called under the parser lock right after GNSS data logging
        /// starts.
        /// </summary>
        internal virtual void GetGnssDataLoggingHeader()                                { }

        internal void InitializationCheck()
        {
            // Guards every operation that needs a rover that has finished initializing.
            if(!isInitialized)
                throw new InvalidOperationException(Strings.UninitializedAccessExceptionMessage);
        }

        internal void MemsDataReceivedCallback(MemsData data)
        {
            // Raised synchronously on the thread that delivered the MEMS data, not queued.
            MemsDataReceived?.Invoke(this, new MemsDataReceivedEventArgs(data));
        }

        internal void NotDisposedCheck()
        {
            // disposed is set only at the end of Dispose, so calls made while disposal is still
            // running pass this check.
            if(disposed) throw new ObjectDisposedException(GetType().FullName);
        }

        /// <summary>
        /// Takes an object so that it can be queued with ThreadPool.QueueUserWorkItem. A state of
        /// the wrong type, or no handler, raises nothing.
        /// </summary>
        internal void OnInitializeProgressChanged(object state)
        {
            var handler = InitializeProgressChanged;
            var e       = state as GnssRoverInitializeProgressChangedEventArgs;
            if(handler != null && e != null) handler(this, e);
        }

        /// <summary>
        /// Hook called with the port's baud rate each time a port-based parser is installed or the
        /// parser is disabled.
        /// </summary>
        internal virtual void SelectedGnssDataParser(int baudRate)                      { }

        internal void OnRtcm3MessageReceived(object state)
        {
            var e = state as Rtcm3MessageReceivedEventArgs;
            // Internal so that subclasses can queue it themselves. The handler may receive null
            // args if the state is not RTCM3 event args.
            Rtcm3MessageReceived?.Invoke(this, e);
        }

        internal void Rtcm3Restarter()
        {
            // Synchronous counterpart of the restart that OnNtripClientStatusChanged raises when
            // the NTRIP client connects.
            Rtcm3Restart?.Invoke(this, new EventArgs());
        }
        
        protected virtual void Dispose(bool disposing)
        {
            // A second call returns immediately, so Dispose and the finalizer run the teardown
            // only once.
            if(disposed) return;
            // The NTRIP client is disposed first, before the corrections parser that it feeds, and
            // then the GNSS data parser and the port are released.
            lock(NtripClientLock) NtripClient.Dispose();
            lock(GnssDataParserLock)
            {
                if(gnssDataParser != null) gnssDataParser.Dispose();
            }
            DifferentialCorrectionsParser.Dispose();
            lock(GnssDataPortLock)
            {
                try
                {
                    // The port is closed only if it is open, and InvalidOperationException from
                    // Close is swallowed so that the rest of the teardown still runs.
                    if(gnssDataPort != null && gnssDataPort.IsOpen)
                        gnssDataPort.Close();
                }
                catch(InvalidOperationException) { }
            }
            // Closing the wait handles makes any later WaitOne on them throw, but NotDisposedCheck
            // stops public calls before they reach the handles.
            ntripClientRunEvent.Close();
            initializeEvent.Close();
            getCellularNetworksEvent.Close();
            selectCellularNetworkEvent.Close();
            selectSimEvent.Close();
            setSimPinAuthenticationEvent.Close();
            shutdownEvent.Close();
            firmwareUpdateEvent.Close();
            // On the finalizer path the managed references are also cleared after being released.
            if(disposing == false)
            {
                DifferentialCorrectionsParser = null;
                gnssDataParser = null;
                NtripClient = null;
                ntripClientRunEvent = null;
                initializeEvent = null;
                getCellularNetworksEvent = null;
                selectCellularNetworkEvent = null;
                selectSimEvent = null;
                setSimPinAuthenticationEvent = null;
                shutdownEvent = null;
                firmwareUpdateEvent = null;
            }
            // Set last, so NotDisposedCheck begins throwing only after everything above has been
            // released.
            disposed = true;
        }

        void CmrMessageReceivedCallback(ICmrMessage message, byte messageNumber)
        {
            // Queued on the thread pool, and only when a handler is attached at callback time.
            if(CmrMessageReceived != null)
                ThreadPool.QueueUserWorkItem(OnCmrMessageReceived, new CmrMessageReceivedEventArgs(message, messageNumber));
        }

        void DifferentialCorrectionsErrorReceivedCallback()
        {
            // The work item carries no state, and the handler is raised with null event args.
            if(DifferentialCorrectionsErrorReceived != null)
                ThreadPool.QueueUserWorkItem(OnDifferentialCorrectionsErrorReceived);
        }

        bool DoNtripClientRun(NtripClientParameters parameters)
        {
            NotDisposedCheck();

            // The parameters are stored and the client is started under one lock, so the
            // NtripClientParameters getter never sees parameters that differ from the running
            // ones.
            lock(NtripClientLock)
            {
                ntripClientParameters = parameters;
                NtripClient.Run(parameters);
            }
            // Always returns true. Failures surface only as exceptions from Run.
            return true;
        }

        void TpsParserCallback(ITpsMessage message)
        {
            // Unlike the corrections events, the GNSS data events are raised synchronously on the
            // parser's callback thread, after the simulation hook.
            GnssDataParserSimulationSpeed(message);
            TpsMessageReceived?.Invoke(this, new TpsMessageReceivedEventArgs(message));
        }

        void NmeaParserCallback(INmeaSentence sentence)
        {
            GnssDataParserSimulationSpeed(sentence);
            NmeaSentenceReceived?.Invoke(this, new NmeaSentenceReceivedEventArgs(sentence));
        }

        void NtripClientNmeaSentenceSentCallback(INmeaSentence sentence)
        {
            if(NtripClientNmeaSentenceSent != null)
                ThreadPool.QueueUserWorkItem(OnNtripClientNmeaSentenceSent, new NtripClientNmeaSentenceSentEventArgs(sentence));
        }

        void NtripClientStatusChangedCallback(NtripClientStatus status, int countdown)
        {
            // Queued even when there are no subscribers, because the handler must still update
            // ntripClientStopped and may raise Rtcm3Restart.
            ThreadPool.QueueUserWorkItem(OnNtripClientStatusChanged, new NtripClientStatusChangedEventArgs(status, countdown));
        }

        void OnCmrMessageReceived(object state)
        {
            var e = state as CmrMessageReceivedEventArgs;
            // The cast gives null when the state is not CMR event args, and the handler then
            // receives null.
            CmrMessageReceived?.Invoke(this, e);
        }

        void OnDifferentialCorrectionsErrorReceived(object state)
        {
            DifferentialCorrectionsErrorReceived?.Invoke(this, null);
        }

        void OnDifferentialCorrectionsReceived(object state)
        {
            // A direct cast: only DifferentialCorrectionsReceivedCallback queues this method, and
            // it always passes DifferentialCorrectionsReceivedEventArgs.
            DifferentialCorrectionsReceived?.Invoke(this, (DifferentialCorrectionsReceivedEventArgs)state);
        }

        void OnFirmwareUpdateProgressChanged(object state)
        {
            var handler = FirmwareUpdateProgressChanged;
            var e       = state as FirmwareUpdateProgressChangedEventArgs;
            // Both the handler and the args are checked, so a missing subscriber or a wrong state
            // type is ignored.
            if(handler != null && e != null) handler(this, e);
        }

        void OnNtripClientNmeaSentenceSent(object state)
        {
            var handler = NtripClientNmeaSentenceSent;
            var e       = state as NtripClientNmeaSentenceSentEventArgs;
            if(handler != null && e != null) handler(this, e);
        }

        void OnNtripClientStatusChanged(object state)
        {
            var handler = NtripClientStatusChanged;
            var e       = state as NtripClientStatusChangedEventArgs;
            // The subscriber is notified first, and then the restart logic runs on the same
            // thread-pool thread.
            if(handler != null && e != null) handler(this, e);
            // Rtcm3Restart fires once per connection. For the sequence Connected, Connected,
            // Unconnected, Connected, it fires on the first and fourth statuses only.
            if(ntripClientStopped && e.Status == NtripClientStatus.Connected)
            {
                ntripClientStopped = false;
                Rtcm3Restart?.Invoke(this, new EventArgs());
            }
            // Unconnected re-arms the trigger, so the next Connected status raises Rtcm3Restart
            // again.
            if(e.Status == NtripClientStatus.Unconnected) ntripClientStopped = true;
        }

        void Rtcm3MessageReceivedCallback(IRtcm3Message message, ushort messageNumber)
        {
            // Each decoded message is queued with its message number, only when a handler is
            // attached, and is delivered through OnRtcm3MessageReceived.
            if(Rtcm3MessageReceived != null)
                ThreadPool.QueueUserWorkItem(OnRtcm3MessageReceived, new Rtcm3MessageReceivedEventArgs(message, messageNumber));
        }

        void SbfParserCallback(ISbfBlock block)
        {
            // Same path as the NMEA and TPS callbacks: the simulation hook runs, then
            // SbfBlockReceived is raised synchronously.
            GnssDataParserSimulationSpeed(block);
            SbfBlockReceived?.Invoke(this, new SbfBlockReceivedEventArgs(block));
        }
    }
}
