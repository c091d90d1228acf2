/*
 * Handles calibration tables arriving from sensors, firmware uploads and their progress reports,
 * gyroscope validation, sensor-port startup and data-format changes. Calibration updates run under
 * sensorTreeLock and end by raising the poll-changes event, while progress reports are forwarded
 * one at a time under eventLock. Validation and format changes refuse to run while
 * FirmwareUpdateInProgress is set. A firmware upload sets that flag and pauses periodic info
 * requests until it ends. Port startup builds a new tree and disables periodic requests before
 * starting communication and subscribing entities.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using AutoMapper;
using ZalriVia.Common.Utilities.Extensions;
using ZalriVia.MachineSensors.AngleSensors;
using ZalriVia.SensorModule;
using ZalriVia.SensorService.Models;
using ZalriVia.SensorService.Models.FirmwareModels;
using ZalriVia.SensorService.Resources;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.Abstractions;
using ZalriVia.Common.Utilities;
using UnityFx.Async;
using UnityFx.Async.Extensions;

namespace ZalriVia.SensorService
{
    public partial class SensorServiceImplementation : ISensorService, IDisposable
    {
        /// <summary>
        /// Stores the received points as an array on the matching entry of sensorEntities, then
        /// stores the result of validating that table; a null list leaves the table null.
        /// </summary>
        async void ApplyCalibrationPointsAsync( object sender, IList<CalibrationPoint> calibrationPoints )
        {
            try
            {
                await sensorTreeLock.WaitAsync().ConfigureAwait( false );

                Logger?.LogDebug( SensorServiceResources.SensorCalibrationPointsTestStart );
                CommunicationStopwatch.Start();
                var sensor = sender as ISensor;

                (SensorEntity entity, int index) = FindSensorEntity( sensor, sensorEntities );

                // Writes only when an entity was found and its index lies inside sensorEntities; a
                // sender that is not an ISensor gives a null sensor to the lookup.
                if ( entity != null && index >= 0 && index < sensorEntities.Count )
                {
                    // Adds stopwatch time to elapsedTicks only while tilt assessment has neither
                    // started nor finished, and restarting zeroes the stopwatch so the next add
                    // counts only new time: 300 plus a reading of 120 gives 420, with the
                    // stopwatch back at 0.
                    if ( !entity.TiltAssessmentInitiated && !entity.TiltAssessmentComplete )
                    {
                        elapsedTicks += CommunicationStopwatch.ElapsedMilliseconds;
                        CommunicationStopwatch.Restart();
                    }
                    sensorEntities[ index ].CalibrationTable = calibrationPoints?.ToArray();
                    sensorEntities[ index ].CalibrationTableValidationResult = await ValidateSensorCalibrationTableAsync( sensorEntities[ index ] ).ConfigureAwait( false );
                }

                // Raised whether or not a matching entity was found.
                RaisePollChangesReady( this, EventArgs.Empty );
            }
            finally
            {
                sensorTreeLock.Release();
            }
        }

        /// <summary>
        /// Checks run in order (null sensor, update already active, blank or missing file), and
        /// each returns its own state before any sensor is touched; the lookup searches
        /// allSensorEntities, not sensorEntities.
        /// </summary>
        public async Task<FirmwareUpdateState> SendFirmwareUpdateToSensor( ISensor sensor, string pathToFile )
        {
            if ( sensor == null )
            {
                return FirmwareUpdateState.UnknownSensor;
            }

            if ( FirmwareUpdateInProgress )
            {
                return FirmwareUpdateState.CannotUpdateBecauseOfActiveProcess;
            }
            
            if ( string.IsNullOrWhiteSpace( pathToFile ) || !System.IO.File.Exists( pathToFile ) )
            {
                return FirmwareUpdateState.InvalidFilePath;
            }

            try
            {
                (SensorEntity entity, int _) = FindSensorEntity( sensor, allSensorEntities );

                var sen = entity?.Sensor;
                if ( sen != null )
                {
                    // The finally block clears this flag and re-enables periodic requests on every
                    // path that enters the try, including when no entity or sensor was found.
                    SetFirmwareUpdateInProgress( true );
                    DisablePeriodicSensorInfoRequests();
                    bool wasSuccessful = await sen.UpdateFirmwareAsync( pathToFile ) .ConfigureAwait( false );
                    return wasSuccessful ? FirmwareUpdateState.Success : FirmwareUpdateState.FailedToUpdate;
                }
            }
            catch ( Exception ex )
            {
                if ( log.IsErrorEnabled )
                {
                    log.LogError( SensorServiceResources.SensorServiceImplementation_UpdateFirmwareFailure + ex.Message );
                }
            }
            finally
            {
                SetFirmwareUpdateInProgress( false );
                EnablePeriodicSensorInfoRequests();
            }

            // Reached when no sensor was found or an exception was logged.
            return FirmwareUpdateState.FailedToUpdate;
        }

        async void OnFirmwareUpdateProgress( object sender, FirmwareUpdateProgressEventArgs args )
        {
            try
            {
                await eventLock.WaitAsync().ConfigureAwait( false );
                // Holding eventLock while raising keeps progress reports from overlapping, so
                // handlers see them one at a time.
                await firmwareProgressReportedHandler.RaiseEventAsync( sender as ISensor, args ).ConfigureAwait( false );
            }
            finally
            {
                eventLock.Release();
            }
        }

        /// <summary>
        /// Returns false during a firmware update or when any calibration throws, and sensors after
        /// the failing one are skipped; returns true when there is no tree or sensor list.
        /// </summary>
        public async Task<bool> ValidateActiveSensors()
        {
            if ( FirmwareUpdateInProgress )
            {
                return false;
            }
            if ( SensorTree?.Sensors != null )
            {
                try
                {

                    foreach ( var sensor in SensorTree.Sensors )
                    {
                        await sensor.CalibrateGyroscopeAsync() .ConfigureAwait( false );
                    }
                }
                catch ( Exception ex )
                {
                    if ( log.IsDebugEnabled )
                    {
                        log.LogDebug( SensorServiceResources.SensorServiceImplementation_ValidationFailure + ex.Message );
                    }

                    return false;
                }
            }
            return true;
        }

        async Task ProcessSensorPortAsync( int? connectTimeout = null )
        {
            // Replaces the current tree with a new one bound to sensorPortName.
            SetSensorTree( new SensorModule.SensorTree { PortName = sensorPortName } );
            // Disabled before communication starts, so no periodic requests run during connection
            // and subscription.
            SensorTree.DisablePeriodicInfoRequests();
            await SensorTree.StartCommunicationWithSensorsAsync( connectTimeout ).ToAsync();
            await SubscribeSensorEntitiesToSensorMessagesAsync( SensorTreeDomainType.Common ).ToAsync();
        }

        async Task<bool> SoftSensorAsync( ISensor sensor, DataFormat selectedDataFormat )
        {
            // Refuses while any firmware update, validation or calibration is active.
            if ( FirmwareUpdateInProgress || sensor == null || ValidationInProgress || CalibrationInProgress )
            {
                return false;
            }

            try
            {

                (SensorEntity entity, int _) = FindSensorEntity( sensor, allSensorEntities );

                var sen = entity?.Sensor;
                if ( sen != null )
                {
                    // Not awaited, so true means the change was started, not that it finished;
                    // errors inside the task do not reach the catch below, which covers only the
                    // lookup.
                    Task.Run( async ( ) =>
                            {
                                await sen.SetDataFormatAsync( selectedDataFormat ).ConfigureAwait( false );
                            } );

                    return true;
                }
            }
            catch ( Exception ex )
            {
                if ( log.IsErrorEnabled )
                {
                    log.LogError( SensorServiceResources.SensorServiceImplementation_SetSoftSensorFormatFailed + ex.Message );
                }
            }
            return false;
        }
    }
}
