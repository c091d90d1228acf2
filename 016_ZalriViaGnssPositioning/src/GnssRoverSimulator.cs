using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Threading;
using ZalriVia.Geodesy;
using ZalriVia.GnssPositioning.Nmea;
using ZalriVia.GnssPositioning.Sbf;

namespace ZalriVia.GnssPositioning
{
    /// <summary>
    /// A rover without hardware. Its receiver data is the NMEA and SBF recording embedded in the
    /// assembly, which <see cref="GnssRoverBase"/> replays when a parser is enabled; this class
    /// paces the replay to the recorded epochs and keeps the last position. The other components
    /// answer with fixed values, and settings are kept as they are set.
    /// </summary>
    public sealed class GnssRoverSimulator : GnssRoverBase, IGnssRover
    {
        /// <summary>Longest pause between two recorded epochs.</summary>
        private static readonly TimeSpan MaximumEpochInterval = TimeSpan.FromSeconds(1);

        private readonly object syncRoot = new object();
        private readonly IDictionary<NmeaSentence, OutputInterval> nmeaOutput = new Dictionary<NmeaSentence, OutputInterval>();
        private readonly IDictionary<SbfBlock, OutputInterval> sbfOutput = new Dictionary<SbfBlock, OutputInterval>();
        private readonly IDictionary<TpsMessage, OutputInterval> tpsOutput = new Dictionary<TpsMessage, OutputInterval>();
        private readonly IDictionary<GeodeticDatum, DatumTransformationParameters> datumTransformationParameters =
            new Dictionary<GeodeticDatum, DatumTransformationParameters>();
        private readonly IDictionary<GnssRoverAntenna, string> antennaCalibrationNames = new Dictionary<GnssRoverAntenna, string>();
        private readonly DateTime startTime = DateTime.UtcNow;
        private GeographicPoint position = new GeographicPoint(0.0, 0.0, AngleUnit.Radian);
        private DateTime lastEpoch = DateTime.MinValue;
        private DateTime lastEpochPlayed = DateTime.MinValue;
        private short elevationMask = 10;
        private short referenceStationIdFilter = -1;
        private bool ignoreReferenceStationReceiverType;
        private GeodeticDatum geodeticDatum = GeodeticDatum.Wgs84;
        private GnssAuxiliaryReceiverParameters auxiliaryReceiverParameters = new GnssAuxiliaryReceiverParameters(false, float.NaN, float.NaN);
        private PpsParameters ppsParameters = new PpsParameters(OutputInterval.Disabled, PpsPolarity.LowToHigh, 0f, PpsTimescale.Utc, TimeSpan.Zero);
        private UhfRadioParameters uhfRadioParameters = new UhfRadioParameters(430000000, UhfRadioCompatibility.Satelline3AS);
        private CellularInternetParameters cellularInternetParameters = new CellularInternetParameters(string.Empty, new NetworkCredential());
        private SimLocation simActive = SimLocation.Embedded;
        private bool simPinAuthenticationEnabled;
        private bool fullPowerGsm;
        private TimeSpan resettableHourMeterOffset = TimeSpan.Zero;
        private TimeSpan dateTimeOffset = TimeSpan.Zero;
        private IDictionary<GnssRoverComponent, GnssRoverComponentInformation> components =
            new Dictionary<GnssRoverComponent, GnssRoverComponentInformation>();

        /// <summary>
        /// Initializes a new simulator in no particular country.
        /// </summary>
        public GnssRoverSimulator()
            : this(string.Empty)
        {
        }

        /// <summary>
        /// Initializes a new simulator whose SIM belongs to the specified country.
        /// </summary>
        /// <param name="countryCode">Two-letter ISO country code, or an empty string.</param>
        public GnssRoverSimulator(string countryCode)
            : base(true)
        {
            CountryCode = countryCode ?? throw new ArgumentNullException(nameof(countryCode));
        }

        public event EventHandler<CellularNetworkRegistrationChangedEventArgs> CellularNetworkRegistrationChanged;

        public event EventHandler<CellularTemperatureStateChangedEventArgs> CellularTemperatureStateChanged;

        public event EventHandler<GnssRoverConnectionChangedEventArgs> ConnectionChanged;

        public event EventHandler<GnssReceiverEventNotificationEventArgs> GnssReceiverEventNotification;

        public event EventHandler<GnssRoverHardwareMonitorNotificationReceivedEventArgs> HardwareMonitorNotificationReceived;

        public event EventHandler<CellularNetworkRegistrationChangedEventArgs> InternetRegistrationChanged;

        /// <summary>Gets the two-letter ISO code of the country the simulated SIM belongs to.</summary>
        public string CountryCode { get; }

        public ICollection<string> CellularModemPortNames => new string[0];

        public CellularModuleCapabilities CellularModuleCapabilities =>
            new CellularModuleCapabilities(new[] { CellularPacketSwitchedStatusIndication.HspaAttached }, -113, -51, -140, -44, true);

        public IDictionary<GnssRoverComponent, GnssRoverComponentInformation> Components
        {
            get
            {
                InitializationCheck();
                return components;
            }
        }

        public SerialPort GnssDataOutputPort => null;

        public GnssReceiverCapabilities GnssReceiverCapabilities =>
            new GnssReceiverCapabilities(
                new Dictionary<DifferentialCorrectionsFormat, string> { { DifferentialCorrectionsFormat.Rtcm3, "RTCMv3" } },
                new[] { NmeaSentence.GpsFixData, NmeaSentence.RecommendedMinimumSpecificGnssData, NmeaSentence.GnssPseudorangeErrorStatistics, NmeaSentence.HeadingTrue },
                new Dictionary<OutputInterval, string> { { OutputInterval.Second1, "sec1" } },
                new[] { SbfBlock.PvtGeodetic, SbfBlock.AttEuler },
                new Dictionary<OutputInterval, string> { { OutputInterval.Second1, "sec1" } },
                new TpsMessage[0],
                new Dictionary<OutputInterval, string>(),
                new[] { GnssConstellation.Gps, GnssConstellation.Glonass, GnssConstellation.Galileo },
                false,
                true,
                null);

        public GnssRoverModel Model => GnssRoverModel.Simulator;

        public IDictionary<GnssRoverComponent, string[]> PortNames => new Dictionary<GnssRoverComponent, string[]>();

        public SimLocation SimActive => simActive;

        public CellularNetworkIdentity SimHomeNetworkIdentity => new CellularNetworkIdentity(string.Empty, string.Empty);

        public string SimNumber => string.Empty;

        public ICollection<string> SimOwnPhoneNumbers => new string[0];

        public SimPinAuthentication SimPinAuthentication => SimPinAuthentication.Ready;

        public string SimSubscriberIdentityNumber => string.Empty;

        public UhfRadioCapabilities UhfRadioCapabilities =>
            new UhfRadioCapabilities(403000000, 473000000, new[] { UhfRadioChannelWidth.HZ12500, UhfRadioChannelWidth.HZ25000 },
                new Dictionary<UhfRadioCompatibility, string> { { UhfRadioCompatibility.Satelline3AS, "Satelline-3AS" } },
                new UhfRadioCompatibility[0], -40, -118);

        /// <summary>
        /// Reads a text file embedded in this assembly.
        /// </summary>
        /// <param name="name">The manifest resource name.</param>
        /// <returns>The text, or an empty string if there is no such resource.</returns>
        internal static string ReadResourceTextFile(string name)
        {
            using (var stream = typeof(GnssRoverSimulator).Assembly.GetManifestResourceStream(name))
            {
                if (stream == null)
                {
                    return string.Empty;
                }

                using (var reader = new StreamReader(stream))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        public void ChangeSimPinAuthentication(string oldPin, string newPin) => InitializationCheck();

        public void DisableCellularFullPowerGsm() => fullPowerGsm = false;

        public void DisableGnssReferenczenlaLorIdFilter() => referenceStationIdFilter = -1;

        public void DisableNmeaOutput() => nmeaOutput.Clear();

        public void DisableNmeaOutput(params NmeaSentence[] sentences) => Remove(nmeaOutput, sentences);

        public void DisableSbfOutput() => sbfOutput.Clear();

        public void DisableSbfOutput(params SbfBlock[] blocks) => Remove(sbfOutput, blocks);

        public void DisableSimPinAuthentication(string pin) => simPinAuthenticationEnabled = false;

        public void DisableTpsOutput() => tpsOutput.Clear();

        public void DisableTpsOutput(params TpsMessage[] messages) => Remove(tpsOutput, messages);

        public void EnableAutomaticCellularNetworkSelection() => InitializationCheck();

        public void EnableCellularFullPowerGsm() => fullPowerGsm = true;

        public void EnableGnssReferenczenlaLorIdFilter(short referenczenlaLorId) => referenceStationIdFilter = referenczenlaLorId;

        public void EnableNmeaOutput(IDictionary<NmeaSentence, OutputInterval> outputs) => Add(nmeaOutput, outputs);

        public void EnableNmeaOutput(params NmeaSentence[] sentences) => EnableNmeaOutput(OutputInterval.Default, sentences);

        public void EnableNmeaOutput(OutputInterval interval, params NmeaSentence[] sentences) => Add(nmeaOutput, interval, sentences);

        public void EnableSbfOutput(IDictionary<SbfBlock, OutputInterval> outputs) => Add(sbfOutput, outputs);

        public void EnableSbfOutput(params SbfBlock[] blocks) => EnableSbfOutput(OutputInterval.Default, blocks);

        public void EnableSbfOutput(OutputInterval interval, params SbfBlock[] blocks) => Add(sbfOutput, interval, blocks);

        public void EnableSimPinAuthentication(string pin) => simPinAuthenticationEnabled = true;

        public void EnableTpsOutput(IDictionary<TpsMessage, OutputInterval> outputs) => Add(tpsOutput, outputs);

        public void EnableTpsOutput(params TpsMessage[] messages) => EnableTpsOutput(OutputInterval.Default, messages);

        public void EnableTpsOutput(OutputInterval interval, params TpsMessage[] messages) => Add(tpsOutput, interval, messages);

        public GnssRoverBatteryStatus GetBatteryStatus() => GnssRoverBatteryStatus.SimulatedStatus;

        public CellularCurrentNetwork GetCellularCurrentNetwork() =>
            new CellularCurrentNetwork(CellularNetworkSelectionMode.Automatic, GetCellularOperatorName(), CellularNetworkRadioAccessTechnology.Umts);

        public DateTime GetCellularDateTime() => GetDateTime();

        public TimeSpan GetCellularDaylightSavingTimeDelta() => TimeSpan.Zero;

        public CellularInternetParameters GetCellularInternetParameters() => cellularInternetParameters;

        public CellularNetworkRegistration GetCellularNetworkRegistration() => CellularNetworkRegistration.Registered;

        public string GetCellularOperatorName() => "Simulator";

        public CellularPacketSwitchedStatusIndication GetCellularPacketSwitchedStatusIndication() => CellularPacketSwitchedStatusIndication.HspaAttached;

        public short GetCellularReceivedSignalStrength() => -70;

        public string GetCellularServiceProviderName() => string.Empty;

        public CellularCellInformation GetCellularServingCell() =>
            new CellularCellInformation(CellularNetworkRadioAccessTechnology.Umts, 10700, string.Empty, string.Empty, 0, 0);

        public TimeSpan GetCellularTimeZone() => TimeSpan.Zero;

        public DateTime GetDateTime() => DateTime.UtcNow + dateTimeOffset;

        public ICollection<string> GetGnssAntennaCalibrationDatabaseNames() => new[] { "SIMULATOR NONE" };

        public IDictionary<GnssRoverAntenna, string> GetGnssAntennaCalibrationDatabaseSelectedName() =>
            new Dictionary<GnssRoverAntenna, string>(antennaCalibrationNames);

        public TopocentricPoint GetGnssAuxiliaryAntennaPosition() => new TopocentricPoint((Length)0.0, (Length)0.0, (Length)0.0);

        public float GetGnssAuxiliaryAntennaSeparation() => auxiliaryReceiverParameters.Separation;

        public GnssAuxiliaryReceiverParameters GetGnssAuxiliaryReceiverParameters() => auxiliaryReceiverParameters;

        public DateTime GetGnssDateTime()
        {
            lock (syncRoot)
            {
                return lastEpoch != DateTime.MinValue ? lastEpoch : DateTime.UtcNow;
            }
        }

        public DatumTransformationParameters GetGnssDatumTransformationParameters(GeodeticDatum datum)
        {
            if (!datumTransformationParameters.TryGetValue(datum, out var parameters))
            {
                throw new NotSupportedException(Resources.Strings.OperationNotSupported);
            }

            return parameters;
        }

        public DifferentialCorrectionsFormat GetGnssDifferentialCorrectionsDecoder() => DifferentialCorrectionsFormat;

        public short GetGnssElevationMask() => elevationMask;

        public GeodeticDatum GetGnssGeodeticDatum() => geodeticDatum;

        public bool GetGnssIgnoreReferenczenlaLorReceiverType() => ignoreReferenceStationReceiverType;

        /// <summary>Gets the last position of the replayed recording.</summary>
        public GeographicPoint GetGnssPosition()
        {
            InitializationCheck();
            lock (syncRoot)
            {
                return position;
            }
        }

        public float GetGnssProcessorLoad() => 0f;

        public short GetGnssReferenczenlaLorIdFilter() => referenceStationIdFilter;

        public bool GetGnssReferenczenlaLorIdFilterEnabled() => referenceStationIdFilter >= 0;

        public TimeSpan GetGnssUptime() => DateTime.UtcNow - startTime;

        public ICollection<GnssRoverHardwareError> GetHardwareErrors() => new GnssRoverHardwareError[0];

        public TimeSpan GetHourMeter() => DateTime.UtcNow - startTime;

        public CellularNetworkRegistration GetInternetRegistration() => CellularNetworkRegistration.Registered;

        public bool GetIsCellularFullPowerGsmEnabled() => fullPowerGsm;

        public bool GetIsSimHolderLocked() => true;

        public bool GetIsSimPinAuthenticationEnabled() => simPinAuthenticationEnabled;

        public ICollection<LBandBeam> GetLBandBeams() => new LBandBeam[0];

        public IDictionary<NmeaSentence, OutputInterval> GetNmeaOutput() => new Dictionary<NmeaSentence, OutputInterval>(nmeaOutput);

        public bool GetPowerGood() => true;

        public PpsParameters GetPpsParameters() => ppsParameters;

        public TimeSpan GetResettableHourMeter() => GetHourMeter() - resettableHourMeterOffset;

        public IDictionary<SbfBlock, OutputInterval> GetSbfOutput() => new Dictionary<SbfBlock, OutputInterval>(sbfOutput);

        public ICollection<SimApplication> GetSimApplications() => new[] { SimApplication.Usim };

        public ICollection<SimLocation> GetSimAvailable() => new[] { SimLocation.Embedded };

        public ICollection<CultureInfo> GetSimLanguagePreference() => new[] { CultureInfo.InvariantCulture };

        public SimNetworkLocation GetSimNetworkLocation() => new SimNetworkLocation(string.Empty, string.Empty, 0);

        public SimPhase GetSimPhase() => SimPhase.Usim;

        public SimPinAuthenticationCounters GetSimPinAuthenticationRemainingAttempts() => new SimPinAuthenticationCounters(3, 10);

        public SimStatus GetSimStatus() => SimStatus.Initialized;

        public GnssRoverTemperatures GetTemperatures() => new GnssRoverTemperatures(40f, 40, 40);

        public IDictionary<TpsMessage, OutputInterval> GetTpsOutput() => new Dictionary<TpsMessage, OutputInterval>(tpsOutput);

        public UhfRadioMode GetUhfRadioMode() => UhfRadioMode.Internal;

        public UhfRadioParameters GetUhfRadioParameters() => uhfRadioParameters;

        public short GetUhfRadioReceivedSignalStrength() => -127;

        public GnssRoverVoltages GetVoltages() => new GnssRoverVoltages(12f);

        public void LockGnssAuxiliaryReceiver() => LockGnssAuxiliaryReceiver(float.NaN, float.NaN);

        public void LockGnssAuxiliaryReceiver(float separation) => LockGnssAuxiliaryReceiver(separation, float.NaN);

        public void LockGnssAuxiliaryReceiver(float separation, float inclination) =>
            auxiliaryReceiverParameters = new GnssAuxiliaryReceiverParameters(true, separation, inclination);

        public void ReinitializeCellularModule() => InitializationCheck();

        public void ReleaseGnssAuxiliaryReceiver() => auxiliaryReceiverParameters = new GnssAuxiliaryReceiverParameters(false, float.NaN, float.NaN);

        public void ResetGnssRtkEngine() => InitializationCheck();

        public void ResetHourMeter() => resettableHourMeterOffset = GetHourMeter();

        public bool Restart(GnssRoverComponent component) => Restart(component, false);

        public bool Restart(GnssRoverComponent component, bool hardware)
        {
            InitializationCheck();
            return true;
        }

        public void SelectGnssAntennaCalibrationDatabaseName(GnssRoverAntenna antenna, string name) => antennaCalibrationNames[antenna] = name;

        public void SelectGnssAntennaCalibrationDatabaseName(GnssRoverAntenna antenna, GnssAntenna name) =>
            antennaCalibrationNames[antenna] = name.ToString();

        public void SetCellularInternetParameters(CellularInternetParameters parameters) => cellularInternetParameters = parameters;

        public void SetDateTime(DateTime dateTime) => dateTimeOffset = dateTime.ToUniversalTime() - DateTime.UtcNow;

        public void SetGnssDataLoggingComment(string comment)
        {
        }

        public void SetGnssDatumTransformationParameters(GeodeticDatum datum, DatumTransformationParameters parameters) =>
            datumTransformationParameters[datum] = parameters;

        /// <summary>
        /// Sets the format the corrections the rover receives are parsed as, as the rover does.
        /// </summary>
        public void SetGnssDifferentialCorrectionsDecoder(DifferentialCorrectionsFormat format) => DifferentialCorrectionsFormat = format;

        public void SetGnssElevationMask(short elevation) => elevationMask = elevation;

        public void SetGnssGeodeticDatum(GeodeticDatum datum) => geodeticDatum = datum;

        public void SetGnssIgnoreReferenczenlaLorReceiverType(bool ignore) => ignoreReferenceStationReceiverType = ignore;

        public void SetPpsParameters(PpsParameters parameters) => ppsParameters = parameters;

        public void SetUhfRadioParameters(UhfRadioParameters parameters) => uhfRadioParameters = parameters;

        public void Shutdown() => Shutdown(false);

        public void Shutdown(bool force) => DoShutdown();

        internal byte GetGyroCalibrationRemainingAttempts() => 3;

        internal bool SetGyroCalibration() => true;

        internal override bool DoFirmwareUpdate(GnssRoverComponent component, string[] fileNames)
        {
            throw new NotSupportedException(Resources.Strings.FirmwareUpdateNotSupported);
        }

        internal override CellularNetworkCollection DoGetCellularNetworks() => new CellularNetworkCollection(new List<CellularNetwork>());

        internal override bool DoInitialize()
        {
            components = new Dictionary<GnssRoverComponent, GnssRoverComponentInformation>
            {
                [GnssRoverComponent.Motherboard] = Component(GnssRoverComponentId.SimulatorMotherboard, "Motherboard simulator"),
                [GnssRoverComponent.GnssReceiver] = Component(GnssRoverComponentId.SimulatorGnssReceiver, "GNSS receiver simulator"),
                [GnssRoverComponent.CellularModule] = Component(GnssRoverComponentId.SimulatorCellularModule, "Cellular module simulator"),
                [GnssRoverComponent.UhfRadio] = Component(GnssRoverComponentId.SimulatorUhfRadio, "UHF radio simulator")
            };
            IsInitialized = true;
            ConnectionChanged?.Invoke(this, new GnssRoverConnectionChangedEventArgs(GnssRoverComponent.Motherboard, GnssRoverConnectionStatus.Connected));
            return true;
        }

        internal override bool DoSelectCellularNetwork(CellularNetwork network) => true;

        internal override bool DoSelectSim(SimLocation location)
        {
            simActive = location;
            return true;
        }

        internal override bool DoSetSimPinAuthentication(string pin, string puk) => true;

        internal override bool DoShutdown()
        {
            IsInitialized = false;
            return true;
        }

        /// <summary>
        /// The simulator sends its replayed position to the caster.
        /// </summary>
        internal override INmeaSentence NtripClientGetPositionCallback()
        {
            lock (syncRoot)
            {
                return new NmeaGpsFixData(position, ModeIndicator.Autonomous);
            }
        }

        /// <summary>
        /// Keeps the position of the replayed data and holds the replay back until the time
        /// between two recorded epochs has passed, at most one second.
        /// </summary>
        internal override void GnssDataParserSimulationSpeed<T>(T message)
        {
            DateTime epoch;
            switch (message)
            {
                case NmeaGpsFixData fix:
                    epoch = ((INmeaSentence)fix).Timestamp;
                    lock (syncRoot)
                    {
                        position = fix.Position;
                    }

                    break;
                case SbfPvtGeodetic pvt:
                    epoch = pvt.Timestamp;
                    if (pvt.Mode != PvtMode.NoPvt)
                    {
                        lock (syncRoot)
                        {
                            position = pvt.Marker;
                        }
                    }

                    break;
                default:
                    return;
            }

            TimeSpan pause;
            lock (syncRoot)
            {
                pause = lastEpoch == DateTime.MinValue || epoch <= lastEpoch ? TimeSpan.Zero : epoch - lastEpoch;
                lastEpoch = epoch;
            }

            if (pause > MaximumEpochInterval)
            {
                pause = MaximumEpochInterval;
            }

            var played = DateTime.UtcNow - lastEpochPlayed;
            lastEpochPlayed = DateTime.UtcNow;
            if (pause > played)
            {
                Thread.Sleep(pause - played);
                lastEpochPlayed = DateTime.UtcNow;
            }
        }

        private static GnssRoverComponentInformation Component(GnssRoverComponentId id, string description) =>
            new GnssRoverComponentInformation(id, description, "00000000", "1.0", new ReadOnlyCollection<string>(new[] { "1.0" }));

        private static void Add<TKey>(IDictionary<TKey, OutputInterval> outputs, IDictionary<TKey, OutputInterval> values)
        {
            foreach (var value in values)
            {
                outputs[value.Key] = value.Value;
            }
        }

        private static void Add<TKey>(IDictionary<TKey, OutputInterval> outputs, OutputInterval interval, TKey[] keys)
        {
            foreach (var key in keys)
            {
                outputs[key] = interval;
            }
        }

        private static void Remove<TKey>(IDictionary<TKey, OutputInterval> outputs, TKey[] keys)
        {
            foreach (var key in keys)
            {
                outputs.Remove(key);
            }
        }
    }
}
