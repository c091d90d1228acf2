/*
 * Keeps an observable list of the sensors that a sensor system reports, and keeps it in step with
 * the messages that system raises. Messages enter through HandleSensorMessageReceived. It waits
 * for a first usable sensor info message, clears the list once, and then routes info and
 * event-parameter messages to handlers that add, reposition or replace sensors. Five one-slot
 * semaphores serialize these paths, and list changes are passed on to subscribers one at a time
 * once StartCommunicationWithSensorsAsync has wired the handlers. A 500 ms timer drops inactive
 * sensors and sends info requests, throttled by a second 15 s timer.
 */
namespace ZalriVia.SensorModule {
    using System;
    using System.Collections.ObjectModel;
    using System.Collections.Specialized;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using MachineSensors.AngleSensors;
    using MachineSensors.AngleSensors.Adapter;
    using MachineSensors.Validation;
    using Common.Utilities.Extensions;
    using Extensions;
    using Factory;
    using Timer = System.Timers.Timer;

    public class SensorTree : ISensorTree, IDisposable {
        #region Fields
        private static readonly Logging.Logger SensorsLogger = new Logging.Logger();
        /// <summary>
        /// Lock order is JalredorDetection, then SensorAdd, then Sensors, and SensorStatus, then
        /// Sensors. Never take an earlier one while holding a later one.
        /// </summary>
        private readonly SemaphoreSlim SensorsSemaphoreSlim = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Held by the info and event-parameter handlers across a whole lookup-then-add, so two
        /// messages for the same unit cannot both find it missing and add it twice.
        /// </summary>
        private readonly SemaphoreSlim SensorAddSemaphore = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Held for the whole handling of one incoming message, including the possible 40 s wait in
        /// detection handling, so messages are processed one after another.
        /// </summary>
        private readonly SemaphoreSlim JalredorDetectionSemaphore = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Serializes the forwarding of collection change notifications, so subscribers receive
        /// them one at a time.
        /// </summary>
        private readonly SemaphoreSlim CollectionChangedSemaphore = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Keeps status-timer ticks from overlapping when the awaits in one tick run past the 500
        /// ms interval.
        /// </summary>
        private readonly SemaphoreSlim SensorStatusSemaphore = new SemaphoreSlim(1, 1);
        private Timer _sensorStatusTimer;
        private Timer _sensorInformationPeriodicTimer;
        private bool _disposed;
        /// <summary>
        /// Set once the first SensorInfo message with a firmware major version is seen. Until then,
        /// info and event-parameter messages are ignored.
        /// </summary>
        private bool _detectionReceived;
        /// <summary>
        /// Guards the one-time clear of the list and the DataReceived raise on the first message
        /// after detection.
        /// </summary>
        private bool _foundJalredorOld;
        private ISensorSystem _sensorSystem;
        private string _portName;
        private ObservableCollection<ISensor> _sensors = new ObservableCollection<ISensor>();
        private EventHandler<NotifyCollectionChangedEventArgs> CollectionChangedEvent;
        private bool _isPeriodicInfoRequestEnabled = true;
        /// <summary>
        /// Cleared when the status tick sends an info request and set again by the 15 s timer, so
        /// automatic requests go out at most about once per 15 s period.
        /// </summary>
        private bool _isReadyToSendInfoRequest = true;
        /// <summary>
        /// Handlers added through AddCollectionChangedHandler. They are called synchronously before
        /// the public event, under the same serialization.
        /// </summary>
        private EventHandler<NotifyCollectionChangedEventArgs> CollectionChangedUncheckedEvent;
        private EventHandler _dataReceived;
        private bool _enableAutoUndetectMode;

        #endregion

        #region Constructors
        /// <summary>
        /// The timers are created already enabled, so status ticks begin here.
        /// RequestSensorInfoAsync does nothing while SensorSystem is still null.
        /// </summary>
        public SensorTree() {
            _foundJalredorOld = false;
            _detectionReceived = false;
            InitializeTimers();
            Sensors = Sensors;
        }

        /// <summary>
        /// Reads messages from a replay file instead of a port and wires the message handler at
        /// once. This path creates no timers and subscribes no collection forwarding.
        /// </summary>
        public SensorTree(string fileName) {
            _foundJalredorOld = false;
            _detectionReceived = false;
            SensorSystem = MachineSensors.AngleSensors.SensorSystem.ReplayFile(fileName);
            SensorSystem.SensorMessageReceived += HandleSensorMessageReceived;
        }
        #endregion

        #region Properties
        public ISensorSystem SensorSystem {
            get => _sensorSystem;
            private set => _sensorSystem = value;
        }

        public string PortName {
            get => _portName;
            set => _portName = value;
        }

        public event EventHandler<NotifyCollectionChangedEventArgs> CollectionChanged {
            add => CollectionChangedEvent += value;
            remove => CollectionChangedEvent -= value;
        }

        internal void AddCollectionChangedHandler(EventHandler<NotifyCollectionChangedEventArgs> e) {
            CollectionChangedUncheckedEvent += e;
        }

        internal void RemoveCollectionChangedHandler(EventHandler<NotifyCollectionChangedEventArgs> e) {
            CollectionChangedUncheckedEvent -= e;
        }

        /// <summary>
        /// Async void handler for Sensors.CollectionChanged, so ObservableCollection may get
        /// control back before forwarding finishes. Concurrent changes queue on
        /// CollectionChangedSemaphore, and for each one the internal handlers run first, then the
        /// public event.
        /// </summary>
        private async void HandleSensorCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) {
            await CollectionChangedSemaphore.WaitAsync().ConfigureAwait(false);
            try {
                CollectionChangedUncheckedEvent?.Invoke(this, e);
                await CollectionChangedEvent.RaiseEventAsync(this, e).ConfigureAwait(false);
            }
            finally {
                CollectionChangedSemaphore.Release();
            }
        }

        ~SensorTree() => Dispose(false);

        public event EventHandler DataReceived {
            add => _dataReceived += value;
            remove => _dataReceived -= value;
        }

        public ObservableCollection<ISensor> Sensors {
            get => _sensors;
            private set => _sensors = value;
        }

        public bool IsPeriodicInfoRequestEnabled {
            get => _isPeriodicInfoRequestEnabled;
            private set => _isPeriodicInfoRequestEnabled = value;
        }

        public bool IsReadyToSendInfoRequest {
            get => _isReadyToSendInfoRequest;
            private set => _isReadyToSendInfoRequest = value;
        }

        public bool EnableAutoUndetectMode {
            get => _enableAutoUndetectMode;
            private set => _enableAutoUndetectMode = value;
        }

        /// <summary>
        /// Computed from the current list on each read.
        /// </summary>
        public SensorUnit BaseSensorUnit => GetBaseSensorUnit();
        #endregion

        #region Methods

        /// <summary>
        /// Only gates the automatic requests sent by the status tick. RequestSensorInfoAsync can
        /// still be called directly.
        /// </summary>
        public void EnablePeriodicInfoRequests() {
            IsPeriodicInfoRequestEnabled = true;
        }

        public void DisablePeriodicInfoRequests() {
            IsPeriodicInfoRequestEnabled = false;
        }

        /// <summary>
        /// Builds the sensor under SensorsSemaphoreSlim, releases it, then calls the ISensor
        /// overload, which takes the same semaphore again. SemaphoreSlim is not reentrant, so
        /// calling that overload while still holding the slot would wait forever. Null information
        /// returns before any add. A null factory or a null sensor makes the second step add
        /// nothing.
        /// </summary>
        private async Task AddSensorAsync(ISensorInformation newInformation) {
            ISensor sensor = null;
            await SensorsSemaphoreSlim.WaitAsync().ConfigureAwait(false);
            try {
                if (newInformation == null) {
                    return;
                }

                sensor = FactoryProducer.GetFactory(SensorSystem, newInformation.SensorIdentifier)
                    ?.GetSensor(newInformation);
            }
            finally {
                SensorsSemaphoreSlim.Release();
            }

            await AddSensorAsync(sensor).ConfigureAwait(false);
        }

        /// <summary>
        /// The list is recreated only when it is null. A null sensor adds nothing and raises no
        /// change.
        /// </summary>
        private async Task AddSensorAsync(ISensor sensor) {
            await SensorsSemaphoreSlim.WaitAsync().ConfigureAwait(false);
            try {
                if (sensor != null) {
                    Sensors = Sensors ?? new ObservableCollection<ISensor>();
                    Sensors.Add(sensor);
                }
            }
            finally {
                SensorsSemaphoreSlim.Release();
            }
        }

        /// <summary>
        /// The match uses ISensor.Equals, not reference identity. A different instance that equals
        /// a stored one therefore replaces it at the same index, and ObservableCollection reports
        /// this as a Replace change. When the stored instance itself is passed, as the info handler
        /// does, the slot gets the same object back after its position is changed, and a Replace is
        /// still raised.
        /// </summary>
        public async Task ChangeSensorAsync(ISensor sensor, SensorSystemPosition position) {
            await SensorsSemaphoreSlim.WaitAsync().ConfigureAwait(false);
            try {
                if (sensor != null) {
                    Sensors = Sensors ?? new ObservableCollection<ISensor>();
                    var storedSensor = Sensors.FirstOrDefault(s => s.Equals(sensor));
                    var indexOf = Sensors.IndexOf(storedSensor);
                    // Nothing changes when no stored sensor equals this one. The stored entry is
                    // replaced by the passed instance, not updated in place.
                    if (indexOf >= 0 && indexOf < Sensors.Count) {
                        // The position is set before the slot is written, so handlers of the
                        // Replace see the new position.
                        sensor.SetPosition(position);
                        Sensors[indexOf] = sensor;
                    }
                }
            }
            finally {
                SensorsSemaphoreSlim.Release();
            }
        }

        /// <summary>
        /// The flag reaches the sensor system only when it is the concrete SensorSystem type; for
        /// other ISensorSystem implementations only the property changes. Each stored sensor then
        /// gets the same flag, and a null or empty list is skipped.
        /// </summary>
        public void SetAutoUndetectMode(bool enableAutoUndetectMode) {
            EnableAutoUndetectMode = enableAutoUndetectMode;
            (SensorSystem as MachineSensors.AngleSensors.SensorSystem)?.SetAutoUndetectMode(EnableAutoUndetectMode);
            if ((Sensors?.Any()).GetValueOrDefault()) {
                for (var i = 0; i < Sensors.Count; i++) {
                    Sensors[i].SetAutoUndetectMode(EnableAutoUndetectMode);
                }

                Sensors = Sensors;
            }
        }

        /// <summary>
        /// Sends the calibration twice, each time to the broadcast position of one of the two
        /// sensor types. The index is cast to byte, so in the default unchecked context 256 becomes
        /// 0 and 300 becomes 44.
        /// </summary>
        public async Task CalibrateAccelerometerAllSensorsAsync(CalibrationAxis calibrationAxis, int index, float angle) {
            await SensorSystem.CalibrateAsync(WS17Sensor.GetSensorUnit(SensorSystemPosition.Broadcast),
                calibrationAxis, (byte) index, angle).ConfigureAwait(false);
            await SensorSystem.CalibrateAsync(CS21Sensor.GetSensorUnit(SensorSystemPosition.Broadcast),
                calibrationAxis, (byte) index, angle).ConfigureAwait(false);
        }

        /// <summary>
        /// Uses the first stored sensor at the Base position. With no such sensor, or with an empty
        /// or null list, it falls back to the unit that the default identifier value gives for
        /// Base.
        /// </summary>
        private SensorUnit GetBaseSensorUnit() {
            var firstOrDefault = Sensors?.FirstOrDefault(sensor => sensor.Position == SensorSystemPosition.Base);
            if ((Sensors?.Any()).GetValueOrDefault() && firstOrDefault != null) {
                return firstOrDefault.SensorIdentifier.GetSensorUnit(firstOrDefault.Position);
            }

            return default(SensorIdentifier).GetSensorUnit(SensorSystemPosition.Base);
        }

        /// <summary>
        /// Does nothing before a sensor system exists.
        /// </summary>
        public async Task RequestSensorInfoAsync() {
            if (SensorSystem != null) {
                await SensorSystem.SensorInfoRequestAsync().ConfigureAwait(false);
            }
        }

        /// <summary>
        /// Only the first SensorInfo message that carries a firmware major version sets the flag.
        /// Once it is set, later calls skip the whole block.
        /// </summary>
        private async Task PerformDetectionHandlingAsync(SensorMessageReceivedEventArgs e) {
            if (!_detectionReceived && e.Message.Id == SensorMessageType.SensorInfo) {
                var infoMessage = e.Message as SensorInfoMessage;
                if (infoMessage?.FirmwareVersion?.Major == null) {
                    return;
                }

                // Example: if the first such message comes from a ZalriViaWS17 with major version
                // 1, the method waits 40000 ms before setting the flag. Because this runs under
                // JalredorDetectionSemaphore, every other message waits those 40 s too.
                if (infoMessage.FirmwareVersion.Major == 1 &&
                    infoMessage.SensorIdentifier == SensorIdentifier.ZalriViaWS17) {
                    await Task.Delay(40000).ConfigureAwait(false);
                }

                _detectionReceived = true;
            }
        }

        /// <summary>
        /// Async void event handler. Every message first waits for the detection semaphore, so
        /// messages that arrive together are handled one at a time.
        /// </summary>
        private async void HandleSensorMessageReceived(object sender, SensorMessageReceivedEventArgs e) {
            await JalredorDetectionSemaphore.WaitAsync().ConfigureAwait(false);
            try {
                if (e?.Message != null) {
                    await PerformDetectionHandlingAsync(e).ConfigureAwait(false);

                    // A chain identification for a type that is not in the list triggers an info
                    // request. This happens even before detection.
                    if (e.Message.Id == SensorMessageType.SensorChainIdentification &&
                        Sensors.FirstOrDefault(s => s.SensorIdentifier == e.Message.SensorIdentifier) == null) {
                        await RequestSensorInfoAsync().ConfigureAwait(false);
                    }

                    if (_detectionReceived) {
                        // On the first message after detection, including the detecting message
                        // itself, the list is emptied and DataReceived is raised once. That same
                        // message is then processed below, so a detecting SensorInfo also adds its
                        // sensor.
                        if (!_foundJalredorOld) {
                            _foundJalredorOld = true;
                            Sensors.Clear();
                            Sensors = Sensors;
                            OnDataReceived(EventArgs.Empty);
                        }

                        if (e.Message.Id == SensorMessageType.SensorInfo) {
                            await HandleSensorInfoMessage(e.Message as SensorInfoMessage).ConfigureAwait(false);
                        }
                        else if (e.Message.Id == SensorMessageType.EventCommandParameter) {
                            await HandleSingleSensorMessage(e.Message).ConfigureAwait(false);
                        }
                    }
                }
            }
            finally {
                JalredorDetectionSemaphore.Release();
            }
        }

        /// <summary>
        /// An unmatched message goes through the information-based add, which builds the sensor
        /// through the factory. A matched one is repositioned only when the adapter reports a
        /// different position.
        /// </summary>
        private async Task HandleSingleSensorMessage(ISensorMessage message) {
            await SensorAddSemaphore.WaitAsync().ConfigureAwait(false);
            try {
                if (message != null) {
                    // A sensor of a type not known at this position is added. The message carries
                    // no serial number, so a known one is found by type and position.
                    ISensor sensor = Sensors.FirstOrDefault(s => s.SensorIdentifier == message.SensorIdentifier && s.Position == message.Position);
                    var information = CreateInfo(message);
                    if (sensor == null) {
                        await AddSensorAsync(information).ConfigureAwait(false);
                        return;
                    }

                    if (sensor.Position != information.Position) {
                        await ChangeSensorAsync(sensor, information.Position).ConfigureAwait(false);
                    }
                }
            }
            finally {
                Sensors = Sensors;
                SensorAddSemaphore.Release();
            }
        }

        /// <summary>
        /// Null input gives null, which the add paths treat as nothing to add.
        /// </summary>
        private ISensorInformation CreateInfo(ISensorMessage message) {
            if (message == null) {
                return null;
            }

            switch (message.SensorIdentifier) {
                // The WS-17 as base or as backup uses the WS17 adapter; any type not listed uses
                // the CS21 adapter.
                case SensorIdentifier.ZalriViaCS21:
                    return new CS21SensorInformationAdapter(message);
                case SensorIdentifier.Jalredor:
                    return new JalredorSensorInformationAdapter(message);
                case SensorIdentifier.ZalriVia:
                case SensorIdentifier.ZalriViaWS17:
                    return new WS17SensorInformationAdapter(message);
            }

            return new CS21SensorInformationAdapter(message);
        }

        /// <summary>
        /// A stored sensor that matches type and serial number but differs in position or firmware
        /// gets the new firmware written on the stored instance first. ChangeSensorAsync then sets
        /// the position and raises a Replace. Example: a sensor stored at position A with firmware
        /// 2.0, followed by a message reporting position B and 2.1, ends with both values updated
        /// after one Replace. If only the firmware differs, the Replace still fires.
        /// </summary>
        private async Task HandleSensorInfoMessage(SensorInfoMessage receivedMessage) {
            await SensorAddSemaphore.WaitAsync().ConfigureAwait(false);
            try {
                if (receivedMessage != null) {
                    // Sensors are looked up by type and serial number, so each unit on the chain
                    // finds its own entry even when several share a type.
                    var sensor = Sensors.FirstOrDefault(s => s.SensorIdentifier == receivedMessage.SensorIdentifier && s.SerialNumber == receivedMessage.SerialNumber);
                    ISensorInformation information = CreateInfo(receivedMessage);
                    if (sensor != null) {
                        if (sensor.Position != information.Position ||
                            sensor.FirmwareVersion != information.FirmwareVersion) {
                            sensor.SetFirmwareVersion(information.FirmwareVersion);
                            await ChangeSensorAsync(sensor, information.Position).ConfigureAwait(false);
                        }
                    }
                    else {
                        // This runs under SensorAddSemaphore, and the hot swap then takes
                        // SensorsSemaphoreSlim. Keep that order everywhere. Item1 true means a
                        // stored sensor equal to it was replaced. A non-null Item2 is a
                        // newly built sensor that is added as is, so the factory is not called
                        // twice. A null Item2 means the factory gave nothing, and the information
                        // path is tried.
                        var swap = await HotSwapExistingSensorAsync(information);
                        if (!swap.Item1) {
                            if (swap.Item2 == null) {
                                await AddSensorAsync(information).ConfigureAwait(false);
                            }
                            else {
                                await AddSensorAsync(swap.Item2).ConfigureAwait(false);
                            }
                        }
                    }
                }
            }
            finally {
                Sensors = Sensors;
                SensorAddSemaphore.Release();
            }
        }

        /// <summary>
        /// Returns (true, sensor) only when a sensor equal to the built one was already stored and
        /// has been replaced. Returns (false, built sensor) when nothing matched, and (false, null)
        /// on null information or when no sensor could be built.
        /// </summary>
        public async Task<Tuple<bool, ISensor>> HotSwapExistingSensorAsync(ISensorInformation information) {
            ISensor sensor = null;
            var result = new Tuple<bool, ISensor>(false, sensor);
            await SensorsSemaphoreSlim.WaitAsync().ConfigureAwait(false);
            try {
                if (information == null) {
                    return result;
                }

                var factory = FactoryProducer.GetFactory(SensorSystem, information.SensorIdentifier);
                sensor = factory?.GetSensor(information);
                if (sensor == null) {
                    return result;
                }

                result = new Tuple<bool, ISensor>(false, sensor);
                Sensors = Sensors ?? new ObservableCollection<ISensor>();
                // Equality is decided by ISensor.Equals. On a match, the newly built instance
                // takes the stored slot and the old instance leaves the list.
                var existing = Sensors.FirstOrDefault(s => s.Equals(sensor));
                var index = Sensors.IndexOf(existing);
                if (index >= 0 && index < Sensors.Count) {
                    Sensors[index] = sensor;
                }
                else {
                    return result;
                }
            }
            finally {
                SensorsSemaphoreSlim.Release();
            }

            return new Tuple<bool, ISensor>(true, sensor);
        }

        /// <summary>
        /// Runs the disposing path and stops the finalizer from running it again.
        /// </summary>
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Removes the stored entry that equals the argument, which may be a different instance.
        /// Nothing happens if none matches or the list is null.
        /// </summary>
        public async Task RemoveSensorAsync(ISensor sensor) {
            await SensorsSemaphoreSlim.WaitAsync().ConfigureAwait(false);
            try {
                if (sensor != null && Sensors != null) {
                    var found = Sensors.FirstOrDefault(s => s.Equals(sensor));
                    int index = Sensors.IndexOf(found);
                    if (index >= 0 && index < Sensors.Count) {
                        Sensors.Remove(found);
                    }
                }
            }
            finally {
                SensorsSemaphoreSlim.Release();
            }
        }

        /// <summary>
        /// Port naming: a number that passes validation, such as 3, gives "COM3". Otherwise the
        /// previous name stays, or "None" if there was none. Any previous system is disposed before
        /// the new one is created. An IOException from creation returns false before any handler is
        /// wired or timer restarted.
        /// </summary>
        public async Task<bool> StartCommunicationWithSensorsAsync(int? comPortNumber = null) {
            if (new ComPortNumberValidation(comPortNumber).IsValid()) {
                PortName = $@"COM{comPortNumber}";
            }
            else {
                PortName = PortName ?? @"None";
            }

            try {
                SensorSystem?.Dispose();
                SensorSystem = new SensorSystem(this);
            }
            catch (System.IO.IOException) {
                return false;
            }

            // Removing the handler before adding it leaves a single subscription when this method
            // runs more than once on the same list.
            Sensors.CollectionChanged -= HandleSensorCollectionChanged;
            Sensors.CollectionChanged += HandleSensorCollectionChanged;
            SensorSystem.SensorMessageReceived += HandleSensorMessageReceived;
            // Stop then Start begins each interval again from zero. The first status tick then
            // comes 500 ms after connecting, and the gate reopens 15 s after connecting.
            _sensorStatusTimer.Stop();
            _sensorStatusTimer.Start();
            _sensorInformationPeriodicTimer.Stop();
            _sensorInformationPeriodicTimer.Start();
            return true;
        }

        protected virtual void Dispose(bool disposing) {
            // Disposing the sensor system and both timers. A finalizer call (false) just marks the
            // object disposed.
            if (!_disposed) {
                if (disposing) {
                    SensorSystem?.Dispose();
                    _sensorStatusTimer?.Dispose();
                    _sensorInformationPeriodicTimer?.Dispose();
                }
            }

            _disposed = true;
        }

        /// <summary>
        /// Raised by the message handler when the first message after detection clears the list.
        /// </summary>
        protected virtual void OnDataReceived(EventArgs e) {
            _dataReceived?.Invoke(this, e);
        }

        /// <summary>
        /// Only reopens the gate. The request itself is sent by the next status tick.
        /// </summary>
        protected void OnInfoRequestTimerElapsed(object sender, System.Timers.ElapsedEventArgs e) {
            IsReadyToSendInfoRequest = true;
        }

        /// <summary>
        /// Works on a ToList snapshot, so removals through RemoveSensorAsync do not disturb the
        /// loop. An info request goes out only when automatic requests are enabled, the gate is
        /// open and no stored sensor is at position None. Example: ticks every 500 ms send one
        /// request and close the gate, and later ticks skip sending until the 15 s timer reopens
        /// it. Inactive sensors are removed unless they are updating firmware.
        /// </summary>
        protected async void OnSensorStatusTimerElapsed(object source, System.Timers.ElapsedEventArgs e) {
            await SensorStatusSemaphore.WaitAsync().ConfigureAwait(false);
            try {
                var sensorCount = Sensors.Count;
                var sensors = Sensors.ToList();
                if (IsPeriodicInfoRequestEnabled && IsReadyToSendInfoRequest &&
                    !sensors.Any(s => s.Position == SensorSystemPosition.None)) {
                    IsReadyToSendInfoRequest = false;
                    await RequestSensorInfoAsync().ConfigureAwait(false);
                }

                for (var i = 0; i < sensorCount; i++) {
                    if (!sensors[i].IsSensorActive && !sensors[i].UpdatingFirmware) {
                        await RemoveSensorAsync(sensors[i]).ConfigureAwait(false);
                    }
                }
            }
            finally {
                Sensors = Sensors;
                SensorStatusSemaphore.Release();
            }
        }

        /// <summary>
        /// Intervals are in milliseconds: 500 for the status check and 15000 for reopening the info
        /// request gate. Both timers repeat and start at once.
        /// </summary>
        private void InitializeTimers() {
            _sensorStatusTimer = new Timer {
                Interval = 500,
                AutoReset = true,
                Enabled = true
            };
            _sensorStatusTimer.Elapsed += OnSensorStatusTimerElapsed;
            _sensorInformationPeriodicTimer = new Timer {
                Interval = 15000,
                AutoReset = true,
                Enabled = true
            };
            _sensorInformationPeriodicTimer.Elapsed += OnInfoRequestTimerElapsed;
        }
        #endregion
    }
}
