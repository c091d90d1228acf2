/*
 * Runs one firmware test command against a detected sensor, attaches timer and collection handlers
 * for either the diagnostics sensor tree or the main one, moves the default data format on across
 * a list of sensors, and adds newly seen sensors to the entity list. RunFirmwareCommandAsync
 * pauses periodic info requests and waits on the polling stopwatch before it sends anything, then
 * waits for the sensor to reflect the change. ApplyDataFormatAsync picks one format from shared
 * flags and pushes it to each sensor in turn. AddSensorEntity does its lookup and insert while
 * holding measurementLock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using AutoMapper;
using ZalriVia.Common.Utilities;
using ZalriVia.Common.Utilities.Extensions;
using ZalriVia.MachineSensors.AngleSensors;
using ZalriVia.MachineSensors.Utils;
using ZalriVia.SensorService.Models;
using ZalriVia.SensorService.Models.FirmwareModels;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using UnityFx.Async;
using ILogger = Microsoft.Extensions.Logging.ILogger;
using Timer = System.Timers.Timer;

namespace ZalriVia.SensorService
{
    /// <inheritdoc />
    public partial class SensorServiceImplementation : ISensorService, IDisposable
    {
        /// <summary>
        /// Returns true only when the command was sent and its wait ended without throwing. A
        /// failed guard, an exception from any wait, or any other error gives false.
        /// </summary>
        private async Task<bool> RunFirmwareCommandAsync(ISensor sensor, FirmwareCommandToSend command)
        {
            if (!IsTestModeEnabled || FirmwareUpdateInProgress)
                return false;

            // Records whether this call paused periodic requests. The finally block then resumes
            // them only when this call paused them and no branch has already resumed them.
            var periodicInfoRequestsDisabled = false;

            try
            {
                if (sensor == null)
                    return false;

                // Set before the sensor lookup, so the finally block clears it on every return
                // from this point on.
                SetTestModeInProgress(true);

                var (sensorEntity, _) = FindSensorEntity(sensor, allSensorEntities);
                var foundSensor = sensorEntity?.Sensor;

                if (!IsSensorDetectionComplete || foundSensor == null)
                    return false;

                var initialDelayMilliseconds = 500;
                // For example, a PollingTimeoutMilliseconds of 1000 gives every wait below a 2000
                // ms limit, with 500 ms passed as the initial delay.
                var timeoutMilliseconds = PollingTimeoutMilliseconds * 2;

                DisablePeriodicSensorInfoRequests();
                periodicInfoRequestsDisabled = true;
                // The restart gives IsPollingTimedOut a fresh starting point for the wait that
                // follows.
                PollingStopwatch.Restart();

                try
                {
                    await TaskAwaiter.WaitUntilAsync(IsPollingTimedOut,
                        TimeSpan.FromMilliseconds(timeoutMilliseconds), initialDelayMilliseconds).ConfigureAwait(false);
                }
                catch (Exception)
                {
                    // If this wait throws, no command is sent, and the finally block still resumes
                    // periodic requests.
                    return false;
                }

                switch (command)
                {
                    case FirmwareCommandToSend.SensorInfoRequest:
                        try
                        {
                            await foundSensor.RequestSensorInfoAsync().ConfigureAwait(false);

                            // Periodic requests are turned back on here in the info and debug-info
                            // branches; the other paths turn them back on when the command ends.
                            SensorTree.EnablePeriodicInfoRequests();
                            periodicInfoRequestsDisabled = false;

                            // Waits while IsPollingTimedOut holds, within the same limit. An
                            // exception here returns false, after the request has already been
                            // sent.
                            await TaskAwaiter.WaitWhileAsync(IsPollingTimedOut,
                                TimeSpan.FromMilliseconds(timeoutMilliseconds), initialDelayMilliseconds).ConfigureAwait(false);
                        }
                        catch (Exception)
                        {
                            return false;
                        }
                        break;

                    case FirmwareCommandToSend.SensorDebugInfoRequest:
                        try
                        {
                            await foundSensor.RequestSensorDebugInfoAsync().ConfigureAwait(false);

                            SensorTree.EnablePeriodicInfoRequests();
                            periodicInfoRequestsDisabled = false;

                            await TaskAwaiter.WaitWhileAsync(IsPollingTimedOut,
                                TimeSpan.FromMilliseconds(timeoutMilliseconds), initialDelayMilliseconds).ConfigureAwait(false);
                        }
                        catch (Exception)
                        {
                            return false;
                        }
                        break;

                    case FirmwareCommandToSend.SetOrientation:
                        try
                        {
                            // A null orientation starts from the enum's default value. The loop
                            // skips Unknown, so an orientation is only ever requested as a known
                            // value.
                            var orientation = foundSensor.Orientation.GetValueOrDefault();

                            do
                            {
                                orientation = orientation.GetNextEnum();
                            } while (orientation == SensorOrientation.Unknown);

                            await foundSensor.SetOrientationAsync(orientation).ConfigureAwait(false);

                            // Polls until the sensor reports the requested orientation, or until
                            // the limit throws, which is caught below.
                            await TaskAwaiter.WaitWhileAsync(() => foundSensor.Orientation != orientation,
                                TimeSpan.FromMilliseconds(timeoutMilliseconds), initialDelayMilliseconds).ConfigureAwait(false);
                        }
                        catch (Exception)
                        {
                            return false;
                        }
                        break;

                    case FirmwareCommandToSend.SetDataFormat:
                        try
                        {
                            // Debug and Unknown are skipped here, but Mixed is not, so this
                            // command can select Mixed, unlike ApplyDataFormatAsync.
                            var dataFormat = foundSensor.DataFormat.GetValueOrDefault();

                            do
                            {
                                dataFormat = dataFormat.GetNextEnum();
                            } while (dataFormat == DataFormat.Debug || dataFormat == DataFormat.Unknown);

                            await foundSensor.SetDataFormatAsync(dataFormat).ConfigureAwait(false);

                            await TaskAwaiter.WaitWhileAsync(() => foundSensor.DataFormat != dataFormat,
                                TimeSpan.FromMilliseconds(timeoutMilliseconds), initialDelayMilliseconds).ConfigureAwait(false);
                        }
                        catch (Exception)
                        {
                            return false;
                        }
                        break;
                }

                // A command value that matches no case also reaches this line after the first
                // wait, and so returns true.
                return true;
            }
            catch (Exception ex)
            {
                // Only errors outside the per-branch catches get here. After logging, control
                // falls through to the final return false.
                if (log.IsErrorEnabled)
                    log.LogError(StringResources.GetString(-2029399498) + ex.Message);
            }
            finally
            {
                // Periodic info requests stopped above are turned back on, and
                // test-mode-in-progress is cleared on every path.
                if (periodicInfoRequestsDisabled)
                    EnablePeriodicSensorInfoRequests();

                SetTestModeInProgress(false);
            }

            return false;
        }

        /// <summary>
        /// DpDiagnostics sets up three timers and several events on SensorTreeDpDiagnostics. Every
        /// other domain type wires SensorTree instead. Nothing is attached when the chosen tree or
        /// its Sensors collection is null.
        /// </summary>
        private async Task SubscribeEntitiesAsync(SensorTreeDomainType domainType)
        {
            try
            {
                if (domainType == SensorTreeDomainType.DpDiagnostics)
                {
                    if (SensorTreeDpDiagnostics?.Sensors != null)
                    {
                        // The detection timer repeats every 5 s. The calibration timer gets 500 ms
                        // but is left disabled, and the processing timer repeats every 6 s.
                        detectionTimer.Interval = 5000;
                        detectionTimer.AutoReset = true;
                        detectionTimer.Enabled = true;

                        dpDiagnosticsCalibrationTimer.Interval = 500;
                        dpDiagnosticsCalibrationTimer.AutoReset = true;
                        dpDiagnosticsCalibrationTimer.Enabled = false;

                        dataProcessingTimer.Interval = 6000;
                        // Removing the handler before adding it keeps OnDetectionElapsedAsync
                        // attached once across repeated calls. The other subscriptions here are
                        // plain additions, so each further call adds another copy.
                        dataProcessingTimer.Elapsed -= OnDetectionElapsedAsync;
                        dataProcessingTimer.Elapsed += OnDetectionElapsedAsync;
                        dataProcessingTimer.AutoReset = true;
                        dataProcessingTimer.Enabled = true;

                        DpDiagnosticsSensorEntitiesChangeDetected += OnSensorStateChangedAsync;
                        SensorTreeDpDiagnostics.Sensors.CollectionChanged += OnSensorsCollectionChangedAsync;

                        if (detectionTimer != null)
                            detectionTimer.Elapsed += OnDetectionTimerElapsed;

                        DpDiagnosticsPollingComplete += HandlePollingCompleteAsync;

                        if (detectionTimer != null)
                            dpDiagnosticsCalibrationTimer.Elapsed += OnPollingTimerElapsed;

                        // The timeout timer gets its handler and is started only when it exists.
                        if (dpDiagnosticsTimeoutTimer != null)
                        {
                            dpDiagnosticsTimeoutTimer.Elapsed += OnPollingTimerElapsed2;
                            dpDiagnosticsTimeoutTimer.Enabled = true;
                        }
                    }
                }
                else if (SensorTree?.Sensors != null)
                {
                    // The main tree receives refresh, data and collection-change handlers.
                    AddInternalStateChangedHandler(OnRefreshRequested);
                    SensorTree.DataReceived += OnPeriodicRefresh;
                    SensorTree.Sensors.CollectionChanged += OnEntitiesCollectionChanged;

                    // This only attaches a handler, and sensorPollTimer's enabled state is left as
                    // it is.
                    if (sensorPollTimer != null)
                        sensorPollTimer.Elapsed += OnCalibrationTimerElapsed;
                }
            }
            catch (Exception ex)
            {
                if (log.IsErrorEnabled)
                    log.LogError(StringResources.GetString(-2029396764) + ex.Message);
            }
        }

        /// <summary>
        /// Returns early with no sensors, before detection completes, or during a firmware update.
        /// Outside test mode it continues only for the first request or during validation.
        /// </summary>
        private async Task ApplyDataFormatAsync(IList<ISensor> sensors)
        {
            if (sensors == null || !sensors.Any() || !IsSensorDetectionComplete || FirmwareUpdateInProgress)
                return;

            if (!IsTestModeEnabled && !IsFirstDataFormatChangeRequest && !ValidationInProgress)
                return;

            // When no override applies, the shared default moves to the next format, skipping
            // Debug, Unknown and Mixed. The first request keeps the current default.
            if (!ValidationInProgress && !IsFirstDataFormatChangeRequest && !ForceAngleDataFormat && !ForceRawDataFormat)
            {
                do
                {
                    SetCurrentDefaultDataFormat(CurrentDefaultDataFormat.GetNextEnum());
                } while (CurrentDefaultDataFormat == DataFormat.Debug ||
                         CurrentDefaultDataFormat == DataFormat.Unknown ||
                         CurrentDefaultDataFormat == DataFormat.Mixed);
            }

            // Cleared here, so only the first call skips the advance above.
            SetIsFirstDataFormatChangeRequest(false);

            // Validation or a forced angle format wins over a forced raw format. For example, with
            // ValidationInProgress and ForceRawDataFormat both true, the result is Angle.
            if (ValidationInProgress || ForceAngleDataFormat)
                SetCurrentDefaultDataFormat(DataFormat.Angle);
            else if (ForceRawDataFormat)
                SetCurrentDefaultDataFormat(DataFormat.Raw);

            // Read once, so every sensor in this call gets the same format even if the shared
            // default changes during the awaits.
            var dataFormat = CurrentDefaultDataFormat;

            // Sensors are set one at a time in list order. An exception from one sensor stops the
            // rest and reaches the caller.
            for (var sensorIndex = 0; sensorIndex < sensors.Count; sensorIndex++)
                await sensors[sensorIndex].SetDataFormatAsync(dataFormat).ConfigureAwait(false);
        }

        /// <summary>
        /// Adds an entity only when the object is an ISensor and the lookup returns neither an
        /// entity nor a non-negative index. Other objects are ignored.
        /// </summary>
        private async void AddSensorEntity(object sensorObject)
        {
            await measurementLock.WaitAsync().ConfigureAwait(false);

            try
            {
                var sensor = sensorObject as ISensor;

                var (sensorEntity, foundSensorEntityIndex) = FindSensorEntity(sensor, allSensorEntities);

                if (sensorEntity == null && foundSensorEntityIndex < 0 && sensor != null)
                    sensorEntities.Add(new SensorEntity {Sensor = sensor});
            }
            finally
            {
                // Released in finally, so an exception in the lookup or add cannot leave other
                // holders of measurementLock waiting.
                measurementLock.Release();
            }
        }
    }
}
