/*
 * Collects a full set of sensor calibration points by repeatedly asking the sensor to start
 * calibration until sixteen distinct point indices have arrived or the caller cancels. Two sensor
 * events feed it: a command event stores the latest command message, and the following
 * point-values event joins that message's axis, jig angle and index with the measured X, Y and Z.
 * ReadAsync drives a one-shot timer that reschedules itself after each request. One lock guards
 * the shared point list between timer callbacks and event handlers.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using ZalriVia.SensorModule.EventArgs;
using ZalriVia.SensorModule.Logging;

namespace ZalriVia.SensorModule.Calibration
{
    public class Calibration : IDisposable
    {
        public const int CalibrationPointsTotal = 16;

        private readonly ZalriViaSensor _sensor;

        public readonly List<CalibrationPoint> CalibrationPoints = new List<CalibrationPoint>();
        private readonly object _calibrationPointsLock = new object();

        /// <summary>
        /// Set by the command event and cleared by each point-values event, so it shows whether
        /// values followed a command as expected.
        /// </summary>
        private bool _calibrationCommandReceived = false;
        private MachineSensors.AngleSensors.CalibrationCommandMessage _calibrationCommandMessage = null;

        public Calibration(ZalriViaSensor sensor)
        {
            _sensor = sensor;
            _sensor.CalibrationCommandReceived += CalibrationResponseReceived;
            _sensor.CalibrationPointValuesReceived += CalibrationResponseReceived;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        private void SendCalibrationRequest()
        {
            _sensor.InitializeCalibration();
            _logger.Debug($"{_sensor.SerialNumber} Send calibration request: {_sensor.Position}");
        }

        /// <summary>
        /// Counts which of the indices 0 to Count-1 appear in the list. Points with a repeated
        /// index are never added, so with 16 points holding indices 0 through 15 this returns true.
        /// The caller holds the lock.
        /// </summary>
        private bool CalibrationCompleted()
        {
            int validCalibrationPoints = 0;
            for (int i = 0; i < CalibrationPoints.Count; i++)
            {
                if (CalibrationPoints.Exists(point => point.Index == i))
                {
                    validCalibrationPoints++;
                }
            }

            _logger.Debug($"Go for calibration: {_sensor.Position}, Valid Calibration points {validCalibrationPoints} / {CalibrationPointsTotal}");
            return validCalibrationPoints == CalibrationPointsTotal;
        }

        private static readonly Logger _logger = new Logger();

        public async Task<IList<CalibrationPoint>> ReadAsync()
        {
            return await ReadAsync(CancellationToken.None, null);
        }

        public async Task<IList<CalibrationPoint>> ReadAsync(IProgress<int> progress)
        {
            return await ReadAsync(CancellationToken.None, progress);
        }

        public async Task<IList<CalibrationPoint>> ReadAsync(CancellationToken cancellationToken)
        {
            return await ReadAsync(cancellationToken, null);
        }

        /// <summary>
        /// The timer is created stopped so that completionSource is assigned before the callback
        /// can run; it is then started for a first tick after 5 seconds. Cancellation is only
        /// noticed on a tick, and it completes the task with the points collected so far rather
        /// than cancelling it.
        /// </summary>
        public Task<IList<CalibrationPoint>> ReadAsync(CancellationToken cancellationToken, IProgress<int> progress)
        {
            TaskCompletionSource<IList<CalibrationPoint>> completionSource = null;

            _logger.Debug($"Async: {_sensor.Position}");

            // Captured by the timer lambda and passed by ref, so each retry's increment persists
            // across ticks.
            var counter = 0;

            Timer timer = null;
            timer = new Timer(
                state =>
                {
                    SendCalibrationData(completionSource, cancellationToken, progress, timer, ref counter);
                },
                null,
                Timeout.Infinite,
                Timeout.Infinite);

            completionSource = new TaskCompletionSource<IList<CalibrationPoint>>(timer);

            timer.Change(5000, Timeout.Infinite);

            return completionSource.Task;
        }

        /// <summary>
        /// Each tick either finishes the read or sends another request and schedules the next tick,
        /// with the delay growing by 100 ms per retry: 5000, 5100, 5200 ms and so on.
        /// </summary>
        private void SendCalibrationData(TaskCompletionSource<IList<CalibrationPoint>> completionSource, CancellationToken cancellationToken, IProgress<int> progress, Timer timer, ref int retryCounter)
        {
            lock (_calibrationPointsLock)
            {
                if (CalibrationCompleted() || cancellationToken.IsCancellationRequested)
                {
                    timer.Dispose();
                    // A copy is returned, so points added by later events do not change the
                    // caller's list.
                    completionSource.TrySetResult(new List<CalibrationPoint>(CalibrationPoints));
                    _logger.Information($"Done: {_sensor.Position}, Number of valid calibration point values {CalibrationPoints.Count} / {CalibrationPointsTotal}");
                    return;
                }
            }

            // Reports the raw number of stored points, not the number of valid indices.
            progress?.Report(CalibrationPoints.Count);
            SendCalibrationRequest();
            _logger.Debug($"Retry {_sensor.Position}");
            timer.Change(5000 + (retryCounter++ * 100), Timeout.Infinite);
        }

        /// <summary>
        /// Pairs the measured values with the most recently stored command; values that arrive
        /// before any command are dropped. A point whose Index is already stored is ignored,
        /// because CalibrationPoint equality compares only Index.
        /// </summary>
        private void CalibrationResponseReceived(object sender, CalibrationPointValuesReceivedEventArgs e)
        {
            if (!_calibrationCommandReceived)
            {
                _logger.Warning($"Wrong event trigger order: data points before command");
            }
            _calibrationCommandReceived = false;

            var m = _calibrationCommandMessage;
            var p = e.Message;
            if (m != null)
            {
                var point = new CalibrationPoint(p.X, p.Y, p.Z, m.AxisOfRotation, m.JigAngle, m.PointIndex);
                lock (_calibrationPointsLock)
                {
                    if (CalibrationPoints.Contains(point))
                    {
                        return;
                    }

                    CalibrationPoints.Add(point);
                }
            }
        }

        /// <summary>
        /// A second command that arrives before any values overwrites the first one.
        /// </summary>
        private void CalibrationResponseReceived(object sender, CalibrationCommandReceivedEventArgs e)
        {
            if (_calibrationCommandReceived)
            {
                _logger.Debug("Calibration command sequence too fast, possibly missed some data points");
            }

            _calibrationCommandReceived = true;
            _calibrationCommandMessage = e.Message;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _sensor.CalibrationCommandReceived -= CalibrationResponseReceived;
                _sensor.CalibrationPointValuesReceived -= CalibrationResponseReceived;
            }
        }
    }
}
