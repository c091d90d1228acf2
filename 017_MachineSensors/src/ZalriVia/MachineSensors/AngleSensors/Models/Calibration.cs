/*
 * Reads a sensor's sixteen calibration points by listening to two sensor events and pairing their
 * messages. ReadAsync, serialized by _calibrationLock, subscribes the handlers, clears the point
 * buffer, requests sensor info and then waits on isCalibrated through TaskAwaiter.WaitUntilAsync.
 * Each calibration command message is held in _command, and the next point-values message is
 * combined with it into a CalibrationPoint at the command's index; _commandLock guards that
 * pairing. The read returns a copy of all sixteen points, or an empty array if they did not all
 * arrive.
 */
using ZalriVia.Common.Logging;
using System;
using ZalriVia.MachineSensors.Utils;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using UnityFx.Async.Extensions;
using UnityFx.Async.Promises;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace ZalriVia.MachineSensors.AngleSensors.Models
{
    /// <summary>
    /// Provides read-only access to calibration of ZalriVia.
    /// </summary>
    public class Calibration : IDisposable
    {
        public const int CalibrationPointsTotal = 16; // 16 (0...15) [FTD-211]

        private static readonly ILog logger = LogFactory.CreateLogger(typeof(Calibration).FullName);

        /// <summary>
        /// Allows only one ReadAsync at a time, so concurrent reads cannot reset each other's
        /// buffer.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly SemaphoreSlim _calibrationLock = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Shared by both event handlers so that storing a command and consuming it with a
        /// point-values message do not interleave.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly SemaphoreSlim _commandLock = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Starts each read at 7000 and grows by 100 on every incomplete isCalibrated check; it is
        /// passed to the waiter.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int _timeoutMilliseconds;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isSensorInfoRequestSendingActive;
        /// <summary>
        /// Working buffer with one slot per point index; a slot stays null until its values arrive.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CalibrationPoint[] _calibrationPointValues;
        /// <summary>
        /// Published result: null before the first read and during a read, empty after an
        /// incomplete read, and sixteen points after a complete one.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CalibrationPoint[] _calibration;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ISensor _sensor;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool _isCommandReceived;
        /// <summary>
        /// Command waiting to be paired with the next point-values message; it is cleared after
        /// every pairing attempt.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private CalibrationCommandMessage _command;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool disposed;

        public Calibration(ISensor sensor)
        {
            _sensor = sensor ?? throw new ArgumentNullException($"{nameof(Calibration)} requires a {nameof(ISensor)} object to work with.");
        }

        /// <summary>
        /// True only while ReadAsync is between its first sensor info request and the end of the
        /// read.
        /// </summary>
        public bool IsSensorInfoRequestSendingActive
        {
            get
            {
                return _isSensorInfoRequestSendingActive;
            }
            private set
            {
                _isSensorInfoRequestSendingActive = value;
            }
        }

        public CalibrationPoint[] CalibrationPoints
        {
            get
            {
                return _calibration;
            }
        }

        internal ISensor GetSensor()
        {
            return _sensor;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Awaits the sensor's info request; the debug line runs only if that request completes
        /// without throwing.
        /// </summary>
        private async Task requestSensorInfo()
        {
            await GetSensor().RequestSensorInfoAsync().ConfigureAwait(false);
            logger.Debug($"Sensor {GetSensor().SerialNumber} of position {GetSensor().Position} returned info response message.");
        }

        /// <summary>
        /// Used as the wait condition; while points are missing, each call lengthens the timeout by
        /// 100 ms and starts another info request without awaiting it.
        /// </summary>
        private bool isCalibrated()
        {
            int numCompletedPoints = _calibrationPointValues.Count(x => x != null);
            logger.Debug($"Sensor {GetSensor().Position} has completed {numCompletedPoints}/{CalibrationPointsTotal} calibration points");
            bool isComplete = numCompletedPoints == CalibrationPointsTotal;
            if (numCompletedPoints != CalibrationPointsTotal)
            {
                _timeoutMilliseconds += 100;
                requestSensorInfo().ToAsync().Then(() => { });
            }
            return isComplete;
        }

        public async Task<CalibrationPoint[]> ReadAsync()
        {
            try
            {
                // The wait is inside the try, so the finally block releases the semaphore on every
                // path once the method has entered the try.
                await _calibrationLock.WaitAsync().ConfigureAwait(false);
                logger.Debug($"Starting calibration reading on {GetSensor().Position} sensor...");
                // Handlers are attached before the info request so that messages it triggers are
                // not missed.
                subscribeForCalibration();
                bool isReading = true;
                int attempts = 0;
                bool isComplete = false;
                _calibration = null;
                // A fresh buffer means points from an earlier read never count toward this one.
                _calibrationPointValues = new CalibrationPoint[CalibrationPointsTotal];
                IsSensorInfoRequestSendingActive = true;
                _timeoutMilliseconds = 7000;
                await requestSensorInfo().ConfigureAwait(false);
                do
                {
                    try
                    {
                        // A TimeoutException from the waiter is swallowed, so completeness is
                        // decided only by the check below.
                        await Task.Run<int>(createTimeoutWaiter);
                    }
                    catch (TimeoutException)
                    {
                    }
                    CalibrationPoint[] pointValues = _calibrationPointValues;
                    if (pointValues != null && pointValues.Count(x => x != null) == CalibrationPointsTotal)
                    {
                        isComplete = true;
                    }
                    // With attempts < 1 the loop body runs exactly once.
                    attempts++;
                } while (attempts < 1 && !isComplete && isReading);
                if (!isComplete)
                {
                    // An incomplete read yields an empty array rather than partial points, even if
                    // some slots were filled.
                    _calibration = new CalibrationPoint[0];
                }
                else
                {
                    // Copies the buffer so that later handler writes cannot change the returned
                    // array.
                    _calibration = _calibrationPointValues.ToArray();
                }
                unsubscribeForCalibration();
                IsSensorInfoRequestSendingActive = false;
                return _calibration;
            }
            finally
            {
                _calibrationLock.Release();
            }
        }

        /// <summary>
        /// async void event handler: records the latest command and logs, without rejecting it,
        /// when an earlier one has not been paired yet.
        /// </summary>
        private async void calibrationCommandReceived(object sender, CalibrationCommandReceivedEventArgs e)
        {
            try
            {
                await _commandLock.WaitAsync().ConfigureAwait(false);
                if (_isCommandReceived)
                {
                    logger.Debug($"There is a previous calibration command message still being processed, therefore discarding incoming command message...");
                }
                _isCommandReceived = true;
                _command = e.Message;
            }
            finally
            {
                _commandLock.Release();
            }
        }

        /// <summary>
        /// Pairs the held command with these X, Y and Z values; whatever happens, the finally block
        /// clears the command, so every values message consumes the command before it.
        /// </summary>
        private async void pointValuesReceived(object sender, CalibrationPointValuesReceivedEventArgs e)
        {
            try
            {
                await _commandLock.WaitAsync().ConfigureAwait(false);
                CalibrationCommandMessage command = _command;
                CalibrationPointValuesMessage message = e.Message;
                if (!_isCommandReceived)
                {
                    logger.LogWarning($"Response message received but no command had been previously received");
                }
                if (command == null || message == null)
                {
                    return;
                }
                // Recreates the buffer if a message arrives before any read has allocated one.
                if (_calibrationPointValues == null || _calibrationPointValues.Length < CalibrationPointsTotal)
                {
                    _calibrationPointValues = new CalibrationPoint[CalibrationPointsTotal];
                }
                // Indices outside 0–15 are dropped silently.
                if (command.PointIndex >= 0 && command.PointIndex < CalibrationPointsTotal)
                {
                    // The first values for an index win; duplicates are ignored.
                    if (_calibrationPointValues[command.PointIndex] != null)
                    {
                        return;
                    }
                    _calibrationPointValues[command.PointIndex] = new CalibrationPoint(message.X, message.Y, message.Z, command.AxisOfRotation, command.JigAngle, command.PointIndex);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                _isCommandReceived = false;
                _command = null;
                _commandLock.Release();
            }
        }

        /// <summary>
        /// Disposing only detaches the handlers and marks the object disposed; repeat calls return
        /// immediately.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposed)
            {
                return;
            }
            if (disposing)
            {
                disposed = true;
                unsubscribeForCalibration();
            }
        }

        /// <summary>
        /// Subscription errors are swallowed, so a failed subscribe surfaces later only as a read
        /// that times out incomplete.
        /// </summary>
        private void subscribeForCalibration()
        {
            try
            {
                GetSensor().CalibrationCommandReceived += calibrationCommandReceived;
                GetSensor().CalibrationPointValuesReceived += pointValuesReceived;
            }
            catch (Exception)
            {
            }
        }

        private void unsubscribeForCalibration()
        {
            try
            {
                GetSensor().CalibrationCommandReceived -= calibrationCommandReceived;
                GetSensor().CalibrationPointValuesReceived -= pointValuesReceived;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Passes isCalibrated as the condition, along with a 25-second span and the current
        /// _timeoutMilliseconds value, which isCalibrated itself keeps increasing.
        /// </summary>
        private Task<int> createTimeoutWaiter()
        {
            return TaskAwaiter.WaitUntilAsync(isCalibrated, TimeSpan.FromMilliseconds(25000), _timeoutMilliseconds);
        }
    }
}
