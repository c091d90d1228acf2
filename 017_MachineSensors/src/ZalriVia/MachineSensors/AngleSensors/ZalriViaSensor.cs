#region Using Directives

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using ZalriVia.MachineSensors.AngleSensors.Adapter;
using ZalriVia.MachineSensors.AngleSensors.Jalredor;
using ZalriVia.Common.Logging;
using ZalriVia.Common.Utilities.Extensions;
using ZalriVia.MachineSensors.AngleSensors.Extensions;
using ZalriVia.MachineSensors.AngleSensors.Models;
using System.Threading;

#endregion

namespace ZalriVia.MachineSensors.AngleSensors
{
    /// <summary>
    ///     Represents a Sensor, works with presence of a Firmware.
    /// </summary>
    /// <seealso cref="ZalriVia.MachineSensors.AngleSensors.ISensor" />
    public abstract class ZalriViaSensor : ISensor, IEquatable<ISensor>, IDisposable
    {
        #region Protected Fields

        /// <summary>
        ///     Cleared when tilt measurements are received; set when calculated angles are received.
        /// </summary>
        internal bool IsRecalibrating;

        /// <summary>
        ///     Set when tilt measurements are received; cleared when calculated angles are received.
        /// </summary>
        internal bool IsAngleStreaming;

        #region Orientaion

        /// <summary>
        ///     The orientation
        /// </summary>
        private SensorOrientation? _orientation;

        #endregion

        #region DataFormat

        /// <summary>
        ///     The data format
        /// </summary>
        private DataFormat? _dataFormat;

        #endregion

        #region MadgwickBeta 

        /// <summary>
        ///     The madgwickBeta
        /// </summary>
        private int? _madgwickBeta;

        #endregion

        #region Constants

        /// <summary>
        ///     The timeout period for sensor commands
        /// </summary>
        public const int CommandTimeoutMilliseconds = 10000;

        /// <summary>
        ///     The interval between retries of sensor commands
        /// </summary>
        public const int CommandRetryIntervalMilliseconds = 1000;

        #endregion Constants

        #region Boolean Fields

        /// <summary>
        ///     Indicates whether the <see cref="ZalriViaSensor" /> has been disposed.
        /// </summary>
        private bool _disposed ;

        #endregion Boolean Fields

        /// <summary>
        ///     Gets the sensor system.
        /// </summary>
        private readonly ISensorSystem _sensorSystem;

        /// <summary>
        ///     Gets the information of this actual <see cref="ZalriViaSensor" /> instance.
        /// </summary>
        private readonly ISensorInformation _sensorInformation;

        /// <summary>
        ///     Gets the firmware version.
        /// </summary>
        private Version _firmwareVersion;

        /// <summary>
        ///     Gets a semaphore object for ensuring that messages are processed serially
        /// </summary>
        /// <remarks>
        ///     This is necessary because of the state dependency between some messages, e.g. EventCommandParameter for
        ///     orientation event types
        /// </remarks>
        private readonly SemaphoreSlim _messageProcessingSemaphore = new SemaphoreSlim(1, 1);

        /// <summary>
        ///     Indicates whether auto un detection can happen for a sensor based on some conditions
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _enableAutoUndetectMode = true;

        /// <summary>
        /// Set when a bus voltage message has been received.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _busVoltageFlag;

        /// <summary>
        /// Indicates whether the orientation has changed to a new value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _orientationChanged;

        /// <summary>
        /// Flag that indicates that firmware is in update process.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _updatingFirmware;

        #region Sensor Properties

        /// <summary>
        ///     Gets the position assigned the the sensor.
        /// </summary>
        private SensorSystemPosition _position;

        /// <summary>
        ///     Gets the type of this actual <see cref="ZalriViaSensor" /> instance.
        /// </summary>
        private SensorType? _sensorType;

        /// <summary>
        ///     Gets the name of the sensor type.
        /// </summary>
        private string _sensorTypeName;

        /// <summary>
        ///     Gets the serial number of the sensor.
        /// </summary>
        private string _serialNumber;

        #endregion Sensor Properties

        #endregion Protected Fields

        #region Explicit Interface Events

        /// <summary>
        ///     Event raised when a <see cref="BusVoltageMessage"/> has been received for the attached sensor.
        /// </summary>
        public event EventHandler<BusVoltageMessageReceivedEventArgs> BusVoltageMessageReceived;

        /// <summary>
        ///     Event raised when a <see cref="CalculatedAnglesMessage"/> has been received for the attached sensor.
        /// </summary>
        public event EventHandler<CalculatedAnglesMessageReceivedEventArgs> CalculatedAnglesMessageReceived;

        /// <summary>
        ///     Event raised when a <see cref="CalibrationCommandMessage"/> has been received for the attached sensor.
        /// </summary>
        public event EventHandler<CalibrationCommandReceivedEventArgs> CalibrationCommandReceived;

        /// <summary>
        ///     Event raised when a <see cref="CalibrationPointValuesMessage"/> has been received for the attached sensor.
        /// </summary>
        public event EventHandler<CalibrationPointValuesReceivedEventArgs> CalibrationPointValuesReceived;

        /// <summary>
        ///     Event raised when a <see cref="EnvironmentalMeasurementsMessage"/> has been received for the attached sensor.
        /// </summary>
        public event EventHandler<EnvironmentalMeasurementsReceivedEventArgs> EnvironmentalMeasurementsReceived;

        /// <summary>
        ///     Event raised when a <see cref="EventCommandParameterMessage"/> has been received for the attached sensor.
        /// </summary>
        public event EventHandler<EventCommandParameterMessageReceivedEventArgs> EventCommandParameterMessageReceived;

        /// <summary>
        ///     Event raised when a <see cref="GyroMeasurementsMessage"/> has been received for the attached sensor.
        /// </summary>
        public event EventHandler<GyroMessageReceivedEventArgs> GyroMessageReceived;

        /// <summary>
        ///     Event raised when a <see cref="LaserMeasurementsMessage"/> has been received for the attached sensor.
        /// </summary>
        public event EventHandler<LaserMeasurementsMessageReceivedEventArgs> LaserMeasurementsMessageReceived;

        /// <summary>
        ///     Event raised when a <see cref="ShockAccelerometerMeasurementsMessage"/> has been received for the attached
        ///     sensor.
        /// </summary>
        public event EventHandler<ShockAccelerometerMeasurementsReceivedEventArgs> ShockAccelerometerMeasurementsReceived;

        /// <summary>
        ///     Event raised when a <see cref="TiltMeasurementsMessage"/> has been received for the attached sensor.
        /// </summary>
        public event EventHandler<TiltMessageReceivedEventArgs> TiltMessageReceived;

        /// <summary>
        /// Event raised when the <see cref="CommunicationsSettings"/> were received.
        /// </summary>
        public event EventHandler<CommunicationSettingsReceivedEventArgs> CommunicationSettingsReceived;

        /// <summary>
        /// Event raised when the <see cref="RotationMeasurement"/> were received.
        /// </summary>
        public event EventHandler<RotationMeasurementReceivedEventArgs> RotationMeasurementReceived;

        /// <summary>
        /// Event raised when the <see cref="TiltMeasurement"/> were received.
        /// </summary>
        public event EventHandler<TiltMeasurementReceivedEventArgs> TiltMeasurementReceived;

        /// <summary>
        /// Event raised when the <see cref="SystemTestMessage"/> were received.
        /// </summary>
        public event EventHandler<SystemTestMessageReceivedEventArgs> SystemTestMessageReceived;

        /// <summary>
        /// Event raised when the <see cref="SystemTestAckMessage"/> were received.
        /// </summary>
        public event EventHandler<SystemTestAckMessageReceivedEventArgs> SystemTestAckMessageReceived;

        /// <summary>
        /// Gets or sets the firmware version.
        /// </summary>
        public Version FirmwareVersion
        {
            get => _firmwareVersion;
            set => _firmwareVersion = value;
        }

        #endregion Explicit Interface Events

        #region Logger

        /// <summary>
        ///     Gets the logger for <see cref="ZalriViaSensor" /> instances.
        /// </summary>
        private static readonly ILog Logger = LogFactory.CreateLogger(typeof(ZalriViaSensor).FullName);

        #endregion Logger

        #region DataFormat

        /// <summary>
        ///     Gets or sets the data format.
        /// </summary>
        /// <value>
        ///     The data format.
        /// </value>
        public DataFormat? DataFormat
        {
            get => _dataFormat;
            set => _dataFormat = value;
        }

        #endregion

        #region Orientation

        /// <summary>
        ///     Gets or sets the orientation.
        /// </summary>
        /// <value>
        ///     The orientation.
        /// </value>
        public SensorOrientation? Orientation
        {
            get => _orientation;
            set => _orientation = value;
        }

        #endregion

        #region Madgwick Beta

        /// <summary>
        ///     Gets or sets the madgwick beta.
        /// </summary>
        /// <value>
        ///     The madgwick beta.
        /// </value>
        public int? MadgwickBeta
        {
            get => _madgwickBeta;
            set => _madgwickBeta = value;
        }

        #endregion

        /// <summary>
        ///     Gets the sensor system.
        /// </summary>
        public ISensorSystem SensorSystem => _sensorSystem;

        /// <summary>
        ///     Gets the information of this actual <see cref="ZalriViaSensor" /> instance.
        /// </summary>
        public ISensorInformation SensorInformation => _sensorInformation;

        /// <summary>
        ///     Sets the Position, SerialNumber and FirmwareVersion fields from the given parameters.
        /// </summary>
        /// <param name="sensorSystem">The sensor system.</param>
        /// <param name="sensorInformation">The sensor information.</param>
        public ZalriViaSensor(ISensorSystem sensorSystem, ISensorInformation sensorInformation)
        {
            _sensorSystem = sensorSystem;
            _sensorInformation = sensorInformation;

            // The subscription is made on the shared sensor system, so this handler receives
            // messages for every position. The position filter inside MessageReceived decides
            // which ones apply to this sensor.
            SensorSystem.SensorMessageReceived += MessageReceived;

            // Position, serial number and firmware version are taken from the information given at
            // construction. Later changes go through the setters and do not write back to
            // SensorInformation.
            Position = sensorInformation.Position;
            SerialNumber = sensorInformation.SerialNumber;
            FirmwareVersion = sensorInformation.FirmwareVersion;
        }

        #region Protected Properties

        /// <summary>
        ///     Gets the position assigned to the sensor.
        /// </summary>
        /// <value>
        ///     The position.
        /// </value>
        public SensorSystemPosition Position
        {
            get => _position;
            set => _position = value;
        }

        /// <summary>
        ///     Gets current sensor type.
        /// </summary>
        /// <value>
        ///     Current sensor type.
        /// </value>
        public virtual SensorType? SensorType
        {
            get => _sensorType;
            set => _sensorType = value;
        }

        /// <summary>
        ///     Gets the name of the sensor type.
        /// </summary>
        /// <value>
        ///     The name of the sensor type.
        /// </value>
        public string SensorTypeName
        {
            get => _sensorTypeName;
            set => _sensorTypeName = value;
        }

        /// <summary>
        ///     Gets the serial number of the sensor.
        /// </summary>
        /// <value>
        ///     The serial number.
        /// </value>
        public string SerialNumber
        {
            get => _serialNumber;
            set => _serialNumber = value;
        }

        /// <summary>
        ///     Gets the sensor identifier.
        /// </summary>
        /// <value>
        ///     The sensor identifier.
        /// </value>
        public virtual SensorIdentifier SensorIdentifier => this.GetSensorIdentifier().GetValueOrDefault();

        /// <summary>
        /// Gets the calibration.
        /// </summary>
        /// <value>
        /// The calibration.
        /// </value>
        public Calibration Calibration => new Calibration(this);

        /// <summary>
        /// <para>
        /// Gets a value indicating whether firmware is in update process.
        /// </para>
        /// <para>
        /// true if this <see cref="ZalriViaSensor"/> is updating firmware; otherwise, false.
        /// </para>
        /// </summary>
        public bool UpdatingFirmware
        {
            get => _updatingFirmware;
            set => _updatingFirmware = value;
        }

        /// <summary>
        /// <para>
        ///     Gets a value indicating whether auto un detection can happen for a sensor based on some conditions.
        /// </para>
        /// <para>
        /// true if automatic [un detection enabled]; otherwise, false.
        /// </para>
        /// </summary>
        public bool EnableAutoUndetectMode => _enableAutoUndetectMode;

        /// <summary>
        /// Sets the auto under detection mode.
        /// </summary>
        /// <param name="enable">if set to <c>true</c> [enable].</param>
        public void SetAutoUndetectMode(bool enable)
        {
            // The mode starts out enabled. This only stores the value; its effect depends on
            // whoever reads EnableAutoUndetectMode.
            _enableAutoUndetectMode = enable;
        }

        /// <summary>
        /// Event raised while firmware progress has been reported.
        /// </summary>
        public virtual event EventHandler<FirmwareUpdateProgressEventArgs> NewFirmwareProgressReported;

        /// <summary>
        /// Gets or sets a value indicating whether sensor is active or not 
        /// </summary>
        /// <returns>
        /// True if sensor is active else false.
        /// </returns>
        public bool IsSensorActive { get; set; } = true;

        /// <summary>
        /// Gets a value indicating whether the orientation has changed to a new value.
        /// </summary>
        public bool OrientationChanged => _orientationChanged;

        /// <summary>
        /// Gets a value indicating whether a bus voltage message has been received.
        /// </summary>
        internal bool IsBusVoltageFlagSet()
        {
            return _busVoltageFlag;
        }

        /// <summary>
        /// Sets the bus voltage flag.
        /// </summary>
        /// <param name="value">The new value.</param>
        internal void SetBusVoltageFlag(bool value)
        {
            _busVoltageFlag = value;
        }

        /// <summary>
        /// Sets whether the orientation has changed to a new value.
        /// </summary>
        /// <param name="value">The new value.</param>
        internal void SetOrientationChanged(bool value)
        {
            _orientationChanged = value;
        }

        /// <summary>
        /// Marks that tilt measurements are being received.
        /// </summary>
        internal void MarkTiltActive()
        {
            // After this call the two flags are opposites. MarkCalculatedActive produces the
            // reverse pair, and both start out false.
            IsAngleStreaming = true;
            IsRecalibrating = false;
        }

        /// <summary>
        /// Marks that calculated angles are being received.
        /// </summary>
        internal void MarkCalculatedActive()
        {
            IsAngleStreaming = false;
            IsRecalibrating = true;
        }

        /// <summary>
        /// Processes the incoming messages addressed to the position of this sensor, one at a time.
        /// </summary>
        /// <param name="value">The sender.</param>
        /// <param name="handle">The event arguments.</param>
        private async void MessageReceived(object value, SensorMessageReceivedEventArgs handle)
        {
            try
            {
                // The semaphore is held from here until the awaited raise below completes, so each
                // message waits for the subscribers of the one before it. A subscriber that waits
                // inside its handler for a later message from this sensor would never receive it.
                await _messageProcessingSemaphore.WaitAsync().ConfigureAwait(false);

                // Each branch casts with "as", so a message whose runtime type does not match its
                // Id reaches subscribers as null event data.
                var sensorMessage = handle.Message;

                // Position is read again for each message, so a change made through SetPosition
                // takes effect from the next message onward. Messages for other positions, and Ids
                // not listed here, fall through every branch and are ignored.
                if (sensorMessage.Position == Position && sensorMessage.Id == SensorMessageType.TiltMeasurements)
                {
                    var tiltmessageReceived =
                        new TiltMessageReceivedEventArgs(sensorMessage as TiltMeasurementsMessage);
                    // The flags are updated before the raise so that tilt subscribers already see
                    // IsAngleStreaming set and IsRecalibrating cleared.
                    MarkTiltActive();

                    // The raise is awaited inside the semaphore, so tilt subscribers finish before
                    // any later message for this sensor is handled.
                    await TiltMessageReceived.RaiseEventAsync(this, tiltmessageReceived).ConfigureAwait(false);
                }
                else if (sensorMessage.Position == Position && sensorMessage.Id == SensorMessageType.GyroMeasurements)
                {
                    var gyroMessageReceived = new GyroMessageReceivedEventArgs(sensorMessage as GyroMeasurementsMessage);
                    await GyroMessageReceived.RaiseEventAsync(this, gyroMessageReceived).ConfigureAwait(false);
                }
                else if (sensorMessage.Position == Position && sensorMessage.Id == SensorMessageType.CalibrationPointValues)
                {
                    var calibrationPointValuesReceived = new CalibrationPointValuesReceivedEventArgs
                        (sensorMessage as CalibrationPointValuesMessage);
                    await CalibrationPointValuesReceived.RaiseEventAsync(this, calibrationPointValuesReceived).ConfigureAwait(false);
                }
                else if (sensorMessage.Position == Position && sensorMessage.Id == SensorMessageType.CalibrationCommand)
                {
                    var calibrationCommandReceived =
                        new CalibrationCommandReceivedEventArgs(sensorMessage as CalibrationCommandMessage);
                    await CalibrationCommandReceived.RaiseEventAsync(this, calibrationCommandReceived).ConfigureAwait(false);
                }
                else if (sensorMessage.Position == Position && sensorMessage.Id == SensorMessageType.EnvironmentalMeasurements)
                {
                    var environmentalMeasurementsReceived =
                        new EnvironmentalMeasurementsReceivedEventArgs
                            (sensorMessage as EnvironmentalMeasurementsMessage);
                    await EnvironmentalMeasurementsReceived.RaiseEventAsync
                        (this, environmentalMeasurementsReceived).ConfigureAwait(false);
                }
                else if (sensorMessage.Position == Position && sensorMessage.Id == SensorMessageType.ShockAccelerometerMeasurements)
                {
                    var shockAccelerometerMeasurementsReceived = new ShockAccelerometerMeasurementsReceivedEventArgs
                        (sensorMessage as ShockAccelerometerMeasurementsMessage);
                    await ShockAccelerometerMeasurementsReceived.RaiseEventAsync
                        (this, shockAccelerometerMeasurementsReceived).ConfigureAwait(false);
                }
                else if (sensorMessage.Position == Position && sensorMessage.Id == SensorMessageType.BusVoltage)
                {
                    var busVoltageMessageReceived =
                        new BusVoltageMessageReceivedEventArgs(sensorMessage as BusVoltageMessage);
                    // The flag is set before the raise so bus voltage subscribers can already rely
                    // on IsBusVoltageFlagSet returning true. It stays set until
                    // SetBusVoltageFlag(false) is called.
                    SetBusVoltageFlag(true);
                    await BusVoltageMessageReceived.RaiseEventAsync(this
                        , busVoltageMessageReceived).ConfigureAwait(false);
                }
                else if (sensorMessage.Position == Position && sensorMessage.Id == SensorMessageType.LaserMeasurements)
                {
                    var laserMessageReceived =
                        new LaserMeasurementsMessageReceivedEventArgs(sensorMessage as LaserMeasurementsMessage);
                    await LaserMeasurementsMessageReceived.RaiseEventAsync(this, laserMessageReceived).ConfigureAwait(false);
                }
                else if (sensorMessage.Position == Position && sensorMessage.Id == SensorMessageType.CalculatedAngles)
                {
                    var calculatedAngleMessage =
                        new CalculatedAnglesMessageReceivedEventArgs(sensorMessage as CalculatedAnglesMessage);
                    // The flags are updated before the raise, so calculated-angle subscribers see
                    // streaming cleared and recalibrating set.
                    MarkCalculatedActive();
                    await CalculatedAnglesMessageReceived.RaiseEventAsync(this, calculatedAngleMessage).ConfigureAwait(false);
                }
                else if (sensorMessage.Position == Position && sensorMessage.Id == SensorMessageType.EventCommandParameter)
                {
                    var eventCommandParameterMessageReceived =
                        new EventCommandParameterMessageReceivedEventArgs(sensorMessage as EventCommandParameterMessage);
                    // The orientation change is recorded before subscribers run, because they may
                    // read OrientationChanged. This branch reads Message.EventId, so null event
                    // data throws here and the message is logged instead of raised. Nothing in
                    // this method clears the flag; only SetOrientationChanged resets it.
                    if (eventCommandParameterMessageReceived.Message.EventId == EventId.AcknowledgeOrientation)
                    { _orientationChanged = true; }
                    await EventCommandParameterMessageReceived.RaiseEventAsync
                        (this, eventCommandParameterMessageReceived).ConfigureAwait(false);
                }
                else if (sensorMessage.Position == Position && sensorMessage.Id == SensorMessageType.SystemTest)
                {
                    var systemTestMessageReceived = new SystemTestMessageReceivedEventArgs(sensorMessage as SystemTestMessage); 
                    await SystemTestMessageReceived.RaiseEventAsync(this, systemTestMessageReceived).ConfigureAwait(false);
                }
                else if (sensorMessage.Position == Position && sensorMessage.Id == SensorMessageType.SystemTestAck)
                {
                    var systemTestAckMessageReceived = new SystemTestAckMessageReceivedEventArgs(sensorMessage as SystemTestAckMessage);
                    // A system test acknowledgement clears both flags. This is the only state in
                    // which both are false after a tilt or calculated-angle message has been seen.
                    IsRecalibrating = false;
                    IsAngleStreaming = false;
                    await SystemTestAckMessageReceived.RaiseEventAsync(this, systemTestAckMessageReceived).ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, because nothing can observe an exception
                // that escapes an async void handler. The message is dropped and processing moves
                // on to the next one.
                Logger.Error(ex.Message, ex.InnerException);
            }
            finally
            {
                // The release runs on every path, including one where a subscriber throws, so one
                // failed message never blocks the messages queued behind it.
                _messageProcessingSemaphore.Release();
            }
        }

        /// <summary>
        ///     Requests the sensor information.
        /// </summary>
        /// <returns></returns>
        public async Task RequestSensorInfoAsync()
        {
            // The sensor unit is derived from the current identifier and Position. A request sent
            // after SetPosition addresses the new position.
            await SensorSystem.SensorInfoRequestAsync(SensorIdentifier.GetSensorUnit(Position)).ConfigureAwait(false);
        }

        /// <summary>
        ///     Requests the sensor debug information.
        /// </summary>
        /// <returns></returns>
        public async Task RequestSensorDebugInfoAsync()
        {
            // This is addressed in the same way as RequestSensorInfoAsync, using the identifier
            // and the current Position.
            await SensorSystem.SensorDebugInfoRequestAsync(SensorIdentifier.GetSensorUnit(Position)).ConfigureAwait(false);
        }

        /// <summary>
        ///     Set the new position and returns true in case of success.
        /// </summary>
        /// <param name="position">The new position.</param>
        /// <returns></returns>
        public virtual bool SetPosition(SensorSystemPosition position)
        {
            // An invalid position returns false and leaves the current Position in place, so
            // message filtering continues on the old position.
            if (position.Validate())
            {
                Position = position;
                return true;
            }
            return false;
        }

        /// <summary>
        ///     Sets the firmware version in case of success returns true.
        /// </summary>
        /// <param name="version">The new firmware version.</param>
        /// <returns></returns>
        public bool SetFirmwareVersion(Version version)
        {
            // An invalid version returns false and leaves FirmwareVersion unchanged.
            if (version.Validate())
            {
                FirmwareVersion = version;
                return true;
            }
            return false;
        }

        /// <summary>
        ///     Compares this sensor with another sensor by serial number and sensor identifier.
        /// </summary>
        /// <param name="other">The other.</param>
        /// <returns></returns>
        public bool Equals(ISensor other)
        {
            // A null argument always compares unequal and is never dereferenced.
            if (other is null)
            {
                return false;
            }
            // Two sensors are equal only when both the serial number and the identifier match. Two
            // sensors with null serial numbers and the same identifier compare equal.
            return SerialNumber == other.SerialNumber && SensorIdentifier == other.SensorIdentifier;
        }

        /// <summary>
        ///     Calibrates the Gyroscope of the sensor.
        /// </summary>
        public async Task CalibrateGyroscopeAsync()
        {
            // The target unit is derived from the identifier and Position at the moment of the
            // call.
            await SensorSystem.CalibrateGyroAsync(SensorIdentifier.GetSensorUnit(Position)).ConfigureAwait(false);
        }

        /// <summary>
        ///     Calibrates the Accelerometer of the sensor.
        /// </summary>
        /// <param name="calibrationAxis">Enumeration for the axis</param>
        /// <param name="index">The integer index, specifying the calibration state.</param>
        /// <param name="angle">The angle</param>
        public async Task CalibrateAccelerometerAsync(CalibrationAxis calibrationAxis, int index, float angle)
        {
            // The index is narrowed to a byte. Outside 0 to 255 it wraps unless the code is
            // compiled with overflow checking, so 256 becomes 0 and -1 becomes 255.
            await SensorSystem
                  .CalibrateAsync(SensorIdentifier.GetSensorUnit(Position), calibrationAxis, (byte)index, angle)
                  .ConfigureAwait(false);
        }
        #endregion
        #region Abstract Methods

        /// <summary>
        ///     Sets the data format.
        /// </summary>
        /// <param name="format">The format.</param>
        /// <returns></returns>
        public abstract Task<bool> SetDataFormatAsync(DataFormat format);

        /// <summary>
        ///     Sets the orientation.
        /// </summary>
        /// <param name="orientation">The orientation.</param>
        /// <returns></returns>
        public abstract Task<bool> SetOrientationAsync(SensorOrientation orientation);

        /// <summary>
        ///     Sets the madgwick beta.
        /// </summary>
        /// <param name="beta">The beta.</param>
        /// <returns></returns>
        public abstract Task<bool> SetMadgwickBetaAsync(int beta);

        /// <summary>
        /// Updates the firmware asynchronous.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        /// <returns></returns>
        public abstract Task<bool> UpdateFirmwareAsync(string filePath);

        #endregion
        /// <summary>
        ///     Releases the resources used by this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // This keeps any finalizer a derived class adds from running again after explicit
            // disposal.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        ///     Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">  <c>true</c> if managed & unmanaged resources should be free; otherwise <c>false</c> to free unmanaged resources only.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls do nothing after the first, so Dispose can be called more than once.
            if (_disposed) return; // If disposed already return
            // Subscriber lists are cleared only on explicit disposal. A call with disposing false
            // only marks the instance as disposed.
            if (disposing)
            {
                SensorSystem.SensorMessageReceived -= MessageReceived;
                // Clearing the event fields drops every subscriber at once, so a raise for a
                // message still in progress reaches no handlers afterwards.
                TiltMessageReceived = null;
                GyroMessageReceived = null;
                CalculatedAnglesMessageReceived = null;
                CalibrationPointValuesReceived = null;
                EventCommandParameterMessageReceived = null;
                ShockAccelerometerMeasurementsReceived = null;
                LaserMeasurementsMessageReceived = null;
                EnvironmentalMeasurementsReceived = null;
                CalibrationCommandReceived = null;
                BusVoltageMessageReceived = null;
                CommunicationSettingsReceived = null;
                RotationMeasurementReceived = null;
                TiltMeasurementReceived = null;
                SystemTestMessageReceived = null;
            }
            _disposed = true;
        }
    }
}
