/*
 * Base class for a sensor on a shared SensorSystem, turning the system's message stream into typed
 * per-sensor events. The constructor subscribes to the system's SensorMessageReceived event and
 * copies position, serial number and firmware version from the supplied information. Each incoming
 * message is kept only if its Position matches this sensor's. It is then cast by its Id to the
 * matching message class, wrapped in event args and passed to an On... method, which raises the
 * public event when someone is subscribed. Dispose removes the subscription, and the calibration
 * and info-request methods forward straight to the shared system.
 */
using System;
using ZalriVia.MachineSensors.AngleSensors;
using ZalriVia.SensorModule.Adapter;
using ZalriVia.SensorModule.Calibration;
using ZalriVia.SensorModule.EventArgs;
using ZalriVia.SensorModule.Logging;

namespace ZalriVia.SensorModule
{
    /// <summary>
    /// Derived classes supply the system and sensor information through the protected constructor.
    /// Equality is by serial number and manufacturer.
    /// </summary>
    public abstract class ZalriViaSensor 
        : IBaseSensor
        , IEquatable<IBaseSensor>
        , IDisposable
    {
        /// <summary>
        /// Static, so one logger is shared by every sensor instance; it records exceptions raised
        /// while dispatching messages.
        /// </summary>
        protected static readonly Logger logger = new Logger();
        /// <summary>
        /// Guards Dispose(bool) so the unsubscribe and event clearing run at most once.
        /// </summary>
        private bool _disposed = false;
        /// <summary>
        /// The same SensorSystem instance receives messages for all positions; protected so derived
        /// classes can send through it too.
        /// </summary>
        protected SensorSystem _sensorSystem;

        /// <summary>
        /// Starts as true; only derived classes can change it, through the protected setter below.
        /// </summary>
        private bool _isSensorActive = true;

        public event EventHandler<BusVoltageMessageReceivedEventArgs> BusVoltageMessageReceived;
        public event EventHandler<CalculatedAnglesMessageReceivedEventArgs> CalculatedAnglesMessageReceived;
        public event EventHandler<CalibrationCommandReceivedEventArgs> CalibrationCommandReceived;
        public event EventHandler<CalibrationPointValuesReceivedEventArgs> CalibrationPointValuesReceived;
        public event EventHandler<EnvironmentalMeasurementsReceivedEventArgs> EnvironmentalMeasurementsReceived;
        public event EventHandler<EventCommandParameterMessageReceivedEventArgs> EventCommandParameterMessageReceived;
        /// <summary>
        /// Gets fired when a gyro message was received.
        /// </summary>
        public event EventHandler<GyroMessageReceivedEventArgs> GyroMessageReceived;
        /// <summary>
        /// Gets fired when a laser measurement was received.
        /// </summary>
        public event EventHandler<LaserMeasurementsMessageReceivedEventArgs> LaserMeasurementsMessageReceived;
        public event EventHandler<ShockAccelerometerMeasurementsReceivedEventArgs> ShockAccelerometerMeasurementsReceived;
        /// <summary>
        /// Gets fired when a tilt message was received.
        /// </summary>
        public event EventHandler<TiltMessageReceivedEventArgs> TiltMessageReceived;

        public Version FirmwareVersion { get; set; }

        public bool IsSensorActive
        {
            get { return _isSensorActive; }
            protected set { _isSensorActive = value; }
        }

        public SensorSystemPosition Position { get; set; }

        public string SensorType { get; set; }

        public string SerialNumber { get; set; }

        /// <summary>
        /// Not set by the constructor, so it stays at the enum's default until assigned; Equals
        /// compares it.
        /// </summary>
        public ManufacturerCode Manufacturer{ get; set; }

        public Calibration.Calibration Calibration
        {
            // Builds a new Calibration bound to this sensor on every read, so two reads return two
            // different objects.
            get { return new Calibration.Calibration(this); }
        }

        /// <summary>
        /// Creates a new instance of the <see cref="ZalriViaSensor"/> class.
        /// </summary>
        /// <param name="sensorSystem">The sensor system.</param>
        protected ZalriViaSensor(SensorSystem sensorSystem, ISensorInformation sensorInformation)
        {
            // The sensorSystem argument must not be null, or the subscription on the next line
            // throws.
            _sensorSystem = sensorSystem;
            // The system's event now holds a delegate to this instance, keeping it reachable and
            // called for every message until Dispose removes it.
            _sensorSystem.SensorMessageReceived += SensorMessageReceived;
            // sensorInformation must not be null; if it is, the subscription above is already in
            // place when this read throws.
            this.Position = sensorInformation.Position;
            this.SerialNumber = sensorInformation.SerialNumber;
            this.FirmwareVersion = sensorInformation.FirmwareVersion;
        }

        public void Dispose()
        {
            Dispose(true);
            // Marks cleanup as done so the runtime skips finalization for this object.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Called when a bus voltage message is received.
        /// </summary>
        /// <param name="state">The state.</param>
        public void OnBusVoltageMessage(object state)
        {
            // Reading the event into a local first means a handler removed on another thread
            // between the null check and the call cannot cause a null invocation.
            var handler = BusVoltageMessageReceived;
            if (handler != null)
            {
                // The as cast yields null for a null state or an object of another type, and then
                // the event is not raised and nothing is reported.
                BusVoltageMessageReceivedEventArgs e = state as BusVoltageMessageReceivedEventArgs;
                if (e != null)
                {
                    handler(this, e);
                }
            }
        }

        /// <summary>
        /// Same check-then-cast pattern as OnBusVoltageMessage, for calculated angles.
        /// </summary>
        public void OnCalculatedAnglesMessageReceived(object state)
        {
            var handler = CalculatedAnglesMessageReceived;
            if (handler != null)
            {
                CalculatedAnglesMessageReceivedEventArgs e = state as CalculatedAnglesMessageReceivedEventArgs;
                if (e != null)
                {
                    handler(this, e);
                }
            }
        }

        /// <summary>
        /// Gets called when a calibration command message was received.
        /// </summary>
        /// <param name="state">The state.</param>
        public void OnCalibrationCommandMessage(object state)
        {
            var handler = CalibrationCommandReceived;
            if (handler != null)
            {
                CalibrationCommandReceivedEventArgs e = state as CalibrationCommandReceivedEventArgs;
                if (e != null)
                {
                    handler(this, e);
                }
            }
        }

        /// <summary>
        /// Gets the called when a calibration point values message was received.
        /// </summary>
        /// <param name="state">The state.</param>
        public void OnCalibrationPointValuesMessage(object state)
        {
            var handler = CalibrationPointValuesReceived;
            if (handler != null)
            {
                CalibrationPointValuesReceivedEventArgs e = state as CalibrationPointValuesReceivedEventArgs;
                if (e != null)
                {
                    handler(this, e);
                }
            }
        }

        public void OnEnvironmentalMeasurementsMessage(object state)
        {
            var handler = EnvironmentalMeasurementsReceived;
            if (handler != null)
            {
                EnvironmentalMeasurementsReceivedEventArgs e = state as EnvironmentalMeasurementsReceivedEventArgs;
                if (e != null)
                {
                    handler(this, e);
                }
            }
        }

        public void OnEventCommandParameterMessageReceived(object state)
        {
            var handler = EventCommandParameterMessageReceived;
            if (handler != null)
            {
                EventCommandParameterMessageReceivedEventArgs e = state as EventCommandParameterMessageReceivedEventArgs;
                if (e != null)
                {
                    handler(this, e);
                }
            }
        }

        /// <summary>
        /// Gets called when a gyro message was received.
        /// </summary>
        /// <param name="state">The state.</param>
        public void OnGyroMessageReceived(object state)
        {
            var handler = GyroMessageReceived;
            if (handler != null)
            {
                GyroMessageReceivedEventArgs e = state as GyroMessageReceivedEventArgs;
                if (e != null)
                {
                    handler(this, e);
                }
            }
        }

        /// <summary>
        /// Gets called when a laser measurement message was received.
        /// </summary>
        /// <param name="state">The state.</param>
        public void OnLaserMeasurementsMessage(object state)
        {
            var handler = LaserMeasurementsMessageReceived;
            if (handler != null)
            {
                LaserMeasurementsMessageReceivedEventArgs e = state as LaserMeasurementsMessageReceivedEventArgs;
                if (e != null)
                {
                    handler(this, e);
                }
            }
        }

        /// <summary>
        /// Same pattern again; the state must be ShockAccelerometerMeasurementsReceivedEventArgs,
        /// and anything else is ignored.
        /// </summary>
        public void OnShockAccelerometerMeasurementsMessage(object state)
        {
            var handler = ShockAccelerometerMeasurementsReceived;
            if (handler != null)
            {
                ShockAccelerometerMeasurementsReceivedEventArgs e = state as ShockAccelerometerMeasurementsReceivedEventArgs;
                if (e != null)
                {
                    handler(this, e);
                }
            }
        }

        /// <summary>
        /// Gets called when a tilt message was received.
        /// </summary>
        /// <param name="state">The state.</param>
        public void OnTiltMessageReceived(object state)
        {
            var handler = TiltMessageReceived;
            if (handler != null)
            {
                TiltMessageReceivedEventArgs e = state as TiltMessageReceivedEventArgs;
                if (e != null)
                {
                    handler(this, e);
                }
            }
        }

        /// <summary>
        /// With disposing false only the flag is set; the unsubscribe and handler clearing run only
        /// on the Dispose() path.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    // After this the system no longer calls SensorMessageReceived on this sensor,
                    // so none of the events below can be raised from system messages.
                    _sensorSystem.SensorMessageReceived -= SensorMessageReceived;
                    // Only the tilt, gyro, calculated-angles and calibration-point-values handler
                    // lists are cleared here; the other events keep their subscribers.
                    TiltMessageReceived = null;
                    GyroMessageReceived = null;
                    CalculatedAnglesMessageReceived = null;
                    CalibrationPointValuesReceived = null;
                }

                // Set whether or not disposing was true, so a later call does nothing.
                _disposed = true;
            }
        }

        /// <summary>
        /// Runs for every message the system receives, whatever position it came from; at most one
        /// branch below handles it.
        /// </summary>
        private void SensorMessageReceived(object sender, SensorMessageReceivedEventArgs args)
        {
            // The try also covers the subscribers' own handlers, because each On... method raises
            // its event inside this block.
            try
            {
                ISensorMessage message = args.Message;
                // Both sides are cast to ushort so the message Id and the MessageId value are
                // compared as plain numbers. A tilt message from another position fails every
                // branch and is dropped.
                if (message.Position == Position && (ushort)message.Id == (ushort)MessageId.AngleMessageTilt)
                {
                    // A direct cast: if the Id says tilt but the object is another class, an
                    // InvalidCastException is thrown and handled by the catch below.
                    TiltMeasurementsMessage msg = (TiltMeasurementsMessage)message;
                    this.OnTiltMessageReceived(new TiltMessageReceivedEventArgs(msg));
                }
                else if (message.Position == Position && (ushort)message.Id == (ushort)MessageId.AngleMessageGyro)
                {
                    GyroMeasurementsMessage msg = (GyroMeasurementsMessage)message;
                    this.OnGyroMessageReceived(new GyroMessageReceivedEventArgs(msg));
                }
                else if (message.Position == Position && (ushort)message.Id == (ushort)MessageId.CalibrationPointValues)
                {
                    CalibrationPointValuesMessage msg = (CalibrationPointValuesMessage)message;
                    this.OnCalibrationPointValuesMessage(new CalibrationPointValuesReceivedEventArgs(msg));
                }
                else if (message.Position == Position && (ushort)message.Id == (ushort)MessageId.CalibrationCommand)
                {
                    CalibrationCommandMessage msg = (CalibrationCommandMessage)message;
                    this.OnCalibrationCommandMessage(new CalibrationCommandReceivedEventArgs(msg));
                }
                else if (message.Position == Position && (ushort)message.Id == (ushort)MessageId.AngleMessageEnvironmental)
                {
                    EnvironmentalMeasurementsMessage msg = (EnvironmentalMeasurementsMessage)message;
                    this.OnEnvironmentalMeasurementsMessage(new EnvironmentalMeasurementsReceivedEventArgs(msg));
                }
                else if (message.Position == Position && (ushort)message.Id == (ushort)MessageId.AngleMessageShockAccelerometer)
                {
                    ShockAccelerometerMeasurementsMessage msg = (ShockAccelerometerMeasurementsMessage)message;
                    this.OnShockAccelerometerMeasurementsMessage(new ShockAccelerometerMeasurementsReceivedEventArgs(msg));
                }
                else if (message.Position == Position && (ushort)message.Id == (ushort)MessageId.BusVoltage)
                {
                    BusVoltageMessage msg = (BusVoltageMessage)message;
                    this.OnBusVoltageMessage(new BusVoltageMessageReceivedEventArgs(msg));
                }
                else if (message.Position == Position && (ushort)message.Id == (ushort)MessageId.AngleMessageLaser)
                {
                    LaserMeasurementsMessage msg = (LaserMeasurementsMessage)message;
                    this.OnLaserMeasurementsMessage(new LaserMeasurementsMessageReceivedEventArgs(msg));
                }
                else if (message.Position == Position && (ushort)message.Id == (ushort)MessageId.CalculatedAngles)
                {
                    CalculatedAnglesMessage msg = (CalculatedAnglesMessage)message;
                    this.OnCalculatedAnglesMessageReceived(new CalculatedAnglesMessageReceivedEventArgs(msg));
                }
                else if (message.Position == Position && (ushort)message.Id == (ushort)MessageId.EventParameterMessage)
                {
                    // Messages whose Id matches none of these ten values fall out of the chain
                    // without any event or log entry.
                    EventCommandParameterMessage msg = (EventCommandParameterMessage)message;
                    this.OnEventCommandParameterMessageReceived(new EventCommandParameterMessageReceivedEventArgs(msg));
                }
            }
            catch (Exception e)
            {
                // Logs only the message text and inner exception, and the exception does not
                // propagate back into the system's event raise.
                logger.Error(e.Message, e.InnerException);
            }
        }

        /// <summary>
        /// Position, firmware version and sensor type play no part, so two sensors with the same
        /// serial number and manufacturer at different positions are equal.
        /// </summary>
        public bool Equals(IBaseSensor other)
        {
            if (other == null)
                return false;

            // String equality compares by value, so two sensors whose SerialNumber are both null
            // also compare equal when their manufacturers match.
            return this.SerialNumber == other.SerialNumber && this.Manufacturer == other.Manufacturer;
        }

        internal void RequestSensorInformation()
        {
            // Addresses the request to this sensor's own Position on the shared system.
            _sensorSystem.SensorInfoRequest(Position);
        }

        public void CalibrateGyroscope()
        {
            // Sends to SensorSystemPosition.Broadcast rather than to this sensor's Position.
            _sensorSystem.CalibrateGyro(SensorSystemPosition.Broadcast);
        }

        public void CalibrateAccelerometer(CalibrationAxis calibrationAxis, int index, float angle)
        {
            // Also addressed to Broadcast. The int index is narrowed to a byte, which in the
            // default unchecked context keeps only the low eight bits, so 300 becomes 44.
            _sensorSystem.Calibrate(SensorSystemPosition.Broadcast, calibrationAxis, (byte)index, angle);
        }

    }
}
