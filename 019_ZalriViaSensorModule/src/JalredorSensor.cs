/*
 * Wraps one angle sensor at a fixed position. It listens to a shared SensorSystem, picks out tilt,
 * rotation and communication-settings messages whose position matches its own, casts each to its
 * concrete type and re-raises it as a typed event. The sensor also subscribes to its own tilt and
 * rotation events, so each forwarded measurement restarts a stopwatch and marks the sensor active.
 * A five-second timer checks that stopwatch and clears IsSensorActive once more than ten seconds
 * pass without a measurement. Dispose detaches from the SensorSystem and stops the timer, and
 * Equals compares sensors by position and manufacturer alone.
 */
using ZalriVia.MachineSensors.AngleSensors;
using ZalriVia.MachineSensors.AngleSensors.DataContainer;
using ZalriVia.MachineSensors.AngleSensors.Jalredor;
using ZalriVia.SensorModule.Adapter;
using ZalriVia.SensorModule.EventArgs.Jalredor;
using ZalriVia.SensorModule.Logging;
using System;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Threading;
using System.Timers;

namespace ZalriVia.SensorModule
{
    public class JalredorSensor : IBaseSensor, IEquatable<IBaseSensor>, IDisposable
    {
        #region Splittet from IBaseSensor
        private readonly SensorSystem sensorSystem;
        private Version firmwareVersion;

        /// <summary>
        /// Shared by all instances; in this class it is used only to report exceptions caught while
        /// dispatching messages.
        /// </summary>
        protected static readonly Logger logger = new Logger();
        /// <summary>
        /// Starts true, so a new sensor counts as active until the heartbeat first finds the
        /// stopwatch past ten seconds.
        /// </summary>
        private bool isSensorActive = true;

        public JalredorSensor(SensorSystem sensorSystem, ISensorInformation sensorInformation)
        {
            this.sensorSystem = sensorSystem;
            // Every sensor built on the same SensorSystem sees every message, so filtering by
            // Position has to happen in the handler.
            sensorSystem.SensorMessageReceived += OnSensorMessageReceived;

            this.FirmwareVersion = sensorInformation.FirmwareVersion;
            this.Position = sensorInformation.Position;
            this.SerialNumber = sensorInformation.SerialNumber;
            this.Manufacturer = sensorInformation.Manufacturer;

            // These self-subscriptions only restart the stopwatch and set the flag.
            // Communication-settings events are not hooked here, so they do not count as signs of
            // life. They also keep the tilt and rotation events non-null, so those events are
            // always raised at least to this sensor.
            this.RotationMeasurementReceived += OnSensorMessageReceived;
            this.TiltMeasurementReceived += OnSensorMessageReceived;
            heartbeat = new System.Timers.Timer
            {
                Interval = 5000,
                AutoReset = true,
                Enabled = true
            };
            heartbeat.Elapsed += SendHeartbeat;
        }

        private void OnSensorMessageReceived(object sender, System.EventArgs e)
        {
            // The stopwatch starts when the sensor is created and is restarted on each forwarded
            // measurement.
            stopWatch.Restart();
            this.IsSensorActive = true;
        }

        private void SendHeartbeat(object sender, ElapsedEventArgs e)
        {
            // The ticks come about every 5000 ms. If the last measurement arrives just after a
            // tick, the first stale check is three ticks later; if it arrives just before one, it
            // is two ticks later. So the flag drops roughly 10 to 15 seconds after the last
            // measurement.
            if (this.stopWatch.ElapsedMilliseconds > 10000)
            {
                // The next forwarded measurement sets this flag back to true.
                this.IsSensorActive = false;
            }


        }

        public event EventHandler<ZalriVia.SensorModule.EventArgs.Jalredor.CommunicationSettingsReceivedEventArgs> CommunicationSettingsReceived;
        public event EventHandler<RotationMeasurementReceivedEventArgs> RotationMeasurementReceived;
        public event EventHandler<TiltMeasurementReceivedEventArgs> TiltMeasurementReceived;


        private void OnSensorMessageReceived(object sender, SensorMessageReceivedEventArgs e)
        {

            try
            {


                var message = e.Message;

                // Messages for other positions or other ids fall through silently. If a message
                // has a matching id but a different runtime type, the cast throws
                // InvalidCastException, and the catch below logs it instead of letting it reach
                // whoever raised SensorMessageReceived.
                if (message.Position == this.Position && message.Id == MessageType.JALREDOR_TILT)
                {
                    var tiltMeasurement = (TiltMeasurement)message;

                    OnTiltMeasurementReceived(new TiltMeasurementReceivedEventArgs(tiltMeasurement));
                }
                else if (message.Position == this.Position && message.Id == MessageType.JALREDOR_ROTATION)
                {
                    var rotationMeasurement = (RotationMeasurement)message;

                    OnRotationMeasurementReceived(new RotationMeasurementReceivedEventArgs(rotationMeasurement));
                }
                else if (message.Position == this.Position && message.Id == MessageType.JALREDOR_COMMUNICATION)
                {
                    var communicationSettings = (CommunicationSettings)message;

                    OnCommunicationSettingsReceived(new ZalriVia.SensorModule.EventArgs.Jalredor.CommunicationSettingsReceivedEventArgs(communicationSettings));
                }
            }
            catch (System.Exception error)
            {
                // Only the message text and the inner exception are passed on; the caught
                // exception's own stack trace is not logged.
                logger.Error(error.Message, error.InnerException);
            }    
            

        }

        public Version FirmwareVersion
        {
            get { return firmwareVersion; }
            set { firmwareVersion = value; }
        }

        public bool IsSensorActive
        {
            get { return isSensorActive; }
            protected set { isSensorActive = value; }
        }

        private SensorSystemPosition position;
        private string serialNumber;
        private ManufacturerCode manufacturer;
        private System.Timers.Timer heartbeat;
        private Stopwatch stopWatch = Stopwatch.StartNew();

        public SensorSystemPosition Position
        {
            get { return position; }
            set { position = value; }
        }

        public string SerialNumber
        {
            get { return serialNumber; }
            set { serialNumber = value; }
        }

        public ManufacturerCode Manufacturer
        {
            get { return manufacturer; }
            set { manufacturer = value; }
        }
        #endregion


        #region Event-calling methods

        /// <summary>
        /// Takes object rather than the typed args, so anything else, including null, is dropped
        /// without raising. Copying the delegate to a local first means a handler removed on
        /// another thread between the check and the call cannot cause a null invocation.
        /// </summary>
        public void OnTiltMeasurementReceived(object state)
        {
            EventHandler<ZalriVia.SensorModule.EventArgs.Jalredor.TiltMeasurementReceivedEventArgs> handler = this.TiltMeasurementReceived;
            if (handler != null)
            {
                var ea = state as ZalriVia.SensorModule.EventArgs.Jalredor.TiltMeasurementReceivedEventArgs;
                if (ea != null)
                    handler(this, ea);
            }
        }

        /// <summary>
        /// Same pattern as the tilt raiser, but private, so rotation events are raised only from
        /// message dispatch.
        /// </summary>
        void OnRotationMeasurementReceived(object state)
        {
            EventHandler<ZalriVia.SensorModule.EventArgs.Jalredor.RotationMeasurementReceivedEventArgs> handler = this.RotationMeasurementReceived;
            if (handler != null)
            {
                var ea = state as ZalriVia.SensorModule.EventArgs.Jalredor.RotationMeasurementReceivedEventArgs;
                if (ea != null)
                    handler(this, ea);
            }
        }

        void OnCommunicationSettingsReceived(object state)
        {
            EventHandler<ZalriVia.SensorModule.EventArgs.Jalredor.CommunicationSettingsReceivedEventArgs> handler = this.CommunicationSettingsReceived;
            if (handler != null)
            {
                var ea = state as ZalriVia.SensorModule.EventArgs.Jalredor.CommunicationSettingsReceivedEventArgs;
                if (ea != null)
                    handler(this, ea);
            }
        }
        #endregion

        #region IDisposable Implementation

        private bool disposed = false;

        /// <summary>
        /// The disposed flag turns repeat calls into no-ops. Clearing the three events drops every
        /// subscriber, including this sensor's own liveness handlers. Unsubscribing lets the shared
        /// SensorSystem stop referencing this instance, and disposing the timer ends the heartbeat
        /// callbacks. With disposing false, only the flag is set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    // Free other state (managed objects).

                    this.TiltMeasurementReceived = null;
                    this.RotationMeasurementReceived = null;
                    this.CommunicationSettingsReceived = null;

                    this.sensorSystem.SensorMessageReceived -= OnSensorMessageReceived;
                    heartbeat.Elapsed -= SendHeartbeat;
                    heartbeat.Dispose();

                }
                this.disposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

        public bool Equals(IBaseSensor other)
        {
            if (other == null)
                return false;
            // Serial number and firmware version are ignored, so two sensors at the same position
            // with the same manufacturer compare equal.
            return Position == other.Position && Manufacturer == other.Manufacturer;
        }
    }
}
