/*
 * Event handlers for this partial service class that take messages raised by individual sensors,
 * find the matching sensor entity, and write the message into that entity. The Forward handlers
 * and ApplyCalibrationTable change entities in allSensorEntities only once sensor detection is
 * complete, log any exception at debug level instead of rethrowing it, and raise the
 * data-retrieved notification unless an exception stops them first. The On...Received handlers
 * work on sensorEntities, add communication time to elapsedTicks while a sensor's tilt assessment
 * has not started, and raise the poll-changes-ready notification. Two timer handlers order the
 * phases: the detection timer marks detection complete, then enables the calibration timer. The
 * calibration timer requests calibration reads once and shuts itself down when every entity has a
 * calibration table.
 */
using ZalriVia.Common.Utilities.Threading;
using ZalriVia.MachineSensors.AngleSensors;
using ZalriVia.MachineSensors.AngleSensors.Jalredor;
using ZalriVia.SensorService.Models;
using ZalriVia.SensorService.Resources;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using UnityFx.Async.Extensions;
using UnityFx.Async.Promises;

namespace ZalriVia.SensorService
{
    public partial class SensorServiceImplementation : ISensorService, IDisposable
    {
        /// <summary>
        /// Writes environmental measurements into allSensorEntities, then passes the same event
        /// args on to data-retrieved subscribers.
        /// </summary>
        private void ForwardEnvironmentalMeasurements(object sender, EnvironmentalMeasurementsReceivedEventArgs e)
        {
            try
            {
                // Before detection completes, no entity is changed, but the event below is still
                // forwarded.
                if (IsSensorDetectionComplete)
                {
                    var msg = e?.Message;
                    var sensor = sender as ISensor;
                    var (sensorToUpdate, sensorIndex) = FindSensorEntity(sensor, allSensorEntities);

                    // The index is checked against the list as well as the null check, so a
                    // missing or out-of-range match skips the update instead of throwing.
                    if (sensorToUpdate != null && sensorIndex >= 0 && sensorIndex < allSensorEntities.Count)
                    {
                        if (msg != null)
                        {
                            ApplyMessageToSensorEntity(SensorMessageType.EnvironmentalMeasurements,
                                msg,
                                sensorIndex,
                                allSensorEntities,
                                sensor);
                        }
                    }
                }

                // Raised even when no entity matched or the message was null; subscribers receive
                // the original event args unchanged.
                RaiseDataRetrieved(this, e);

            }
            catch (Exception ex)
            {
                // All exceptions end here. Only ex.Message is logged, and only when debug logging
                // is on, so a failure is otherwise silent and the notification above is skipped.
                if (log.IsDebugEnabled)
                {
                    log.LogDebug($"{SensorServiceResources.MessageReceivedLogExceptionText}{ex.Message}");
                }
            }
        }

        /// <summary>
        /// Same gate, lookup and forward sequence as the environmental handler, applied as a
        /// bus-voltage message.
        /// </summary>
        private void ForwardBusVoltageMessage(object sender, BusVoltageMessageReceivedEventArgs e)
        {
            try
            {
                if (IsSensorDetectionComplete)
                {
                    var msg = e?.Message;
                    var sensor = sender as ISensor;
                    // sender is cast again here; the result is the same as sensor.
                    var (sensorToUpdate, sensorIndex) = FindSensorEntity(sender as ISensor, allSensorEntities);

                    if (sensorToUpdate != null && sensorIndex >= 0 && sensorIndex < allSensorEntities.Count)
                    {
                        if (msg != null)
                        {
                            ApplyMessageToSensorEntity(SensorMessageType.BusVoltage,
                                msg,
                                sensorIndex,
                                allSensorEntities,
                                sensor);
                        }
                    }
                }

                RaiseDataRetrieved(this, e);
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.LogDebug($"{SensorServiceResources.MessageReceivedLogExceptionText}{ex.Message}");
                }
            }
        }

        /// <summary>
        /// Stores a sensor's calibration table on its entity in allSensorEntities and records the
        /// validation result for it.
        /// </summary>
        private void ApplyCalibrationTable(object sender, IList<CalibrationPoint> e)
        {
            try
            {
                if (IsSensorDetectionComplete)
                {
                    var sensor = sender as ISensor;
                    var (sensorToUpdate, sensorIndex) = FindSensorEntity(sensor, allSensorEntities);

                    if (sensorToUpdate != null && sensorIndex >= 0 && sensorIndex < allSensorEntities.Count)
                    {
                        // ToArray gives the entity its own array, so later changes to the incoming
                        // list do not reach it. A null list leaves the table null.
                        allSensorEntities[sensorIndex].CalibrationTable = e?.ToArray();
                        // The table is assigned first, so validation receives the entity with the
                        // new table already in place. The value RunSync returns is stored before
                        // the notification below is raised.
                        allSensorEntities[sensorIndex].CalibrationTableValidationResult = AsyncHelper.RunSync(() => ValidateCalibrationTableAsync(allSensorEntities[sensorIndex]));
                    }
                }

                // Subscribers get EventArgs.Empty, not the table, so they must read it from the
                // entity.
                RaiseDataRetrieved(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.LogDebug($"{SensorServiceResources.MessageReceivedLogExceptionText}{ex.Message}");
                }
            }
        }

        /// <summary>
        /// Same pattern for communication settings, applied as the JalredorCommunicationSettings
        /// message type.
        /// </summary>
        private void ForwardCommunicationSettings(object sender, CommunicationSettingsReceivedEventArgs e)
        {
            try
            {
                if (IsSensorDetectionComplete)
                {
                    var msg = e?.Message;
                    var sensor = sender as ISensor;
                    var (sensorToUpdate, sensorIndex) = FindSensorEntity(sensor, allSensorEntities);

                    if (sensorToUpdate != null && sensorIndex >= 0 && sensorIndex < allSensorEntities.Count)
                    {
                        if (msg != null)
                        {
                            ApplyMessageToSensorEntity(SensorMessageType.JalredorCommunicationSettings,
                                msg,
                                sensorIndex,
                                allSensorEntities,
                                sensor);
                        }
                    }
                }

                RaiseDataRetrieved(this, e);
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.LogDebug($"{SensorServiceResources.MessageReceivedLogExceptionText}{ex.Message}");
                }
            }
        }

        /// <summary>
        /// Same pattern for rotation measurements, applied as the JalredorRotationMeasurement
        /// message type.
        /// </summary>
        private void ForwardRotationMeasurement(object sender, RotationMeasurementReceivedEventArgs e)
        {
            try
            {
                if (IsSensorDetectionComplete)
                {
                    var msg = e?.Message;
                    var sensor = sender as ISensor;
                    var (sensorToUpdate, sensorIndex) = FindSensorEntity(sensor, allSensorEntities);

                    if (sensorToUpdate != null && sensorIndex >= 0 && sensorIndex < allSensorEntities.Count)
                    {
                        if (msg != null)
                        {
                            ApplyMessageToSensorEntity(SensorMessageType.JalredorRotationMeasurement,
                                msg,
                                sensorIndex,
                                allSensorEntities,
                                sensor);
                        }
                    }
                }

                RaiseDataRetrieved(this, e);
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.LogDebug($"{SensorServiceResources.MessageReceivedLogExceptionText}{ex.Message}");
                }
            }
        }

        /// <summary>
        /// Same pattern for tilt measurements, applied as the JalredorTiltMeasurement message type.
        /// </summary>
        private void ForwardTiltMeasurement(object sender, TiltMeasurementReceivedEventArgs e)
        {
            try
            {
                if (IsSensorDetectionComplete)
                {
                    var msg = e?.Message;
                    var sensor = sender as ISensor;
                    var (sensorToUpdate, sensorIndex) = FindSensorEntity(sensor, allSensorEntities);

                    if (sensorToUpdate != null && sensorIndex >= 0 && sensorIndex < allSensorEntities.Count)
                    {
                        if (msg != null)
                        {
                            ApplyMessageToSensorEntity(SensorMessageType.JalredorTiltMeasurement,
                                msg,
                                sensorIndex,
                                allSensorEntities,
                                sensor);
                        }
                    }
                }

                RaiseDataRetrieved(this, e);
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.LogDebug($"{SensorServiceResources.MessageReceivedLogExceptionText}{ex.Message}");
                }
            }
        }

        /// <summary>
        /// Same pattern for system-test messages.
        /// </summary>
        private void ForwardSystemTestMessage(object sender, SystemTestMessageReceivedEventArgs e)
        {
            try
            {
                if (IsSensorDetectionComplete)
                {
                    var msg = e?.Message;
                    var sensor = sender as ISensor;
                    var (sensorToUpdate, sensorIndex) = FindSensorEntity(sensor, allSensorEntities);

                    if (sensorToUpdate != null && sensorIndex >= 0 && sensorIndex < allSensorEntities.Count)
                    {
                        if (msg != null)
                        {
                            ApplyMessageToSensorEntity(SensorMessageType.SystemTest,
                                msg,
                                sensorIndex,
                                allSensorEntities,
                                sensor);
                        }
                    }
                }

                RaiseDataRetrieved(this, e);
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.LogDebug($"{SensorServiceResources.MessageReceivedLogExceptionText}{ex.Message}");
                }
            }
        }

        /// <summary>
        /// Same pattern for system-test acknowledgements.
        /// </summary>
        private void ForwardSystemTestAckMessage(object sender, SystemTestAckMessageReceivedEventArgs e)
        {
            try
            {
                if (IsSensorDetectionComplete)
                {
                    var msg = e?.Message;
                    var sensor = sender as ISensor;
                    var (sensorToUpdate, sensorIndex) = FindSensorEntity(sensor, allSensorEntities);

                    if (sensorToUpdate != null && sensorIndex >= 0 && sensorIndex < allSensorEntities.Count)
                    {
                        if (msg != null)
                        {
                            ApplyMessageToSensorEntity(SensorMessageType.SystemTestAck,
                                msg,
                                sensorIndex,
                                allSensorEntities,
                                sensor);
                        }
                    }
                }

                RaiseDataRetrieved(this, e);
            }
            catch (Exception ex)
            {
                if (log.IsDebugEnabled)
                {
                    log.LogDebug($"{SensorServiceResources.MessageReceivedLogExceptionText}{ex.Message}");
                }
            }
        }

        /// <summary>
        /// Calibration timer tick, in two phases controlled by IsPollForCalibrationPointsInitiated.
        /// On the first tick after detection, it starts a calibration read for each entity. On
        /// later ticks, it only checks whether every entity has both a sensor and a calibration
        /// table, and if so it shuts the timer down.
        /// </summary>
        private void OnPollingTimerElapsed(object sender, ElapsedEventArgs e)
        {
            Logger?.LogDebug(StringResources.GetString(-2029397004));

            if (IsSensorDetectionComplete)
            {
                if (!IsPollForCalibrationPointsInitiated)
                {
                    // The flag is set before the reads start, so a later tick goes to the
                    // completion check instead of issuing a second round of reads.
                    SetIsPollForCalibrationPointsInitiated(true);

                    // Periodic info requests are turned off before the calibration reads are sent.
                    SensorTreeDpDiagnostics?.DisablePeriodicInfoRequests();

                    // If sensorEntities is null, Count is a null int?, the comparison is false,
                    // and the loop does not run.
                    for (var i = 0; i < sensorEntities?.Count; ++i)
                    {
                        if (sensorEntities[i].Sensor != null)
                        {
                            // The diagnostics sensor is matched by Position. With no match,
                            // sensorInstance is null and the ?. below skips the read for that
                            // entity.
                            var sensorInstance = SensorTreeDpDiagnostics.Sensors.FirstOrDefault(s =>
                                s.Position == sensorEntities[i].Sensor.Position);

                            Logger?.LogInformation($"Reading calibration for sensor Node: {sensorInstance?.Position.Node}, Branch: {sensorInstance?.Position.Branch}");

                            // The read is started and not awaited, so the tick returns at once.
                            // The continuation does not store the value it receives, so tables
                            // must reach the entities by some other route before the completion
                            // check passes.
                            sensorInstance?.Calibration
                                .ReadAsync()
                                .ToAsync()
                                .Then((controlValue) =>
                                {
                                    Console.WriteLine();
                                });
                            Console.WriteLine();
                        }
                    }
                }
                else
                {
                    // Completion needs every entity to have both a sensor and a table. Example: 3
                    // entities, all with sensors, but only 2 with tables gives 2 != 3, so the
                    // timer keeps ticking. An empty list passes at once, because 0 == 0.
                    if (sensorEntities?.Count(c => c.Sensor != null) == sensorEntities.Count &&
                        sensorEntities.Count(c => c.CalibrationTable != null) == sensorEntities.Count)
                    {
                        // The timer is disabled and this handler is detached before completion is
                        // announced, so no further tick can fire the completion event twice.
                        dpDiagnosticsCalibrationTimer.Enabled = false;
                        dpDiagnosticsCalibrationTimer.Elapsed -= OnPollingTimerElapsed;
                        dpDiagnosticsPollingCompleteHandler?.Invoke(this, new PollingCompleteEventArgs(sensorEntities));

                        // Listening to the DpDiagnostics tree stops only after subscribers have
                        // received the entities.
                        StopListeningToSensors(SensorTreeDomainType.DpDiagnostics);
                    }
                }
            }
        }

        /// <summary>
        /// Detection timer tick, with two stages. When polling times out, detection is marked
        /// complete. Once communication also times out after that, control passes to the
        /// calibration timer and this handler detaches itself.
        /// </summary>
        private void OnDetectionTimerElapsed(object sender, ElapsedEventArgs e)
        {
            Logger?.LogDebug(SensorServiceResources.WaitForSensorDetectionCompleteEvent);

            if (IsPollingTimedOut2())
            {
                // Restart followed by Stop leaves pollingStopwatch at zero and not running.
                pollingStopwatch.Restart();
                pollingStopwatch.Stop();

                // CommunicationStopwatch starts fresh here, so the communication timeout and
                // elapsedTicks count from the end of detection.
                CommunicationStopwatch.Restart();

                SetSensorDetectionComplete(true);
                SensorTreeDpDiagnostics.DisablePeriodicInfoRequests();
                // The return means the communication check waits for a later tick, even though
                // detection is now complete.
                detectionCompleted?.Invoke(this, EventArgs.Empty);

                return;
            }

            // Requires detection to be complete, so this branch can run only on a tick after the
            // one that set the flag.
            if (IsCommunicationTimedOut() && IsSensorDetectionComplete)
            {
                // elapsedTicks accumulates milliseconds taken from ElapsedMilliseconds, despite
                // its name, and is logged below as the total time.
                elapsedTicks += CommunicationStopwatch.ElapsedMilliseconds;

                // Enabling dpDiagnosticsCalibrationTimer starts the calibration phase.
                // OnPollingTimerElapsed later detaches itself from this same timer.
                dpDiagnosticsCalibrationTimer.Enabled = true;

                Logger?.LogInformation("Elapsed time from Sensor Detection to Sensor Measurement Validation Complete {ElapsedTime}", elapsedTicks);

                // Only the handlers are detached; detectionTimer itself is not disabled here.
                detectionTimer.Elapsed -= OnDetectionTimerElapsed;
                SensorTreeDpDiagnostics.Sensors.CollectionChanged -= OnSensorsCollectionChangedAsync;
                Console.WriteLine();

                Logger?.LogInformation("External System Sensor Diagnostic Tree State Management guard flag enabled");
                Console.WriteLine();
            }
        }

        /// <summary>
        /// Handles the first shock-accelerometer message for a sensor found in sensorEntities, then
        /// unsubscribes from that sensor.
        /// </summary>
        private void OnShockAccelerometerReceived(object sender, ShockAccelerometerMeasurementsReceivedEventArgs e)
        {
            Logger?.LogDebug(SensorServiceResources.MircroElectricalMachanicalSensorUpdateReceived);

            var msg = e?.Message;
            var sensor = sender as ISensor;
            var (sensorToUpdate, sensorIndex) = FindSensorEntity(sensor, sensorEntities);

            if (sensorToUpdate != null && sensorIndex >= 0 && sensorIndex < sensorEntities.Count)
            {
                // While a sensor's tilt assessment is neither started nor finished, each message
                // adds the time since the previous restart to elapsedTicks. Example: stopwatch at
                // 120 ms and elapsedTicks at 500 gives 620, and the stopwatch restarts from 0.
                if (!sensorToUpdate.TiltAssessmentInitiated && !sensorToUpdate.TiltAssessmentComplete)
                {
                    elapsedTicks += CommunicationStopwatch.ElapsedMilliseconds;
                    CommunicationStopwatch.Restart();
                }

                if (msg != null)
                {
                    ApplyMessageToSensorEntity(SensorMessageType.ShockAccelerometerMeasurements,
                        msg,
                        sensorIndex,
                        sensorEntities,
                        sensor);
                }

                // The handler unsubscribes only when a matching entity was found, so messages from
                // unmatched senders keep arriving here.
                if (sensor != null) sensor.ShockAccelerometerMeasurementsReceived -= OnShockAccelerometerReceived;
            }

            // Raised whether or not an entity matched.
            RaisePollChangesReady(this, EventArgs.Empty);
        }

        /// <summary>
        /// Same one-shot pattern as the shock handler, for laser measurements.
        /// </summary>
        private void OnLaserMeasurementsReceived2(object sender, LaserMeasurementsMessageReceivedEventArgs e)
        {
            Logger?.LogDebug(SensorServiceResources.LaserTemperatureSensorUpdateReceived);

            var msg = e?.Message;
            var sensor = sender as ISensor;
            var (sensorToUpdate, sensorIndex) = FindSensorEntity(sensor, sensorEntities);

            if (sensorToUpdate != null && sensorIndex >= 0 && sensorIndex < sensorEntities.Count)
            {
                if (!sensorToUpdate.TiltAssessmentInitiated && !sensorToUpdate.TiltAssessmentComplete)
                {
                    elapsedTicks += CommunicationStopwatch.ElapsedMilliseconds;
                    CommunicationStopwatch.Restart();
                }

                if (msg != null)
                {
                    ApplyMessageToSensorEntity(SensorMessageType.LaserMeasurements,
                        msg,
                        sensorIndex,
                        sensorEntities,
                        sensor);
                }

                if (sensor != null) sensor.LaserMeasurementsMessageReceived -= OnLaserMeasurementsReceived2;
            }

            RaisePollChangesReady(this, EventArgs.Empty);
        }

        /// <summary>
        /// Same one-shot pattern, for gyro messages.
        /// </summary>
        private void OnGyroMessageReceived2(object sender, GyroMessageReceivedEventArgs e)
        {
            Logger?.LogDebug(SensorServiceResources.GyroSensorUpdateReceived);

            var msg = e?.Message;
            var sensor = sender as ISensor;
            var (sensorToUpdate, sensorIndex) = FindSensorEntity(sensor, sensorEntities);

            if (sensorToUpdate != null && sensorIndex >= 0 && sensorIndex < sensorEntities.Count)
            {
                if (!sensorToUpdate.TiltAssessmentInitiated && !sensorToUpdate.TiltAssessmentComplete)
                {
                    elapsedTicks += CommunicationStopwatch.ElapsedMilliseconds;
                    CommunicationStopwatch.Restart();
                }

                if (msg != null)
                {
                    ApplyMessageToSensorEntity(SensorMessageType.GyroMeasurements,
                        msg,
                        sensorIndex,
                        sensorEntities,
                        sensor);
                }

                if (sensor != null) sensor.GyroMessageReceived -= OnGyroMessageReceived2;
            }

            RaisePollChangesReady(this, EventArgs.Empty);
        }

        /// <summary>
        /// Same one-shot pattern, for event-command parameters. The lookup uses allSensorEntities,
        /// while the bounds check and the update use sensorEntities.
        /// </summary>
        private void OnEventCommandParameterReceived2(object sender, EventCommandParameterMessageReceivedEventArgs e)
        {
            Logger?.LogDebug(SensorServiceResources.GyroSensorUpdateReceived);

            var msg = e?.Message;
            var sensor = sender as ISensor;
            var (sensorToUpdate, sensorIndex) = FindSensorEntity(sensor, allSensorEntities);

            if (sensorToUpdate != null && sensorIndex >= 0 && sensorIndex < sensorEntities.Count)
            {
                if (!sensorToUpdate.TiltAssessmentInitiated && !sensorToUpdate.TiltAssessmentComplete)
                {
                    elapsedTicks += CommunicationStopwatch.ElapsedMilliseconds;
                    CommunicationStopwatch.Restart();
                }

                if (msg != null)
                {
                    ApplyMessageToSensorEntity(SensorMessageType.EventCommandParameter,
                        msg,
                        sensorIndex,
                        sensorEntities,
                        sensor);
                }

                if (sensor != null) sensor.EventCommandParameterMessageReceived -= OnEventCommandParameterReceived2;
            }

            RaisePollChangesReady(this, EventArgs.Empty);
        }

        /// <summary>
        /// Same one-shot pattern, for environmental measurements, but the index is checked only
        /// against zero, not against the list length.
        /// </summary>
        private void OnEnvironmentalMeasurementsReceived(object sender, EnvironmentalMeasurementsReceivedEventArgs e)
        {
            Logger?.LogDebug(SensorServiceResources.GyroSensorUpdateReceived);

            var msg = e?.Message;
            var sensor = sender as ISensor;
            var (sensorToUpdate, sensorIndex) = FindSensorEntity(sensor, sensorEntities);

            if (sensorToUpdate != null && sensorIndex >= 0)
            {
                if (!sensorToUpdate.TiltAssessmentInitiated && !sensorToUpdate.TiltAssessmentComplete)
                {
                    elapsedTicks += CommunicationStopwatch.ElapsedMilliseconds;
                    CommunicationStopwatch.Restart();
                }

                if (msg != null)
                {
                    ApplyMessageToSensorEntity(SensorMessageType.EnvironmentalMeasurements,
                        msg,
                        sensorIndex,
                        sensorEntities,
                        sensor);
                }

                if (sensor != null) sensor.EnvironmentalMeasurementsReceived -= OnEnvironmentalMeasurementsReceived;
            }

            RaisePollChangesReady(this, EventArgs.Empty);
        }

        /// <summary>
        /// Applies calibration point values like the handlers above, but it does not unsubscribe,
        /// so it keeps handling every message from the sensor.
        /// </summary>
        private void OnCalibrationPointValuesReceived2(object sender, CalibrationPointValuesReceivedEventArgs e)
        {
            Logger?.LogDebug(SensorServiceResources.GyroSensorUpdateReceived);

            var msg = e?.Message;
            var sensor = sender as ISensor;
            var (sensorToUpdate, sensorIndex) = FindSensorEntity(sensor, sensorEntities);

            if (sensorToUpdate != null && sensorIndex >= 0 && sensorIndex < sensorEntities.Count)
            {
                if (!sensorToUpdate.TiltAssessmentInitiated && !sensorToUpdate.TiltAssessmentComplete)
                {
                    elapsedTicks += CommunicationStopwatch.ElapsedMilliseconds;
                    CommunicationStopwatch.Restart();
                }

                if (msg != null)
                {
                    ApplyMessageToSensorEntity(SensorMessageType.CalibrationPointValues,
                        msg,
                        sensorIndex,
                        sensorEntities,
                        sensor);
                }
            }

            RaisePollChangesReady(this, EventArgs.Empty);
        }

        /// <summary>
        /// Records timing only. The calibration command itself is not applied to the entity, and
        /// the handler stays subscribed.
        /// </summary>
        private void OnCalibrationCommandReceived2(object sender, CalibrationCommandReceivedEventArgs e)
        {
            Logger?.LogDebug(SensorServiceResources.GyroSensorUpdateReceived);

            var msg = e?.Message;
            var sensor = sender as ISensor;
            var (sensorToUpdate, sensorIndex) = FindSensorEntity(sensor, sensorEntities);

            if (sensorToUpdate != null && sensorIndex >= 0 && sensorIndex < sensorEntities.Count)
            {
                if (!sensorToUpdate.TiltAssessmentInitiated && !sensorToUpdate.TiltAssessmentComplete)
                {
                    elapsedTicks += CommunicationStopwatch.ElapsedMilliseconds;
                    CommunicationStopwatch.Restart();
                }
            }

            // Subscribers are notified even though no entity data changed.
            RaisePollChangesReady(this, EventArgs.Empty);
        }

    }

}
