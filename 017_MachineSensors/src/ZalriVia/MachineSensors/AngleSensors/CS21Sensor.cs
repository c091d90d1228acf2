using ZalriVia.Common.Logging;
using ZalriVia.Common.Utilities.Extensions;
using ZalriVia.MachineSensors.AngleSensors.Adapter;
using System;
using System.Threading.Tasks;

namespace ZalriVia.MachineSensors.AngleSensors
{
    /// <summary>
    /// Implementation of SensorSystem - CS21 API.
    /// </summary>
    /// <seealso cref="WS17Sensor" />
    public class CS21Sensor : WS17Sensor
    {
        private static readonly ILog log = LogFactory.CreateLogger(typeof(CS21Sensor).FullName);

        private EventHandler<FirmwareUpdateProgressEventArgs> _newFirmwareProgressReported;

        /// <summary>
        /// Initializes a new instance of the <see cref="CS21Sensor"/> class.
        /// </summary>
        /// <param name="sensorSystem">The sensor system.</param>
        /// <param name="sensorInformation">The sensor information.</param>
        public CS21Sensor(ISensorSystem sensorSystem, ISensorInformation sensorInformation) : base(sensorSystem, sensorInformation)
        {
            // Starts with no known format, so SetDataFormatAsync cannot report success until some
            // format has been verified on the unit.
            DataFormat = null;
        }

        /// <summary>
        /// Backed by an explicit field so that OnNewFirmwareProgressReported can raise the event
        /// from this class.
        /// </summary>
        public override event EventHandler<FirmwareUpdateProgressEventArgs> NewFirmwareProgressReported
        {
            add => _newFirmwareProgressReported += value;
            remove => _newFirmwareProgressReported -= value;
        }

        /// <summary>
        /// Gets sensor unit.
        /// </summary>
        /// <param name="sensorSystemPosition">Position of the sensor system.</param>
        /// <returns>Sensor unit</returns>
        public static SensorUnit GetSensorUnit(SensorSystemPosition sensorSystemPosition) => new SensorUnit { SensorIdentifier = SensorIdentifier.ZalriViaCS21, SensorSystemPosition = sensorSystemPosition };

        #region ISensorSystem

        /// <summary>
        /// Gets the sensor type.
        /// </summary>
        /// <value>
        /// The sensor type.
        /// </value>
        public override SensorType? SensorType => global::ZalriVia.MachineSensors.AngleSensors.SensorType.cs21;

        /// <summary>
        /// Sets the sensor system data format.
        /// </summary>
        /// <param name="format">The data format.</param>
        /// <returns>
        /// Task whether the data format was successfully set on the sensor system.
        /// </returns>
        public override async Task<bool> SetDataFormatAsync(DataFormat format)
        {
            await dataFormatLock.WaitAsync().ConfigureAwait(false);
            try
            {
                // Cleared first so that only a stream state observed during this call can end the
                // retry loop.
                formatVerified = false;
                bool success;
                // Up to 10 sends with one second between them, so about 9 seconds of waiting at
                // most, because the last attempt skips the delay.
                int count = 10;
                do
                {
                    // The send result is discarded. Success is judged only from the stream state
                    // that follows.
                    _ = await SetDataFormatForUnitAsync(GetSensorUnit(Position), format).ConfigureAwait(false);
                    count--;

                    // Filtered counts as applied once IsRecalibrating is seen, and rawData once
                    // IsAngleStreaming is seen. Any other format is never verified here.
                    if ((format == global::ZalriVia.MachineSensors.AngleSensors.DataFormat.Filtered && IsRecalibrating) || (format == global::ZalriVia.MachineSensors.AngleSensors.DataFormat.rawData && IsAngleStreaming))
                    {
                        formatVerified = true;
                    }

                    // Checked before the delay so that a verified or final attempt returns without
                    // waiting another second.
                    if (formatVerified || count <= 0)
                    {
                        break;
                    }

                    await Task.Delay(1000).ConfigureAwait(false);
                }
                while (!formatVerified);

                if (formatVerified)
                {
                    DataFormat = format;
                }
                // When verification fails, this is still true if DataFormat already held the
                // requested format from an earlier call.
                success = DataFormat == format;

                return success;
            }
            catch (Exception)
            {
                // Any exception yields false. The finally block still releases the lock.
                return false;
            }
            finally
            {
                _ = dataFormatLock.Release();
            }
        }

        /// <summary>
        /// Sets the sensor system orientation.
        /// </summary>
        /// <param name="orientation">The orientation.</param>
        /// <returns>
        /// Task whether the orientation was successfully set on the sensor system.
        /// </returns>
        public override async Task<bool> SetOrientationAsync(SensorOrientation orientation)
        {
            await orientationLock.WaitAsync().ConfigureAwait(false);
            try
            {
                // Cleared so that only a change reported after this request can end the retry
                // loop.
                SetOrientationChanged(false);

                bool success;
                // Same policy as the data format: 10 attempts, one second apart, no delay after
                // the last one.
                int count = 10;
                do
                {
                    _ = await SetOrientationForUnitAsync(GetSensorUnit(Position), orientation).ConfigureAwait(false);
                    count--;

                    if (OrientationChanged || count <= 0)
                    {
                        break;
                    }

                    await Task.Delay(1000).ConfigureAwait(false);
                }
                while (!OrientationChanged);

                if (OrientationChanged)
                {
                    Orientation = orientation;
                }
                success = Orientation == orientation;

                return success;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                _ = orientationLock.Release();
            }
        }

        /// <summary>
        /// Sets the Madgwick Beta.
        /// </summary>
        /// <param name="beta">The beta.</param>
        /// <returns>
        /// Task whether the Madgwick Beta was successfully set on the sensor system.
        /// </returns>
        public override async Task<bool> SetMadgwickBetaAsync(int beta)
        {
            // Stored before the send. True is returned whenever the send completes without
            // throwing, and an exception propagates to the caller.
            MadgwickBeta = beta;
            await SensorSystem.SetMadgwickBetaAsync(GetSensorUnit(Position), beta).ConfigureAwait(false);
            return true;
        }

        #endregion ISensorSystem

        #region Sensorsystem

        /// <summary>
        /// Updates the firmware.
        /// </summary>
        /// <param name="filePath">The filepath.</param>
        /// <returns>
        /// Boolean, whether the firmware was succesfully updated.
        /// </returns>
        public override async Task<bool> UpdateFirmwareAsync(string filePath)
        {
            // Allows only one firmware update at a time per sensor.
            await firmwareLock.WaitAsync();
            try
            {
                Progress<int> _updateFirmwareProgress = new Progress<int>();

                // Reset in the inner finally, so it is cleared on success, failure and exception
                // alike.
                UpdatingFirmware = true;
                IFirmwareTransmission transmission = null;
                try
                {
                    transmission = new FirmwareTransmission(SensorSystem, GetSensorUnit(Position), filePath);
                    // Listeners receive progress through this event, which is forwarded to
                    // NewFirmwareProgressReported.
                    transmission.NewProgressReported += OnNewFirmwareProgressReported;
                    UpdateStatus updateStatus = await transmission.UpdateFirmwareAsync(_updateFirmwareProgress).ConfigureAwait(false);
                    return updateStatus == UpdateStatus.Success;
                }
                catch (Exception e)
                {
                    // Failures are logged and reported as false rather than thrown.
                    log.Fatal(e.ToString());
                    return false;
                }
                finally
                {
                    // Stays null if the FirmwareTransmission constructor threw.
                    if (transmission != null)
                    {
                        // Unsubscribed before disposal so that the transmission keeps no reference
                        // to this sensor.
                        transmission.NewProgressReported -= OnNewFirmwareProgressReported;
                        transmission.Dispose();
                    }
                    UpdatingFirmware = false;
                }
            }
            finally
            {
                _ = firmwareLock.Release();
            }
        }

        /// <summary>
        /// async void because it is an event handler. progressLock makes progress reports reach
        /// listeners one at a time.
        /// </summary>
        internal override async void OnNewFirmwareProgressReported(object sender, FirmwareUpdateProgressEventArgs e)
        {
            await progressLock.WaitAsync().ConfigureAwait(false);
            try
            {
                await _newFirmwareProgressReported.RaiseEventAsync(this, e);
            }
            finally
            {
                _ = progressLock.Release();
            }
        }

        #endregion Sensorsystem

        #region IDisposable

        /// <inheritdoc />
        /// <summary>
        /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
        /// </summary>
        ~CS21Sensor()
        {
            // Called with false from the finalizer, so managed resources are not touched.
            Dispose(false);
        }
        #endregion IDisposable
    }
}
