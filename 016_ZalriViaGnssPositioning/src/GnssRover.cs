using ZalriVia.GnssPositioning.CellularModule;
using ZalriVia.GnssPositioning.GnssReceiver;
using ZalriVia.GnssPositioning.Manufacturing;
using ZalriVia.GnssPositioning.Motherboard;
using ZalriVia.GnssPositioning.Nmea;
using ZalriVia.GnssPositioning.Resources;
using ZalriVia.GnssPositioning.UhfRadio;
using ZalriVia.Geodesy;
using ZalriVia.Geodesy.GeographicTransformations;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Net;
using System.Threading;

namespace ZalriVia.GnssPositioning
{
    /// <summary>
    /// Represents a ZalriVia GNSS rover.
    /// </summary>
    public sealed class GnssRover : GnssRoverBase, IGnssRover, IRtcm3MessageParser
    {
        #region Private static fields
        /// <summary>
        /// One lock shared by every instance, so log entries from different rovers or threads never
        /// interleave inside the same log file.
        /// </summary>
        private static readonly Object LoggerLock = new Object();
        /// <summary>
        /// Holds -1 until DoInitialize has counted the attached rovers. After that it holds the
        /// count from the last enumeration.
        /// </summary>
        private static int enumerated = -1;
        #endregion

        #region Private static methods
        /// <summary>
        /// This is compiled out of release builds. It only names a thread that has no name yet,
        /// because a managed thread's name can be set just once.
        /// </summary>
        [Conditional("DEBUG")]
        [DebuggerStepThrough]
        internal static void SetNewThreadDebugName(String method)
        {
            if (Thread.CurrentThread.Name == null)
                Thread.CurrentThread.Name = method;
        }

        /// <summary>
        /// Writes the error and then one "key: value" line per entry, all inside one locked block,
        /// so a multi-line record stays together. A null data dictionary throws before anything is
        /// written.
        /// </summary>
        internal static void Log(GnssRoverError error, Dictionary<String, String> data)
        {
            lock (LoggerLock)
            {
                using (LogWriter writer = new LogWriter("GnssRover", true))
                {
                    writer.WriteLine("Error: " + error.ToString());
                    foreach (String key in data.Keys)
                        writer.WriteLine(key + ": " + data[key]);
                }
            }
        }
        #endregion

        #region Public static properties
        /// <summary>
        /// The known GNSS antenna calibration databases.
        /// </summary>
        public static IDictionary<GnssAntenna, GnssAntennaInformation> GnssAntennaCalibrationDatabase
        {
            get
            {
                // A new dictionary is built on every read, so a caller can change the returned map
                // without affecting any other caller.
                Dictionary<GnssAntenna, GnssAntennaInformation> database = new Dictionary<GnssAntenna, GnssAntennaInformation>();
                // The PolaNt* MC entry and the AT1675-382 entry share the same calibration
                // database name and offsets, so either one selects the same receiver database.
                database.Add(GnssAntenna.SeptentrioPolaNtMc, new GnssAntennaInformation("Septentrio PolaNt* MC",
                    "AERAT1675_382   NONE", new TopocentricPoint((Length)0.0, (Length)(-0.0005), (Length)0.0495), 0.065f));
                database.Add(GnssAntenna.AeroAntennaAt1675382, new GnssAntennaInformation("AeroAntenna AT1675-382",
                    "AERAT1675_382   NONE", new TopocentricPoint((Length)0.0, (Length)(-0.0005), (Length)0.0495), 0.065f));
                database.Add(GnssAntenna.AeroAntennaAt2775382, new GnssAntennaInformation("AeroAntenna AT2775-382",
                    "AERAT2775_382   NONE", new TopocentricPoint((Length)(-0.0002), (Length)(-0.0008), (Length)0.0503), 0.065f));
                // GnssAntenna.Unknown maps to the PolaNt* GG entry, so selecting an unknown
                // antenna still selects a real database name.
                database.Add(GnssAntenna.Unknown, new GnssAntennaInformation("Septentrio PolaNt* GG",
                    "SEP_POLANT+_GG  NONE", new TopocentricPoint((Length)(-0.0016), (Length)0.0, (Length)0.0488), 0.045f));
                database.Add(GnssAntenna.SeptentrioPolaNtXMf, new GnssAntennaInformation("Septentrio PolaNt-x MF",
                    "SEPPOLANT_X_MF  NONE", new TopocentricPoint((Length)(-0.0003), (Length)0.0021, (Length)0.0578), 0.065f));

                return database;
            }
        }

        /// <summary>
        /// The known cellular packet switched status indication description.
        /// </summary>
        public static IDictionary<CellularPacketSwitchedStatusIndication, string> MobileNetworkTechnologyName
        {
            get
            {
                // Each "available" and "attached" pair maps to the same text, so only the
                // technology shows, not the attach state.
                Dictionary<CellularPacketSwitchedStatusIndication, string> description = new Dictionary<CellularPacketSwitchedStatusIndication, string>();
                description.Add(CellularPacketSwitchedStatusIndication.NoPacketSwitchedData, "Not available");
                description.Add(CellularPacketSwitchedStatusIndication.GprsAvailable, "GPRS (2G)");
                description.Add(CellularPacketSwitchedStatusIndication.GprsAttached, "GPRS (2G)");
                description.Add(CellularPacketSwitchedStatusIndication.EgprsAvailable, "EDGE (2.5G)");
                description.Add(CellularPacketSwitchedStatusIndication.EgprsAttached, "EDGE (2.5G)");
                description.Add(CellularPacketSwitchedStatusIndication.WcdmaAvailable, "UMTS (3G)");
                description.Add(CellularPacketSwitchedStatusIndication.WcdmaAttached, "UMTS (3G)");
                description.Add(CellularPacketSwitchedStatusIndication.HsdpaAvailable, "HSDPA (3.5G)");
                description.Add(CellularPacketSwitchedStatusIndication.HsdpaAttached, "HSDPA (3.5G)");
                description.Add(CellularPacketSwitchedStatusIndication.HspaAvailable, "HSPA+ (3.9G)");
                description.Add(CellularPacketSwitchedStatusIndication.HspaAttached, "HSPA+ (3.9G)");
                description.Add(CellularPacketSwitchedStatusIndication.LteAvailable, "LTE (4G)");
                description.Add(CellularPacketSwitchedStatusIndication.LteAttached, "LTE (4G)");

                return description;
            }
        }

        /// <summary>
        /// The known cellular network radio access technology generation description.
        /// </summary>
        public static IDictionary<CellularNetworkRadioAccessTechnology, string> MobileNetworkTechnologyGeneration
        {
            get
            {
                Dictionary<CellularNetworkRadioAccessTechnology, string> description = new Dictionary<CellularNetworkRadioAccessTechnology, string>();
                description.Add(CellularNetworkRadioAccessTechnology.Gsm, "2G");
                description.Add(CellularNetworkRadioAccessTechnology.Umts, "3G");
                description.Add(CellularNetworkRadioAccessTechnology.Lte, "4G");

                return description;
            }
        }

        /// <summary>
        /// The known GNSS constellation descriptions.
        /// </summary>
        public static IDictionary<GnssConstellation, String> ConstellationName
        {
            get
            {
                Dictionary<GnssConstellation, String > names = new Dictionary<GnssConstellation, string>();
                names.Add(GnssConstellation.BeiDou, "BeiDou");
                names.Add(GnssConstellation.Galileo, "Galileo");
                names.Add(GnssConstellation.Glonass, "GLONASS");
                names.Add(GnssConstellation.Gps, "GPS");
                names.Add(GnssConstellation.LBand, "L band");
                names.Add(GnssConstellation.Qzss, "QZSS");
                names.Add(GnssConstellation.Sbas, "SBAS");
                return names;
            }
        }
        #endregion

        #region Public static methods
        /// <summary>
        /// Gets the number of detected GNSS rovers.
        /// </summary>
        /// <returns>the number of enumerated GNSS rovers.</returns>
        public static int Enumerated()
        {
            try
            {
                // Ftdi.GetDevices throws Win32Exception when the driver cannot be queried. That
                // case is reported as zero rovers, not as an error.
                FtdiDeviceInformationCollection devices = Ftdi.GetDevices();
                // Only FT4232H devices with the first rover USB id are counted. The second and
                // third rover ids are never looked at here.
                devices = devices[FtdiDeviceType.FT4232H, ZalriViaUsbId.GnssRover0];
                // Each rover exposes one FT4232H with four channels (A to D), and each channel is
                // a separate entry, so the count is divided by four. For example, 8 entries give 8
                // >> 2 = 2 rovers. Three entries give 0.
                return devices.Count >> 2;
            }
            catch (Win32Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Sets the path of the log files of method calls.
        /// </summary>
        /// <param name="path">the path of the log files.</param>
        /// <returns><c>true</c> if the log file path was set; otherwise <c>false</c>.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="path"/> is <c>null</c>.</exception>
        public static bool SetLogPath(String path)
        {
            return LogWriter.SetPath(path);
        }
        #endregion

        #region Private fields
        /// <summary>
        /// Signalled by DisconnectedFromNetwork. SetCellularInternetParameters waits on it after
        /// forcing a network detach.
        /// </summary>
        private ManualResetEvent disconnectedNetworkEvent = new ManualResetEvent(false);
        /// <summary>
        /// Guards differentialCorrectionsPort. The NTRIP callbacks and Dispose use this lock, so
        /// port writes never wait behind slow hardware calls.
        /// </summary>
        private readonly Object differentialCorrectionsPortLock = new Object();
        /// <summary>
        /// Serializes every command sent to the receiver, modem, radio and controller, because they
        /// share request/response serial channels.
        /// </summary>
        private readonly Object hardwareAccessLock = new Object();

        /// <summary>
        /// Volatile because ConnectionStatusCallback is called from component threads and compares
        /// against this value without a lock.
        /// </summary>
        private volatile GnssRoverConnectionStatus connection;

        private GnssRoverComponentId component;
        private String[] cellularModemPortNames = new String[0];
        private String description = String.Empty;
        private SerialPort differentialCorrectionsPort;
        private Boolean disposed;

        /// <summary>
        /// Receiver port that carries user data output (NMEA/TPS/SBF). DoInitialize sets it to
        /// Port3 on the 1TC/1ST models and to Port4 on the 2ST.
        /// </summary>
        private GnssReceiverPort gnssDataPort = GnssReceiverPort.Port3;
        private IGnssReceiver gnssReceiver;
        private String[] gnssReceiverPortNames;
        private GnssRoverComponent gpioComponent;
        private Mems mems;
        private String serialNumber = String.Empty;
        private String uhfRadioPortName = String.Empty;
        private IUhfRadio uhfRadio;
        private ICellularModule cellularModule;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="GnssRover"/> class.
        /// </summary>
        /// <exception cref="PlatformNotSupportedException">the platform is not a little endian Windows NT platform.</exception>
        public GnssRover()
        {
            // Both checks throw before any hardware is touched, so an unsupported host never opens
            // a port.
            if (!BitConverter.IsLittleEndian)
                throw new PlatformNotSupportedException();
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
                throw new PlatformNotSupportedException();
        }
        #endregion

        #region Public events
        /// <summary>
        /// Occurs when the cellular module's packet switched network registration status has changed.
        /// </summary>
        public event EventHandler<CellularNetworkRegistrationChangedEventArgs> InternetRegistrationChanged;

        /// <summary>
        /// Occurs when the cellular module's network registration status has changed.
        /// </summary>
        public event EventHandler<CellularNetworkRegistrationChangedEventArgs> CellularNetworkRegistrationChanged;

        /// <summary>
        /// Occurs when the GNSS rover's hardware monitor has signaled a low, normal or high hardware temperature.
        /// </summary>
        public event EventHandler<GnssRoverHardwareMonitorNotificationReceivedEventArgs> HardwareMonitorNotificationReceived;

        /// <summary>
        /// Occurs when the GNSS receiver has changed its connection status.
        /// </summary>
        public event EventHandler<GnssRoverConnectionChangedEventArgs> ConnectionChanged;

        /// <summary>
        /// Occurs when a warning has been emitted by the cellular module on low or high internal temperature.
        /// </summary>
        public event EventHandler<CellularTemperatureStateChangedEventArgs> CellularTemperatureStateChanged;
        #endregion

        #region Public properties
        /// <summary>
        /// Gets a value containing the available method calls provided by the cellular modem
        /// installed in the GNSS rover.
        /// </summary>
        public CellularModuleCapabilities CellularModuleCapabilities
        {
            get
            {
                InitializationCheck();
                return cellularModule.Capabilities;
            }
        }

        /// <summary>
        /// Gets a collection of serial port names which the GNSS rover's cellular modem is connected to.
        /// </summary>
        public ICollection<String> CellularModemPortNames
        {
            get
            {
                // Wrapped in a new collection so a caller cannot replace entries in the stored
                // array. The array is empty until initialization completes.
                return new Collection<String>(cellularModemPortNames);
            }
        }

        /// <summary>
        /// Gets the serial port where the decoded observables (GNSS data) can be retrieved on.
        /// </summary>
        public SerialPort GnssDataOutputPort
        {
            get
            {
                // When a GNSS data parser owns the data port, null is returned so that callers
                // cannot read the stream alongside the parser.
                InitializationCheck();
                if (GnssDataParser != null)
                    return null;
                return GnssDataPort;
            }
        }

        /// <summary>
        /// Gets a mapping of each of the GNSS rover's components to their identifier, description, serial number,
        /// current firmware version and supported firmware version.
        /// </summary>
        /// <returns>a mapping of the GNSS rover's components.</returns>
        /// <exception cref="ObjectDisposedException">the object has been disposed.</exception>
        public IDictionary<GnssRoverComponent, GnssRoverComponentInformation> Components
        {
            get
            {
                Dictionary<GnssRoverComponent, GnssRoverComponentInformation> components = new Dictionary<GnssRoverComponent, GnssRoverComponentInformation>();

                // Before DoInitialize has identified the model, this map holds only the components
                // that report themselves as initialized.
                if (component != GnssRoverComponentId.UnknownDevice)
                {
                    switch (Model)
                    {
                        case GnssRoverModel.Gnss1TC:
                        case GnssRoverModel.Gnss1ST:
                            // The 1TC and 1ST motherboards have no controller to query, so they
                            // report an empty current version and no supported versions.
                            components.Add(GnssRoverComponent.Motherboard, new GnssRoverComponentInformation(component, description, serialNumber, String.Empty, new String[0]));
                            break;
                        case GnssRoverModel.Gnss2ST:
                            components.Add(GnssRoverComponent.Motherboard, new GnssRoverComponentInformation(component, description, serialNumber,
                                Controller.Component.CurrentFirmwareVersion, Controller.Component.SupportedFirmwareVersions));
                            break;
                    }
                }
                if (gnssReceiver != null && gnssReceiver.IsInitialized)
                    components.Add(GnssRoverComponent.GnssReceiver, gnssReceiver.Component);
                if (cellularModule != null && cellularModule.IsInitialized)
                    components.Add(GnssRoverComponent.CellularModule, cellularModule.Component);
                if (uhfRadio != null && uhfRadio.IsInitialized)
                    components.Add(GnssRoverComponent.UhfRadio, uhfRadio.Component);

                return components;
            }
        }

        /// <summary>
        /// Gets a mapping of each of the GNSS rover's components to an array of the serial ports where the
        /// component can be accessed on.
        /// </summary>
        /// <returns>a mapping of the GNSS rover's components.</returns>
        /// <exception cref="ObjectDisposedException">the object has been disposed.</exception>
        public IDictionary<GnssRoverComponent, String[]> PortNames
        {
            get
            {
                Dictionary<GnssRoverComponent, String[]> components = new Dictionary<GnssRoverComponent, String[]>();
                // The motherboard, receiver and radio entries appear only after the model is
                // known. The cellular entry depends only on the module's own state.
                if (component != GnssRoverComponentId.UnknownDevice)
                {
                    List<String> ports = new List<String>();
                    // Only the 2ST motherboard has a controller port and a MEMS port. Other models
                    // get an empty motherboard array.
                    if (Model == GnssRoverModel.Gnss2ST)
                    {
                        ports.Add(Controller.PortName);
                        ports.Add(mems.PortName);
                    }
                    components.Add(GnssRoverComponent.Motherboard, ports.ToArray());
                    components.Add(GnssRoverComponent.GnssReceiver, gnssReceiverPortNames);
                    components.Add(GnssRoverComponent.UhfRadio, new String[] { uhfRadioPortName });
                }
                if (cellularModule != null && cellularModule.IsInitialized)
                    components.Add(GnssRoverComponent.CellularModule, new String[] { cellularModule.PortName });

                return components;
            }
        }

        /// <summary>
        /// Gets a GNSS receiver model.
        /// </summary>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        public GnssRoverModel Model
        {
            get;
            private set;
        }

        internal Controller Controller
        {
            get;
            private set;
        }
        #endregion

        #region GNSS antenna settings
        /// <summary>
        /// Gets the current surveyed coordinates of the auxiliary antenna of a dual antenna rover.
        /// </summary>
        /// <returns>the position of the auxiliary antenna.</returns>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException">The method failed due to an internal error.</exception>
        public TopocentricPoint GetGnssAuxiliaryAntennaPosition()
        {
            lock (hardwareAccessLock)
            {
                InitializationCheck();
                return gnssReceiver.GetAuxiliaryAntennaPosition();
            }
        }

        /// <summary>
        /// Gets the current separation between the primary and auxiliary GNSS antennas.
        /// </summary>
        /// <returns>the distance in meters between the primary and auxiliary antennas.</returns>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException">The method failed due to an internal error.</exception>
        public Single GetGnssAuxiliaryAntennaSeparation()
        {
            lock (hardwareAccessLock)
            {
                InitializationCheck();
                return gnssReceiver.GetAuxiliaryAntennaSeparation();
            }
        }
        #endregion

        #region GNSS receiver methods
        /// <summary>
        /// Disables TPS output.
        /// </summary>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="InvalidOperationException">The object has not been initialized.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException">TPS messages were not disabled due to an internal error.</exception>
        public void DisableTpsOutput()
        {
            lock (hardwareAccessLock)
            {
                InitializationCheck();
                // Receivers without TPS support are rejected here. A receiver that lists TPS
                // messages but is not an ITpsMessageCreator is then skipped silently by the
                // null-conditional call.
                if (gnssReceiver.Capabilities.TpsMessages.Count == 0)
                    throw new NotSupportedException(Strings.OperationNotSupported);
                
                (gnssReceiver as ITpsMessageCreator)?.DisableTpsOutput(gnssDataPort);
            }
        }

        /// <summary>
        /// Disables NMEA output.
        /// </summary>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="InvalidOperationException">The object has not been initialized.</exception>
        /// <exception cref="GnssRoverException">NMEA sentences were not disabled due to an internal error.</exception>
        public void DisableNmeaOutput()
        {
            lock (hardwareAccessLock)
            {
                InitializationCheck();
                gnssReceiver.DisableNmeaOutput(gnssDataPort);
            }
        }

        /// <summary>
        /// Disables TPS output.
        /// </summary>
        /// <param name="messages">one or more TPS messages.</param>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="InvalidOperationException">The object has not been initialized.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="messages"/> is <c>null</c>.</exception>
        /// <exception cref="NotSupportedException">
        /// <para><see cref="Model"/> does not support this method.</para>
        /// <para>-or-</para>
        /// <para>none of the TPS messages in <paramref name="messages"/> are supported by the GNSS receiver.</para>
        /// </exception>
        /// <exception cref="GnssRoverException">TPS messages were not disabled due to an internal error.</exception>
        public void DisableTpsOutput(params TpsMessage[] messages)
        {
            if (messages == null)
                throw new ArgumentNullException("messages");

            lock (hardwareAccessLock)
            {
                InitializationCheck();
                if (gnssReceiver.Capabilities.TpsMessages.Count == 0)
                    throw new NotSupportedException(Strings.OperationNotSupported);

                // Messages the receiver does not support are dropped without error. If none
                // remain, an empty array is still passed on.
                List<TpsMessage> ntripClientMessages = new List<TpsMessage>();
                foreach (var message in messages)
                {
                    if (gnssReceiver.Capabilities.TpsMessages.Contains(message))
                        ntripClientMessages.Add(message);
                }

                (gnssReceiver as ITpsMessageCreator)?.DisableTpsOutput(gnssDataPort, ntripClientMessages.ToArray());
            }
        }

        /// <summary>
        /// Disables the specified NMEA sentences.
        /// </summary>
        /// <param name="sentences">one or more NMEA sentences.</param>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="InvalidOperationException">The object has not been initialized.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="sentences"/> is <c>null</c>.</exception>
        /// <exception cref="GnssRoverException">NMEA sentences were not disabled due to an internal error.</exception>
        public void DisableNmeaOutput(params NmeaSentence[] sentences)
        {
            if (sentences == null)
                throw new ArgumentNullException("sentences");

            lock (hardwareAccessLock)
            {
                InitializationCheck();

                // Unsupported sentences are dropped silently, so a call made only with unsupported
                // sentences sends an empty list.
                List<NmeaSentence> ntripClientSentences = new List<NmeaSentence>();
                foreach (var sentence in sentences)
                {
                    if (gnssReceiver.Capabilities.NmeaSentences.Contains(sentence))
                        ntripClientSentences.Add(sentence);
                }
                
                gnssReceiver.DisableNmeaOutput(gnssDataPort, ntripClientSentences.ToArray());
            }
        }

        /// <summary>
        /// Disables GNSS reference station ID filtering.
        /// </summary>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="InvalidOperationException">The object has not been initialized.</exception>
        /// <exception cref="GnssRoverException">GNSS reference station ID filtering was not disabled due to an internal error.</exception>
        public void DisableGnssReferenczenlaLorIdFilter()
        {
            lock (hardwareAccessLock)
            {
                InitializationCheck();
                gnssReceiver.SetReferenczenlaLorIdFilter(false);
            }
        }

        /// <summary>
        /// Disables SBF output.
        /// </summary>
        /// <param name="blocks">one or more SBF blocks.</param>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="InvalidOperationException">The object has not been initialized.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="blocks"/> is <c>null</c>.</exception>
        /// <exception cref="NotSupportedException">
        /// <para><see cref="Model"/> does not support this method.</para>
        /// <para>-or-</para>
        /// <para>none of the SBF blocks in <paramref name="blocks"/> are supported by the GNSS receiver.</para>
        /// </exception>
        /// <exception cref="GnssRoverException">SBF blocks were not disabled due to an internal error.</exception>
        public void DisableSbfOutput(params SbfBlock[] blocks)
        {
            if (blocks == null)
                throw new ArgumentNullException("blocks");

            lock (hardwareAccessLock)
            {
                InitializationCheck();
                if (gnssReceiver.Capabilities.SbfBlocks.Count == 0)
                    throw new NotSupportedException(Strings.OperationNotSupported);

                // Only Septentrio receivers accept SBF commands. Any other receiver that lists SBF
                // blocks returns here without doing anything.
                if (gnssReceiver is Septentrio)
                {
                    // Blocks the receiver does not list are filtered out before the command is
                    // sent.
                    var septentrioBlocks = new List<SbfBlock>();
                    foreach (var block in blocks)
                    {
                        if (gnssReceiver.Capabilities.SbfBlocks.Contains(block))
                            septentrioBlocks.Add(block);
                    }

                    (gnssReceiver as Septentrio).DisableSbfOutput(gnssDataPort, septentrioBlocks.ToArray());
                }
            }
        }

        /// <summary>
        /// Disables SBF output.
        /// </summary>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="InvalidOperationException">The object has not been initialized.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException">SBF blocks were not disabled due to an internal error.</exception>
        public void DisableSbfOutput()
        {
            lock (hardwareAccessLock)
            {
                InitializationCheck();
                if (gnssReceiver.Capabilities.SbfBlocks.Count == 0)
                    throw new NotSupportedException(Strings.OperationNotSupported);

                // SBF applies only to Septentrio. Other receivers pass the count check and then do
                // nothing.
                if (gnssReceiver is Septentrio)
                    (gnssReceiver as ISbfBlockCreator).DisableSbfOutput(gnssDataPort);
            }
        }

        /// <summary>
        /// Enables the specified NMEA sentences with the specified output intervals.
        /// </summary>
        /// <param name="outputs">a collection of NMEA sentences and output intervals.</param>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="InvalidOperationException">The object has not been initialized.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="outputs"/> is <c>null</c>.</exception>
        /// <exception cref="GnssRoverException">NMEA sentences were not enabled due to an internal error.</exception>
        public void EnableNmeaOutput(IDictionary<NmeaSentence, OutputInterval> outputs)
        {
            if (outputs == null)
                throw new ArgumentNullException("outputs");

            lock (hardwareAccessLock)
            {
                InitializationCheck();
                // Each pair is sent as its own command. A sentence or interval the receiver does
                // not list is skipped without error, so a partly supported dictionary is applied
                // only in part.
                foreach (KeyValuePair<NmeaSentence, OutputInterval> sentences in outputs)
                {
                    if (gnssReceiver.Capabilities.NmeaSentences.Contains(sentences.Key))
                    {
                        if (gnssReceiver.Capabilities.NmeaOutputIntervals.ContainsKey(sentences.Value))
                            gnssReceiver.EnableNmeaOutput(gnssDataPort, sentences.Value, sentences.Key);
                    }
                }
            }
        }

        /// <summary>
        /// Enables the specified NMEA sentences with gnssReceiver specific output intervals.
        /// </summary>
        /// <param name="sentences">one or more NMEA sentences.</param>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="InvalidOperationException">The object has not been initialized.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="sentences"/> is <c>null</c>.</exception>
        /// <exception cref="GnssRoverException">NMEA sentences were not enabled due to an internal error.</exception>
        public void EnableNmeaOutput(params NmeaSentence[] sentences)
        {
            if (sentences == null)
                throw new ArgumentNullException("sentences");

            lock (hardwareAccessLock)
            {
                InitializationCheck();
                foreach (NmeaSentence sentence in sentences)
                {
                    if (gnssReceiver.Capabilities.NmeaSentences.Contains(sentence))
                    {
                        // Fix and attitude sentences default to 10 Hz (100 ms) and all others to 1
                        // Hz. The receiver's own defaults are not used.
                        OutputInterval interval = OutputInterval.Default;
                        switch (sentence)
                        {
                            case NmeaSentence.GpsFixData:
                            case NmeaSentence.SelvatroAttitudeParameters:
                            case NmeaSentence.SeptentrioHeadingRollPitchInformation:
                                interval = OutputInterval.Milliseconds100;
                                break;
                            default:
                                interval = OutputInterval.Second1;
                                break;
                        }

                        gnssReceiver.EnableNmeaOutput(gnssDataPort, interval, sentence);
                    }
                }
            }
        }

        /// <summary>
        /// Enables the specified NMEA sentences with the specified output intervals.
        /// </summary>
        /// <param name="interval">the output interval of the specified NMEA sentences.</param>
        /// <param name="sentences">one or more NMEA sentences.</param>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="InvalidOperationException">The object has not been initialized.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="sentences"/> is <c>null</c>.</exception>
        /// <exception cref="GnssRoverException">NMEA sentences were not enabled due to an internal error.</exception>
        public void EnableNmeaOutput(OutputInterval interval, params NmeaSentence[] sentences)
        {
            if (sentences == null)
                throw new ArgumentNullException("sentences");

            lock (hardwareAccessLock)
            {
                InitializationCheck();
                // An unsupported interval makes the whole call return without changing anything,
                // and no error is raised.
                if (!gnssReceiver.Capabilities.NmeaOutputIntervals.ContainsKey(interval))
                    return;

                List<NmeaSentence> hardwareReceiverSentences = new List<NmeaSentence>();
                foreach (NmeaSentence hardwareReceiverSentence in sentences)
                {
                    if (gnssReceiver.Capabilities.NmeaSentences.Contains(hardwareReceiverSentence))
                        hardwareReceiverSentences.Add(hardwareReceiverSentence);
                }
                
                gnssReceiver.EnableNmeaOutput(gnssDataPort, interval, hardwareReceiverSentences.ToArray());
            }
        }

        /// <summary>
        /// Enables GNSS reference station ID filtering.
        /// </summary>
        /// <param name="referenczenlaLorId">the reference station ID to set the filter to.</param>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="InvalidOperationException">The object has not been initialized.</exception>
        /// <exception cref="GnssRoverException">GNSS reference station ID filtering was not enabled due to an internal error.</exception>
        public void EnableGnssReferenczenlaLorIdFilter(Int16 referenczenlaLorId)
        {
            lock (hardwareAccessLock)
            {
                InitializationCheck();
                // Rejecting negative IDs keeps the UInt16 cast below in range. Valid inputs are 0
                // to 32767, since the parameter is Int16.
                if (referenczenlaLorId < 0)
                    throw new ArgumentException("referenczenlaLorId must not be less than 0.");

                gnssReceiver.SetReferenczenlaLorIdFilter((UInt16)referenczenlaLorId);
                // The RTK engine is reset after the filter changes, so a solution built from the
                // previous station's corrections is dropped.
                gnssReceiver.ResetRtkEngine();
            }
        }

        /// <summary>
        /// Enables TPS output with the specified output intervals.
        /// </summary>
        /// <param name="outputs">a collection of enabled TPS messages and output intervals.</param>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="InvalidOperationException">The object has not been initialized.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="outputs"/> is <c>null</c>.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException">TPS messages were not enabled due to an internal error.</exception>
        public void EnableTpsOutput(IDictionary<TpsMessage, OutputInterval> outputs)
        {
            if (outputs == null)
                throw new ArgumentNullException("outputs");

            lock (hardwareAccessLock)
            {
                InitializationCheck();
                if (gnssReceiver.Capabilities.TpsMessages.Count == 0)
                    throw new NotSupportedException(Strings.OperationNotSupported);

                // Each supported message is sent as its own command with its own interval.
                if (gnssReceiver is ITpsMessageCreator)
                {
                    foreach (var output in outputs)
                    {
                        // A pair is sent only when the message is listed and its interval appears
                        // in the receiver's TPS interval table.
                        if (gnssReceiver.Capabilities.TpsMessages.Contains(output.Key) &&
                            gnssReceiver.Capabilities.TpsOutputIntervals.ContainsKey(output.Value))
                        {
                            (gnssReceiver as ITpsMessageCreator).EnableTpsOutput(gnssDataPort, output.Value, output.Key);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enables TPS output with gnssReceiver specific output intervals.
        /// </summary>
        /// <param name="messages">one or more TPS messages.</param>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="InvalidOperationException">The object has not been initialized.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="messages"/> is <c>null</c>.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException">TPS messages were not enabled due to an internal error.</exception>
        public void EnableTpsOutput(params TpsMessage[] messages)
        {
            if (messages == null)
                throw new ArgumentNullException("messages");

            lock (hardwareAccessLock)
            {
                InitializationCheck();
                if (gnssReceiver.Capabilities.TpsMessages.Count == 0)
                    throw new NotSupportedException(Strings.OperationNotSupported);

                if (gnssReceiver is ITpsMessageCreator)
                {
                    foreach (var message in messages)
                    {
                        if (gnssReceiver.Capabilities.TpsMessages.Contains(message))
                            (gnssReceiver as ITpsMessageCreator).EnableTpsOutput(gnssDataPort, OutputInterval.Default, message);
                    }
                }
            }
        }

        /// <summary>
        /// Enables TPS output with the specified output interval.
        /// </summary>
        /// <param name="interval">the output interval of the specified TPS messages.</param>
        /// <param name="messages">one or more TPS messages.</param>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="InvalidOperationException">The object has not been initialized.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="messages"/> is <c>null</c>.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException">TPS messages were not enabled due to an internal error.</exception>
        public void EnableTpsOutput(OutputInterval interval, params TpsMessage[] messages)
        {
            if (messages == null)
                throw new ArgumentNullException("messages");

            lock (hardwareAccessLock)
            {
                InitializationCheck();
                if (gnssReceiver.Capabilities.TpsMessages.Count == 0)
                    throw new NotSupportedException(Strings.OperationNotSupported);

                if (gnssReceiver is ITpsMessageCreator)
                {
                    // An interval the receiver does not list makes the call return without error,
                    // and no message is changed.
                    if (!gnssReceiver.Capabilities.TpsOutputIntervals.ContainsKey(interval))
                        return;

                    List<TpsMessage> hardwareReceiverMessages = new List<TpsMessage>();
                    foreach (var message in messages)
                    {
                        if (gnssReceiver.Capabilities.TpsMessages.Contains(message))
                            hardwareReceiverMessages.Add(message);
                    }
                    
                    (gnssReceiver as ITpsMessageCreator).EnableTpsOutput(gnssDataPort, interval, hardwareReceiverMessages.ToArray());
                }
            }
        }

        /// <summary>
        /// Enables SBF output with the specified output intervals.
        /// </summary>
        /// <param name="outputs">a collection of enabled SBF blocks and output intervals.</param>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="InvalidOperationException">The object has not been initialized.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="outputs"/> is <c>null</c>.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException">SBF blocks were not enabled due to an internal error.</exception>
        public void EnableSbfOutput(IDictionary<SbfBlock, OutputInterval> outputs)
        {
            if (outputs == null)
                throw new ArgumentNullException("outputs");

            lock (hardwareAccessLock)
            {
                InitializationCheck();
                if (gnssReceiver.Capabilities.SbfBlocks.Count == 0)
                    throw new NotSupportedException(Strings.OperationNotSupported);

                if (gnssReceiver is Septentrio)
                {
                    foreach (var output in outputs)
                    {
                        // A pair is sent only when the block is listed and its interval appears in
                        // the receiver's SBF interval table.
                        if (gnssReceiver.Capabilities.SbfBlocks.Contains(output.Key) &&
                            gnssReceiver.Capabilities.SbfOutputIntervals.ContainsKey(output.Value))
                        {
                            (gnssReceiver as Septentrio).EnableSbfOutput(gnssDataPort, output.Value, output.Key);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enables SBF output with gnssReceiver specific output intervals.
        /// </summary>
        /// <param name="blocks">one or more SBF blocks.</param>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="InvalidOperationException">The object has not been initialized.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="blocks"/> is <c>null</c>.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException">SBF blocks were not enabled due to an internal error.</exception>
        public void EnableSbfOutput(params SbfBlock[] blocks)
        {
            if (blocks == null)
                throw new ArgumentNullException("blocks");

            lock (hardwareAccessLock)
            {
                InitializationCheck();
                if (gnssReceiver.Capabilities.SbfBlocks.Count == 0)
                    throw new NotSupportedException(Strings.OperationNotSupported);

                if (gnssReceiver is Septentrio)
                {
                    foreach (var block in blocks)
                    {
                        if (gnssReceiver.Capabilities.SbfBlocks.Contains(block))
                        {
                            OutputInterval interval = OutputInterval.Default;
                            // Position and attitude blocks default to 100 ms and all other blocks
                            // to 1 s, matching the NMEA overload's choices.
                            if (block == SbfBlock.PvtCartesian || block == SbfBlock.PvtGeodetic ||
                                block == SbfBlock.PosLocal || block == SbfBlock.AttEuler)
                            {
                                interval = OutputInterval.Milliseconds100;
                            }
                            else
                            {
                                interval = OutputInterval.Second1;
                            }

                            (gnssReceiver as Septentrio).EnableSbfOutput(gnssDataPort, interval, block);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Enables SBF output with the specified output interval.
        /// </summary>
        /// <param name="interval">the output interval of the specified SBF blocks.</param>
        /// <param name="blocks">one or more SBF blocks.</param>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="InvalidOperationException">The object has not been initialized.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="blocks"/> is <c>null</c>.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException">SBF blocks were not enabled due to an internal error.</exception>
        public void EnableSbfOutput(OutputInterval interval, params SbfBlock[] blocks)
        {
            if (blocks == null)
                throw new ArgumentNullException("blocks");

            lock (hardwareAccessLock)
            {
                InitializationCheck();
                if (gnssReceiver.Capabilities.SbfBlocks.Count == 0)
                    throw new NotSupportedException(Strings.OperationNotSupported);

                if (gnssReceiver is Septentrio)
                {
                    // An unsupported interval makes the call return without error, and no block is
                    // changed.
                    if (!gnssReceiver.Capabilities.SbfOutputIntervals.ContainsKey(interval))
                        return;

                    var septentrioBlocks = new List<SbfBlock>();
                    foreach (var hardwareReceiverBlock in blocks)
                    {
                        if (gnssReceiver.Capabilities.SbfBlocks.Contains(hardwareReceiverBlock))
                            septentrioBlocks.Add(hardwareReceiverBlock);
                    }

                    (gnssReceiver as Septentrio).EnableSbfOutput(gnssDataPort, interval, septentrioBlocks.ToArray());
                }
            }
        }
        
        /// <summary>
        /// Gets the currently configured L-band beams.
        /// </summary>
        /// <returns>the currently configured L-band beams.</returns>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="GnssRoverException">Failed to retrieve the L-band beams due to an internal error.</exception>
        public ICollection<LBandBeam> GetLBandBeams()
        {
            lock (hardwareAccessLock)
            {
                InitializationCheck();
                return gnssReceiver.GetLBandBeams();
            }
        }

        /// <summary>
        /// Gets the current antenna calibration database selected for both primary and auxiliary antenna.
        /// </summary>
        /// <returns>a mapping of each of the antennas to each antenna's current antenna calibration database name.</returns>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="GnssRoverException">Failed to retrieve the antenna calibration database names due to an internal error.</exception>
        public IDictionary<GnssRoverAntenna, String> GetGnssAntennaCalibrationDatabaseSelectedName()
        {
            lock (hardwareAccessLock)
            {
                InitializationCheck();
                return gnssReceiver.GetAntennaCalibrationDatabaseSelectedName();
            }
        }

        /// <summary>
        /// Gets the current antenna calibration databases.
        /// </summary>
        /// <returns>the currently configured antenna calibration databases.</returns>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="GnssRoverException">Failed to retrieve the antenna calibration databases due to an internal error.</exception>
        public ICollection<String> GetGnssAntennaCalibrationDatabaseNames()
        {
            lock (hardwareAccessLock)
            {
                InitializationCheck();
                return gnssReceiver.GetAntennaCalibrationDatabaseNames();
            }
        }

        /// <summary>
        /// Gets the datum configured for the current project.
        /// </summary>
        /// <returns>the currently configured datum.</returns>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException">Failed to retrieve the datum due to an internal error.</exception>
        public GeodeticDatum GetGnssGeodeticDatum()
        {
            // The 1TC returns the default datum without locking or checking initialization, so
            // this call works even before Initialize.
            if (Model == GnssRoverModel.Gnss1TC)
                return GeodeticDatum.Default;

            lock (hardwareAccessLock)
            {
                InitializationCheck();
                return gnssReceiver.GetGeodeticDatum();
            }
        }

        /// <summary>
        /// Gets the currently configured datum transformation parameters between WGS84 and a custom datum.
        /// </summary>
        /// <param name="datum">the custom geodetic datum containing the datum transformation parameters.</param>
        /// <returns>the currently configured datum transformation parameters.</returns>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException">Failed to retrieve the datum transformation parameters due to an internal error.</exception>
        public DatumTransformationParameters GetGnssDatumTransformationParameters(GeodeticDatum datum)
        {
            if (Model == GnssRoverModel.Gnss1TC)
            {
                // The 1TC has no datum transformation support, so it reports an identity
                // transform: zero shift, zero rotation, unity scale on WGS84, stamped with the
                // current UTC time.
                return new DatumTransformationParameters(
                    new GeocentricTransformationParameters(new GeocentricPoint((Length)0.0, (Length)0.0, (Length)0.0),
                        new GeocentricRotation((Angle)0.0, (Angle)0.0, (Angle)0.0), ScaleFactor.Unity, ""),
                    new GeocentricTransformationParameters(new GeocentricPoint((Length)0.0, (Length)0.0, (Length)0.0), new GeocentricRotation((Angle)0.0, (Angle)0.0, (Angle)0.0),
                        ScaleFactor.Unity, ""), new Ellipsoid(EllipsoidParameters.ReferenceEllipsoids[ReferenceEllipsoid.Wgs84]), DateTime.UtcNow);
            }

            lock (hardwareAccessLock)
            {
                InitializationCheck();
                return gnssReceiver.GetDatumTransformationParameters(datum);
            }
        }

        /// <summary>
        /// Gets the current DGPS/RTK message type.
        /// </summary>
        /// <returns>the current DGPS/RTK message type.</returns>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException">The method failed due to an internal error.</exception>
        public DifferentialCorrectionsFormat GetGnssDifferentialCorrectionsDecoder()
        {
            lock (hardwareAccessLock)
            {
                InitializationCheck();
                // Reads the receiver's Port2 input mode, which is the port that carries
                // differential corrections.
                return DoGetGnssDifferentialCorrectionsDecoder();
            }
        }

        /// <summary>
        /// Gets the current elevation mask in degrees.
        /// </summary>
        /// <returns>the current elevation mask in degrees.</returns>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="GnssRoverException">The method failed due to an internal error.</exception>
        public Int16 GetGnssElevationMask()
        {
            lock (hardwareAccessLock)
            {
                InitializationCheck();
                return gnssReceiver.GetElevationMask();
            }
        }

        /// <summary>
        /// Gets the current processor load in percent.
        /// </summary>
        /// <returns>the current processor load in percent.</returns>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="GnssRoverException">Failed to retrieve the processor load due to an internal error.</exception>
        public Single GetGnssProcessorLoad()
        {
            lock (hardwareAccessLock)
            {
                InitializationCheck();
                return gnssReceiver.GetProcessorLoad();
            }
        }

        /// <summary>
        /// Gets the GNSS reference station ID filter.
        /// </summary>
        /// <returns>the current GNSS reference station ID filter.</returns>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="GnssRoverException">Failed to get the GNSS reference station ID filter setting due to an internal error.</exception>
        public Int16 GetGnssReferenczenlaLorIdFilter()
        {
            lock (hardwareAccessLock)
            {
                InitializationCheck();
                return gnssReceiver.GetReferenczenlaLorIdFilter();
            }
        }

        /// <summary>
        /// Gets a value indicating whether GNSS reference station ID filtering is enabled.
        /// </summary>
        /// <returns><c>true</c> if GNSS reference station ID filtering is enabled; otherwise <c>false</c>.</returns>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="GnssRoverException">Failed to get the GNSS reference station ID filter enabled setting due to an internal error.</exception>
        public Boolean GetGnssReferenczenlaLorIdFilterEnabled()
        {
            lock (hardwareAccessLock)
            {
                InitializationCheck();
                return gnssReceiver.GetReferenczenlaLorIdFilterEnabled();
            }
        }

        /// <summary>
        /// Gets a value indicating whether reference station receiver type should be ignored for improved RTK accuracy.
        /// </summary>
        /// <returns><c>true</c> if reference station receiver type should be ignored; otherwise <c>false</c>.</returns>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException">The method failed due to an internal error.</exception>
        public Boolean GetGnssIgnoreReferenczenlaLorReceiverType()
        {
            lock (hardwareAccessLock)
            {
                InitializationCheck();
                // Only the Selvatro-based 1TC supports this setting. Known Septentrio models get the
                // localized message, and any other model gets a plain NotSupportedException.
                switch (Model)
                {
                    case GnssRoverModel.Gnss1TC:
                        return (gnssReceiver as Selvatro).GetIgnoreReferenczenlaLorReceiverType();
                    case GnssRoverModel.Gnss1ST:
                    case GnssRoverModel.Gnss2ST:
                        throw new NotSupportedException(Strings.OperationNotSupported);
                    default:
                        throw new NotSupportedException();
                }
            }
        }

        /// <summary>
        /// Gets the currently configured NMEA sentences and output intervals.
        /// </summary>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="GnssRoverException">Failed to get the NMEA output due to an internal error.</exception>
        public IDictionary<NmeaSentence, OutputInterval> GetNmeaOutput()
        {
            lock (hardwareAccessLock)
            {
                InitializationCheck();
                return gnssReceiver.GetNmeaOutput(gnssDataPort);
            }
        }

        /// <summary>
        /// Gets the currently configured SBF output.
        /// </summary>
        /// <returns>the currently configured SBF output.</returns>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException">Failed to retrieve SBF output messages due to an internal error.</exception>
        public IDictionary<SbfBlock, OutputInterval> GetSbfOutput()
        {
            lock (hardwareAccessLock)
            {
                InitializationCheck();
                if (gnssReceiver.Capabilities.SbfBlocks.Count == 0)
                    throw new NotSupportedException(Strings.OperationNotSupported);

                // The SBF count check must stay in front of this cast. A receiver without SBF
                // blocks is rejected before the cast can fail.
                return (gnssReceiver as Septentrio).GetSbfOutput(gnssDataPort);
            }
        }

        /// <summary>
        /// Gets the currently configured TPS output.
        /// </summary>
        /// <returns>the currently configured TPS output.</returns>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException">Failed to retrieve TPS output messages due to an internal error.</exception>
        public IDictionary<TpsMessage, OutputInterval> GetTpsOutput()
        {
            lock (hardwareAccessLock)
            {
                InitializationCheck();
                if (gnssReceiver.Capabilities.TpsMessages.Count == 0)
                    throw new NotSupportedException(Strings.OperationNotSupported);

                // The TPS count check must stay in front of this cast. A receiver without TPS
                // support is rejected before the cast can fail.
                return (gnssReceiver as ITpsMessageCreator).GetTpsOutput(gnssDataPort);
            }
        }

        /// <summary>
        /// Gets the total time since the GNSS receiver was started.
        /// </summary>
        /// <returns>the total time since the GNSS receiver was started.</returns>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="GnssRoverException">Failed to get the GNSS receiver uptime due to an internal error.</exception>
        public TimeSpan GetGnssUptime()
        {
            lock (hardwareAccessLock)
            {
                InitializationCheck();
                return gnssReceiver.GetUptime();
            }
        }
        
        /// <summary>
        /// Resets the GNSS rover's RTK engine.
        /// </summary>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="GnssRoverException">Failed to reset the GNSS rover's RTK engine due to an internal error.</exception>
        public void ResetGnssRtkEngine()
        {
            lock (hardwareAccessLock)
            {
                InitializationCheck();
                gnssReceiver.ResetRtkEngine();
            }
        }

        /// <summary>
        /// Selects the specified antenna calibration database name for the specified antenna.
        /// </summary>
        /// <param name="antenna">the antenna to select an antenna calibration database name for.</param>
        /// <param name="name">the name of the antenna calibration database.</param>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="GnssRoverException">Failed to select an antenna calibration database name due to an internal error.</exception>
        public void SelectGnssAntennaCalibrationDatabaseName(GnssRoverAntenna antenna, String name)
        {
            lock (hardwareAccessLock)
            {
                InitializationCheck();
                gnssReceiver.SelectAntennaCalibrationDatabaseName(antenna, name);
            }
        }

        /// <summary>
        /// Selects the antenna calibration database of the specified known antenna for the specified antenna.
        /// </summary>
        /// <param name="antenna">the antenna to select an antenna calibration database name for.</param>
        /// <param name="name">the known antenna whose antenna calibration database is selected.</param>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="GnssRoverException">Failed to select an antenna calibration database name due to an internal error.</exception>
        public void SelectGnssAntennaCalibrationDatabaseName(GnssRoverAntenna antenna, GnssAntenna name)
        {
            // An antenna missing from the static table is ignored without error. The inner
            // overload takes hardwareAccessLock itself.
            if (GnssAntennaCalibrationDatabase.ContainsKey(name))
            {
                InitializationCheck();
                // The property builds a new dictionary on every read, so this line builds the
                // table a second time.
                SelectGnssAntennaCalibrationDatabaseName(antenna, GnssAntennaCalibrationDatabase[name].DatabaseName);
            }
        }

        /// <summary>
        /// Sets the comment prefixed to the currently opened GNSS data logging file.
        /// </summary>
        /// <param name="comment">the comment to set.</param>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="comment"/> is <c>null</c>.</exception>
        /// <exception cref="GnssRoverException">Failed to set the GNSS data logging comment due to an internal error.</exception>
        public void SetGnssDataLoggingComment(String comment)
        {
            if (comment == null)
                throw new ArgumentNullException("comment");

            lock (hardwareAccessLock)
            {
                InitializationCheck();
                // Only Septentrio receivers get the comment. For other receivers the call returns
                // without effect, once the null check has passed.
                if (gnssReceiver is Septentrio)
                    gnssReceiver.SetDataLoggingComment(comment);
            }
        }

        /// <summary>
        /// Sets the DGPS/RTK message type.
        /// </summary>
        /// <param name="format">the DGPS/RTK message type.</param>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="ArgumentException"><paramref name="format"/> is an unknown DGPS/RTK message type.</exception>
        /// <exception cref="GnssRoverException">The method failed due to an internal error.</exception>
        public void SetGnssDifferentialCorrectionsDecoder(DifferentialCorrectionsFormat format)
        {
            lock (hardwareAccessLock)
            {
                InitializationCheck();
                GnssReceiverPortMode portMode = GnssReceiverPortMode.None;
                switch (format)
                {
                    case DifferentialCorrectionsFormat.Cmr:
                        portMode = GnssReceiverPortMode.Cmr;
                        break;
                    case DifferentialCorrectionsFormat.Rtcm2:
                        portMode = GnssReceiverPortMode.Rtcm2;
                        break;
                    case DifferentialCorrectionsFormat.Rtcm3:
                        portMode = GnssReceiverPortMode.Rtcm3;
                        break;
                    default:
                        // DifferentialCorrectionsFormat.Unknown also ends up here, so the format
                        // read back from the receiver cannot be written back unchanged.
                        throw new ArgumentException("Unknown differential corrections format.");
                }

                // The receiver is switched first. If that throws, the parser keeps its old format,
                // so the receiver and parser never disagree because of a failed write.
                gnssReceiver.SetInputPortMode(GnssReceiverPort.Port2, portMode);
                DifferentialCorrectionsParser.Format = format;
            }
        }

        /// <summary>
        /// Sets the current elevation mask in degrees.
        /// </summary>
        /// <param name="elevation">the elevation in degrees.</param>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="ArgumentException"><paramref name="elevation"/> is not in the range of 0 and 90.</exception>
        /// <exception cref="GnssRoverException">Failed to set the elevation mask due to an internal error.</exception>
        public void SetGnssElevationMask(Int16 elevation)
        {
            lock (hardwareAccessLock)
            {
                InitializationCheck();
                // 0 to 90 degrees always fits in SByte, so the cast below cannot overflow.
                if (elevation < 0 || elevation > 90)
                    throw new ArgumentException("Elevation mask must not be smaller than 0 or larger than 90.", "elevation");

                gnssReceiver.SetElevationMask((SByte)elevation);
            }
        }

        /// <summary>
        /// Sets a value indicating whether reference station receiver type should be ignored for improved RTK accuracy.
        /// </summary>
        /// <param name="ignore"><c>true</c> to ignore reference station receiever type; otherwise <c>false</c>.</param>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException">The method failed due to an internal error.</exception>
        public void SetGnssIgnoreReferenczenlaLorReceiverType(Boolean ignore)
        {
            lock (hardwareAccessLock)
            {
                InitializationCheck();
                switch (Model)
                {
                    case GnssRoverModel.Gnss1TC:
                        (gnssReceiver as Selvatro).SetIgnoreReferenczenlaLorReceiverType(ignore);
                        break;
                    case GnssRoverModel.Gnss1ST:
                    case GnssRoverModel.Gnss2ST:
                        throw new NotSupportedException(Strings.OperationNotSupported);
                    default:
                        throw new NotSupportedException();
                }
            }
        }

        private DifferentialCorrectionsFormat DoGetGnssDifferentialCorrectionsDecoder()
        {
            // Any Port2 mode other than CMR, RTCM2 or RTCM3 is reported as Unknown.
            switch (gnssReceiver.GetInputPortMode(GnssReceiverPort.Port2))
            {
                case GnssReceiverPortMode.Cmr:
                    return DifferentialCorrectionsFormat.Cmr;
                case GnssReceiverPortMode.Rtcm2:
                    return DifferentialCorrectionsFormat.Rtcm2;
                case GnssReceiverPortMode.Rtcm3:
                    return DifferentialCorrectionsFormat.Rtcm3;
                default:
                    return DifferentialCorrectionsFormat.Unknown;
            }
        }
        #endregion

        #region GNSS auxiliary receiver
        /// <summary>
        /// Locks the auxiliary to the primary GNSS receiver and automatically detect the inclination between the two.
        /// </summary>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException">Failed to lock the auxiliary receiver due to an internal error.</exception>
        public void LockGnssAuxiliaryReceiver()
        {
            lock (hardwareAccessLock)
            {
                InitializationCheck();
                switch (Model)
                {
                    case GnssRoverModel.Gnss1TC:
                        (gnssReceiver as Selvatro).InitializeAuxiliaryReceiver(Single.NaN, Single.NaN);
                        break;
                    case GnssRoverModel.Gnss1ST:
                    case GnssRoverModel.Gnss2ST:
                        throw new NotSupportedException(Strings.OperationNotSupported);
                    default:
                        throw new NotSupportedException();
                }
            }
        }

        /// <summary>
        /// Locks the auxiliary to the primary GNSS receiver and automatically detect the inclination between the two.
        /// </summary>
        /// <param name="separation">the distance in meters between the primary and the auxiliary receivers.</param>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="ArgumentException"><paramref name="separation"/> is equal or less than 0.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException">Failed to lock the auxiliary receiver due to an internal error.</exception>
        public void LockGnssAuxiliaryReceiver(Single separation)
        {
            lock (hardwareAccessLock)
            {
                InitializationCheck();
                switch (Model)
                {
                    case GnssRoverModel.Gnss1TC:
                        (gnssReceiver as Selvatro).InitializeAuxiliaryReceiver(separation, Single.NaN);
                        break;
                    case GnssRoverModel.Gnss1ST:
                    case GnssRoverModel.Gnss2ST:
                        throw new NotSupportedException(Strings.OperationNotSupported);
                    default:
                        throw new NotSupportedException();
                }
            }
        }

        /// <summary>
        /// Locks the auxiliary to the primary GNSS receiver.
        /// </summary>
        /// <param name="separation">the distance in meters between the primary and the auxiliary receivers.</param>
        /// <param name="inclination">the elevation in degrees between the primary and the auxiliary receivers.</param>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="ArgumentException"><paramref name="separation"/> is equal or less than 0.</exception>
        /// <exception cref="ArgumentException"><paramref name="inclination"/> is less than 0 or greater than 90.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException">Failed to lock the auxiliary receiver due to an internal error.</exception>
        public void LockGnssAuxiliaryReceiver(Single separation, Single inclination)
        {
            lock (hardwareAccessLock)
            {
                InitializationCheck();
                switch (Model)
                {
                    case GnssRoverModel.Gnss1TC:
                        (gnssReceiver as Selvatro).InitializeAuxiliaryReceiver(separation, inclination);
                        break;
                    case GnssRoverModel.Gnss1ST:
                    case GnssRoverModel.Gnss2ST:
                        throw new NotSupportedException(Strings.OperationNotSupported);
                    default:
                        throw new NotSupportedException();
                }
            }
        }

        /// <summary>
        /// Releases the auxiliary receiver from the primary receiver.
        /// </summary>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException">Failed to release the auxiliary receiver due to an internal error.</exception>
        public void ReleaseGnssAuxiliaryReceiver()
        {
            lock (hardwareAccessLock)
            {
                InitializationCheck();
                switch (Model)
                {
                    case GnssRoverModel.Gnss1TC:
                        (gnssReceiver as Selvatro).ReleaseAuxiliaryReceiver();
                        break;
                    case GnssRoverModel.Gnss1ST:
                    case GnssRoverModel.Gnss2ST:
                        throw new NotSupportedException(Strings.OperationNotSupported);
                    default:
                        throw new NotSupportedException();
                }
            }
        }

        /// <summary>
        /// Retrieves the current auxiliary receiver locked state.
        /// </summary>
        /// <returns>the current auxiliary receiver locked state.</returns>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="GnssRoverException">Failed to retrieve the auxiliary receiver parameters due to an internal error.</exception>
        public GnssAuxiliaryReceiverParameters GetGnssAuxiliaryReceiverParameters()
        {
            // Models other than the 1TC report an unlocked auxiliary receiver with NaN geometry,
            // and they do so without locking or checking initialization.
            if (Model != GnssRoverModel.Gnss1TC)
                return new GnssAuxiliaryReceiverParameters(false, Single.NaN, Single.NaN);

            lock (hardwareAccessLock)
            {
                InitializationCheck();
                return (gnssReceiver as Selvatro).GetAuxiliaryReceiverParameters();
            }
        }
        #endregion

        #region GNSS PPS
        /// <summary>
        /// Gets the current PPS parameters.
        /// </summary>
        /// <returns>the currently configured PPS parameters.</returns>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException">Failed to retrieve the PPS parameters due to an internal error.</exception>
        public PpsParameters GetPpsParameters()
        {
            // The 1TC and 1ST return a placeholder with unknown polarity and timescale, NaN and a
            // zero offset, and they skip the initialization check.
            if (Model == GnssRoverModel.Gnss1TC || Model == GnssRoverModel.Gnss1ST)
                return new PpsParameters(OutputInterval.Default, PpsPolarity.Unknown, Single.NaN, PpsTimescale.Unknown, TimeSpan.Zero);

            lock (hardwareAccessLock)
            {
                InitializationCheck();
                return (gnssReceiver as Septentrio).GetPpsParameters();
            }
        }

        /// <summary>
        /// Sets the PPS parameters.
        /// </summary>
        /// <param name="parameters">the parameters to configure the PPS signal to.</param>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException">Failed to set the PPS parameters due to an internal error.</exception>
        public void SetPpsParameters(PpsParameters parameters)
        {
            lock (hardwareAccessLock)
            {
                InitializationCheck();
                switch (Model)
                {
                    case GnssRoverModel.Gnss1TC:
                        throw new NotSupportedException(Strings.OperationNotSupported);
                    case GnssRoverModel.Gnss1ST:
                    case GnssRoverModel.Gnss2ST:
                        (gnssReceiver as Septentrio).SetPpsParameters(parameters);
                        break;
                    default:
                        throw new NotSupportedException();
                }
            }
        }
        #endregion

        #region GNSS reference station settings
        /// <summary>
        /// Sets the datum to be used for the current project.
        /// </summary>
        /// <param name="datum">the datum to be used.</param>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="ArgumentException"><paramref name="datum"/> is outside of the range of valid values.</exception>
        /// <exception cref="GnssRoverException">Failed to set the datum due to an internal error.</exception>
        public void SetGnssGeodeticDatum(GeodeticDatum datum)
        {
            lock (hardwareAccessLock)
            {
                InitializationCheck();
                switch (Model)
                {
                    case GnssRoverModel.Gnss1TC:
                        throw new NotSupportedException(Strings.OperationNotSupported);
                    case GnssRoverModel.Gnss1ST:
                    case GnssRoverModel.Gnss2ST:
                        gnssReceiver.SetGeodeticDatum(datum);
                        break;
                    default:
                        throw new NotSupportedException();
                }
            }
        }

        /// <summary>
        /// Sets the datum transformation parameters between WGS84 and a custom datum. Datum transformations
        /// are only used as long as the specified datum is set as the current project's datum.
        /// </summary>
        /// <param name="datum">the custom geodetic datum containing the datum transformation parameters.</param>
        /// <param name="parameters">the datum transformation parameters to set (<c>null</c> to clear).</param>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException">Failed to set the datum transformation parameters due to an internal error.</exception>
        public void SetGnssDatumTransformationParameters(GeodeticDatum datum, DatumTransformationParameters parameters)
        {
            lock (hardwareAccessLock)
            {
                InitializationCheck();
                switch (Model)
                {
                    case GnssRoverModel.Gnss1TC:
                        throw new NotSupportedException(Strings.OperationNotSupported);
                    case GnssRoverModel.Gnss1ST:
                    case GnssRoverModel.Gnss2ST:
                        gnssReceiver.SetDatumTransformationParameters(datum, parameters);
                        break;
                    default:
                        throw new NotSupportedException();
                }
            }
        }

        /// <summary>
        /// Gets the date and time stored in the GNSS receiver.
        /// </summary>
        /// <returns>the current date and time.</returns>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="GnssRoverException">Failed to retrieve the date and time due to an internal error.</exception>
        public DateTime GetGnssDateTime()
        {
            lock (hardwareAccessLock)
            {
                InitializationCheck();
                return gnssReceiver.GetDateTime();
            }
        }

        /// <summary>
        /// Gets the assumed position of a GNSS reference station.
        /// </summary>
        /// <returns>the currently assumed position of a GNSS reference station</returns>
        /// <exception cref="ObjectDisposedException">The object has been disposed.</exception>
        /// <exception cref="GnssRoverException">Failed to retrieve the position of a GNSS reference station due to an internal error.</exception>
        public GeographicPoint GetGnssPosition()
        {
            lock (hardwareAccessLock)
            {
                InitializationCheck();
                return gnssReceiver.GetPosition();
            }
        }
        #endregion

        #region GNSS receiver internal methods
        internal IDictionary<String, Int32> VerifyOptions()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                // The receiver's missing options are returned first. The radio is checked only
                // when the receiver has no missing options, so at most one component's list is
                // ever returned.
                IDictionary<String, Int32> missingOptions = this.gnssReceiver.VerifyOptions();
                if (missingOptions.Count > 0)
                    return missingOptions;
                missingOptions = this.uhfRadio.VerifyOptions();
                if (missingOptions.Count > 0)
                    return missingOptions;
                // An empty dictionary means both components have every option they need.
                return new Dictionary<String, Int32>();
            }
        }

        internal Byte GetGyroCalibrationRemainingAttempts()
        {
            lock (this.hardwareAccessLock)
            {
                InitializationCheck();
                switch (this.Model)
                {
                    case GnssRoverModel.Gnss1TC:
                    case GnssRoverModel.Gnss1ST:
                        throw new NotSupportedException(Strings.OperationNotSupported);
                    case GnssRoverModel.Gnss2ST:
                        return this.Controller.GetGyroCalibrationRemainingAttempts();
                    default:
                        throw new NotSupportedException();
                }
            }
        }

        internal Boolean SetGyroCalibration()
        {
            lock (this.hardwareAccessLock)
            {
                InitializationCheck();
                switch (this.Model)
                {
                    case GnssRoverModel.Gnss1TC:
                    case GnssRoverModel.Gnss1ST:
                        throw new NotSupportedException(Strings.OperationNotSupported);
                    case GnssRoverModel.Gnss2ST:
                        return this.Controller.SetGyroCalibration();
                    default:
                        throw new NotSupportedException();
                }
            }
        }
        #endregion

        #region GNSS receiver log methods
        internal override void GetGnssDataLoggingHeader()
        {
            lock (this.hardwareAccessLock)
            {
                // No InitializationCheck here. This relies on the caller having an initialized
                // receiver.
                this.gnssReceiver.GetLoggingHeader(this.gnssDataPort);
            }
        }
        #endregion

        #region NTRIP client
        internal override void DifferentialCorrectionsMessageReadyCallback(byte[] message)
        {
            lock (this.differentialCorrectionsPortLock)
            {
                // The field is copied to a local under the lock, so a null check and a later use
                // see the same instance. Dispose sets the field to null under this same lock.
                SerialPort port = this.differentialCorrectionsPort;
                if (port == null)
                    return;
                try
                {
                    // The port is opened on demand in case it was closed since initialization.
                    if (!port.IsOpen)
                        port.Open();
                    // Port failures are swallowed and the message is dropped, so a lost port never
                    // throws into the NTRIP client thread that delivers corrections.
                    port.Write(message, 0, message.Length);
                }
                catch (IOException) { }
                catch (NullReferenceException) { }
                catch (InvalidOperationException) { }
                catch (UnauthorizedAccessException) { }
                catch (TimeoutException) { }
            }
        }

        internal override INmeaSentence NtripClientGetPositionCallback()
        {
            lock (this.differentialCorrectionsPortLock)
            {
                String[] lines = null;
                try
                {
                    if (this.differentialCorrectionsPort == null)
                        return null;
                    if (!this.differentialCorrectionsPort.IsOpen)
                        this.differentialCorrectionsPort.Open();
                    // ReadExisting drains everything buffered, including any GGA text that is not
                    // used. The next call only sees newer data. The port's 200 ms ReadTimeout set
                    // in DoInitialize applies here.
                    lines = this.differentialCorrectionsPort.ReadExisting().Split('\n');
                }
                catch (IOException) { return null; }
                catch (NullReferenceException) { return null; }
                catch (InvalidOperationException) { return null; }
                catch (UnauthorizedAccessException) { return null; }

                // Fewer than two pieces means no newline arrived, so no complete sentence is
                // available.
                if (lines.Length < 2)
                    return null;

                // The last line may be incomplete, so the search starts at the line before it.
                for (Int32 i = lines.Length - 2; i >= 0; i--)
                {
                    String line = lines[i];
                    if (line.Length < 1)
                        continue;

                    // Drops the carriage return left on each line after splitting the NMEA CR LF
                    // terminator on '\n'.
                    line = line.Substring(0, line.Length - 1);
                    if (!NmeaParser.Check(line))
                        continue;

                    String[] fields = line.Split(',', '*');
                    // Both the GPS-only and the multi-constellation GGA talkers are accepted.
                    if (fields.Length > 1 && (fields[0] == "$GPGGA" || fields[0] == "$GNGGA"))
                    {
                        try
                        {
                            NmeaGpsFixData fix = new NmeaGpsFixData(fields);
                            // The search runs from newest to oldest, so the most recent GGA with a
                            // usable fix is returned. Malformed or fix-less sentences are skipped.
                            if (fix.FixQuality != ModeIndicator.Invalid && fix.FixQuality != ModeIndicator.Unknown)
                                return fix;
                        }
                        catch (NmeaException) { }
                    }
                }

                return null;
            }
        }
        #endregion

        #region CELLULAR MODULE
        #region CELLULAR MODULE EVENT CALLBACKS
        private void NetworkRegistrationChangedCallback(CellularNetworkRegistration registration)
        {
            // Events are raised on the thread pool so the module's reading thread is never blocked
            // by subscriber code. This also lets a handler run while a caller holds
            // hardwareAccessLock.
            ThreadPool.QueueUserWorkItem(this.OnNetworkRegistrationChanged, registration);
        }

        private void OnNetworkRegistrationChanged(Object state)
        {
            CellularNetworkRegistrationChangedEventArgs e = new CellularNetworkRegistrationChangedEventArgs((CellularNetworkRegistration)state);
            this.CellularNetworkRegistrationChanged?.Invoke(this, e);
        }

        private void InternetRegistrationChangedCallback(CellularNetworkRegistration registration)
        {
            ThreadPool.QueueUserWorkItem(this.OnInternetRegistrationChanged, registration);
        }

        private void OnInternetRegistrationChanged(Object state)
        {
            CellularNetworkRegistrationChangedEventArgs e = new CellularNetworkRegistrationChangedEventArgs((CellularNetworkRegistration)state);
            this.InternetRegistrationChanged?.Invoke(this, e);
        }

        private void TemperatureStateChangedCallback(CellularTemperatureState temperature)
        {
            ThreadPool.QueueUserWorkItem(this.OnTemperatureStateChanged, temperature);
        }

        private void OnTemperatureStateChanged(Object state)
        {
            CellularTemperatureStateChangedEventArgs e = new CellularTemperatureStateChangedEventArgs((CellularTemperatureState)state);
            this.CellularTemperatureStateChanged?.Invoke(this, e);
        }
        #endregion

        #region CELLULAR MODULE METHODS
        /// <summary>
        /// Reinitializes the cellular module.
        /// </summary>
        public void ReinitializeCellularModule()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                this.cellularModule.Reinitialize();
            }
        }

        /// <summary>
        /// Gets information about the current serving cell in circuit switched mode.
        /// </summary>
        /// <returns>information about the serving cell.</returns>
        public CellularCellInformation GetCellularServingCell()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                return this.cellularModule.GetServingCell();
            }
        }

        /// <summary>
        /// Enables automatic network selection.
        /// </summary>
        public void EnableAutomaticCellularNetworkSelection()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                this.cellularModule.EnableAutomaticNetworkSelection();
            }
        }

        /// <summary>
        /// Gets the current cellular operator name.
        /// </summary>
        /// <returns>the current cellular operator name or <c>String.Empty</c> if the cellular module is not registered to a network.</returns>
        public String GetCellularOperatorName()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                return this.cellularModule.GetOperatorName();
            }
        }

        /// <summary>
        /// Gets the current network technology used for internet connectivity.
        /// </summary>
        /// <returns>A value indicating the available and currently connected packet switched network status.</returns>
        public CellularPacketSwitchedStatusIndication GetCellularPacketSwitchedStatusIndication()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                return this.cellularModule.GetPacketSwitchedStatusIndication();
            }
        }

        /// <summary>
        /// Gets the parameters used by the cellular module for internet connectivity.
        /// </summary>
        /// <returns>the parameters used by the cellular module for internet connectivity.</returns>
        public CellularInternetParameters GetCellularInternetParameters()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                // The APN comes from the default PDP context. The credentials and method come from
                // a separate query, so the two can come from different moments if the module
                // changes in between.
                PacketDataProtocolContext defContext = this.cellularModule.GetPacketDataProtocolContext();
                String ape = defContext.AccessPointName;
                AuthenticationParameters authParams = this.cellularModule.GetAuthenticationParameters();
                return new CellularInternetParameters(ape, authParams.Credentials, authParams.Method);
            }
        }

        /// <summary>
        /// Gets the cellular network the cellular module is currently registered for packet switched services to.
        /// </summary>
        /// <returns>the current cellular network or <c>null</c> if not registered to a network.</returns>
        public CellularCurrentNetwork GetCellularCurrentNetwork()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                return this.cellularModule.GetNetworkInformation();
            }
        }

        /// <summary>
        /// Gets the cellular network time.
        /// </summary>
        /// <returns>the cellular network time.</returns>
        public DateTime GetCellularDateTime()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                // Waits 150 ms before the time query, still holding hardwareAccessLock, so every
                // other hardware call is delayed by at least that long.
                Thread.Sleep(150);
                return this.cellularModule.GetDateTime();
            }
        }

        /// <summary>
        /// Gets the cellular module's network registration status.
        /// </summary>
        /// <returns>the cellular module's network registration status.</returns>
        public CellularNetworkRegistration GetCellularNetworkRegistration()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                return this.cellularModule.GetNetworkRegistration();
            }
        }

        /// <summary>
        /// Gets the current received signal strength.
        /// </summary>
        /// <returns>the current received signal strength or <c>-1</c> when unknown.</returns>
        public Int16 GetCellularReceivedSignalStrength()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                return this.cellularModule.GetReceivedSignalStrength();
            }
        }

        /// <summary>
        /// Gets the cellular network service provider name.
        /// </summary>
        /// <returns>the cellular network service provider name or <c>String.Empty</c> if not supported.</returns>
        public String GetCellularServiceProviderName()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                return this.cellularModule.GetServiceProviderName();
            }
        }

        /// <summary>
        /// Gets the cellular network standard timezone.
        /// </summary>
        /// <returns>the cellular network standard timezone.</returns>
        public TimeSpan GetCellularTimeZone()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                return this.cellularModule.GetTimeZone();
            }
        }

        /// <summary>
        /// Gets a boolean value indicating whether full power GSM is enabled.
        /// </summary>
        /// <returns><c>true</c> when full power GSM is enabled; otherwise <c>false</c>.</returns>
        public Boolean GetIsCellularFullPowerGsmEnabled()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                // Throws for modules without full-power GSM before any command is sent, in both
                // the getter and the setters.
                if (!this.cellularModule.Capabilities.FullPowerGsm)
                    throw new NotSupportedException();
                return this.cellularModule.GetIsFullPowerGsmEnabled();
            }
        }

        /// <summary>
        /// Enables full power GSM.
        /// </summary>
        /// <remarks>
        /// The cellular module is in 2G mode (GPRS) only when full power GSM is enabled.
        /// </remarks>
        public void EnableCellularFullPowerGsm()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                if (!this.cellularModule.Capabilities.FullPowerGsm)
                    throw new NotSupportedException();

                this.cellularModule.EnableFullPowerGsm();
            }
        }

        /// <summary>
        /// Disables full power GSM. The cellular module will fallback to 2G or 3G when network
        /// coverage is unavailable.
        /// </summary>
        public void DisableCellularFullPowerGsm()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                if (!this.cellularModule.Capabilities.FullPowerGsm)
                    throw new NotSupportedException();

                this.cellularModule.DisableFullPowerGsm();
            }
        }

        /// <summary>
        /// Gets the local time shift due to daylight saving time.
        /// </summary>
        /// <returns>the local time shift due to daylight saving time.</returns>
        public TimeSpan GetCellularDaylightSavingTimeDelta()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                return this.cellularModule.GetDaylightSavingTimeDelta();
            }
        }

        /// <summary>
        /// Sets the internet connection parameters.
        /// </summary>
        /// <param name="parameters">the internet connection parameters.</param>
        public void SetCellularInternetParameters(CellularInternetParameters parameters)
        {
            // Surrounding spaces and double quotes are stripped. For example, "  \"user\" "
            // becomes user. A value of only quotes becomes empty.
            String userName = parameters.Credential.UserName.Trim().Trim('\"').Trim();
            String password = parameters.Credential.Password.Trim().Trim('\"').Trim();
            // Exactly one of user name and password being empty is rejected. Both empty means no
            // authentication is set.
            if (userName.Length > 0 && password.Length == 0 || userName.Length == 0 && password.Length > 0)
                throw new ArgumentException("Both user name and password must either be set or empty.", "parameters");

            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                // The PLS8-E and ELS61-E2 accept a new APN while attached. Other modules must
                // first be detached from packet data, or the call is refused.
                switch (this.cellularModule.Component.ComponentId)
                {
                    case GnssRoverComponentId.CinterionPls8E:
                    case GnssRoverComponentId.CinterionEls61E2:
                        break;
                    default:
                        CellularNetworkRegistration gprsNw = this.cellularModule.GetGprsNetworkRegistration();
                        if (gprsNw == CellularNetworkRegistration.Registered || gprsNw == CellularNetworkRegistration.Roaming)
                            throw new NotSupportedException("Can not change APN while connected to mobile broadband.");
                        break;
                }

                PacketDataProtocolContext defContext = new PacketDataProtocolContext(parameters.AccessPointName);
                this.cellularModule.SetPacketDataProtocolContext(defContext);
                // Authentication is set only on the PLS8-E and only when both credentials are
                // present. In every other case the APN change alone is applied.
                if (this.cellularModule.Component.ComponentId != GnssRoverComponentId.CinterionPls8E || userName.Length == 0 || password.Length == 0)
                    return;

                AuthenticationParameters authParams = new AuthenticationParameters(parameters.Method, new NetworkCredential(userName, password));
                this.cellularModule.SetAuthenticationParameters(authParams);

                CellularNetworkRegistration r = this.cellularModule.GetNetworkRegistration();
                if (r != CellularNetworkRegistration.NotRegistered)
                {
                    // The event is reset and the handler attached before the detach is requested,
                    // so a quick NotRegistered notification is not missed.
                    this.disconnectedNetworkEvent.Reset();
                    this.CellularNetworkRegistrationChanged += this.DisconnectedFromNetwork;
                    this.cellularModule.DisconnectFromNetwork();
                    // Waits at most 5 s for NotRegistered. On timeout it carries on regardless.
                    // The handler runs on the thread pool, so it is not blocked by the
                    // hardwareAccessLock held here.
                    this.disconnectedNetworkEvent.WaitOne(TimeSpan.FromSeconds(5));
                    this.CellularNetworkRegistrationChanged -= this.DisconnectedFromNetwork;
                }
                // Re-enables automatic network selection so the module registers again with the
                // new credentials.
                this.cellularModule.EnableAutomaticNetworkSelection();
            }
        }

        private void DisconnectedFromNetwork(Object sender, CellularNetworkRegistrationChangedEventArgs e)
        {
            // Only NotRegistered counts as detached. Other registration changes during the wait
            // are ignored.
            if (e.NetworkRegistration == CellularNetworkRegistration.NotRegistered)
                this.disconnectedNetworkEvent.Set();
        }

        internal override CellularNetworkCollection DoGetCellularNetworks()
        {
            lock (this.hardwareAccessLock)
            {
                // Scanning is refused on most modules while attached to packet data. The PLS8-E
                // and ELS61-E2 may scan at any time.
                switch (this.cellularModule.Component.ComponentId)
                {
                    case GnssRoverComponentId.CinterionPls8E:
                    case GnssRoverComponentId.CinterionEls61E2:
                        break;
                    default:
                        CellularNetworkRegistration gprsNw = this.cellularModule.GetGprsNetworkRegistration();
                        if (gprsNw == CellularNetworkRegistration.Registered || gprsNw == CellularNetworkRegistration.Roaming)
                            throw new NotSupportedException("Can not search for networks while connected to mobile broadband.");
                        break;
                }

                return this.cellularModule.GetNetworks();
            }
        }

        internal override Boolean DoSelectCellularNetwork(CellularNetwork network)
        {
            lock (this.hardwareAccessLock)
            {
                this.cellularModule.SelectNetwork(network);
                // Failure is reported by an exception from SelectNetwork, so a return from here is
                // always true.
                return true;
            }
        }

        /// <summary>
        /// The function tries every application port. If every port fails with UnknownError, it
        /// reconfigures the module's USB interface allocation and tries again. Afterwards it checks
        /// the GPIO, the SIM holder and the SIM state. UnknownError means try the next port. Any
        /// other error stops the search at once.
        /// </summary>
        private GnssRoverInitializeError InitializeCellularModule(String[] applicationPortNames, String[] modemPortNames)
        {
            (this.cellularModule as Cinterion).Adc1Multiplier = 4.13f;
            GnssRoverInitializeError error = GnssRoverInitializeError.UnknownError;
            foreach (String portName in applicationPortNames)
            {
                if (this.cellularModule == null)
                {
                    this.cellularModule = new Cinterion(this.NetworkRegistrationChangedCallback, this.InternetRegistrationChangedCallback,
                        this.ConnectionStatusCallback, this.TemperatureStateChangedCallback, this.Model);
                }
                SerialPort port = null;
                try
                {
                    // The port is created at 115200 baud and not opened. Initialize is expected to
                    // open it. An IOException ends the first pass over the ports.
                    port = new SerialPort(portName, 115200);
                }
                catch (IOException)
                {
                    port?.Dispose();
                    break;
                }
                error = this.cellularModule.Initialize(port);
                if (error == GnssRoverInitializeError.None)
                    break;

                // A failed attempt disposes the module and sets it to null, so the next port
                // starts with a fresh instance built at the top of the loop.
                this.cellularModule.Dispose();
                this.cellularModule = null;
                // Errors other than UnknownError come from a module that did respond, so trying
                // other ports would not help.
                if (error != GnssRoverInitializeError.UnknownError)
                    return error;
            }

            if (error == GnssRoverInitializeError.UnknownError)
            {
                // Reconfigure the interface allocation of the cellular module over any of its serial ports.
                List<String> portNames = new List<String>();
                // Application and modem ports are both tried, because the module may currently be
                // exposing either kind of interface.
                portNames.AddRange(applicationPortNames);
                portNames.AddRange(modemPortNames);
                Boolean configured = false;
                foreach (String portName in portNames)
                {
                    // FTDI lookups can return empty port names, and those ports cannot be opened.
                    if (portName.Length == 0)
                        continue;

                    using (SerialPort port = new SerialPort(portName, 115200))
                    {
                        CinterionInterfaceAllocation allocation;
                        // The 1TC and 1ST expect the USB allocation and the 2ST expects CDC-ACM.
                        // Any other model gives up at once.
                        switch (this.Model)
                        {
                            case GnssRoverModel.Gnss1TC:
                            case GnssRoverModel.Gnss1ST:
                                allocation = CinterionInterfaceAllocation.Usb;
                                break;
                            case GnssRoverModel.Gnss2ST:
                                allocation = CinterionInterfaceAllocation.CdcAcm;
                                break;
                            default:
                                return GnssRoverInitializeError.UnknownError;
                        }

                        // The first port that accepts the reconfiguration ends the search.
                        if (Cinterion.ConfigureInterface(port, allocation))
                        {
                            configured = true;
                            break;
                        }
                    }
                }

                if (!configured)
                {
                    Dictionary<String, String> data = new Dictionary<String, String>();
                    data.Add("Component", GnssRoverComponent.CellularModule.ToString());
                    data.Add("Rover serial number", this.serialNumber);
                    data.Add("Result", "Failed configuring interface allocation.");
                    GnssRover.Log(GnssRoverError.InterfaceAllocationReset, data);
                    // Nothing on any port accepted the reconfiguration, so the module is treated
                    // as absent, and that is logged.
                    return GnssRoverInitializeError.NoConnection;
                }

                foreach (String portName in applicationPortNames)
                {
                    SerialPort port = null;
                    try
                    {
                        port = new SerialPort(portName, 115200);
                    }
                    catch (IOException)
                    {
                        port?.Dispose();
                        break;
                    }
                    this.cellularModule = new Cinterion(this.NetworkRegistrationChangedCallback, this.InternetRegistrationChangedCallback,
                        this.ConnectionStatusCallback, this.TemperatureStateChangedCallback, this.Model);
                    error = this.cellularModule.Initialize(port);
                    if (error == GnssRoverInitializeError.None)
                        break;

                    // UnknownError replaces the module with a fresh instance for the next port.
                    // Any other error is returned at once.
                    if (error == GnssRoverInitializeError.UnknownError)
                    {
                        this.cellularModule.Dispose();
                        this.cellularModule = new Cinterion(this.NetworkRegistrationChangedCallback, this.InternetRegistrationChangedCallback,
                            this.ConnectionStatusCallback, this.TemperatureStateChangedCallback, this.Model);
                    }
                    else
                        return error;
                }

                // If every port failed, cellularModule is still a fresh, uninitialized instance,
                // so the IsInitialized check catches that case.
                if (!this.cellularModule.IsInitialized)
                    return GnssRoverInitializeError.UnknownError;
            }

            try
            {
                // Only EU3-E and EU3-P modules drive the rover GPIO on the 1TC and 1ST. Gpio5 and
                // Gpio8 are outputs, later pulsed by Restart to reset the receiver and the radio.
                // Inputs 1, 2, 3, 4 and 7 are read by GetPowerGood, GetBatteryStatus, the SIM
                // holder checks and GetUhfRadioMode.
                if (this.gpioComponent == GnssRoverComponent.CellularModule)
                {
                    GnssRoverComponentId componentId = this.cellularModule.Component.ComponentId;
                    if (componentId == GnssRoverComponentId.CinterionEU3E || componentId == GnssRoverComponentId.CinterionEU3P)
                    {
                        Cinterion cinterion = this.cellularModule as Cinterion;
                        if (!cinterion.SetGpioPinConfiguration(new GpioPinConfiguration[]
                            {
                                new GpioPinConfiguration(GpioPin.Gpio1, GpioPinDirection.Input),
                                new GpioPinConfiguration(GpioPin.Gpio2, GpioPinDirection.Input),
                                new GpioPinConfiguration(GpioPin.Gpio3, GpioPinDirection.Input),
                                new GpioPinConfiguration(GpioPin.Gpio4, GpioPinDirection.Input),
                                new GpioPinConfiguration(GpioPin.Gpio5, GpioPinDirection.Output),
                                new GpioPinConfiguration(GpioPin.Gpio7, GpioPinDirection.Input),
                                new GpioPinConfiguration(GpioPin.Gpio8, GpioPinDirection.Output),
                            }) ||
                            !cinterion.EnableGpioPinMonitor(new GpioPin[] { GpioPin.Gpio1, GpioPin.Gpio2, GpioPin.Gpio3, GpioPin.Gpio4, GpioPin.Gpio7 }) ||
                            !cinterion.EnableAdcMonitor(AdcPin.Adc1, 1000))
                        {
                            // If any part of the GPIO or ADC setup fails, the whole setup is
                            // reported as failed, so a half-configured monitor is never left in
                            // use.
                            return GnssRoverInitializeError.SetupError;
                        }
                    }
                }

                switch (this.gpioComponent)
                {
                    case GnssRoverComponent.CellularModule:
                        GnssRoverComponentId componentId = this.cellularModule.Component.ComponentId;
                        if (componentId == GnssRoverComponentId.CinterionEU3E || componentId == GnssRoverComponentId.CinterionEU3P)
                        {
                            // A high Gpio4 means the SIM holder is not locked.
                            // GetIsSimHolderLocked uses the same polarity.
                            if ((this.cellularModule as Cinterion).GetGpioPin(GpioPin.Gpio4))
                                return GnssRoverInitializeError.SimHolderNotLocked;
                        }
                        break;
                    case GnssRoverComponent.Motherboard:
                        // An embedded SIM has no holder, so the holder checks are skipped.
                        if (this.Controller.SimActive != SimLocation.Embedded)
                        {
                            switch (this.Controller.GetSimHolderStatus())
                            {
                                case SimHolderStatus.LockedAndNotDetected:
                                case SimHolderStatus.OpenAndNotDetected:
                                    return GnssRoverInitializeError.SimRemoved;
                                case SimHolderStatus.OpenAndDetected:
                                    return GnssRoverInitializeError.SimHolderNotLocked;
                            }
                        }
                        break;
                }

                // PinRequired counts as success. The PIN is entered after initialization through
                // the SIM methods.
                switch (this.cellularModule.GetSimStatus())
                {
                    case SimStatus.Inserted:
                    case SimStatus.Initialized:
                    case SimStatus.PinRequired:
                        return GnssRoverInitializeError.None;
                    case SimStatus.Malfunction:
                        return GnssRoverInitializeError.SimMalfunction;
                    case SimStatus.NotSupported:
                        return GnssRoverInitializeError.SimNotSupported;
                    case SimStatus.Removed:
                        return GnssRoverInitializeError.SimRemoved;
                    default:
                        return GnssRoverInitializeError.UnknownError;
                }
            }
            catch (IOException)
            {
                // Serial failures during the GPIO and SIM checks are reported as SetupError, not
                // thrown.
                return GnssRoverInitializeError.SetupError;
            }
            catch (UnauthorizedAccessException)
            {
                return GnssRoverInitializeError.SetupError;
            }
        }
        #endregion
        #endregion

        #region GNSS ROVER
        #region GNSS ROVER EVENT CALLBACKS
        private void HardwareMonitorNotificationReceivedCallback(GnssRoverConnectionStatus status)
        {
            ThreadPool.QueueUserWorkItem(this.OnHardwareMonitorNotificationReceived, status);
        }

        private void OnHardwareMonitorNotificationReceived(Object state)
        {
            EventHandler<GnssRoverHardwareMonitorNotificationReceivedEventArgs> d = this.HardwareMonitorNotificationReceived;
            GnssRoverConnectionStatus status = (GnssRoverConnectionStatus)state;
            if (d != null)
            {
                // Unknown means the hardware monitor flagged a condition, so the controller is
                // asked for details. If that query fails, the motherboard is treated as
                // disconnected. Connected is forwarded as a connection change. Nothing happens
                // when there are no subscribers.
                switch (status)
                {
                    case GnssRoverConnectionStatus.Unknown:
                        ICollection<GnssRoverHardwareError> hardwareErrors;
                        try
                        {
                            lock (this.hardwareAccessLock)
                            {
                                hardwareErrors = this.Controller.GetHardwareStatus();
                            }
                        }
                        catch (GnssRoverException)
                        {
                            this.ConnectionStatusCallback(GnssRoverComponent.Motherboard, GnssRoverConnectionStatus.Disconnected);
                            break;
                        }
                        d(this, new GnssRoverHardwareMonitorNotificationReceivedEventArgs(hardwareErrors));
                        break;
                    case GnssRoverConnectionStatus.Connected:
                        this.ConnectionStatusCallback(GnssRoverComponent.Motherboard, GnssRoverConnectionStatus.Connected);
                        break;
                }
            }
        }

        private void ConnectionStatusCallback(GnssRoverComponent component, GnssRoverConnectionStatus connection)
        {
            // Only real changes after initialization raise events. Status reports made during
            // DoInitialize or after shutdown set IsInitialized false are ignored.
            if (this.connection != connection && this.IsInitialized)
            {
                // Assigned before the event is queued, so a repeated report of the same status is
                // ignored even before handlers run.
                this.connection = connection;
                if (this.connection == GnssRoverConnectionStatus.Disconnected)
                {
                    Dictionary<String, String> data = new Dictionary<String, String>();
                    data.Add("Component", component.ToString());
                    data.Add("Rover serial number", this.serialNumber);
                    // Only disconnections are logged. Reconnections raise the event without a log
                    // entry.
                    GnssRover.Log(GnssRoverError.Disconnected, data);
                }
                ThreadPool.QueueUserWorkItem(this.OnConnectionChanged, new GnssRoverConnectionChangedEventArgs(component, connection));
            }
        }

        private void OnConnectionChanged(Object state)
        {
            EventHandler<GnssRoverConnectionChangedEventArgs> d = this.ConnectionChanged;
            GnssRoverConnectionChangedEventArgs e = state as GnssRoverConnectionChangedEventArgs;
            if (d != null && e != null)
            {
                d(this, e);
            }
        }
        #endregion

        #region GNSS RECEIVER EVENT CALLBACKS
        private void GnssReceiverEventNotificationCallback(GnssReceiverEventNotification eventNotification)
        {
            ThreadPool.QueueUserWorkItem(this.OnGnssReceiverEventNotification, eventNotification);
        }

        private void OnGnssReceiverEventNotification(Object state)
        {
            GnssReceiverEventNotificationEventArgs e = new GnssReceiverEventNotificationEventArgs((GnssReceiverEventNotification)state);
            this.GnssReceiverEventNotification?.Invoke(this, e);
        }
        #endregion

        #region Public events
        /// <summary>
        /// Occurs when the GNSS receiver has sent an event notification.
        /// </summary>
        public event EventHandler<GnssReceiverEventNotificationEventArgs> GnssReceiverEventNotification;
        #endregion

        #region GNSS Receiver properties
        public GnssReceiverCapabilities GnssReceiverCapabilities
        {
            get
            {
                InitializationCheck();
                return gnssReceiver.Capabilities;
            }
        }
        #endregion
        #endregion

        #region SIM
        #region Properties
        /// <summary>
        /// Gets the SIM used to connect to a data network.
        /// </summary>
        /// <exception cref="ObjectDisposedException">the object has been disposed.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException"><see cref="GnssRoverException.Component"/> is <see cref="GnssRoverComponent.CellularModule"/> and
        /// the method failed due to an internal error. -or- <see cref="GnssRoverException.Component"/> is <see cref="GnssRoverComponent.Motherboard"/> and the
        /// method failed due to a serial communication error.</exception>
        public SimLocation SimActive
        {
            get
            {
                lock (this.hardwareAccessLock)
                {
                    this.InitializationCheck();
                    switch (this.Model)
                    {
                        case GnssRoverModel.Gnss1TC:
                        case GnssRoverModel.Gnss1ST:
                            return SimLocation.Holder;
                        case GnssRoverModel.Gnss2ST:
                            return this.Controller.SimActive;
                    }
                    // Reached only for a model that is not listed.
                    return SimLocation.Unknown;
                }
            }
        }

        /// <summary>
        /// Gets the SIM's own phone numbers.
        /// </summary>
        public ICollection<String> SimOwnPhoneNumbers
        {
            get
            {
                this.InitializationCheck();
                return this.cellularModule.OwnNumbers;
            }
        }

        /// <summary>
        /// Gets the SIM's PIN authentication status.
        /// </summary>
        public SimPinAuthentication SimPinAuthentication
        {
            get
            {
                this.InitializationCheck();
                return this.cellularModule.PinAuthentication;
            }
        }

        /// <summary>
        /// Gets the SIM's own number.
        /// </summary>
        public String SimNumber
        {
            get
            {
                this.InitializationCheck();
                return this.cellularModule.IccId;
            }
        }

        /// <summary>
        /// Gets the SIM's subscriber identification number.
        /// </summary>
        public String SimSubscriberIdentityNumber
        {
            get
            {
                this.InitializationCheck();
                return this.cellularModule.Imsi;
            }
        }

        /// <summary>
        /// Gets the SIM's home network identity.
        /// </summary>
        public CellularNetworkIdentity SimHomeNetworkIdentity
        {
            get
            {
                this.InitializationCheck();
                return this.cellularModule.HomeNetworkIdentity;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Gets the last location fix from a SIM/UICC card over the cellular module's
        /// cellular interface.
        /// </summary>
        /// <returns>the last stored cellular network location fix.</returns>
        /// <exception cref="ObjectDisposedException">the object has been disposed.</exception>
        /// <exception cref="GnssRoverException">the method failed due to an internal error.</exception>
        public SimNetworkLocation GetSimNetworkLocation()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                return this.cellularModule.GetSimNetworkLocation();
            }
        }

        /// <summary>
        /// Gets the remaining authentication attempts for each PIN.
        /// </summary>
        /// <returns>the remaining authentication attempts for each PIN.</returns>
        /// <exception cref="ObjectDisposedException">the object has been disposed.</exception>
        /// <exception cref="GnssRoverException">the method failed due to an internal error.</exception>
        public SimPinAuthenticationCounters GetSimPinAuthenticationRemainingAttempts()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                return this.cellularModule.GetPinAuthenticationCounters();
            }
        }

        /// <summary>
        /// Gets collection of applications supported by the SIM.
        /// </summary>
        /// <returns>a collection of the applications supported by the SIM.</returns>
        /// <exception cref="ObjectDisposedException">the object has been disposed.</exception>
        /// <exception cref="GnssRoverException">the method failed due to an internal error.</exception>
        public ICollection<SimApplication> GetSimApplications()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                return this.cellularModule.GetSimApplications();
            }
        }

        /// <summary>
        /// Gets a value indicating whether the SIM holder is locked.
        /// </summary>
        /// <returns><c>true</c> when the SIM holder is locked; otherwise <c>false</c>.</returns>
        /// <exception cref="ObjectDisposedException">the object has been disposed.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException">the method failed due to an internal error.</exception>
        public Boolean GetIsSimHolderLocked()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                switch (this.gpioComponent)
                {
                    case GnssRoverComponent.CellularModule:
                        switch (this.cellularModule.Component.ComponentId)
                        {
                            case GnssRoverComponentId.CinterionEU3E:
                            case GnssRoverComponentId.CinterionEU3P:
                                // Gpio4 is active-high for "not locked", so it is inverted here.
                                // Other cellular modules have no holder sensor and are always
                                // reported as locked.
                                return !(this.cellularModule as Cinterion).GetGpioPin(GpioPin.Gpio4);
                            default:
                                return true;
                        }
                    case GnssRoverComponent.Motherboard:
                        // Both locked states count as locked, whether or not a SIM is detected.
                        // Open states count as unlocked.
                        SimHolderStatus simHolder = this.Controller.GetSimHolderStatus();
                        switch (simHolder)
                        {
                            case SimHolderStatus.LockedAndDetected:
                            case SimHolderStatus.LockedAndNotDetected:
                                return true;
                            default:
                                return false;
                        }
                }

                // Reached when gpioComponent is Unknown, which DoInitialize sets for the ELS61-E2,
                // so that module always reports an unlocked holder.
                return false;
            }
        }

        /// <summary>
        /// Gets the SIM's status.
        /// </summary>
        /// <returns>the SIM's status.</returns>
        /// <exception cref="ObjectDisposedException">the object has been disposed.</exception>
        /// <exception cref="GnssRoverException">the method failed due to an internal error.</exception>
        public SimStatus GetSimStatus()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                return this.cellularModule.GetSimStatus();
            }
        }

        /// <summary>
        /// Changes the current PIN authentication.
        /// </summary>
        /// <param name="oldPin">the current PIN.</param>
        /// <param name="newPin">the new PIN.</param>
        /// <exception cref="ObjectDisposedException">the object has been disposed.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="oldPin"/> is <c>null</c>. -or- 
        /// <paramref name="newPin"/> is <c>null</c>.</exception>
        /// <exception cref="ArgumentException"><paramref name="oldPin"/> does not contain between 4 and 8
        /// decimal digits. -or- <paramref name="newPin"/> does not contain between 4 and 8 decimal digits.</exception>
        /// <exception cref="GnssRoverException">the method failed due to an internal error.</exception>
        public void ChangeSimPinAuthentication(String oldPin, String newPin)
        {
            if (oldPin == null)
                throw new ArgumentNullException("oldPin");
            if (newPin == null)
                throw new ArgumentNullException("newPin");
            // Only the length is checked (4 to 8). The digits-only rule in the documentation is
            // not checked here.
            if (oldPin.Length < 4 || oldPin.Length > 8)
                throw new ArgumentException(Strings.PinLengthExceptionMessage, "oldPin");
            if (newPin.Length < 4 || newPin.Length > 8)
                throw new ArgumentException(Strings.PinLengthExceptionMessage, "newPin");

            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                this.cellularModule.ChangePinAuthentication(oldPin, newPin);
            }
        }

        /// <summary>
        /// Gets a value indicating whether PIN authentication is enabled.
        /// </summary>
        /// <returns><c>true</c> when PIN authentication is enabled; otherwise <c>false</c>.</returns>
        /// <exception cref="ObjectDisposedException">the object has been disposed.</exception>
        /// <exception cref="GnssRoverException">the method failed due to an internal error.</exception>
        public Boolean GetIsSimPinAuthenticationEnabled()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                return this.cellularModule.GetIsSimPinAuthenticationEnabled();
            }
        }

        /// <summary>
        /// Enables PIN authentication.
        /// </summary>
        /// <param name="pin">the PIN to enable.</param>
        /// <exception cref="ObjectDisposedException">the object has been disposed.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="pin"/> is <c>null</c>.</exception>
        /// <exception cref="ArgumentException"><paramref name="pin"/> does not contain between 4 and 8
        /// decimal digits.</exception>
        /// <exception cref="GnssRoverException">the method failed due to an internal error.</exception>
        public void EnableSimPinAuthentication(String pin)
        {
            if (pin == null)
                throw new ArgumentNullException("pin");
            if (pin.Length < 4 || pin.Length > 8)
                throw new ArgumentException(Strings.PinLengthExceptionMessage, "pin");

            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                this.cellularModule.EnableSimPinAuthentication(pin);
            }
        }

        /// <summary>
        /// Disables PIN authentication.
        /// </summary>
        /// <param name="pin">the PIN to disable.</param>
        /// <exception cref="ObjectDisposedException">the object has been disposed.</exception>
        /// <exception cref="ArgumentNullException"><paramref name="pin"/> is <c>null</c>.</exception>
        /// <exception cref="ArgumentException"><paramref name="pin"/> does not contain between 4 and 8
        /// decimal digits.</exception>
        /// <exception cref="GnssRoverException">the method failed due to an internal error.</exception>
        public void DisableSimPinAuthentication(String pin)
        {
            if (pin == null)
                throw new ArgumentNullException("pin");
            if (pin.Length < 4 || pin.Length > 8)
                throw new ArgumentException(Strings.PinLengthExceptionMessage, "pin");

            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                this.cellularModule.DisableSimPinAuthentication(pin);
            }
        }

        /// <summary>
        /// Gets the user's language preference known by the SIM.
        /// </summary>
        /// <returns>the user's language preference known by the SIM.</returns>
        /// <exception cref="ObjectDisposedException">the object has been disposed.</exception>
        /// <exception cref="GnssRoverException">the method failed due to an internal error.</exception>
        public ICollection<CultureInfo> GetSimLanguagePreference()
        {
            this.InitializationCheck();
            lock (this.hardwareAccessLock)
            {
                return this.cellularModule.GetLanguagePreference();
            }
        }

        /// <summary>
        /// Gets the SIM's status in the lifecycle of the SIM.
        /// </summary>
        /// <returns>the SIM's status in the lifecycle of the SIM.</returns>
        /// <exception cref="ObjectDisposedException">the object has been disposed.</exception>
        /// <exception cref="GnssRoverException">the method failed due to an internal error.</exception>
        public SimPhase GetSimPhase()
        {
            this.InitializationCheck();
            lock (this.hardwareAccessLock)
            {
                return this.cellularModule.GetSimPhase();
            }
        }

        /// <summary>
        /// Gets the currently available SIMs that are inserted into the GNSS rover.
        /// </summary>
        /// <returns>the currently available inserted SIMs.</returns>
        /// <exception cref="ObjectDisposedException">the object has been disposed.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException"><see cref="GnssRoverException.Component"/> is <see cref="GnssRoverComponent.CellularModule"/> and
        /// the method failed due to an internal error. -or- <see cref="GnssRoverException.Component"/> is <see cref="GnssRoverComponent.Motherboard"/> and the
        /// method failed due to a serial communication error.</exception>
        public ICollection<SimLocation> GetSimAvailable()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                Collection<SimLocation> simAvailable = new Collection<SimLocation>();

                switch (this.Model)
                {
                    case GnssRoverModel.Gnss1TC:
                    case GnssRoverModel.Gnss1ST:
                        SimStatus simStatus = this.GetSimStatus();
                        if (simStatus == SimStatus.Inserted || simStatus == SimStatus.Initialized)
                        {
                            // The ELS61-E2 has no holder sensor, so an inserted SIM is listed
                            // without the lock check. The holder check below would report it as
                            // unlocked.
                            if (this.cellularModule.Component.ComponentId == GnssRoverComponentId.CinterionEls61E2)
                            {
                                simAvailable.Add(SimLocation.Holder);
                                break;
                            }

                            // Re-enters hardwareAccessLock from the same thread. Monitor locks are
                            // reentrant, so this cannot deadlock.
                            if (this.GetIsSimHolderLocked())
                                simAvailable.Add(SimLocation.Holder);
                        }
                        break;
                    case GnssRoverModel.Gnss2ST:
                        SimHolderStatus simHolderStatus = this.Controller.GetSimHolderStatus();
                        if (simHolderStatus == SimHolderStatus.LockedAndDetected)
                            simAvailable.Add(SimLocation.Holder);

                        // The 2ST always lists the embedded SIM. The holder SIM is listed only
                        // when it is locked and detected.
                        simAvailable.Add(SimLocation.Embedded);
                        break;
                    default:
                        throw new NotSupportedException();
                }

                return simAvailable;
            }
        }
        #endregion

        #region SIM Internal methods
        internal override Boolean DoSelectSim(SimLocation location)
        {
            lock (this.hardwareAccessLock)
            {
                // Selecting the SIM that is already active succeeds without touching the hardware.
                if (this.SimActive == location)
                    return true;

                // The check runs before the model switch, so on a 1TC or 1ST an unavailable SIM
                // gives ArgumentException rather than NotSupportedException.
                if (!this.GetSimAvailable().Contains(location))
                    throw new ArgumentException("Selected SIM not available.", "location");

                switch (this.Model)
                {
                    case GnssRoverModel.Gnss2ST:
                        GnssRoverInitializeError error = this.DoSelectSimWorker(location);
                        if (error != GnssRoverInitializeError.None)
                            throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule);
                        return true;
                    default:
                        throw new NotSupportedException(Strings.OperationNotSupported);
                }
            }
        }

        internal override Boolean DoSetSimPinAuthentication(String pin, String puk)
        {
            lock (this.hardwareAccessLock)
            {
                // pin and puk must not be null, since .Length is read without a null check. An
                // empty PUK means none is supplied.
                if (pin.Length < 4 || pin.Length > 8)
                    throw new ArgumentException(Strings.PinLengthExceptionMessage, "pin");
                if (puk.Length != 0 && puk.Length != 8)
                    throw new ArgumentException("PUK length must be eight characters.", "puk");

                return this.cellularModule.SetPinAuthentication(pin, puk);
            }
        }

        private GnssRoverInitializeError DoSelectSimWorker(SimLocation location)
        {
            // The port name is taken before Dispose, because the new module instance is opened on
            // the same port.
            String portName = this.cellularModule.PortName;
            this.cellularModule.Dispose();
            // The hardware monitor is paused while the SIM is switched, because the modem restarts
            // and the monitor would otherwise report the restart as a fault.
            this.Controller.DisableHardwareMonitor();
            this.Controller.SelectSimLocation(location);
            this.Controller.EnableHardwareMonitor();
            // Blocks until the modem reports system start on its port. If it never does, the
            // switch is treated as failed.
            if (!Cinterion.WaitForSystemStart(portName))
                throw new GnssRoverException(Strings.UnexpectedResponseToCommand, GnssRoverComponent.CellularModule);

            this.cellularModule = new Cinterion(this.NetworkRegistrationChangedCallback, this.InternetRegistrationChangedCallback,
                this.ConnectionStatusCallback, this.TemperatureStateChangedCallback, this.Model);
            (this.cellularModule as Cinterion).SelectSimInitialization = true;
            GnssRoverInitializeError error = this.InitializeCellularModule(new String[] { portName }, new String[0]);
            if (this.cellularModule != null)
                (this.cellularModule as Cinterion).SelectSimInitialization = false;

            return error;
        }
        #endregion
        #endregion

        #region UHF radio
        /// <summary>
        /// Gets the installed UHF radio's capabilities.
        /// </summary>
        public UhfRadioCapabilities UhfRadioCapabilities
        {
            get
            {
                InitializationCheck();
                return uhfRadio.Capabilities;
            }
        }

        /// <summary>
        /// Gets the received signal strength in dBm.
        /// </summary>
        /// <returns>The received signal strength in dBm.</returns>
        public Int16 GetUhfRadioReceivedSignalStrength()
        {
            lock (hardwareAccessLock)
            {
                InitializationCheck();
                return uhfRadio.GetReceivedSignalStrength();
            }
        }

        /// <summary>
        /// Gets the UHF radio's current parameters.
        /// </summary>
        /// <returns>The current UHF radio parameters.</returns>
        public UhfRadioParameters GetUhfRadioParameters()
        {
            lock (hardwareAccessLock)
            {
                InitializationCheck();
                return uhfRadio.GetParameters();
            }
        }

        /// <summary>
        /// Sets the UHF radio's parameters.
        /// </summary>
        /// <param name="uhfRadioParameters">the UHF radio parameters to set.</param>
        /// <exception cref="ArgumentException"><paramref name="uhfRadioParameters"/> is not supported by the UHF radio.</exception>
        public void SetUhfRadioParameters(UhfRadioParameters uhfRadioParameters)
        {
            // Capabilities are read outside the lock. Unsupported parameters are rejected before
            // any command is sent.
            if (!this.UhfRadioCapabilities.Contains(uhfRadioParameters))
                throw new ArgumentException("Unsupported UHF radio parameters.");

            lock (hardwareAccessLock)
            {
                InitializationCheck();
                uhfRadio.SetParameters(uhfRadioParameters);
            }

            // When NTRIP is not connected, RTCM3 handling is restarted so that corrections
            // arriving over the radio with the new parameters are picked up.
            if (this.NtripClientStatus == NtripClientStatus.Disconnected)
                this.Rtcm3Restarter();
        }
        #endregion

        #region MANUFACTURING
        /// <summary>
        /// Gets the hour meter.
        /// </summary>
        /// <returns>the stored hour meter.</returns>
        /// <exception cref="ObjectDisposedException">the object has been disposed.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException">the method failed due to a serial communication error.</exception>
        public TimeSpan GetHourMeter()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                switch (this.Model)
                {
                    case GnssRoverModel.Gnss1TC:
                    case GnssRoverModel.Gnss1ST:
                        throw new NotSupportedException(Strings.OperationNotSupported);
                    case GnssRoverModel.Gnss2ST:
                        return this.Controller.GetHourMeter();
                    default:
                        throw new NotSupportedException();
                }
            }
        }

        /// <summary>
        /// Gets the resettable hour meter.
        /// </summary>
        /// <returns>the stored resettable hour meter.</returns>
        /// <exception cref="ObjectDisposedException">the object has been disposed.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException">the method failed due to a serial communication error.</exception>
        public TimeSpan GetResettableHourMeter()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                switch (this.Model)
                {
                    case GnssRoverModel.Gnss1TC:
                    case GnssRoverModel.Gnss1ST:
                        throw new NotSupportedException(Strings.OperationNotSupported);
                    case GnssRoverModel.Gnss2ST:
                        return this.Controller.GetResetableHourMeter();
                    default:
                        throw new NotSupportedException();
                }
            }
        }

        /// <summary>
        /// Resets the resettable hour meter.
        /// </summary>
        /// <exception cref="ObjectDisposedException">the object has been disposed.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException">the method failed due to a serial communication error.</exception>
        public void ResetHourMeter()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                switch (this.Model)
                {
                    case GnssRoverModel.Gnss1TC:
                    case GnssRoverModel.Gnss1ST:
                        throw new NotSupportedException(Strings.OperationNotSupported);
                    case GnssRoverModel.Gnss2ST:
                        this.Controller.ResetHourMeter();
                        break;
                    default:
                        throw new NotSupportedException();
                }
            }
        }
        #endregion

        #region General
        /// <summary>
        /// Gets the current battery status.
        /// </summary>
        /// <returns>the current battery status.</returns>
        /// <exception cref="ObjectDisposedException">the object has been disposed.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException"><see cref="GnssRoverException.Component"/> is <see cref="GnssRoverComponent.CellularModule"/> and
        /// the method failed due to an internal error. -or- <see cref="GnssRoverException.Component"/> is <see cref="GnssRoverComponent.Motherboard"/> and the
        /// method failed due to a serial communication error.</exception>
        public GnssRoverBatteryStatus GetBatteryStatus()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                Boolean full = false;

                switch (this.Model)
                {
                    case GnssRoverModel.Gnss1TC:
                    case GnssRoverModel.Gnss1ST:
                        Boolean charging = !(this.cellularModule as Cinterion).GetGpioPin(GpioPin.Gpio2);
                        Boolean good = !(this.cellularModule as Cinterion).GetGpioPin(GpioPin.Gpio1);
                        full = (this.cellularModule as Cinterion).GetGpioPin(GpioPin.Gpio3);
                        Single voltage = Single.NaN;
                        switch (this.cellularModule.Component.ComponentId)
                        {
                            case GnssRoverComponentId.CinterionEU3E:
                            case GnssRoverComponentId.CinterionEU3P:
                                // Only EU3-E and EU3-P modules report a voltage. Other modules get
                                // NaN.
                                voltage = (this.cellularModule as Cinterion).GetAdc(AdcPin.Adc1);
                                break;
                        }
                        return new GnssRoverBatteryStatus(charging && good, full, voltage);
                    case GnssRoverModel.Gnss2ST:
                        IBatteryStatus status = this.Controller.GetBatteryStatus();
                        // On the 2ST all three readings come from the controller. The voltage and
                        // status data are inside status.Data.
                        full = this.Controller.GetBatteryFull();
                        Boolean error = this.Controller.GetBatteryChargeError();
                        return new GnssRoverBatteryStatus(status.Data, full, error);
                    default:
                        throw new NotSupportedException();
                }
            }
        }

        /// <summary>
        /// Gets the cellular module's internet registration status.
        /// </summary>
        /// <returns>the cellular module's internet registration status.</returns>
        public CellularNetworkRegistration GetInternetRegistration()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                return this.cellularModule.GetGprsNetworkRegistration();
            }
        }

        /// <summary>
        /// Gets a value indicating whether the GNSS rover is in healthy state or if a hardware error has been detected.
        /// </summary>
        /// <returns><c>true</c> when no hardware errors were detected in the rover; otherwise <c>false</c>.</returns>
        /// <exception cref="ObjectDisposedException">the object has been disposed.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException">the method failed due to an internal error.</exception>
        public Boolean GetPowerGood()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                switch (this.gpioComponent)
                {
                    case GnssRoverComponent.CellularModule:
                        // Gpio1 is active-low: a low level means power good.
                        return !(this.cellularModule as Cinterion).GetGpioPin(GpioPin.Gpio1);
                    case GnssRoverComponent.Motherboard:
                        // On the motherboard, power is good when the controller reports no
                        // hardware errors.
                        return new List<GnssRoverHardwareError>(this.Controller.GetHardwareStatus()).Count == 0;
                    default:
                        throw new NotSupportedException();
                }
            }
        }

        /// <summary>
        /// Gets the current temperatures.
        /// </summary>
        /// <returns>the current temperatures.</returns>
        /// <exception cref="ObjectDisposedException">the object has been disposed.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException">the method failed due to an internal error.</exception>
        public GnssRoverTemperatures GetTemperatures()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                switch (this.Model)
                {
                    case GnssRoverModel.Gnss1TC:
                    case GnssRoverModel.Gnss1ST:
                        // The constructor overloads differ by model. The 1TC and 1ST pass
                        // receiver, module and radio temperatures. The 2ST passes controller data
                        // first.
                        return new GnssRoverTemperatures(
                            this.gnssReceiver.GetTemperature(),
                            this.cellularModule.GetTemperature(),
                            this.uhfRadio.GetTemperature());
                    case GnssRoverModel.Gnss2ST:
                        return new GnssRoverTemperatures(this.Controller.GetTemperatures().Data, this.gnssReceiver.GetTemperature(), this.cellularModule.GetTemperature());
                    default:
                        throw new NotSupportedException();
                }
            }
        }

        /// <summary>
        /// Gets the current voltages.
        /// </summary>
        /// <returns>the current voltages.</returns>
        /// <exception cref="ObjectDisposedException">the object has been disposed.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException">the method failed due to an internal error.</exception>
        public GnssRoverVoltages GetVoltages()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                switch (this.Model)
                {
                    case GnssRoverModel.Gnss1TC:
                    case GnssRoverModel.Gnss1ST:
                        switch (this.cellularModule.Component.ComponentId)
                        {
                            case GnssRoverComponentId.CinterionEU3E:
                            case GnssRoverComponentId.CinterionEU3P:
                                return new GnssRoverVoltages((this.cellularModule as Cinterion).GetAdc(AdcPin.Adc1));
                            default:
                                throw new NotSupportedException();
                        }
                    case GnssRoverModel.Gnss2ST:
                        return this.Controller.GetVoltages();
                    default:
                        throw new NotSupportedException();
                }
            }
        }

        /// <summary>
        /// Gets the motherboard's battery-backed date and time.
        /// </summary>
        /// <returns>the stored date and time.</returns>
        /// <exception cref="ObjectDisposedException">the object has been disposed.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException">the method failed due to an internal error.</exception>
        public DateTime GetDateTime()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                switch (this.Model)
                {
                    case GnssRoverModel.Gnss1TC:
                    case GnssRoverModel.Gnss1ST:
                        throw new NotSupportedException(Strings.OperationNotSupported);
                    case GnssRoverModel.Gnss2ST:
                        return this.Controller.GetDateTime();
                    default:
                        throw new NotSupportedException();
                }
            }
        }

        /// <summary>
        /// Sets the motherboard's battery-backed date and time, for when internet time synchronization is not possible, or when testing.
        /// </summary>
        /// <param name="dateTime">the date and time to be set.</param>
        /// <exception cref="ObjectDisposedException">the object has been disposed.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException">the method failed due to an internal error.</exception>
        public void SetDateTime(DateTime dateTime)
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                switch (this.Model)
                {
                    case GnssRoverModel.Gnss1TC:
                    case GnssRoverModel.Gnss1ST:
                        throw new NotSupportedException(Strings.OperationNotSupported);
                    case GnssRoverModel.Gnss2ST:
                        this.Controller.SetDateTime(dateTime);
                        break;
                    default:
                        throw new NotSupportedException();
                }
            }
        }

        /// <summary>
        /// Gets the UHF radio mode.
        /// </summary>
        /// <returns>the current UHF radio mode.</returns>
        /// <exception cref="ObjectDisposedException">the object has been disposed.</exception>
        /// <exception cref="GnssRoverException"><see cref="GnssRoverException.Component"/> is <see cref="GnssRoverComponent.CellularModule"/> and
        /// the method failed due to an internal error. -or- <see cref="GnssRoverException.Component"/> is <see cref="GnssRoverComponent.Motherboard"/> and the
        /// method failed due to a serial communication error.</exception>
        public UhfRadioMode GetUhfRadioMode()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                switch (this.gpioComponent)
                {
                    case GnssRoverComponent.CellularModule:
                        switch (this.cellularModule.Component.ComponentId)
                        {
                            case GnssRoverComponentId.CinterionEU3E:
                            case GnssRoverComponentId.CinterionEU3P:
                                // A high Gpio7 means the internal radio is in use, and a low level
                                // means an external radio.
                                return (this.cellularModule as Cinterion).GetGpioPin(GpioPin.Gpio7) ? UhfRadioMode.Internal : UhfRadioMode.External;
                            default:
                                return UhfRadioMode.Unknown;
                        }
                    case GnssRoverComponent.Motherboard:
                        return this.Controller.GetUhfRadioMode();
                    default:
                        // Reached when gpioComponent is Unknown. The ELS61-E2 rovers are reported
                        // as having an internal radio, and everything else as unknown.
                        if (this.cellularModule.Component.ComponentId == GnssRoverComponentId.CinterionEls61E2)
                            return UhfRadioMode.Internal;
                        return UhfRadioMode.Unknown;
                }
            }
        }

        /// <summary>
        /// Restarts the specified GNSS rover's component in software.	
        /// </summary>
        /// <param name="component">the component to restart.</param>
        /// <returns><c>true</c> if the restart was successful; otherwise <c>false</c>.</returns>
        /// <exception cref="ObjectDisposedException">the object has been disposed.</exception>
        public Boolean Restart(GnssRoverComponent component)
        {
            return this.Restart(component, false);
        }

        /// <summary>
        /// Restarts the specified GNSS rover's component in software or hardware.	
        /// </summary>
        /// <param name="component">the component to restart.</param>
        /// <param name="hardware">a value specifying whether the rover should be restarted in hardware; otherwise <c>false</c> to use software.</param>
        /// <returns><c>true</c> if the restart was successful; otherwise <c>false</c>.</returns>
        /// <exception cref="ObjectDisposedException">the object has been disposed.</exception>
        public Boolean Restart(GnssRoverComponent component, Boolean hardware)
        {
            // The initialization check runs before the lock is taken, so Dispose could run between
            // the check and the lock.
            this.InitializationCheck();
            lock (hardwareAccessLock)
            {
                switch (component)
                {
                    case GnssRoverComponent.GnssReceiver:
                        if (!hardware)
                            this.gnssReceiver.Reset();
                        else
                        {
                            // A hardware restart pulses Gpio5 high for 200 ms, and only EU3-E and
                            // EU3-P modules can do this. Any other module, or the motherboard
                            // GPIO, makes the call return false or skip the pulse.
                            switch (this.gpioComponent)
                            {
                                case GnssRoverComponent.CellularModule:
                                    switch (this.cellularModule.Component.ComponentId)
                                    {
                                        case GnssRoverComponentId.CinterionEU3E:
                                        case GnssRoverComponentId.CinterionEU3P:
                                            if (!(this.cellularModule as Cinterion).SetGpioPin(GpioPin.Gpio5, true))
                                                return false;

                                            Thread.Sleep(200);

                                            if (!(this.cellularModule as Cinterion).SetGpioPin(GpioPin.Gpio5, false))
                                                return false;
                                            break;
                                        default:
                                            return false;
                                    }
                                    break;
                            }
                        }
                        // The old receiver instance is released only after the reset has been
                        // issued, so its port is free when the replacement opens it.
                        Thread.Sleep(100);
                        this.gnssReceiver.Dispose();
                        switch (this.Model)
                        {
                            case GnssRoverModel.Gnss1TC:
                                // The settle times before reopening differ per receiver: 2 s for
                                // the Selvatro and 15 s for the Septentrio.
                                Thread.Sleep(2000);
                                this.gnssReceiver = new Selvatro();
                                break;
                            case GnssRoverModel.Gnss1ST:
                            case GnssRoverModel.Gnss2ST:
                                Thread.Sleep(15000);
                                this.gnssReceiver = new Septentrio(SeptentrioMode.GnssRover, this.GnssReceiverEventNotificationCallback);
                                break;
                        }

                        // Index 0 is always the primary receiver port, for both FTDI port orders
                        // set in DoInitialize.
                        SerialPort primaryGnssReceiverPort = new SerialPort(this.gnssReceiverPortNames[0]);
                        if (!primaryGnssReceiverPort.TryOpen())
                            return false;

                        GnssRoverInitializeError error = this.gnssReceiver.Initialize(primaryGnssReceiverPort);
                        return (error == GnssRoverInitializeError.None);
                    case GnssRoverComponent.CellularModule:
                        if (!hardware)
                            this.cellularModule.Reset();
                        else if (this.Model == GnssRoverModel.Gnss1TC && this.uhfRadio is Arwest)
                        {
                            if (!(this.uhfRadio as Arwest).SetOutputStatus(ArwestOutput.TtlOutput1, false))
                                return false;

                            Thread.Sleep(200);

                            if (!(this.uhfRadio as Arwest).SetOutputStatus(ArwestOutput.TtlOutput1, true))
                                return false;
                        }
                        // Gives the modem 5 s to come back before it is reopened.
                        Thread.Sleep(5000);
                        String cellularModulePortName = this.cellularModule.PortName;
                        this.cellularModule.Dispose();
                        this.cellularModule = new Cinterion(this.NetworkRegistrationChangedCallback, this.InternetRegistrationChangedCallback,
                            this.ConnectionStatusCallback, this.TemperatureStateChangedCallback, this.Model);
                        SerialPort secondaryCellularModulePort = null;

                        try
                        {
                            secondaryCellularModulePort = new SerialPort(cellularModulePortName, 115200);
                        }
                        catch (IOException)
                        {
                            secondaryCellularModulePort?.Dispose();
                            return false;
                        }
                        error = this.cellularModule.Initialize(secondaryCellularModulePort);

                        return (error == GnssRoverInitializeError.None);
                    case GnssRoverComponent.UhfRadio:
                        if (!hardware)
                            this.uhfRadio.Reset();
                        else
                        {
                            switch (this.gpioComponent)
                            {
                                case GnssRoverComponent.CellularModule:
                                    switch (this.cellularModule.Component.ComponentId)
                                    {
                                        case GnssRoverComponentId.CinterionEU3E:
                                        case GnssRoverComponentId.CinterionEU3P:
                                            // Gpio8 is pulsed high for 200 ms to hard-reset the
                                            // radio, and only EU3-E and EU3-P modules can drive
                                            // it.
                                            if (!(this.cellularModule as Cinterion).SetGpioPin(GpioPin.Gpio8, true))
                                                return false;

                                            Thread.Sleep(200);

                                            if (!(this.cellularModule as Cinterion).SetGpioPin(GpioPin.Gpio8, false))
                                                return false;
                                            break;
                                        default:
                                            return false;
                                    }
                                    break;
                            }
                        }
                        this.uhfRadio.Dispose();
                        Thread.Sleep(5000);
                        switch (this.Model)
                        {
                            case GnssRoverModel.Gnss1TC:
                            case GnssRoverModel.Gnss1ST:
                            case GnssRoverModel.Gnss2ST:
                                if (this.uhfRadio is Satel)
                                    this.uhfRadio = new Satel(this.DifferentialCorrectionsReceivedCallback);
                                else
                                    this.uhfRadio = new Arwest(this.DifferentialCorrectionsReceivedCallback);
                                break;
                        }
                        try
                        {
                            SerialPort port = new SerialPort(this.uhfRadioPortName);
                            // A port already open elsewhere cannot be handed to the radio, so the
                            // restart fails.
                            if (port.IsOpen)
                                return false;
                            port.Open();
                            error = this.uhfRadio.Initialize(port);

                            return (error == GnssRoverInitializeError.None);
                        }
                        catch (InvalidOperationException)
                        {
                        }
                        catch (UnauthorizedAccessException)
                        {
                        }
                        return false;

                }

                return false;
            }
        }

        /// <summary>
        /// Gets all hardware errors.
        /// </summary>
        /// <returns>a collection of hardware errors.</returns>
        /// <exception cref="ObjectDisposedException">the object has been disposed.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException">the method failed due to an internal error.</exception>
        public ICollection<GnssRoverHardwareError> GetHardwareErrors()
        {
            lock (hardwareAccessLock)
            {
                this.InitializationCheck();
                switch (this.Model)
                {
                    case GnssRoverModel.Gnss1TC:
                    case GnssRoverModel.Gnss1ST:
                        // Without a controller the 1TC and 1ST cannot report hardware errors, so
                        // they always return an empty array.
                        return new GnssRoverHardwareError[0];
                    case GnssRoverModel.Gnss2ST:
                        return this.Controller.GetHardwareStatus();
                    default:
                        throw new NotSupportedException();
                }
            }
        }

        /// <summary>
        /// Shuts down the rover.
        /// </summary>
        /// <exception cref="ObjectDisposedException">the object has been disposed.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException">the method failed due to an internal error.</exception>
        public void Shutdown()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                switch (this.Model)
                {
                    case GnssRoverModel.Gnss1TC:
                    case GnssRoverModel.Gnss1ST:
                        throw new NotSupportedException(Strings.OperationNotSupported);
                    case GnssRoverModel.Gnss2ST:
                        // The NTRIP client and the data parser are stopped before the controller
                        // shuts down, so neither keeps using ports that are powered off.
                        this.NtripClient.Dispose();
                        if (this.GnssDataParser != null)
                            this.GnssDataParser.Dispose();
                        this.Controller.Shutdown();
                        // Cleared last. ConnectionStatusCallback ignores the disconnections that
                        // follow from here on.
                        this.IsInitialized = false;
                        break;
                    default:
                        throw new NotSupportedException();
                }
            }
        }

        /// <summary>
        /// Shuts down the rover externally.
        /// </summary>
        /// <param name="force"><c>true</c> to forcefully shutdown too, even if related tasks are busy.</param>
        /// <exception cref="ObjectDisposedException">the object has been disposed.</exception>
        /// <exception cref="NotSupportedException"><see cref="Model"/> does not support this method.</exception>
        /// <exception cref="GnssRoverException">the method failed due to an internal error.</exception>
        public void Shutdown(Boolean force)
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                switch (this.Model)
                {
                    case GnssRoverModel.Gnss1TC:
                    case GnssRoverModel.Gnss1ST:
                        throw new NotSupportedException(Strings.OperationNotSupported);
                    case GnssRoverModel.Gnss2ST:
                        // force uses PowerOff. Without force, Shutdown is used, which the
                        // parameter documentation describes as waiting for busy tasks.
                        if (force)
                        {
                            this.NtripClient.Dispose();
                            if (this.GnssDataParser != null)
                                this.GnssDataParser.Dispose();
                            this.Controller.PowerOff();
                            this.IsInitialized = false;
                        }
                        else
                        {
                            this.NtripClient.Dispose();
                            if (this.GnssDataParser != null)
                                this.GnssDataParser.Dispose();
                            this.Controller.Shutdown();
                            this.IsInitialized = false;
                        }
                        break;
                    default:
                        throw new NotSupportedException();
                }
            }
        }
        #endregion

        #region GNSS ROVER INTERNAL METHODS
        internal void ConfigurePresets()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                // The 1TC clears the receiver's NVRAM before its presets are applied.
                if (this.Model == GnssRoverModel.Gnss1TC)
                    this.gnssReceiver.ClearNvram();
                this.gnssReceiver.ConfigurePresets();
                this.uhfRadio.ConfigurePresets();
                this.cellularModule.ConfigurePresets();
                switch (this.Model)
                {
                    case GnssRoverModel.Gnss1TC:
                        if (this.cellularModule.Component.ComponentId == GnssRoverComponentId.CinterionEls61E2)
                            this.cellularModule.DisableAntennaDiversity();
                        try
                        {
                            (this.gnssReceiver as Selvatro).ReleaseAuxiliaryReceiver();
                        }
                        catch (NotSupportedException) { }
                        break;
                    case GnssRoverModel.Gnss1ST:
                        if (this.cellularModule.Component.ComponentId == GnssRoverComponentId.CinterionEls61E2)
                            this.cellularModule.DisableAntennaDiversity();
                        // The 1ST returns here, so the network selection and APN reset below are
                        // skipped on that model.
                        return;
                    case GnssRoverModel.Gnss2ST:
                        this.cellularModule.DisableAntennaDiversity();
                        this.Controller.ConfigurePresets();
                        break;
                    default:
                        throw new NotSupportedException();
                }
                // The network is touched only when the SIM is unlocked, since the modem refuses
                // network commands otherwise.
                if (this.cellularModule.PinAuthentication == SimPinAuthentication.Ready)
                {
                    try
                    {
                        // Any mode other than 0 is switched back to automatic network selection.
                        if (this.cellularModule.GetNetworkInformation().Mode != 0)
                            this.cellularModule.EnableAutomaticNetworkSelection();
                    }
                    catch (GnssRoverException)
                    {
                        Dictionary<String, String> data = new Dictionary<String, String>()
                        {
                            {"Component", GnssRoverComponent.Motherboard.ToString() },
                            {"Rover serial number", serialNumber },
                        };
                        // A failed switch is logged and configuration carries on, so the APN is
                        // still cleared.
                        GnssRover.Log(GnssRoverError.EnableAutomaticNetworkSelectionError, data);
                    }
                    // Sets the APN back to empty as the preset.
                    this.cellularModule.SetPacketDataProtocolContext(new PacketDataProtocolContext(String.Empty));
                }
            }
        }

        internal void FactoryDefaults(ClearNvramMode clear)
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                // ClearAlmanac clears the receiver's NVRAM. ClearAll restores the receiver's
                // factory defaults. Any other value leaves the receiver untouched. The cellular
                // module is always reset.
                switch (clear)
                {
                    case ClearNvramMode.ClearAlmanac:
                        this.gnssReceiver.ClearNvram();
                        break;
                    case ClearNvramMode.ClearAll:
                        this.gnssReceiver.FactoryDefaults();
                        break;
                }

                this.cellularModule.FactoryDefaults();
                this.cellularModule.EnableAutomaticNetworkSelection();
            }
        }
        #endregion

        #region GnssRoverBase OVERRIDES
        #region GnssRoverBase shutdown method
        internal override Boolean DoShutdown()
        {
            lock (this.hardwareAccessLock)
            {
                this.InitializationCheck();
                switch (this.Model)
                {
                    case GnssRoverModel.Gnss1TC:
                    case GnssRoverModel.Gnss1ST:
                        throw new NotSupportedException(Strings.OperationNotSupported);
                    case GnssRoverModel.Gnss2ST:
                        // Cleared first so status callbacks raised while components close are
                        // ignored.
                        this.IsInitialized = false;
                        this.NtripClient.Dispose();
                        if (this.GnssDataParser != null)
                            this.GnssDataParser.Dispose();
                        this.mems.Dispose();
                        this.gnssReceiver.Dispose();
                        this.cellularModule.Dispose();
                        this.uhfRadio.Dispose();
                        this.GnssDataPort.Close();
                        this.GnssDataPort.Dispose();
                        this.differentialCorrectionsPort.Close();
                        this.differentialCorrectionsPort.Dispose();
                        // The controller is told to shut down only after every port has been
                        // released, and it is disposed after the shutdown completes.
                        this.Controller.ShutdownWait();
                        this.Controller.Dispose();
                        return true;
                    default:
                        throw new NotSupportedException();
                }
            }
        }
        #endregion

        #region GnssRoverBase firmware update methods
        internal override Boolean DoFirmwareUpdate(GnssRoverComponent component, String[] fileNames)
        {
            // An empty list, or an empty first name, is rejected. Every file must exist before any
            // component is touched.
            if (fileNames.Length == 0 || fileNames[0].Length == 0)
                throw new ArgumentException(Strings.NoFirmwareFile, "fileNames");
            foreach (String file in fileNames)
            {
                if (!File.Exists(file))
                    throw new FileNotFoundException(Strings.FirmwareFileNotFound);
            }

            switch (component)
            {
                case GnssRoverComponent.GnssReceiver:
                    break;
                case GnssRoverComponent.UhfRadio:
                    // Only the AW400RX radio supports firmware updates.
                    if (this.Components[component].ComponentId != GnssRoverComponentId.ARWestAW400RX)
                        throw new NotSupportedException(Strings.FirmwareUpdateNotSupported);
                    break;
                case GnssRoverComponent.Motherboard:
                    if (this.Model != GnssRoverModel.Gnss2ST)
                        throw new NotSupportedException(Strings.FirmwareUpdateNotSupported);
                    break;
                default:
                    throw new NotSupportedException(Strings.FirmwareUpdateNotSupported);
            }

            lock (this.hardwareAccessLock)
            {
                switch (component)
                {
                    case GnssRoverComponent.GnssReceiver:
                        (this.gnssReceiver as IGnssRoverComponent).FirmwareUpgrade(this.FirmwareUpdateProgressChangedCallback, fileNames);
                        break;
                    case GnssRoverComponent.UhfRadio:
                        (this.uhfRadio as IGnssRoverComponent).FirmwareUpgrade(this.FirmwareUpdateProgressChangedCallback, fileNames);
                        break;
                    case GnssRoverComponent.Motherboard:
                        this.FirmwareUpdateProgressChangedCallback(new FirmwareUpdateProgressChangedEventArgs(component, FirmwareUpdateStage.Rebooting));

                        // The radio settings are saved before everything is torn down, and
                        // restored after the rover is initialized again.
                        UhfRadioParameters radioParameters = this.uhfRadio.GetParameters();
                        this.NtripClient.Dispose();
                        this.cellularModule.Dispose();
                        this.uhfRadio.Dispose();
                        this.gnssReceiver.Dispose();
                        this.mems.Dispose();
                        this.differentialCorrectionsPort.Close();
                        // The monitor is disabled and the receiver and modem powered off, so no
                        // alarm or traffic interferes with the controller update.
                        this.Controller.DisableHardwareMonitor();
                        this.Controller.PowerOff(GnssRoverComponent.GnssReceiver);
                        try
                        {
                            this.Controller.PowerOff(GnssRoverComponent.CellularModule);
                        }
                        catch (NotSupportedException) { }

                        this.Controller.FirmwareUpgrade(this.FirmwareUpdateProgressChangedCallback, fileNames);

                        this.FirmwareUpdateProgressChangedCallback(new FirmwareUpdateProgressChangedEventArgs(component, FirmwareUpdateStage.Rebooting));

                        this.Controller.Dispose();
                        // Cleared so Initialize does not reject the call as already initialized.
                        this.IsInitialized = false;
                        try
                        {
                            this.Initialize();
                        }
                        catch (GnssRoverInitializeException e)
                        {
                            // A failed re-initialization is reported as a failed command for the
                            // component that failed.
                            throw new GnssRoverException(Strings.UnexpectedResponseToCommand, e.Component);
                        }
                        this.uhfRadio.SetParameters(radioParameters);
                        this.FirmwareUpdateProgressChangedCallback(new FirmwareUpdateProgressChangedEventArgs(component, FirmwareUpdateStage.Completed));
                        break;
                }
            }
            return true;
        }
        #endregion
        #region GnssRoverBase GNSS ROVER INITIALIZE METHOD
        internal override Boolean DoInitialize()
        {
            if (this.IsInitialized)
                throw new InvalidOperationException(Strings.AlreadyInitializedExceptionMessage);

            FtdiDeviceInformationCollection ftdiDevices;
            try
            {
                ftdiDevices = Ftdi.GetDevices();
            }
            catch (Win32Exception)
            {
                throw new GnssRoverInitializeException(GnssRoverComponent.Motherboard, GnssRoverInitializeError.DriverError);
            }
            FtdiDeviceInformationCollection serialsGnss2 = ftdiDevices[FtdiDeviceType.FT4232H, ZalriViaUsbId.GnssRover0];
            // Two or more rovers are refused before anything is opened.
            if (serialsGnss2.MultipleDevices)
                throw new GnssRoverInitializeException(GnssRoverComponent.Motherboard, GnssRoverInitializeError.MultipleRovers);

            serialsGnss2 = ftdiDevices[FtdiDeviceType.FT4232H, ZalriViaUsbId.GnssRover0];
            // Four FTDI channels per rover, so exactly four entries are needed. For example, a
            // count of 4 gives 4 >> 2 = 1 rover.
            enumerated = serialsGnss2.Count >> 2;

            if (enumerated != 1)
                throw new GnssRoverInitializeException(GnssRoverComponent.Motherboard, GnssRoverInitializeError.RoverNotFound);

            // Drops the last two characters of channel A's description, so the remaining text can
            // match one of the model names in the switch below.
            this.description = ftdiDevices[FtdiDeviceType.FT4232H, ZalriViaUsbId.GnssRover0]['A'].Description.Substring(0, ftdiDevices[FtdiDeviceType.FT4232H, ZalriViaUsbId.GnssRover0]['A'].Description.Length - 2);
            // The last character of channel A's serial number is dropped to form the rover serial
            // number.
            this.serialNumber = ftdiDevices[FtdiDeviceType.FT4232H, ZalriViaUsbId.GnssRover0]['A'].SerialNumber.Substring(0, ftdiDevices[FtdiDeviceType.FT4232H, ZalriViaUsbId.GnssRover0]['A'].SerialNumber.Length - 1);

            // Every channel must have a COM port assigned, or the driver setup is reported as
            // incomplete.
            if (ftdiDevices[FtdiDeviceType.FT4232H, ZalriViaUsbId.GnssRover0]['A'].PortName.Length == 0 ||
                ftdiDevices[FtdiDeviceType.FT4232H, ZalriViaUsbId.GnssRover0]['B'].PortName.Length == 0 ||
                ftdiDevices[FtdiDeviceType.FT4232H, ZalriViaUsbId.GnssRover0]['C'].PortName.Length == 0 ||
                ftdiDevices[FtdiDeviceType.FT4232H, ZalriViaUsbId.GnssRover0]['D'].PortName.Length == 0)
            {
                throw new GnssRoverInitializeException(GnssRoverComponent.Motherboard, GnssRoverInitializeError.DriverError);
            }

            switch (this.description)
            {
                case "ZalriVia GNSS-1TC":
                    this.Model = GnssRoverModel.Gnss1TC;
                    this.component = GnssRoverComponentId.ZalriViaGnss1TC;

                    break;
                case "ZalriVia GNSS-1ST":
                    this.Model = GnssRoverModel.Gnss1ST;
                    this.component = GnssRoverComponentId.ZalriViaGnss1ST;
                    break;
                case "ZalriVia GNSS-2ST":
                    this.Model = GnssRoverModel.Gnss2ST;
                    this.component = GnssRoverComponentId.ZalriViaGnss2ST;

                    serialsGnss2 = ftdiDevices[FtdiDeviceType.FT4232H, ZalriViaUsbId.GnssRover1];
                    // The 2ST also needs a second FT4232H with all four channels and exactly one
                    // FT232H, which carries the controller.
                    if (serialsGnss2.Count != 4)
                        throw new GnssRoverInitializeException(GnssRoverComponent.Motherboard, GnssRoverInitializeError.RoverNotFound);

                    if (ftdiDevices[FtdiDeviceType.FT4232H, ZalriViaUsbId.GnssRover1]['A'].PortName.Length == 0 ||
                        ftdiDevices[FtdiDeviceType.FT4232H, ZalriViaUsbId.GnssRover1]['B'].PortName.Length == 0 ||
                        ftdiDevices[FtdiDeviceType.FT4232H, ZalriViaUsbId.GnssRover1]['C'].PortName.Length == 0 ||
                        ftdiDevices[FtdiDeviceType.FT4232H, ZalriViaUsbId.GnssRover1]['D'].PortName.Length == 0)
                    {
                        throw new GnssRoverInitializeException(GnssRoverComponent.Motherboard, GnssRoverInitializeError.DriverError);
                    }

                    serialsGnss2 = ftdiDevices[FtdiDeviceType.FT232H, ZalriViaUsbId.GnssRover2];
                    if (serialsGnss2.Count != 1)
                        throw new GnssRoverInitializeException(GnssRoverComponent.Motherboard, GnssRoverInitializeError.RoverNotFound);
                    break;
                default:
                    throw new GnssRoverInitializeException(GnssRoverComponent.Motherboard, GnssRoverInitializeError.UnknownModule);
            }

            // Find all the serial ports of the cellular module
            List<String> cellularAppPorts = new List<string>(Cinterion.GetSerialPortNames(CinterionInterface.Application));
            List<String> cellularAtCmdPorts = new List<string>(Cinterion.GetSerialPortNames(CinterionInterface.Modem));

            // The 1TC and 1ST read their GPIO through the cellular module. The 2ST reads its GPIO
            // through the motherboard controller.
            switch (this.Model)
            {
                case GnssRoverModel.Gnss1TC:
                case GnssRoverModel.Gnss1ST:
                    this.gpioComponent = GnssRoverComponent.CellularModule;
                    break;
                case GnssRoverModel.Gnss2ST:
                    this.gpioComponent = GnssRoverComponent.Motherboard;
                    break;
            }

            switch (this.Model)
            {
                case GnssRoverModel.Gnss1TC:
                case GnssRoverModel.Gnss1ST:
                    // Without both Cinterion interface kinds, the 1TC and 1ST modems are treated
                    // as missing. The 2ST replaces the application port list below.
                    if (cellularAppPorts.Count == 0 || cellularAtCmdPorts.Count == 0)
                        throw new GnssRoverInitializeException(GnssRoverComponent.CellularModule, GnssRoverInitializeError.RoverNotFound);
                    break;
            }

            // Set before any component is started, so the first real status change reported later
            // counts as a change.
            this.connection = GnssRoverConnectionStatus.Connected;
            Boolean is3000N = false;
            SerialPort uhfRadioPort = null;
            switch (this.Model)
            {
                case GnssRoverModel.Gnss1TC:
                case GnssRoverModel.Gnss1ST:
                    // Port order is primary receiver, differential corrections, data output. The
                    // 1TC and 1ST use channels A, B, C, and the 2ST uses C, B, A.
                    this.gnssReceiverPortNames = new String[]
                    {
                        ftdiDevices[FtdiDeviceType.FT4232H, ZalriViaUsbId.GnssRover0]['A'].PortName,
                        ftdiDevices[FtdiDeviceType.FT4232H, ZalriViaUsbId.GnssRover0]['B'].PortName,
                        ftdiDevices[FtdiDeviceType.FT4232H, ZalriViaUsbId.GnssRover0]['C'].PortName,
                    };
                    this.uhfRadioPortName = ftdiDevices[FtdiDeviceType.FT4232H, ZalriViaUsbId.GnssRover0]['D'].PortName;
                    uhfRadioPort = new SerialPort(this.uhfRadioPortName);
                    if (!uhfRadioPort.TryOpen())
                        throw new GnssRoverInitializeException(GnssRoverComponent.UhfRadio, GnssRoverInitializeError.NoConnection);

                    // The Data Set Ready pin state determines the type of the installed UHF radio.
                    if (uhfRadioPort.DsrHolding)
                        is3000N = true;
                    this.gnssDataPort = GnssReceiverPort.Port3;
                    break;
                case GnssRoverModel.Gnss2ST:
                    this.gnssReceiverPortNames = new String[]
                    {
                        ftdiDevices[FtdiDeviceType.FT4232H, ZalriViaUsbId.GnssRover0]['C'].PortName,
                        ftdiDevices[FtdiDeviceType.FT4232H, ZalriViaUsbId.GnssRover0]['B'].PortName,
                        ftdiDevices[FtdiDeviceType.FT4232H, ZalriViaUsbId.GnssRover0]['A'].PortName,
                    };
                    // On the 2ST the modem is reached only through channel B of the second
                    // FT4232H.
                    cellularAppPorts.Clear();
                    cellularAppPorts.Add(ftdiDevices[FtdiDeviceType.FT4232H, ZalriViaUsbId.GnssRover1]['B'].PortName);
                    this.uhfRadioPortName = ftdiDevices[FtdiDeviceType.FT4232H, ZalriViaUsbId.GnssRover1]['D'].PortName;
                    uhfRadioPort = new SerialPort(this.uhfRadioPortName);
                    if (!uhfRadioPort.TryOpen())
                        throw new GnssRoverInitializeException(GnssRoverComponent.UhfRadio, GnssRoverInitializeError.NoConnection);
                    this.gnssDataPort = GnssReceiverPort.Port4;
                    break;
            }

            switch (this.Model)
            {
                case GnssRoverModel.Gnss1TC:
                    this.gnssReceiver = new Selvatro();
                    if (is3000N)
                    {
                        this.uhfRadio = new Satel(this.DifferentialCorrectionsReceivedCallback);
                    }
                    else
                    {
                        this.uhfRadio = new Arwest(this.DifferentialCorrectionsReceivedCallback);
                    }
                    this.cellularModule = new Cinterion(this.NetworkRegistrationChangedCallback, this.InternetRegistrationChangedCallback,
                        this.ConnectionStatusCallback, this.TemperatureStateChangedCallback, this.Model);

                    break;

                case GnssRoverModel.Gnss1ST:
                    this.gnssReceiver = new Septentrio(SeptentrioMode.GnssRover, this.GnssReceiverEventNotificationCallback);
                    if (is3000N)
                    {
                        this.uhfRadio = new Satel(this.DifferentialCorrectionsReceivedCallback);
                    }
                    else
                    {
                        this.uhfRadio = new Arwest(this.DifferentialCorrectionsReceivedCallback);
                    }
                    this.cellularModule = new Cinterion(this.NetworkRegistrationChangedCallback, this.InternetRegistrationChangedCallback,
                        this.ConnectionStatusCallback, this.TemperatureStateChangedCallback, this.Model);
                    break;

                case GnssRoverModel.Gnss2ST:
                    this.gnssReceiver = new Septentrio(SeptentrioMode.GnssRover, this.GnssReceiverEventNotificationCallback);
                    this.cellularModule = new Cinterion(this.NetworkRegistrationChangedCallback, this.InternetRegistrationChangedCallback,
                        this.ConnectionStatusCallback, this.TemperatureStateChangedCallback, this.Model);
                    this.uhfRadio = new Satel(this.DifferentialCorrectionsReceivedCallback);
                    this.mems = new Mems(this.MemsDataReceivedCallback, this.HardwareMonitorNotificationReceivedCallback);
                    // The controller object is built from the FT232H device. It is then
                    // initialized on channel D of the first FT4232H.
                    this.Controller = new Controller(ftdiDevices[FtdiDeviceType.FT232H, ZalriViaUsbId.GnssRover2][0]);
                    break;
            }

            if (this.Model == GnssRoverModel.Gnss2ST)
            {
                SerialPort controllerPort = null;
                try
                {
                    controllerPort = new SerialPort(ftdiDevices[FtdiDeviceType.FT4232H, ZalriViaUsbId.GnssRover0]['D'].PortName);
                }
                catch (IOException)
                {
                    controllerPort?.Dispose();
                    throw new GnssRoverInitializeException(GnssRoverComponent.Motherboard, GnssRoverInitializeError.NoConnection);
                }
                GnssRoverInitializeError controllerError = this.Controller.Initialize(controllerPort);

                // Errors not listed here let initialization continue.
                switch (controllerError)
                {
                    case GnssRoverInitializeError.UnknownFirmware:
                    case GnssRoverInitializeError.UnknownResponse:
                        throw new GnssRoverInitializeException(GnssRoverComponent.Motherboard, controllerError);
                    case GnssRoverInitializeError.HardwareError:
                        throw new GnssRoverInitializeException(GnssRoverComponent.Motherboard, controllerError, this.Controller.InitializationHardwareErrors);
                }

                // The interval is taken from the calibration table entry for key 50, which gives
                // 0.05.
                this.mems.Interval = calibratedMemsIntervals[50];
                SerialPort memsPort = null;
                try
                {
                    memsPort = new SerialPort(ftdiDevices[FtdiDeviceType.FT4232H, ZalriViaUsbId.GnssRover1]['C'].PortName);
                }
                catch (IOException)
                {
                    memsPort?.Dispose();
                    throw new GnssRoverInitializeException(GnssRoverComponent.Motherboard, GnssRoverInitializeError.NoConnection);
                }
                this.mems.Initialize(memsPort);
            }


            ThreadPool.QueueUserWorkItem(this.OnInitializeProgressChanged, new GnssRoverInitializeProgressChangedEventArgs(GnssRoverComponent.Motherboard));

            SerialPort primaryGnssReceiverPort = new SerialPort(this.gnssReceiverPortNames[0]);
            if (!primaryGnssReceiverPort.TryOpen())
                throw new GnssRoverInitializeException(GnssRoverComponent.GnssReceiver, GnssRoverInitializeError.NoConnection);

            GnssRoverInitializeError gnssReceiverError = this.gnssReceiver.Initialize(primaryGnssReceiverPort);
            if (gnssReceiverError != GnssRoverInitializeError.None)
                throw new GnssRoverInitializeException(GnssRoverComponent.GnssReceiver, gnssReceiverError);

            // Enable GGA output on the differential corrections port.
            this.gnssReceiver.EnableNmeaOutput(GnssReceiverPort.Port2, OutputInterval.Second1, NmeaSentence.GpsFixData);

            // Configure the differential corrections port
            this.differentialCorrectionsPort = new SerialPort(this.gnssReceiverPortNames[1], 115200) { ReadTimeout = 200 };
            if (!differentialCorrectionsPort.TryOpen())
                throw new GnssRoverInitializeException(GnssRoverComponent.GnssReceiver, GnssRoverInitializeError.UnknownModule);

            // Configure the GNSS data output port with sensible values.
            this.GnssDataPort = new SerialPort(this.gnssReceiverPortNames[2], 115200);
            // A port that is already open is treated as taken by something else. The test open is
            // closed again at once, so whoever reads the data later opens it.
            if (this.GnssDataPort.IsOpen || !this.GnssDataPort.TryOpen())
                throw new GnssRoverInitializeException(GnssRoverComponent.GnssReceiver, GnssRoverInitializeError.UnknownModule);

            try
            {
                this.GnssDataPort.Close();
            }
            catch (InvalidOperationException)
            {
                throw new GnssRoverInitializeException(GnssRoverComponent.GnssReceiver, GnssRoverInitializeError.UnknownModule);
            }

            // The parser starts with whatever correction format the receiver already has on Port2.
            this.DifferentialCorrectionsParser.Format = this.DoGetGnssDifferentialCorrectionsDecoder();

            ThreadPool.QueueUserWorkItem(this.OnInitializeProgressChanged, new GnssRoverInitializeProgressChangedEventArgs(GnssRoverComponent.GnssReceiver));

            GnssRoverInitializeError cellularModuleError = this.InitializeCellularModule(cellularAppPorts.ToArray(), cellularAtCmdPorts.ToArray());
            if (cellularModuleError != GnssRoverInitializeError.None)
            {
                // Only the 2ST has an embedded SIM to fall back to when the holder SIM is missing.
                if (cellularModuleError == GnssRoverInitializeError.SimRemoved && this.Model != GnssRoverModel.Gnss1TC  && this.Model != GnssRoverModel.Gnss1ST)
                {
                    GnssRoverInitializeError cellularModuleRetry = this.DoSelectSimWorker(SimLocation.Embedded);
                    if (cellularModuleRetry != GnssRoverInitializeError.None)
                        throw new GnssRoverInitializeException(GnssRoverComponent.CellularModule, cellularModuleRetry);
                }
                else
                    throw new GnssRoverInitializeException(GnssRoverComponent.CellularModule, cellularModuleError);
            }
            if (this.cellularModule.Component.ComponentId == GnssRoverComponentId.CinterionEls61E2)
                this.gpioComponent = GnssRoverComponent.Unknown;

            ThreadPool.QueueUserWorkItem(this.OnInitializeProgressChanged, new GnssRoverInitializeProgressChangedEventArgs(GnssRoverComponent.CellularModule));
            GnssRoverInitializeError uhfRadioError = uhfRadio.Initialize(uhfRadioPort);

            if (uhfRadioError != GnssRoverInitializeError.None)
                throw new GnssRoverInitializeException(GnssRoverComponent.UhfRadio, uhfRadioError);

            ThreadPool.QueueUserWorkItem(this.OnInitializeProgressChanged, new GnssRoverInitializeProgressChangedEventArgs(GnssRoverComponent.UhfRadio));

            // Set last so the long timeout applies only once the rover is fully up.
            this.GnssDataPort.ReadTimeout = 5000;
            // Stored only on success, so CellularModemPortNames stays empty after a failed
            // initialization.
            this.cellularModemPortNames = cellularAtCmdPorts.ToArray();
            this.IsInitialized = true;
            return true;
        }
        #endregion

        #region GnssRoverBase GNSS DATA PARSER METHODS
        internal override void SelectedGnssDataParser(Int32 baudRate)
        {
            this.InitializationCheck();
            lock (this.hardwareAccessLock)
            {
                // Changes the baud rate of the receiver's data output port to match the selected
                // parser.
                this.gnssReceiver.SetPortBaudRate(this.gnssDataPort, baudRate);
            }
        }
        #endregion

        #region DISPOSE METHODS
        protected override void Dispose(Boolean disposing)
        {
            if (this.disposed)
                return;
            else
            {
                lock (this.hardwareAccessLock)
                {
                    if (this.gnssReceiver != null)
                    {
                        // The corrections port is cleared under its own lock, so a running NTRIP
                        // callback either finishes first or sees null afterwards.
                        lock (this.differentialCorrectionsPortLock)
                        {
                            if (this.differentialCorrectionsPort != null)
                            {
                                try
                                {
                                    this.differentialCorrectionsPort.Close();
                                }
                                catch (InvalidOperationException) { }
                                this.differentialCorrectionsPort = null;
                            }
                        }
                        if (this.GnssDataPort != null)
                        {
                            this.GnssDataPort.Close();
                            this.GnssDataPort = null;
                        }
                        this.gnssReceiver.Dispose();
                        this.gnssReceiver = null;
                    }

                    if (this.uhfRadio != null)
                    {
                        this.uhfRadio.Dispose();
                        this.uhfRadio = null;
                    }
                    if (this.cellularModule != null)
                    {
                        this.cellularModule.Dispose();
                        this.cellularModule = null;
                    }
                    if (this.disconnectedNetworkEvent != null)
                    {
                        this.disconnectedNetworkEvent.Close();
                        this.disconnectedNetworkEvent = null;
                    }
                    // The MEMS unit and the controller exist only on the 2ST.
                    switch (this.Model)
                    {
                        case GnssRoverModel.Gnss1TC:
                        case GnssRoverModel.Gnss1ST:
                            break;
                        case GnssRoverModel.Gnss2ST:
                            if (this.mems != null)
                            {
                                this.mems.Dispose();
                                this.mems = null;
                            }
                            if (this.Controller != null)
                            {
                                this.Controller.Dispose();
                                this.Controller = null;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            this.disposed = true;
            base.Dispose(disposing);
        }
        #endregion
        #endregion

        /// <summary>
        /// Maps a MEMS rate key to the interval given to Mems. Only key 50 (0.05) is defined, and
        /// DoInitialize looks it up directly.
        /// </summary>
        private static Dictionary<Int32, Single> calibratedMemsIntervals = new Dictionary<Int32, Single>()
        {
            { 50, 0.05f },
        };
    }
}
