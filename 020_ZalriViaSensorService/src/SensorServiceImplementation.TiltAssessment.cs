/*
 * Collects tilt messages from detected sensors under the detection lock and stores at most 20 per
 * sensor position. Once the shared sample count reaches 20 per sensor entity, it keeps the most
 * frequent position, X, Y and Z values and switches the sending sensor to automatic data format.
 * When a position has 20 samples, its latest message is applied to the entity, the entity is
 * marked complete and the handler unsubscribes. A second method pushes one orientation to every
 * sensor in both sensor trees.
 */
using AutoMapper;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using ZalriVia.Common.Utilities.Extensions;
using ZalriVia.MachineSensors.AngleSensors;
using ZalriVia.SensorService.Models;
using ZalriVia.SensorService.Models.FirmwareModels;

namespace ZalriVia.SensorService
{
    public partial class SensorServiceImplementation : ISensorService, IDisposable
    {
        /// <summary>
        /// Tilt Assessment
        /// </summary>
        private async void OnTiltMessageReceivedAsync(object sender, TiltMessageReceivedEventArgs args)
        {
            // Overlapping calls would otherwise race on the shared lists and counters. The finally
            // block releases the lock on every early return as well.
            await this.detectionLock.WaitAsync().ConfigureAwait(false);
            try
            {
                this.Logger?.LogDebug($"{nameof(OnTiltMessageReceived)}");

                // Messages that arrive before detection finishes are dropped without notifying
                // listeners.
                if (!this.IsSensorDetectionComplete)
                    return;

                var tiltMeasurementsMessage = args?.Message;
                var sensor = sender as ISensor;

                (var sensorEntity, var i) = this.FindSensorEntity(sensor, this.sensorEntities);

                // An unknown sender is ignored, but listeners are still notified.
                if (sensorEntity == null)
                {
                    this.RaisePollChangesReady(this, EventArgs.Empty);
                    return;
                }
                if (i < 0 || i >= this.sensorEntities.Count)
                {
                    this.RaisePollChangesReady(this, EventArgs.Empty);
                    return;
                }

                // On an entity's first message, the stopwatch's milliseconds are added to
                // elapsedTicks and timing restarts. Later messages for an entity that is already
                // complete are ignored.
                if (!sensorEntity.TiltAssessmentInitiated)
                {
                    // Mark tilt assessment initiated for this SensorEntity
                    this.sensorEntities[i].TiltAssessmentInitiated = true;

                    // Add elapsed ms from our assessment
                    this.elapsedTicks += this.CommunicationStopwatch.ElapsedMilliseconds;
                    this.CommunicationStopwatch.Restart();
                }
                else if (sensorEntity.TiltAssessmentComplete) return;

                // The container holds zeros and serves only as a per-position counter. Each stored
                // message raises retryAttemptCount, up to 20 per position.
                if (this.sensorInfoContainers.Count(_ => _.Position == sensor.Position) < 20)
                {
                    var container = new SensorInfoContainer(sensor.Position, 0d, 0d);
                    this.sensorInfoContainers.Add(container);
                    this.retryAttemptCount += 1;
                    this.tiltMeasurementMessages.Add(tiltMeasurementsMessage);
                }

                var count = this.sensorEntities.Count;
                // retryAttemptCount is shared by all sensors. With 3 entities, the summary runs
                // once 60 messages in total are stored, whichever sensors supplied them.
                if (this.retryAttemptCount >= 20 * count)
                {
                    var positions = new List<SensorSystemPosition> { };
                    var xValues = new List<double> { };
                    var yValues = new List<double> { };
                    var zValues = new List<double> { };

                    foreach (var value in this.tiltMeasurementMessages)
                    {
                        positions.AddRange(new List<SensorSystemPosition>
                        {
                            value.Position
                        });
                        xValues.AddRange(new List<double>
                        {
                            value.X
                        });
                        yValues.AddRange(new List<double>
                        {
                            value.Y
                        });
                        zValues.AddRange(new List<double>
                        {
                            value.Z
                        });
                    }

                    // The mode comes from GroupBy followed by a stable descending sort. Groups
                    // keep first-seen order, so ties go to the earliest value: positions [B, A, A,
                    // B] yield B and keep [B, B].
                    var mostPreviaBcmSensorPosition = positions.GroupBy(_ => _)
                        .OrderByDescending(_ => _.Count()).Select(_ => _.Key)
                        .First();
                    this.sensorSystemPositions = positions
                        .Where(_ => _ == mostPreviaBcmSensorPosition).ToList();
                    // The same mode filter applies to X, Y and Z, stored in rawAngleSamples,
                    // filteredAngleSamples and meanAngleSamples. Doubles are compared for exact
                    // equality.
                    var mostPreviaXValue = xValues.GroupBy(_ => _)
                        .OrderByDescending(_ => _.Count()).Select(_ => _.Key)
                        .First();
                    this.rawAngleSamples = xValues
                        .Where(_ => _ == mostPreviaXValue).ToList();
                    var mostPreviaYValue = yValues.GroupBy(_ => _)
                        .OrderByDescending(_ => _.Count()).Select(_ => _.Key)
                        .First();
                    this.filteredAngleSamples = yValues
                        .Where(_ => _ == mostPreviaYValue).ToList();
                    var mostPreviaZValue = zValues.GroupBy(_ => _)
                        .OrderByDescending(_ => _.Count()).Select(_ => _.Key)
                        .First();
                    this.meanAngleSamples = zValues
                        .Where(_ => _ == mostPreviaZValue).ToList();

                    // An axis counts as consistent when its matching entries reach
                    // retryAttemptCount × SampleResultsFactor. With 40 samples and a factor of
                    // 0.5, 20 equal values pass. These checks only log.
                    if (this.sensorEntities.Count > 1 && this.sensorSystemPositions.Count() >=
                    this.retryAttemptCount * this.SampleResultsFactor)
                        this.Logger?.LogDebug("position in one of the BCM channel(s) consistent");
                    if (this.rawAngleSamples.Count() >= this.retryAttemptCount * this.SampleResultsFactor)
                        this.Logger?.LogDebug("X-Axis length values consistent");
                    if (this.filteredAngleSamples.Count() >= this.retryAttemptCount * this.SampleResultsFactor)
                        this.Logger?.LogDebug("Y-Axis length values consistent");
                    if (this.meanAngleSamples.Count() >= this.retryAttemptCount * this.SampleResultsFactor)
                        this.Logger?.LogDebug("Z-Axis length values consistent");

                    // The result is discarded; the sensor that sent the triggering message is
                    // switched to automatic data format.
                    var result = await sensor.SetDataFormatAsync(DataFormat.AUTO).ConfigureAwait(false);
                }

                // Completion is per position. The current message is applied to the entity, the
                // entity is marked done, and unsubscribing stops further tilt messages from this
                // sensor.
                if (this.sensorInfoContainers.Count(_ => _.Position == sensor.Position) >= 20)
                {
                    if (tiltMeasurementsMessage != null)
                        this.ApplyMessageToSensorEntity(SensorMessageType.TiltMeasurements, tiltMeasurementsMessage, i, this.sensorEntities, sensor);
                    this.sensorEntities[i].TiltAssessmentComplete = true;
                    if (sensor != null) sensor.TiltMessageReceived -= this.OnTiltMessageReceivedAsync;
                }

                this.RaisePollChangesReady(this, EventArgs.Empty);
            }
            finally { _ = this.detectionLock.Release(); }
        }

        /// <summary>
        /// Sets the orientation on every sensor of the sensor tree and of the diagnostics sensor tree.
        /// </summary>
        /// <param name="orientation">Orientation to set.</param>
        /// <returns>True if the orientation was sent to all sensors.</returns>
        public async Task<bool> SetOrientationForAllSensorsAsync(SensorOrientation orientation)
        {
            // No orientation is sent while a firmware update is running.
            if (this.FirmwareUpdateInProgress)
                return false;

            try
            {
                // Null or empty trees are skipped and still count as success.
                if (this.SensorTree?.Sensors?.Any() == true)
                {
                    foreach (var sensor in this.SensorTree.Sensors)
                    {
                        if (sensor == null) continue;
                        // The per-sensor result is discarded, so true means every call finished
                        // without throwing, not that each sensor accepted the orientation.
                        _ = await sensor.SetOrientationAsync(orientation).ConfigureAwait(false);
                    }
                }

                if (this.SensorTreeDpDiagnostics?.Sensors?.Any() == true)
                {
                    foreach (var sensor in this.SensorTreeDpDiagnostics.Sensors)
                    {
                        if (sensor == null) continue;
                        _ = await sensor.SetOrientationAsync(orientation).ConfigureAwait(false);
                    }
                }
            }
            catch (Exception ex)
            {
                // The first exception stops the remaining sensors, including the whole diagnostics
                // tree if it was thrown in the main tree, and the method returns false.
                if (log.IsDebugEnabled)
                    log.LogDebug($"{nameof(SetOrientationForAllSensorsAsync)} failed: " + ex.Message);
                return false;
            }

            return true;
        }
    }
}
