/*
 * Drives one angle sensor through a shared sensor system: each setter sends a command for this
 * sensor's unit, resends it once a second up to ten times until a status flag confirms it, and
 * only then stores the new value. Each setter and the firmware update holds its own one-slot
 * semaphore, so calls of the same kind run one at a time. A firmware update runs through a
 * transmission object whose progress events are re-raised on this sensor. A repeating timer checks
 * a stopwatch that is restarted while the sensor is exempt, and it marks the sensor inactive after
 * 15 seconds without a restart.
 */
using ZalriVia.Common.Logging;
using ZalriVia.Common.Utilities.Extensions;
using ZalriVia.MachineSensors.AngleSensors.Adapter;
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using Timer = System.Timers.Timer;

namespace ZalriVia.MachineSensors.AngleSensors
{
    public class WS17Sensor : ZalriViaSensor
    {
        #region Private/internal fields

        private static readonly ILog Log = LogFactory.CreateLogger(typeof(WS17Sensor).FullName);

        /// <summary>
        /// Fires every 5 seconds from construction onward and drives HandleTimerElapsed.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly Timer watchDogTimer;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool disposed = false;

        /// <summary>
        /// Cleared at the start of each SetDataFormatAsync call; once it is true,
        /// SetDataFormatForUnitAsync stops resending the command.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        internal bool formatVerified = false;

        /// <summary>
        /// Each of these one-slot semaphores works as an async mutex for a single operation: data
        /// format, orientation, progress re-raising or firmware update.
        /// </summary>
        internal readonly SemaphoreSlim dataFormatLock = new SemaphoreSlim(1, 1);

        internal readonly SemaphoreSlim orientationLock = new SemaphoreSlim(1, 1);

        internal readonly SemaphoreSlim progressLock = new SemaphoreSlim(1, 1);

        internal readonly SemaphoreSlim firmwareLock = new SemaphoreSlim(1, 1);

        #endregion Private/internal fields


        #region Constructors

        public WS17Sensor(ISensorSystem sensorSystem, ISensorInformation sensorInformation)
            : base(sensorSystem, sensorInformation)
        {
            this.watchDogTimer = new Timer { Interval = 5000, AutoReset = true, Enabled = true };
            this.watchDogTimer.Elapsed += HandleTimerElapsed;
            this.WatchDog = new Stopwatch();
            this.WatchDog.Start();

            // Picks the starting format from the firmware version: for example, version 1.2 gives
            // test and version 1.0 gives rawData.
            this.DataFormat = FirmwareVersion > new Version(1, 0) ? global::ZalriVia.MachineSensors.AngleSensors.DataFormat.test : global::ZalriVia.MachineSensors.AngleSensors.DataFormat.rawData;
            this.Orientation = SensorOrientation.NUE;
        }

        #endregion Constructors


        #region Public and overriden properties

        public Stopwatch WatchDog { get; }

        public override event EventHandler<FirmwareUpdateProgressEventArgs> NewFirmwareProgressReported;

        /// <summary>
        /// Builds a fresh unit that pairs the WS17 identifier with a position; every command to the
        /// sensor system is addressed with it.
        /// </summary>
        public static SensorUnit GetSensorUnit(SensorSystemPosition sensorSystemPosition)
        {
            return new SensorUnit { SensorIdentifier = global::ZalriVia.MachineSensors.AngleSensors.SensorIdentifier.ZalriViaWS17, SensorSystemPosition = sensorSystemPosition };
        }

        public override SensorType? SensorType => global::ZalriVia.MachineSensors.AngleSensors.SensorType.ws17;

        #endregion Public and overriden properties


        #region Public and overriden methods

        public override async Task<bool> SetDataFormatAsync(DataFormat format)
        {
            await dataFormatLock.WaitAsync().ConfigureAwait(false);
            try
            {
                formatVerified = false;
                // Up to ten sends with a 1-second pause between them. Trace: with i = 10 the first
                // send leaves i = 9; when the tenth send leaves i = 0, the loop breaks without a
                // final delay.
                var i = 10;
                while (i > 0)
                {
                    await this.SetDataFormatForUnitAsync(GetSensorUnit(this.Position), format).ConfigureAwait(false);
                    i--;
                    // A test format counts as confirmed when IsRecalibrating is set, and rawData
                    // when IsAngleStreaming is set; any other format is never confirmed and uses
                    // all ten attempts.
                    if ((format == global::ZalriVia.MachineSensors.AngleSensors.DataFormat.test && IsRecalibrating) || (format == global::ZalriVia.MachineSensors.AngleSensors.DataFormat.rawData && IsAngleStreaming))
                    {
                        formatVerified = true;
                    }

                    if (formatVerified || i <= 0)
                    {
                        break;
                    }
                    await Task.Delay(1000).ConfigureAwait(false);
                }

                if (formatVerified)
                {
                    this.DataFormat = format;
                }
            }
            catch (Exception)
            {
                // The finally block still releases the lock before this false is returned.
                return false;
            }
            finally
            {
                dataFormatLock.Release();
            }

            // Compares the stored format, so the result is also true when the format was not
            // confirmed but was already the stored value.
            return this.DataFormat == format;
        }

        public override async Task<bool> SetOrientationAsync(SensorOrientation orientation)
        {
            await this.orientationLock.WaitAsync().ConfigureAwait(false);
            try
            {
                // Clearing the flag makes SetOrientationForUnitAsync send the command; the loop
                // then waits for OrientationChanged to become true again.
                this.SetOrientationChanged(false);
                var i = 10;
                while (i > 0)
                {
                    await this.SetOrientationForUnitAsync(GetSensorUnit(this.Position), orientation).ConfigureAwait(false);
                    i--;
                    if (this.OrientationChanged)
                    {
                        break;
                    }

                    if (i <= 0)
                    {
                        break;
                    }
                    await Task.Delay(1000).ConfigureAwait(false);
                }

                if (this.OrientationChanged)
                {
                    this.Orientation = orientation;
                }
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                this.orientationLock.Release();
            }

            return this.Orientation == orientation;
        }

        public override async Task<bool> SetMadgwickBetaAsync(int beta)
        {
            // The value is stored before the command is sent, and there is no try block, so an
            // exception from the sensor system reaches the caller.
            this.MadgwickBeta = beta;
            await this.SensorSystem.SetMadgwickBetaAsync(GetSensorUnit(this.Position), beta).ConfigureAwait(false);

            return true;
        }

        public override async Task<bool> UpdateFirmwareAsync(string filePath)
        {
            await firmwareLock.WaitAsync();
            try
            {
                var progress = new Progress<int>();
                // While this is true, HandleTimerElapsed keeps restarting the watchdog, so a long
                // update does not mark the sensor inactive.
                UpdatingFirmware = true;

                IFirmwareTransmission firmwareTransmission = null;
                try
                {
                    firmwareTransmission = new FirmwareTransmission(this.SensorSystem, GetSensorUnit(this.Position), filePath);
                    firmwareTransmission.NewProgressReported += OnNewFirmwareProgressReported;
                    var updateResult = await firmwareTransmission.UpdateFirmwareAsync(progress).ConfigureAwait(false);
                    return updateResult == UpdateStatus.Success;
                }
                catch (Exception ex)
                {
                    Log.Fatal(ex.ToString());
                    return false;
                }
                finally
                {
                    // The variable is null if constructing the transmission threw. The handler is
                    // detached before the transmission is disposed.
                    if (firmwareTransmission != null)
                    {
                        firmwareTransmission.NewProgressReported -= OnNewFirmwareProgressReported;
                        firmwareTransmission.Dispose();
                    }
                    // Cleared on success and failure alike, so the watchdog check resumes.
                    UpdatingFirmware = false;
                }
            }
            finally
            {
                firmwareLock.Release();
            }
        }

        #endregion Public and overriden methods


        #region Private, internal and protected methods

        /// <summary>
        /// This is an async void event handler; progressLock makes sure only one re-raise runs at a
        /// time.
        /// </summary>
        internal virtual async void OnNewFirmwareProgressReported(object sender, FirmwareUpdateProgressEventArgs e)
        {
            await this.progressLock.WaitAsync().ConfigureAwait(false);
            try
            {
                await this.NewFirmwareProgressReported.RaiseEventAsync(this, e);
            }
            finally
            {
                this.progressLock.Release();
            }
        }

        /// <summary>
        /// Repeated calls return early; only a disposing call detaches the timer handler before the
        /// base class disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }

            if (disposing)
            {
                try
                {
                    this.watchDogTimer.Elapsed -= this.HandleTimerElapsed;
                }
                catch (Exception)
                {
                }
            }

            this.disposed = true;
            base.Dispose(disposing);
        }

        private void HandleTimerElapsed(object sender, ElapsedEventArgs e)
        {
            // A bus-voltage flag, a running firmware update, an unset data format or the test
            // format all restart the watchdog; the bus-voltage flag is cleared so it must be set
            // again before the next tick.
            if (this.IsBusVoltageFlagSet() || this.UpdatingFirmware || !this.DataFormat.HasValue || this.DataFormat == global::ZalriVia.MachineSensors.AngleSensors.DataFormat.test)
            {
                this.WatchDog.Restart();
                this.SetBusVoltageFlag(false);
            }

            // With ticks every 5 seconds, the sensor is marked inactive at the first tick after
            // more than 15 seconds without a restart, and only if auto-undetect mode is on.
            if (this.WatchDog.ElapsedMilliseconds > 15000 && this.EnableAutoUndetectMode)
            {
                this.IsSensorActive = false;
            }
        }

        /// <summary>
        /// Sends the command only while the format is still unconfirmed, and returns the current
        /// confirmation flag, not the result of the send; an exception returns false.
        /// </summary>
        internal async Task<bool> SetDataFormatForUnitAsync(SensorUnit sensorUnit, DataFormat dataFormat)
        {
            try
            {
                if (!this.formatVerified)
                {
                    await this.SensorSystem.SetDataFormatAsync(sensorUnit, dataFormat).ConfigureAwait(false);
                }
            }
            catch (Exception)
            {
                return false;
            }

            return this.formatVerified;
        }

        /// <summary>
        /// Works the same way as SetDataFormatForUnitAsync, but is keyed on OrientationChanged.
        /// </summary>
        internal async Task<bool> SetOrientationForUnitAsync(SensorUnit sensorUnit, SensorOrientation orientation)
        {
            try
            {
                if (!this.OrientationChanged)
                {
                    await this.SensorSystem.SetOrientationAsync(sensorUnit, orientation).ConfigureAwait(false);
                }
            }
            catch (Exception)
            {
                return false;
            }

            return this.OrientationChanged;
        }
        #endregion Private, internal and protected methods

        /// <summary>
        /// Calls Dispose(false), which skips detaching the timer handler, marks the sensor disposed
        /// and passes on to the base class.
        /// </summary>
        ~WS17Sensor()
        {
            Dispose(false);
        }
    }
}
