/*
 * Connects the service to sensors on a serial port, runs detection on the diagnostics sensor tree,
 * and handles accelerometer calibration and mean-angle validation requests. ConnectSensorsAsync
 * resets state, creates the detection timers, then hands off to StartSensorDetectionAsync, which
 * builds a fresh diagnostics tree, starts communication and subscribes sensor entities. The event
 * handlers share CommunicationStopwatch, pollingStopwatch and elapsedTicks, and serialize their
 * work through dpDiagnosticsLock and angleLock. Calibration and validation calls record the
 * current axis first, then issue sensor commands or start listening.
 */
using AutoMapper;
using ZalriVia.MachineSensors.AngleSensors;
using ZalriVia.MachineSensors.Validation;
using ZalriVia.SensorModule;
using ZalriVia.SensorService.Models;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using UnityFx.Async;
using UnityFx.Async.Extensions;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using System.Timers;
using ZalriVia.MachineSensors.Utils;

namespace ZalriVia.SensorService
{
    #pragma warning disable

    public partial class SensorServiceImplementation : ISensorService, IDisposable
    {
        public async Task<bool> AnnounceMeanAnglesAsync(CalibrationAxis axis)
        {
            try
            {
                // Periodic info requests are switched on before anything else, so sensor answers
                // keep flowing while validation runs.
                SensorTree.EnablePeriodicInfoRequests();
                SetCurrentCalibrationAxis(axis);

                // Validation state is reset only on the first call of a run; a repeated call while
                // validation is already in progress keeps the values gathered so far.
                if (!MeanAngleValuesRetrieved)
                {
                    if (!ValidationInProgress)
                        ResetValidationState();

                    SetValidationInProgress(true);
                }

                // Each tree is listened to only after detection has finished and only if it holds
                // at least one sensor, so an empty or still-detecting tree is skipped.
                if (IsSensorDetectionComplete && SensorTree?.Sensors?.Any() == true)
                    await ListenToSensorsAsync(SensorTree?.Sensors).ConfigureAwait(false);

                if (IsSensorDetectionComplete && SensorTreeDpDiagnostics?.Sensors?.Any() == true)
                    await ListenToSensorsAsync(SensorTreeDpDiagnostics?.Sensors).ConfigureAwait(false);

                return true;
            }
            catch (Exception ex)
            {
                // Any failure is logged only at debug level and reported to the caller as false.
                if (log.IsDebugEnabled)
                    log.LogDebug(StringResources.GetString(-2029398953) + ex.Message);
            }

            return false;
        }

        private async void OnCalculatedAnglesReceivedAsync(object sender, CalculatedAnglesMessageReceivedEventArgs args)
        {
            try
            {
                // The lock serializes handlers, because several sensors can raise this event at
                // the same time and all of them touch sensorEntities and the shared stopwatch.
                await dpDiagnosticsLock.WaitAsync().ConfigureAwait(false);

                Logger?.LogDebug(StringResources.GetString(-2029398722));

                var sensor = sender as ISensor;
                var (entity, index) = FindSensorEntity(sensor, sensorEntities);

                if (entity != null && index >= 0)
                {
                    // Once the entity's tilt assessment is complete, the handler detaches itself,
                    // so that sensor raises no further calls here.
                    if (sensor != null && entity.TiltAssessmentComplete)
                        sensor.CalculatedAnglesMessageReceived -= OnCalculatedAnglesReceivedAsync;

                    if (index >= 0 && index < sensorEntities.Count)
                    {
                        // Only the first message for an entity adds the elapsed communication time
                        // to elapsedTicks and restarts the stopwatch, which happens once, when
                        // TiltAssessmentInitiated is set.
                        if (!sensorEntities[index].TiltAssessmentInitiated && !sensorEntities[index].TiltAssessmentComplete)
                        {
                            elapsedTicks += CommunicationStopwatch.ElapsedMilliseconds;
                            CommunicationStopwatch.Restart();
                            sensorEntities[index].TiltAssessmentInitiated = true;
                        }

                        await sensor.SetDataFormatAsync(DataFormat.CalculatedAngles).ConfigureAwait(false);
                    }
                }

                // Raised even when no matching entity was found, so listeners are notified for
                // every message that arrives.
                RaisePollChangesReady(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                if (log.IsErrorEnabled)
                    log.LogError(ex.Message);
            }
            finally
            {
                // Release sits in finally so an exception from SetDataFormatAsync cannot leave the
                // lock held. Such an exception is caught and logged above.
                dpDiagnosticsLock.Release();
            }
        }

        private async Task StartSensorDetectionAsync(int? comPortNumber)
        {
            // A new diagnostics tree replaces the old one, so sensors from an earlier detection
            // run do not carry over.
            SetSensorTreeDpDiagnostics(new SensorTree());

            #region timer section
            detectionTimer.Interval = 2000;
            detectionTimer.AutoReset = true;
            // detectionTimer and dpDiagnosticsCalibrationTimer are created by ConnectSensorsAsync;
            // this method must run after that, or it would configure the old instances.
            detectionTimer.Enabled = true;


            dpDiagnosticsCalibrationTimer.Interval = 2000;
            dpDiagnosticsCalibrationTimer.AutoReset = true;
            dpDiagnosticsCalibrationTimer.Enabled = false;

            dataProcessingTimer.Interval = 1000;
            // The Elapsed handler is removed before it is added, so a timer that is set up again
            // delivers it only once.
            dataProcessingTimer.Elapsed -= OnDetectionElapsedAsync;
            dataProcessingTimer.Elapsed += OnDetectionElapsedAsync;
            dataProcessingTimer.AutoReset = true;
            dataProcessingTimer.Enabled = true;
            #endregion

            // The two steps are awaited in turn, so entities are subscribed only after
            // communication with the port has started.
            var t = SensorTreeDpDiagnostics.StartCommunicationWithSensorsAsync(comPortNumber).ToAsync();
            await t;

            var t4 = SubscribeSensorEntitiesToSensorMessagesAsync(SensorTreeDomainType.DpDiagnostics).ToAsync();
            await t4;

            // Test mode is enabled again after detection has started, on top of the call made in
            // ConnectSensorsAsync.
            EnableTestMode();
        }

        private async Task<int> ConnectSensorsAsync(int pollingTimeoutMilliseconds, int? comPortNumber)
        {
            SetHasDpDiagnosticsRunCompleted(false);
            SetIsPollForCalibrationPointsInitiated(false);

            // A fresh list drops all entities from the last connection, so the handlers start from
            // an empty state.
            this.sensorEntities = new List<SensorEntity>();

            dpDiagnosticsTimeoutTimer = new System.Timers.Timer
            {
                Enabled = false,
                AutoReset = true,
                Interval = 100
            };
            detectionTimer = new System.Timers.Timer();
            dpDiagnosticsCalibrationTimer = new System.Timers.Timer();

            EnableTestMode();

            SetDataFormatTestTransmissionMode(DataFormatTestTransmissionMode.ForceRawData);

            // A value of zero or less keeps the current PollingTimeoutMilliseconds; for example, 0
            // leaves it unchanged and 5000 sets it to 5000.
            SetPollingTimeoutMilliseconds(pollingTimeoutMilliseconds <= 0 ? PollingTimeoutMilliseconds : pollingTimeoutMilliseconds);

            IValidation cpn = new ComPortNumberValidation(comPortNumber);

            // An invalid port number falls back to 3, so detection still starts; a valid one is
            // passed through unchanged.
            int? port = cpn.IsValid() == false ? 3 : comPortNumber;
            var msg=StringResources.GetString(-2029399405);Logger?.LogInformation(msg,port);
            msg=StringResources.GetString(-2029399425);Logger?.LogInformation(msg, pollingTimeoutMilliseconds);

            Console.WriteLine();

            CommunicationStopwatch.Restart();
            pollingStopwatch.Restart();

            #region stop listening sections
            // Both domains stop listening before detection restarts, so handlers from an earlier
            // run do not fire on the new tree.
            StopListeningToSensors(SensorTreeDomainType.Common);
            StopListeningToSensors(SensorTreeDomainType.DpDiagnostics);
            {
                // Detection runs on the thread pool, and the await returns once communication has
                // started and subscription is done.
                await (Task.Run(() => StartSensorDetectionAsync(port)));
            }
            #endregion

            // Waits until the diagnostics tree reports a sensor system, with TimeSpan.MaxValue as
            // the limit.
            await TaskAwaiter
                .WaitUntilAsync(() => SensorTreeDpDiagnostics?.SensorSystem != null, TimeSpan.MaxValue, 500)
                .ConfigureAwait(false);
            return 0;
        }

        private async Task<bool> ConnectToPortAsync(int? portName, ConnectionPortType portType)
        {
            try
            {
                // check the com port number
                IValidation cpn = null;
                if (portType == ConnectionPortType.COM)
                {
                    cpn = new ComPortNumberValidation(portName);

                    // A null port passes this check and continues to ProcessSensorPortAsync; only
                    // a non-null number that fails validation returns false.
                    if (portName.HasValue && cpn.IsValid() == false)
                    {
                        return false;
                    }
                    else
                    {
                        StopListeningToSensors(SensorTreeDomainType.Common);
                        StopListeningToSensors(SensorTreeDomainType.DpDiagnostics);

                        await (Task.Run(() => ProcessSensorPortAsync(portName)));
                    }
                }

                // Port types other than COM skip port processing but still restart the stopwatches
                // and start all three timers.
                this.pollingStopwatch.Restart();    // start the timer that will be counting 
                this.CommunicationStopwatch.Restart();

                this.sensorPollTimer.Interval = 800d; // run this timer every 800 milliseconds
                // Each handler is removed before it is added, so calling this method again leaves
                // a single subscription per timer.
                this.sensorPollTimer.Elapsed -= this.OnCalibrationTimerElapsed;
                this.sensorPollTimer.Elapsed += this.OnCalibrationTimerElapsed;
                this.sensorPollTimer.AutoReset = true;
                this.sensorPollTimer.Enabled = true;

                // The same dataProcessingTimer is set to 1000 ms by StartSensorDetectionAsync;
                // here it is set to 11 seconds with a different handler.
                this.dataProcessingTimer.Interval = 11_000;
                this.dataProcessingTimer.Elapsed -= this.OnSecondTimerElapsed;
                this.dataProcessingTimer.Elapsed += this.OnSecondTimerElapsed;
                this.dataProcessingTimer.AutoReset = true;
                this.dataProcessingTimer.Enabled = true;

                this.communicationTimer.Interval = 2_000;
                this.communicationTimer.Elapsed -= this.OnSensorTimerElapsed;
                this.communicationTimer.Elapsed += this.OnSensorTimerElapsed;
                this.communicationTimer.AutoReset = true;
                this.communicationTimer.Enabled = true;

                return true;
            }
            catch (Exception ex)
            {
                if (log.IsErrorEnabled)
                    log.LogError(StringResources.GetString(-2029399258) + ex.Message);
            }

            return false;
        }

        public async Task<bool> CalibrateAccelerometersAsync(CalibrationAxis axis, int calibrationPointIndex, float settingAngle)
        {
            try
            {
                // Calibration is refused while a firmware update runs; with no sensor list the
                // method does nothing and still returns true.
                if (FirmwareUpdateInProgress)
                    return false;

                if (SensorTree?.Sensors != null)
                {
                    // The current axis, point and angle are recorded before the commands go out,
                    // so a sensor's answer is stored under this point.
                    SetCurrentCalibrationAxis(axis);
                    SetCurrentCalibrationPointIndex(calibrationPointIndex);
                    SetCurrentCalibrationSettingAngle(settingAngle);
                    SetCalibrationInProgress(true);
                    SensorTree?.EnablePeriodicInfoRequests();

                    // Sensors are calibrated one after another, each command awaited before the
                    // next is sent.
                    for (int i = 0; i < SensorTree.Sensors.Count; i++)
                        await SensorTree.Sensors[i].CalibrateAccelerometerAsync(axis, calibrationPointIndex, settingAngle).ConfigureAwait(false);

                    // Sensor info is requested after all commands have gone out, so the replies
                    // report the new calibration point.
                    await SensorTree.RequestSensorInfoAsync().ConfigureAwait(false);
                }
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                    log.LogDebug(StringResources.GetString(-2029398577) + ex.Message);

                // Any failure is logged at debug level and reported as false.
                return false;
            }

            return true;
        }

        private async void OnSensorsCollectionChangedAsync(object sender, NotifyCollectionChangedEventArgs args)
        {
            // When communication has timed out after detection finished, collection changes are
            // ignored, and the lock is not taken.
            if (IsCommunicationTimedOut() && IsSensorDetectionComplete)
                return;

            await angleLock.WaitAsync().ConfigureAwait(false);
            try
            {
                Logger?.LogDebug(StringResources.GetString(-2029398397));

                // A change in the sensor set marks detection as incomplete again, which holds off
                // AnnounceMeanAnglesAsync from listening until detection finishes again.
                SetSensorDetectionComplete(false);
                SensorTreeDpDiagnostics.EnablePeriodicInfoRequests();

                // The time spent so far is added to elapsedTicks before both stopwatches restart,
                // so timing starts fresh from this change.
                elapsedTicks += CommunicationStopwatch.ElapsedMilliseconds;
                pollingStopwatch.Restart();
                CommunicationStopwatch.Restart();

                await OnSensorsChangedAsync(args).ConfigureAwait(false);
            }
            finally
            {
                angleLock.Release();
            }
        }
    }
}
