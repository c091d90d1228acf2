/*
 * Tracks one Jalredor angle sensor on a shared sensor system. It subscribes to the system's
 * SensorMessageReceived event and keeps only messages whose position matches its own and whose id
 * is one of three Jalredor message types. It casts each kept message and raises it again as a
 * typed event. The sensor also listens to its own tilt and rotation events to restart a stopwatch,
 * and a repeating 5-second timer clears IsSensorActive once no measurement has arrived for more
 * than 15 seconds. The configuration, calibration and firmware methods other than SetPosition and
 * SetAutoUndetectMode are obsolete stubs, and Dispose undoes the subscriptions and stops the
 * timer.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using ZalriVia.Common.Logging;
using ZalriVia.MachineSensors.AngleSensors.Jalredor;
using ZalriVia.MachineSensors.AngleSensors.Extensions;
using ZalriVia.MachineSensors.AngleSensors.Models;
using ZalriVia.MachineSensors.AngleSensors.Adapter;
using System.Diagnostics;
namespace ZalriVia.MachineSensors.AngleSensors
{
    /// <summary>
    /// An instance is bound to one ISensorSystem for its whole life. The constructor subscribes to
    /// it and only Dispose unsubscribes, so an instance that is never disposed keeps its handler
    /// registered on the system and its timer firing.
    /// </summary>
    public class JalredorSensor : ISensor, IEquatable<ISensor>, IDisposable
    {
        /// <summary>
        /// Guards Dispose(bool) so that the cleanup runs once, however many times Dispose is
        /// called.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _disposedValue = false;
        /// <summary>
        /// Static, so it is shared by every instance; in this class only the catch in
        /// SensorSystem_SensorMessageReceived writes to it.
        /// </summary>
        readonly static ILog _log = LogFactory.CreateLogger(typeof(JalredorSensor).FullName);
        /// <summary>
        /// Source of every incoming message; Dispose unsubscribes from this same object, so it must
        /// not be swapped out.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly ISensorSystem _sensorSystem;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        readonly ISensorInformation _sensorInformation;

        /// <summary>
        /// Liveness poll, created already enabled in the constructor; Dispose stops and disposes
        /// it.
        /// </summary>
        System.Timers.Timer timer;
        /// <summary>
        /// Stays null until the first tilt or rotation measurement arrives; OnTimedEvent treats
        /// null as "nothing seen yet" and never marks the sensor inactive in that state.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Stopwatch lastMessageSeen;

        public ISensorSystem SensorSystem => _sensorSystem;
        public ISensorInformation SensorInformation => _sensorInformation;

        /// <summary>
        /// This builds the lookup key for this sensor kind at a given position, with the identifier
        /// fixed to Jalredor, without needing an instance.
        /// </summary>
        public static SensorUnit GetSensorUnit(SensorSystemPosition sensorSystemPosition)
        {
            return new SensorUnit()
            {
                SensorIdentifier = ZalriVia.MachineSensors.AngleSensors.SensorIdentifier.Jalredor,
                SensorSystemPosition = sensorSystemPosition
            };
        }

        #region Events

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        EventHandler<CommunicationSettingsReceivedEventArgs> _communicationSettingsReceived;
        public event EventHandler<CommunicationSettingsReceivedEventArgs> CommunicationSettingsReceived
        {
            // Lock-free subscribe: snapshot the field, build the combined delegate, and let
            // CompareExchange store it only if the field still equals the snapshot. For example,
            // if two threads add at once, one exchange fails and returns the other thread's newer
            // delegate; that thread loops and combines onto it, so neither handler is lost.
            add { var handler = _communicationSettingsReceived; EventHandler<CommunicationSettingsReceivedEventArgs> h; do { h = handler; handler = Interlocked.CompareExchange(ref _communicationSettingsReceived, h + value, h); } while (handler != h); }
            // Same loop with Delegate.Remove, which takes out the last matching entry; removing
            // the only handler leaves the field null, and OnCommunicationSettingsReceived then
            // skips raising.
            remove { var handler = _communicationSettingsReceived; EventHandler<CommunicationSettingsReceivedEventArgs> h; do { h = handler; handler = Interlocked.CompareExchange(ref _communicationSettingsReceived, h - value, h); } while (handler != h); }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        EventHandler<RotationMeasurementReceivedEventArgs> _rotationMeasurementReceived;
        public event EventHandler<RotationMeasurementReceivedEventArgs> RotationMeasurementReceived
        {
            // Same compare-and-swap pattern; the constructor adds the sensor's own liveness
            // handler through this accessor, so the field is non-null from construction until
            // Dispose.
            add { var handler = _rotationMeasurementReceived; EventHandler<RotationMeasurementReceivedEventArgs> h; do { h = handler; handler = Interlocked.CompareExchange(ref _rotationMeasurementReceived, h + value, h); } while (handler != h); }
            remove { var handler = _rotationMeasurementReceived; EventHandler<RotationMeasurementReceivedEventArgs> h; do { h = handler; handler = Interlocked.CompareExchange(ref _rotationMeasurementReceived, h - value, h); } while (handler != h); }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        EventHandler<TiltMeasurementReceivedEventArgs> _tiltMeasurementReceived;
        public event EventHandler<TiltMeasurementReceivedEventArgs> TiltMeasurementReceived
        {
            // Same pattern as rotation; the constructor's self-subscription goes through here as
            // well.
            add { var handler = _tiltMeasurementReceived; EventHandler<TiltMeasurementReceivedEventArgs> h; do { h = handler; handler = Interlocked.CompareExchange(ref _tiltMeasurementReceived, h + value, h); } while (handler != h); }
            remove { var handler = _tiltMeasurementReceived; EventHandler<TiltMeasurementReceivedEventArgs> h; do { h = handler; handler = Interlocked.CompareExchange(ref _tiltMeasurementReceived, h - value, h); } while (handler != h); }
        }
        #endregion Events

        /// <summary>
        /// The obsolete events below use the same lock-free accessors, each backed by its own field
        /// declared just after it.
        /// </summary>
        [Obsolete]
        public event EventHandler<BusVoltageMessageReceivedEventArgs> BusVoltageMessageReceived
        {
            add { var handler = _busVoltageMessageReceived; EventHandler<BusVoltageMessageReceivedEventArgs> h; do { h = handler; handler = Interlocked.CompareExchange(ref _busVoltageMessageReceived, h + value, h); } while (handler != h); }
            remove { var handler = _busVoltageMessageReceived; EventHandler<BusVoltageMessageReceivedEventArgs> h; do { h = handler; handler = Interlocked.CompareExchange(ref _busVoltageMessageReceived, h - value, h); } while (handler != h); }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        EventHandler<BusVoltageMessageReceivedEventArgs> _busVoltageMessageReceived;

        [Obsolete]
        public event EventHandler<CalculatedAnglesMessageReceivedEventArgs> CalculatedAnglesMessageReceived
        {
            add { var handler = _calculatedAnglesMessageReceived; EventHandler<CalculatedAnglesMessageReceivedEventArgs> h; do { h = handler; handler = Interlocked.CompareExchange(ref _calculatedAnglesMessageReceived, h + value, h); } while (handler != h); }
            remove { var handler = _calculatedAnglesMessageReceived; EventHandler<CalculatedAnglesMessageReceivedEventArgs> h; do { h = handler; handler = Interlocked.CompareExchange(ref _calculatedAnglesMessageReceived, h - value, h); } while (handler != h); }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        EventHandler<CalculatedAnglesMessageReceivedEventArgs> _calculatedAnglesMessageReceived;

        [Obsolete]
        public event EventHandler<CalibrationCommandReceivedEventArgs> CalibrationCommandReceived
        {
            add { var handler = _calibrationCommandReceived; EventHandler<CalibrationCommandReceivedEventArgs> h; do { h = handler; handler = Interlocked.CompareExchange(ref _calibrationCommandReceived, h + value, h); } while (handler != h); }
            remove { var handler = _calibrationCommandReceived; EventHandler<CalibrationCommandReceivedEventArgs> h; do { h = handler; handler = Interlocked.CompareExchange(ref _calibrationCommandReceived, h - value, h); } while (handler != h); }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        EventHandler<CalibrationCommandReceivedEventArgs> _calibrationCommandReceived;

        [Obsolete]
        public event EventHandler<CalibrationPointValuesReceivedEventArgs> CalibrationPointValuesReceived
        {
            add { var handler = _calibrationPointValuesReceived; EventHandler<CalibrationPointValuesReceivedEventArgs> h; do { h = handler; handler = Interlocked.CompareExchange(ref _calibrationPointValuesReceived, h + value, h); } while (handler != h); }
            remove { var handler = _calibrationPointValuesReceived; EventHandler<CalibrationPointValuesReceivedEventArgs> h; do { h = handler; handler = Interlocked.CompareExchange(ref _calibrationPointValuesReceived, h - value, h); } while (handler != h); }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        EventHandler<CalibrationPointValuesReceivedEventArgs> _calibrationPointValuesReceived;

        [Obsolete]
        public event EventHandler<EnvironmentalMeasurementsReceivedEventArgs> EnvironmentalMeasurementsReceived
        {
            add { var handler = _environmentalMeasurementsReceived; EventHandler<EnvironmentalMeasurementsReceivedEventArgs> h; do { h = handler; handler = Interlocked.CompareExchange(ref _environmentalMeasurementsReceived, h + value, h); } while (handler != h); }
            remove { var handler = _environmentalMeasurementsReceived; EventHandler<EnvironmentalMeasurementsReceivedEventArgs> h; do { h = handler; handler = Interlocked.CompareExchange(ref _environmentalMeasurementsReceived, h - value, h); } while (handler != h); }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        EventHandler<EnvironmentalMeasurementsReceivedEventArgs> _environmentalMeasurementsReceived;

        [Obsolete]
        public event EventHandler<EventCommandParameterMessageReceivedEventArgs> EventCommandParameterMessageReceived
        {
            add { var handler = _eventCommandParameterMessageReceived; EventHandler<EventCommandParameterMessageReceivedEventArgs> h; do { h = handler; handler = Interlocked.CompareExchange(ref _eventCommandParameterMessageReceived, h + value, h); } while (handler != h); }
            remove { var handler = _eventCommandParameterMessageReceived; EventHandler<EventCommandParameterMessageReceivedEventArgs> h; do { h = handler; handler = Interlocked.CompareExchange(ref _eventCommandParameterMessageReceived, h - value, h); } while (handler != h); }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        EventHandler<EventCommandParameterMessageReceivedEventArgs> _eventCommandParameterMessageReceived;

        [Obsolete]
        public event EventHandler<GyroMessageReceivedEventArgs> GyroMessageReceived
        {
            add { var handler = _gyroMessageReceived; EventHandler<GyroMessageReceivedEventArgs> h; do { h = handler; handler = Interlocked.CompareExchange(ref _gyroMessageReceived, h + value, h); } while (handler != h); }
            remove { var handler = _gyroMessageReceived; EventHandler<GyroMessageReceivedEventArgs> h; do { h = handler; handler = Interlocked.CompareExchange(ref _gyroMessageReceived, h - value, h); } while (handler != h); }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        EventHandler<GyroMessageReceivedEventArgs> _gyroMessageReceived;

        [Obsolete]
        public event EventHandler<LaserMeasurementsMessageReceivedEventArgs> LaserMeasurementsMessageReceived
        {
            add { var handler = _laserMeasurementsMessageReceived; EventHandler<LaserMeasurementsMessageReceivedEventArgs> h; do { h = handler; handler = Interlocked.CompareExchange(ref _laserMeasurementsMessageReceived, h + value, h); } while (handler != h); }
            remove { var handler = _laserMeasurementsMessageReceived; EventHandler<LaserMeasurementsMessageReceivedEventArgs> h; do { h = handler; handler = Interlocked.CompareExchange(ref _laserMeasurementsMessageReceived, h - value, h); } while (handler != h); }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        EventHandler<LaserMeasurementsMessageReceivedEventArgs> _laserMeasurementsMessageReceived;

        [Obsolete]
        public event EventHandler<ShockAccelerometerMeasurementsReceivedEventArgs> ShockAccelerometerMeasurementsReceived
        {
            add { var handler = _shockAccelerometerMeasurementsReceived; EventHandler<ShockAccelerometerMeasurementsReceivedEventArgs> h; do { h = handler; handler = Interlocked.CompareExchange(ref _shockAccelerometerMeasurementsReceived, h + value, h); } while (handler != h); }
            remove { var handler = _shockAccelerometerMeasurementsReceived; EventHandler<ShockAccelerometerMeasurementsReceivedEventArgs> h; do { h = handler; handler = Interlocked.CompareExchange(ref _shockAccelerometerMeasurementsReceived, h - value, h); } while (handler != h); }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        EventHandler<ShockAccelerometerMeasurementsReceivedEventArgs> _shockAccelerometerMeasurementsReceived;

        [Obsolete]
        public event EventHandler<TiltMessageReceivedEventArgs> TiltMessageReceived
        {
            add { var handler = _tiltMessageReceived; EventHandler<TiltMessageReceivedEventArgs> h; do { h = handler; handler = Interlocked.CompareExchange(ref _tiltMessageReceived, h + value, h); } while (handler != h); }
            remove { var handler = _tiltMessageReceived; EventHandler<TiltMessageReceivedEventArgs> h; do { h = handler; handler = Interlocked.CompareExchange(ref _tiltMessageReceived, h - value, h); } while (handler != h); }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        EventHandler<TiltMessageReceivedEventArgs> _tiltMessageReceived;

        [Obsolete]
        public event EventHandler<SystemTestMessageReceivedEventArgs> SystemTestMessageReceived
        {
            add { var handler = _systemTestMessageReceived; EventHandler<SystemTestMessageReceivedEventArgs> h; do { h = handler; handler = Interlocked.CompareExchange(ref _systemTestMessageReceived, h + value, h); } while (handler != h); }
            remove { var handler = _systemTestMessageReceived; EventHandler<SystemTestMessageReceivedEventArgs> h; do { h = handler; handler = Interlocked.CompareExchange(ref _systemTestMessageReceived, h - value, h); } while (handler != h); }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        EventHandler<SystemTestMessageReceivedEventArgs> _systemTestMessageReceived;

        [Obsolete]
        public event EventHandler<SystemTestAckMessageReceivedEventArgs> SystemTestAckMessageReceived
        {
            add { var handler = _systemTestAckMessageReceived; EventHandler<SystemTestAckMessageReceivedEventArgs> h; do { h = handler; handler = Interlocked.CompareExchange(ref _systemTestAckMessageReceived, h + value, h); } while (handler != h); }
            remove { var handler = _systemTestAckMessageReceived; EventHandler<SystemTestAckMessageReceivedEventArgs> h; do { h = handler; handler = Interlocked.CompareExchange(ref _systemTestAckMessageReceived, h - value, h); } while (handler != h); }
        }
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        EventHandler<SystemTestAckMessageReceivedEventArgs> _systemTestAckMessageReceived;

        /// <summary>
        /// Not marked obsolete, but it uses the same accessor pattern; its backing field follows.
        /// </summary>
        public event EventHandler<FirmwareUpdateProgressEventArgs> NewFirmwareProgressReported
        {
            add { var handler = _newFirmwareProgressReported; EventHandler<FirmwareUpdateProgressEventArgs> h; do { h = handler; handler = Interlocked.CompareExchange(ref _newFirmwareProgressReported, h + value, h); } while (handler != h); }
            remove { var handler = _newFirmwareProgressReported; EventHandler<FirmwareUpdateProgressEventArgs> h; do { h = handler; handler = Interlocked.CompareExchange(ref _newFirmwareProgressReported, h - value, h); } while (handler != h); }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        EventHandler<FirmwareUpdateProgressEventArgs> _newFirmwareProgressReported;

        /// <summary>
        /// Identity values are copied out of sensorInformation once. Later changes to that object
        /// do not reach these properties, although the reference itself is kept and returned by
        /// SensorInformation.
        /// </summary>
        public JalredorSensor(ISensorSystem sensorSystem, ISensorInformation sensorInformation)
        {
            _sensorSystem = sensorSystem;
            _sensorInformation = sensorInformation;

            // From here on this instance sees every message the system raises and filters them
            // itself by position and id.
            SensorSystem.SensorMessageReceived += SensorSystem_SensorMessageReceived;

            FirmwareVersion = sensorInformation.FirmwareVersion;
            Position = sensorInformation.Position;
            SerialNumber = sensorInformation.SerialNumber;
            SensorIdentifier = sensorInformation.SensorIdentifier;
            // Always starts as angles; the obsolete SetDataFormatAsync does not change it, only a
            // direct property set does.
            DataFormat = ZalriVia.MachineSensors.AngleSensors.DataFormat.angles;

            // Self-subscription keeps both delegate fields non-null, so every matching message is
            // wrapped and raised even with no outside subscriber, and each one restarts the
            // liveness stopwatch.
            RotationMeasurementReceived += JalredorSensor_RotationMeasurementReceived;
            TiltMeasurementReceived += JalredorSensor_TiltMeasurementReceived;

            // The timer polls every 5 seconds while OnTimedEvent uses a 15-second threshold, so a
            // silent sensor is marked inactive between about 15 and 20 seconds after its last
            // measurement, depending on where the ticks fall.
            timer = new System.Timers.Timer()
            {
                Interval = 5000,
                AutoReset = true,
                Enabled = true
            };

            // Attached right after creation; the first Elapsed comes one full interval after
            // enabling, so no tick fires before this handler is attached.
            timer.Elapsed += OnTimedEvent;
        }
        /// <summary>
        /// Shares its liveness logic with the rotation handler. Either measurement type counts as a
        /// sign of life; communication-settings messages do not.
        /// </summary>
        private void JalredorSensor_TiltMeasurementReceived(object sender, EventArgs e)
        {
            // The first measurement creates the stopwatch; only after this can the timer turn
            // IsSensorActive to false.
            if (lastMessageSeen == null)
            {
                lastMessageSeen = new Stopwatch();
                lastMessageSeen.Start();
            }
            // Restart zeroes the elapsed time on every measurement, so the 15-second window always
            // counts from the latest tilt or rotation message.
            lastMessageSeen.Restart();
            // Sets the flag back to true when measurements resume after the timer has cleared it.
            IsSensorActive = true;
        }

        /// <summary>
        /// Same handling as the tilt handler, kept separate because each is attached to a
        /// differently typed event.
        /// </summary>
        private void JalredorSensor_RotationMeasurementReceived(object sender, EventArgs e)
        {
            if (lastMessageSeen == null)
            {
                lastMessageSeen = new Stopwatch();
                lastMessageSeen.Start();
            }
            lastMessageSeen.Restart();
            IsSensorActive = true;
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so this runs apart from the
        /// thread that delivers measurements. It can only ever set the flag to false.
        /// </summary>
        private void OnTimedEvent(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Example: the last measurement lands just after a tick. The next ticks see about
            // 5000, 10000 and 15000 ms, none of which is above 15000, and the tick after that sees
            // about 20000 and clears the flag.
            if (lastMessageSeen != null && lastMessageSeen.ElapsedMilliseconds > 15000)
            {
                IsSensorActive = false;
            }
        }

        /// <summary>
        /// Routes raw system messages to the three typed events. Messages for other positions or
        /// with other ids fall through every branch and are dropped silently.
        /// </summary>
        private void SensorSystem_SensorMessageReceived(object sender, SensorMessageReceivedEventArgs e)
        {
            try
            {
                var sensorMessage = e.Message;

                // Position is read for each message, so a successful SetPosition changes at once
                // which messages this instance accepts.
                if (sensorMessage.Position == Position && sensorMessage.Id == SensorMessageType.JalredorTiltMeasurement)
                {
                    // The cast relies on Id alone; a message of another class carrying this Id
                    // throws InvalidCastException, which the catch below logs.
                    var message = (TiltMeasurement)sensorMessage;

                    // Subscribers run synchronously inside this try, so an exception thrown by any
                    // of them is also caught and logged here.
                    OnTiltMeasurementReceived(new TiltMeasurementReceivedEventArgs(message));

                }
                else if (sensorMessage.Position == Position && sensorMessage.Id == SensorMessageType.JalredorRotationMeasurement)
                {
                    var message = (RotationMeasurement)sensorMessage;

                    OnRotationMeasurementReceived(new RotationMeasurementReceivedEventArgs(message));

                }
                else if (sensorMessage.Position == Position && sensorMessage.Id == SensorMessageType.JalredorCommunicationSettings)
                {
                    // Raised like the measurements, but no liveness handler is attached to this
                    // event.
                    var message = (CommunicationSettings)sensorMessage;

                    OnCommunicationSettingsReceived(new CommunicationSettingsReceivedEventArgs(message));
                }
            }
            catch (Exception ex)
            {
                // Only the message text and the inner exception are passed to the logger; the
                // exception does not propagate to the code raising SensorMessageReceived.
                _log.Error(ex.Message, ex.InnerException);
            }
        }

        public System.Version FirmwareVersion { get; set; }
        /// <summary>
        /// Starts true, so a sensor that has never sent a measurement is reported active until one
        /// arrives and then 15 seconds of silence pass.
        /// </summary>
        public bool IsSensorActive { get; set; } = true;
        /// <summary>
        /// Also the filter key for incoming messages and half of the Equals identity.
        /// </summary>
        public SensorSystemPosition Position { get; set; }
        public string SerialNumber { get; set; }
        public SensorIdentifier SensorIdentifier { get; set; }
        public DataFormat? DataFormat { get; set; }
        /// <summary>
        /// No member of this class assigns Orientation or MadgwickBeta; they stay null unless a
        /// caller sets them directly.
        /// </summary>
        public SensorOrientation? Orientation { get; set; }
        public int? MadgwickBeta { get; set; }
        /// <summary>
        /// This value is always Jalredor, whatever SensorIdentifier was copied from
        /// sensorInformation.
        /// </summary>
        public SensorType? SensorType => ZalriVia.MachineSensors.AngleSensors.SensorType.Jalredor;

        /// <summary>
        /// Always null, so readers of Calibration must handle null.
        /// </summary>
        [Obsolete]
        public Calibration Calibration => null;
        [Obsolete]
        public bool UpdatingFirmware { get; set; } = false;
        
        /// <summary>
        /// Only stored here and exposed through EnableAutoUndetectMode; it changes only through
        /// SetAutoUndetectMode.
        /// </summary>
        bool autoUndetectMode = false;
        public bool EnableAutoUndetectMode => autoUndetectMode;
        void SetAutoUndetectMode_(bool enable)
        {
            autoUndetectMode = enable;
        }

        /// <summary>
        /// Public and loosely typed, unlike the other two raisers. An argument of the wrong type is
        /// dropped without error by the as-cast below.
        /// </summary>
        public void OnTiltMeasurementReceived(object state)
        {
            //atomically backup the delegate in case it gets removed from a different thread before invoking
            EventHandler<TiltMeasurementReceivedEventArgs> backup = _tiltMeasurementReceived;
            // Checking and invoking the local copy means an unsubscribe on another thread between
            // the check and the call cannot lead to invoking null.
            if (backup != null)
            {
                var state2 = state as TiltMeasurementReceivedEventArgs;

                if (state2 != null)
                    backup(this, state2);
            }
        }

        /// <summary>
        /// Same snapshot-then-invoke pattern as OnTiltMeasurementReceived, called only from
        /// SensorSystem_SensorMessageReceived.
        /// </summary>
        void OnRotationMeasurementReceived(object state)
        {
            //atomically backup the delegate in case it gets removed from a different thread before invoking
            EventHandler<RotationMeasurementReceivedEventArgs> backup = _rotationMeasurementReceived;
            if (backup != null)
            {
                var state2 = state as RotationMeasurementReceivedEventArgs;

                if (state2 != null)
                    backup(this, state2);
            }
        }

        /// <summary>
        /// Same pattern; the only caller is the communication-settings branch of the message
        /// handler.
        /// </summary>
        void OnCommunicationSettingsReceived(object state)
        {
            //atomically backup the delegate in case it gets removed from a different thread before invoking
            EventHandler<CommunicationSettingsReceivedEventArgs> backup = _communicationSettingsReceived;
            if (backup != null)
            {
                var state2 = state as CommunicationSettingsReceivedEventArgs;

                if (state2 != null)
                    backup(this, state2);
            }
        }

        /// <summary>
        /// Standard dispose pattern. Managed cleanup runs only when disposing is true, and in every
        /// case the flag is set so later calls do nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposedValue)
            {
                if (disposing)
                {
                    // Clearing the fields drops all subscribers, including the sensor's own
                    // liveness handlers, so the typed events go silent even if a message were
                    // still delivered.
                    _tiltMeasurementReceived = null;
                    _rotationMeasurementReceived = null;
                    _communicationSettingsReceived = null;
                    // Detaches from the shared system, so it stops routing messages into this
                    // instance.
                    SensorSystem.SensorMessageReceived -= SensorSystem_SensorMessageReceived;
                    // Stopping the timer before disposing it ends the polling; IsSensorActive
                    // keeps whatever value it last had.
                    timer.Stop();
                    timer.Dispose();
                }

                _disposedValue = true;
            }
        }
        /// <summary>
        /// Public entry point; it always takes the managed-cleanup path.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Equality ignores serial number, firmware version and the system instance.
        /// </summary>
        public bool Equals(ISensor other)
        {
            if (other == null)
                return false;

            // Example: two instances at the same position that both report the Jalredor identifier
            // compare equal, even if they were built from different sensorInformation objects.
            return (Position == other.Position && SensorIdentifier == other.SensorIdentifier);
        }

        /// <summary>
        /// Obsolete and inert: it returns a completed false result and leaves DataFormat unchanged;
        /// the same holds for the orientation, beta and firmware setters below.
        /// </summary>
        [Obsolete]
        public Task<bool> SetDataFormatAsync(DataFormat format)
        {
            return Task.FromResult(false);
        }

        [Obsolete]
        public Task<bool> SetOrientationAsync(SensorOrientation orientation)
        {
            return Task.FromResult(false);
        }

        [Obsolete]
        public Task<bool> SetMadgwickBetaAsync(int beta)
        {
            return Task.FromResult(false);
        }

        [Obsolete]
        public Task<bool> UpdateFirmwareAsync(string filePath)
        {
            return Task.FromResult(false);
        }

        /// <summary>
        /// Returns true and moves the sensor only when the position passes validation; the move
        /// also changes the message filter and the Equals identity.
        /// </summary>
        public bool SetPosition(SensorSystemPosition position)
        {
            // On a failed validation Position is left as it was, and the caller sees false.
            if (SensorSystemPositionExtensions.Validate(position))
            {
                Position = position;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Completes at once without sending anything to the sensor; the accelerometer variant
        /// below ignores its arguments in the same way.
        /// </summary>
        [Obsolete]
        public Task CalibrateGyroscopeAsync()
        {
            return Task.CompletedTask;
        }

        [Obsolete]
        public Task CalibrateAccelerometerAsync(CalibrationAxis calibrationAxis, int index, float angle)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Standard Jalredor messages do not transmit non-angle information: sending this message is a no-op.
        /// </summary>
        [Obsolete]
        public Task RequestSensorInfoAsync()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Standard Jalredor messages do not transmit non-angle information: sending this message is a no-op.
        /// </summary>
        [Obsolete]
        public Task RequestSensorDebugInfoAsync()
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// Public wrapper over the private setter; it only stores the flag.
        /// </summary>
        public void SetAutoUndetectMode(bool enable)
        {
            SetAutoUndetectMode_(enable);
        }
        /// <summary>
        /// Always returns false and leaves FirmwareVersion unchanged.
        /// </summary>
        [Obsolete]
        public bool SetFirmwareVersion(Version version)
        {
            return false;
        }
    }
}
