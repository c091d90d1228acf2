using ZalriVia.SensorModule.Adapter;
using ZalriVia.SensorModule.EventArgs;
using System;
using System.Threading.Tasks;
using ZalriVia.MachineSensors.AngleSensors;
using System.Timers;
using System.Diagnostics;

namespace ZalriVia.SensorModule
{
    /// <summary>
    /// Acts as a wrapper for ZalriVia.MachineSensors
    /// </summary>
    public class WS17Sensor : ZalriViaSensor
    {
        private DataFormat _dataFormat;
        private SensorOrientation _sensorOrientation;
        private int _madgwickBeta;
        private Timer _timer;
        private readonly Stopwatch _stopWatch;
        private bool _disposed;
        private bool _waitForTilt;
        private bool _waitForOrientation;
        private bool _waitForUIDFilter;

        #region Constructors
        /// <summary>
        /// Create a WS17Sensor
        /// </summary>
        /// <param name="angleSensors">Handles the communication with the sensor</param>
        /// <param name="sensorInformation">Optional component (not needed for firmware update)</param>
        public WS17Sensor(SensorSystem angleSensors, ISensorInformation sensorInformation) : base(angleSensors, sensorInformation)
        {
            BusVoltageMessageReceived += OnBusVoltageMessageReceived;
            _timer = new Timer
            {
                Interval = 5000,
                AutoReset = true,
                Enabled = true
            };
            _timer.Elapsed += OnElapsed;

            // Started here so that a sensor which never sends a bus-voltage message still goes
            // inactive after about 10 s.
            _stopWatch = new Stopwatch();
            _stopWatch.Start();

            // Only the cached format is set, and no command is sent. Firmware newer than 1.0 is
            // assumed to start in Quaternion.
            OnDataFormatChanged(FirmwareVersion > new Version(1, 0) ? DataFormat.Quaternion : DataFormat.Acceleration);
        }

        #endregion
        #region On Data Handling methods

        private void OnDataFormatChanged(DataFormat e)
        {
            _dataFormat = e;
        }

        /// <summary>
        /// Returns the current DataFormat
        /// </summary>
        public DataFormat DataFormat => _dataFormat;

        private void OnOrientationChanged(SensorOrientation e)
        {
            _sensorOrientation = e;
        }

        /// <summary>
        /// Returns the current Orientation of the sensor
        /// </summary>
        public SensorOrientation Orientation => _sensorOrientation;

        private void OnMadgwickBetaChanged(int e)
        {
            _madgwickBeta = e;
        }

        /// <summary>
        /// Returns the current beta value used for the madgewick calculation
        /// </summary>
        public int MadgwickBeta => _madgwickBeta;

        #endregion

        /// <summary>
        /// Ends the communication with the sensor, will lead to errors when accessing IMachineSensor methods
        /// </summary>
        ~WS17Sensor()
        {
            // Passes false so the finalizer does not touch other managed objects.
            Dispose(false);
        }

        /// <summary>
        /// Sets the dataformat of the accelaration sensor
        /// </summary>
        /// <param name="format">Format that will be provided by the tilt events: TiltMessageReceivedEventArgs or CalculatedAnglesMessageReceivedEventArgs</param>
        /// <returns></returns>
        public async Task SetDataFormat(DataFormat format)
        {
            await Task.Run(async () =>
            {
                // Cleared before subscribing, so a confirmation left over from an earlier call
                // cannot end the loop at once.
                _waitForTilt = false;

                if (format == DataFormat.Quaternion)
                {
                    // Subscribed before the first send so that a quick reply is not missed. Any
                    // calculated-angles message counts as confirmation, whatever its content.
                    CalculatedAnglesMessageReceived += OnNavigationMessageReceived;
                }

                else if (format == DataFormat.Acceleration)
                {
                    TiltMessageReceived += OnTiltMessageReceived;
                }

                // Resends every second until a matching message arrives. There is no retry limit.
                do
                {
                    _sensorSystem.SetDataFormat(Position, format);
                    await Task.Delay(1000);

                } while (!_waitForTilt);
            });
            // The cached format changes only after the sensor has confirmed.
            OnDataFormatChanged(format);
        }

        private void OnTiltMessageReceived(object sender, TiltMessageReceivedEventArgs e)
        {
            _waitForTilt = true;
            // One-shot handler that unsubscribes on the first message, so later tilt data does not
            // touch the flag.
            TiltMessageReceived -= OnTiltMessageReceived;
        }

        private void OnNavigationMessageReceived(object sender, CalculatedAnglesMessageReceivedEventArgs e)
        {
            _waitForTilt = true;
            CalculatedAnglesMessageReceived -= OnNavigationMessageReceived;
        }

        /// <summary>
        /// Sets the orientation of the accelaration sensor
        /// </summary>
        /// <param name="orientation">The direction of the accelaration sensor</param>
        /// <returns></returns>
        public async Task SetOrientation(SensorOrientation orientation)
        {
            await Task.Run(async () =>
            {
                _waitForOrientation = false;

                // Subscribed before the first send so that a fast reply is not lost.
                EventCommandParameterMessageReceived += OnEventCommandOrientationParameterMessageReceived;

                do
                {
                    _sensorSystem.SetOrientation(Position, orientation);
                    await Task.Delay(500);

                } while (!_waitForOrientation);
            });
            OnOrientationChanged(orientation);
        }

        private void OnEventCommandOrientationParameterMessageReceived(object sender, EventCommandParameterMessageReceivedEventArgs e)
        {
            // Only UpdateOrientationType confirms. Other parameter messages leave the handler
            // subscribed and the loop resending.
            if (e.Message.EventId == EventId.UpdateOrientationType)
            {
                _waitForOrientation = true;
                EventCommandParameterMessageReceived -= OnEventCommandOrientationParameterMessageReceived;
            }
        }

        /// <summary>
        /// Sets the Beta Value for the madgwick calculation
        /// </summary>
        /// <param name="beta">New beta value to be sent</param>
        public void SetMadgwickBeta(int beta)
        {
            // Sent once, with no wait for confirmation.
            _sensorSystem.SetMadgwickBeta(Position, beta);
            OnMadgwickBetaChanged(beta);
        }

        private void OnEventCommandMadgwickBetaParameterMessageReceived(object sender, EventCommandParameterMessageReceivedEventArgs e)
        {
            if ((int)e.Message.EventId == 251)
            {
                _waitForUIDFilter = true;
                EventCommandParameterMessageReceived -= OnEventCommandMadgwickBetaParameterMessageReceived;
            }
        }

        /// <summary>
        /// Updates firmware of the currently connected Accelaration Sensor
        /// </summary>
        /// <param name="filePath">where the firmware data file is located at</param>
        /// <returns>true if transmission has been a success</returns>
        public async Task<bool> UpdateFirmwareAsync(string filePath)
        {
            var progress = new Progress<int>();

            // Starts as Error, so anything other than an explicit Success returns false.
            var status = UpdateStatus.Error;

            try
            {
                // The transmission is disposed even when the update throws.
                using (var transmission = new FirmwareTransmission(_sensorSystem, Position, filePath))
                {
                    status = await transmission.UpdateFirmwareAsync(progress);
                }

            }
            catch (Exception e)
            {
                // Exceptions are logged and reported as false rather than rethrown.
                logger.Fatal(e.ToString());
                return false;
            }
            
            return status == UpdateStatus.Success;
        }

        /// <summary>
        /// Releases the resources
        /// </summary>
        /// <param name="disposing">releases managed resources</param>
        protected override void Dispose(bool disposing)
        {
            // Makes repeated Dispose calls, or the finalizer running after Dispose, a no-op.
            if (_disposed)
            {
                return;
            }

            // The base unsubscribes from _sensorSystem, so it runs before the field is cleared.
            base.Dispose(disposing);

            if (disposing)
            {
                // free other managed objects here.
                _sensorSystem = null;
                _timer.Elapsed -= OnElapsed;
                _timer.Dispose();
            }
            _disposed = true;
        }

        private void OnElapsed(object sender, ElapsedEventArgs e)
        {
            // Marks the sensor inactive after more than 10 s without a bus-voltage message.
            // Because the check runs every 5 s, this shows up 10 to 15 s after the last message,
            // depending on the timer's phase.
            if (_stopWatch.ElapsedMilliseconds > 10000)
            {
                IsSensorActive = false; 
            }
        }

        private void OnBusVoltageMessageReceived(object sender, BusVoltageMessageReceivedEventArgs e)
        {
            _stopWatch.Restart();
        }
    }
}
