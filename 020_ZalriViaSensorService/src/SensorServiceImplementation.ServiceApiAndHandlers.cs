/*
 * Exposes the service's public calibration, validation, orientation, data-format, firmware and
 * test-mode operations, and the handlers that turn incoming sensor messages into updates on the
 * tracked sensor entities. Most public methods delegate to private helpers and catch exceptions,
 * logging them and returning false or FailedToUpdate instead. Each message handler waits until
 * sensor detection is complete, finds the sender's entity in allSensorEntities, applies the
 * message through ApplyMessageToSensorEntity, and then raises DataRetrieved even when nothing was
 * applied. Validation and calibration progress lives in shared collections and counters: the
 * handlers and the timer fill and read them, and the two acknowledge methods reset them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using ZalriVia.Common.Logging;
using ZalriVia.Common.Utilities;
using ZalriVia.Common.Utilities.Extensions;
using ZalriVia.MachineSensors.AngleSensors;
using ZalriVia.SensorModule;
using ZalriVia.SensorService.Calibration;
using ZalriVia.SensorService.Models;
using ZalriVia.SensorService.Models.FirmwareModels;
using Microsoft.Extensions.Logging;
using UnityFx.Async;

namespace ZalriVia.SensorService
{
  public partial class SensorServiceImplementation : ISensorService, IDisposable
  {
    public async Task<CalibrationTableValidationResult> ValidateSensorCalibrationTableAsync(
      SensorEntity sensorEntity)
    {
      // A missing entity returns an unchecked result with no table instead of throwing.
      return await ValidateCalibrationTableAsync(sensorEntity).ConfigureAwait(false);
    }

    /// <summary>
    /// Forwards to SubscribeEntitiesAsync with no exception handling, so any failure reaches the
    /// caller.
    /// </summary>
    public async Task SubscribeSensorEntitiesToSensorMessagesAsync(SensorTreeDomainType sensorTreeDomainType)
    {
      await SubscribeEntitiesAsync(sensorTreeDomainType).ConfigureAwait(false);
    }

    public async Task<bool> CalibrateGyroAsync()
    {
      // Unlike the orientation setters, this path has no try/catch, so exceptions from
      // ValidateActiveSensors propagate.
      var result = false;
      // Calibrates the gyroscope of every sensor in the tree.
      result = await ValidateActiveSensors().ConfigureAwait(false);
      return result;
    }

    public async Task<bool> CalibrateSensorsAsync(
      CalibrationAxis calibrationAxis,
      int index,
      float calibrationSettingAngle)
    {
      // Defaults to false so the no-tree case needs no else branch.
      var result = false;
      // Without a sensor tree no calibration is attempted and false is returned.
      if (SensorTree != null) result = await CalibrateAccelerometersAsync(calibrationAxis, index, calibrationSettingAngle).ConfigureAwait(false);
      return result;
    }

    /// <summary>
    /// Swaps the argument order so the call binds to the private overload that takes the sensor
    /// first. Any exception is logged and false is returned.
    /// </summary>
    public async Task<bool> SetOrientationAsync(SensorOrientation orientation, ISensor sensor)
    {
      var result = false;
      try
      {
        result = await SetOrientationAsync(sensor, orientation).ConfigureAwait(false);
      }
      catch (Exception ex)
      {
        if (log.IsErrorEnabled) log.LogError("Failed to update sensor orientation. Exception:{0}", ex.Message);
      }

      return result;
    }

    public async Task<bool> SetOrientationAsync(SensorOrientation orientation)
    {
      var result = false;
      try
      {
        // If SensorTree itself is null, the resulting NullReferenceException is caught below and
        // the method returns false like the null-Sensors case.
        if (SensorTree.Sensors == null) return result;
        return await SetOrientationForAllSensorsAsync(orientation).ConfigureAwait(false);
      }
      catch (Exception ex)
      {
        if (log.IsErrorEnabled) log.LogError("Failed to update sensor orientation. Exception:{0}", ex.Message);
      }

      return result;
    }

    /// <summary>
    /// Applies the calibration plane to the whole tree, whereas the overload that takes an ISensor
    /// targets one sensor.
    /// </summary>
    public async Task<bool> SetOrientationAsync(CalibrationPlane calibrationPlane)
    {
      var result = false;
      try
      {
        if (SensorTree.Sensors == null) return result;
        return await SetCalibrationPlaneAsync(calibrationPlane).ConfigureAwait(false);
      }
      catch (Exception ex)
      {
        if (log.IsErrorEnabled) log.LogError("Failed to update sensor orientation. Exception:{0}", ex.Message);
      }

      return result;
    }

    /// <summary>
    /// Any failure from SetCalibrationPlaneAsync is logged and reported as false.
    /// </summary>
    public async Task<bool> SetOrientationAsync(CalibrationPlane calibrationPlane, ISensor sensor)
    {
      var result = false;
      try
      {
        result = await SetCalibrationPlaneAsync(calibrationPlane, sensor).ConfigureAwait(false);
      }
      catch (Exception ex)
      {
        if (log.IsErrorEnabled) log.LogError("Failed to update sensor orientation. Exception:{0}", ex.Message);
      }

      return result;
    }

    /// <summary>
    /// Runs synchronously despite being async and always returns true. It clears the mean and
    /// acknowledgement lists so the timer handler has nothing left to raise.
    /// </summary>
    public async Task<bool> AcknowledgeValidationDoneAsync()
    {
      var result = false;
      MeanValuesEntities.Clear();
      CalibrationAcknowledgementEntities.Clear();
      foreach (var sensorEntity in allSensorEntities)
      {
        sensorEntity.CalibrationTable = null;
        sensorEntity.ValidationInProgress = false;
        sensorEntity.CalibrationInProgress = false;
        // NaN marks the means as absent until OnCalculatedAnglesReceived averages a new set of
        // samples.
        sensorEntity.MeanCalculatedRollAngle = double.NaN;
        sensorEntity.MeanCalculatedPitchAngle = double.NaN;
      }
      
      // Clearing the containers and zeroing sampleCount restarts the per-position 20-sample count
      // used during validation.
      completedSensorInfoContainers.Clear();
      sampleCount = 0;
      calculatedAnglesMessages.Clear();
      result = true;
      return result;
    }

    /// <summary>
    /// Performs exactly the same reset as AcknowledgeValidationDoneAsync, so either call ends both
    /// a validation and a calibration round.
    /// </summary>
    public async Task<bool> AcknowledgeCalibrationDoneAsync()
    {
      var result = false;
      MeanValuesEntities.Clear();
      CalibrationAcknowledgementEntities.Clear();
      foreach (var sensorEntity in allSensorEntities)
      {
        // Dropping the table lets OnCalibrationPointValuesReceived allocate a fresh 16-slot table
        // on the next round.
        sensorEntity.CalibrationTable = null;
        sensorEntity.ValidationInProgress = false;
        sensorEntity.CalibrationInProgress = false;
        sensorEntity.MeanCalculatedRollAngle = double.NaN;
        sensorEntity.MeanCalculatedPitchAngle = double.NaN;
      }

      completedSensorInfoContainers.Clear();
      sampleCount = 0;
      calculatedAnglesMessages.Clear();
      result = true;
      return result;
    }

    public async Task<bool> AnnounceMeanAnglesMeasurementRetrievalAsync(CalibrationAxis calibrationAxis)
    {
      return await AnnounceMeanAnglesAsync(calibrationAxis).ConfigureAwait(false);
    }

    /// <summary>
    /// Exceptions are logged and reported as false.
    /// </summary>
    public async Task<bool> SetDataFormatAsync(DataFormat dataFormat, ISensor baseSensor)
    {
      var result = false;
      try
      {
        // Returns true only when a sensor was given and the format change was queued.
        result = await SoftSensorAsync(baseSensor, dataFormat).ConfigureAwait(false);
      }
      catch (Exception ex)
      {
        if (log.IsErrorEnabled) log.LogError("Failed to update data format. Exception:{0}", ex.Message);
      }

      return result;
    }

    public async Task<FirmwareUpdateState> UpdateFirmwareAsync(string filePath, ISensor baseSensor)
    {
      // Progress is reported through NewFirmwareProgressReported while the update runs.
      var result = FirmwareUpdateState.FailedToUpdate;
      try
      {
        // A thrown exception leaves the result at FailedToUpdate.
        result = await SendFirmwareUpdateToSensor(baseSensor, filePath).ConfigureAwait(false);
      }
      catch (Exception ex)
      {
        if (log.IsErrorEnabled) log.LogError("Failed to update firmware. Exception:{0}", ex.Message);
      }

      return result;
    }

    public bool EnableTestMode()
    {
      // Enabling does not touch the test-mode-in-progress flag; only disabling clears it.
      SetIsTestModeEnabled(true);
      return true;
    }

    public bool DisableTestMode()
    {
      SetIsTestModeEnabled(false);
      // Clearing the in-progress flag together with the mode keeps a test run from appearing
      // active after the mode is off.
      SetTestModeInProgress(false);

      return true;
    }

    public bool DisablePeriodicSensorInfoRequests()
    {
      try
      {
        // A null SensorTree or a failing call is caught and reported as false.
        SensorTree.DisablePeriodicInfoRequests();
        return true;
      }
      catch (Exception ex)
      {
        if (log.IsErrorEnabled) log.LogError("Failed disable sensor info requests with exception: " + ex.Message);
      }

      return false;
    }

    public bool EnablePeriodicSensorInfoRequests()
    {
      try
      {
        // Same error handling as the disable call: any exception yields false after logging.
        SensorTree.EnablePeriodicInfoRequests();
        return true;
      }
      catch (Exception ex)
      {
        if (log.IsErrorEnabled) log.LogError("Failed enable sensor info requests with exception: " + ex.Message);
      }

      return false;
    }

    public async Task<bool> SendCommandInTestModeAsync(FirmwareCommandToSend commandToSend, ISensor baseSensor)
    {
      var result = false;
      try
      {
        result = await RunFirmwareCommandAsync(baseSensor, commandToSend).ConfigureAwait(false);
      }
      catch (Exception ex)
      {
        if (log.IsErrorEnabled) log.LogError("Failed to send command. Exception:{0}", ex.Message);
      }

      return result;
    }

    public void SetAutoUndectedMode(bool enable)
    {
      // The caller's choice only takes effect in test mode. For example, enable=false with test
      // mode off still sets auto-undetect to true.
      if (IsTestModeEnabled)
      {
        SetEnableAutoUndetectMode(enable);
      }
      else
      {
        SetEnableAutoUndetectMode(true);
      }
    }

    public bool SetDataFormatTestTransmissionMode(DataFormatTestTransmissionMode dataFormatTestTransmissionMode)
    {
      // The default label shares the Auto branch, so an unrecognised value clears both force
      // flags. In every branch at most one of the two flags ends up true, and the method always
      // returns true.
      switch (dataFormatTestTransmissionMode)
      {
        case DataFormatTestTransmissionMode.Auto:
        default:
          SetForceRawDataFormat(false);
          SetForceAngleDataFormat(false);
          break;
        case DataFormatTestTransmissionMode.ForceRawData:
          SetForceRawDataFormat(true);
          SetForceAngleDataFormat(false);
          break;
        case DataFormatTestTransmissionMode.ForceAngleData:
          SetForceRawDataFormat(false);
          SetForceAngleDataFormat(true);
          break;
      }

      return true;
    }

    /// <summary>
    /// The two checks sit in separate try blocks so an exception in the validation check does not
    /// skip the calibration check.
    /// </summary>
    private void OnSensorTimerElapsed(object sender, ElapsedEventArgs e)
    {
      try
      {
        // Raises the collected means whenever any are present while validation is running. The
        // event may therefore repeat on each tick until an acknowledge call clears the list.
        if (EnumerableExtensions.HasElements(MeanValuesEntities)
          && ValidationInProgress)
        {
          SetMeanAngleValuesRetrieved(true);
          RaiseMeanAngleValuesRetrieved(MeanValuesEntities);
        }
      }
      catch (Exception exception)
      {
        if (log.IsDebugEnabled) log.LogDebug("Exception during validation timeout handling" + exception.Message);
      }

      try
      {
        // Fires once every entity has acknowledged. For example, with 3 entities, 3
        // acknowledgements raise the event. OnCalibrationPointValuesReceived raises the same event
        // when the count is reached.
        if (CalibrationAcknowledgementEntities.Count() >= allSensorEntities.Count() && CalibrationInProgress)
        {
          SetCalibrationAcknowledgementRetrieved(true);
          RaiseCalibrationAcknowledgeRetrieved(CalibrationAcknowledgementEntities);
        }
      }
      catch (Exception exception)
      {
        if (log.IsDebugEnabled) log.LogDebug("Exception during calibration timeout handling" + exception.Message);
      }
    }

    private async void OnSecondTimerElapsed(object sender, ElapsedEventArgs e)
    {
      // Stops the stopwatch at zero on each tick. OnPeriodicRefresh restarts it, so it only runs
      // between a refresh and the next tick.
      CommunicationStopwatch.Stop();
      CommunicationStopwatch.Reset();
    }

    private void OnPeriodicRefresh(object sender, EventArgs e)
    {
      // Restarting here pairs with the reset in OnSecondTimerElapsed.
      CommunicationStopwatch.Restart();

      RaiseDataRetrieved(this, e);
    }

    private void OnCalibrationCommandReceived(object sender, CalibrationCommandReceivedEventArgs e)
    {
      try
      {
        // Before detection completes, messages are not applied to entities, but DataRetrieved is
        // still raised.
        if (IsSensorDetectionComplete)
        {
          var ccm = e?.Message;
          var s = sender as ISensor;
          // The index from FindSensorEntity is bounds-checked before use because the handler
          // indexes allSensorEntities directly.
          var (sensorEntity1, indexEntityInList) = FindSensorEntity(s, allSensorEntities);
          if (sensorEntity1 != null &&
            indexEntityInList >= 0 &&
            indexEntityInList < allSensorEntities.Count &&
            ccm != null)
          {
            ApplyMessageToSensorEntity(
              SensorMessageType.CalibrationCommand,
              ccm,
              indexEntityInList,
              allSensorEntities,
              s
            );
          }
        }

        RaiseDataRetrieved(this, e);
      }
      catch (Exception ex)
      {
        if (log.IsDebugEnabled)
          log.LogDebug("Exception during calibration command handling" + ex.Message);
      }
    }

    private void OnCalibrationPointValuesReceived(object sender, CalibrationPointValuesReceivedEventArgs e)
    {
      try
      {
        if (IsSensorDetectionComplete)
        {
          // In test mode each calibration point message stops periodic info requests and restarts
          // PollingStopwatch.
          if (IsTestModeEnabled)
          {
            DisablePeriodicSensorInfoRequests();
            PollingStopwatch.Restart();
          }
          var cpvm = e?.Message;
          var s = sender as ISensor;
          var (sensorEntity1, indexEntityInList) = FindSensorEntity(s, allSensorEntities);
          // The entity must not already be marked CalibrationInProgress while the service-wide
          // calibration is running. This limits each sensor to one acknowledgement per round,
          // until an acknowledge call clears the flags.
          if (sensorEntity1 != null &&
            indexEntityInList >= 0 &&
            indexEntityInList < allSensorEntities.Count &&
            false == allSensorEntities[indexEntityInList].CalibrationInProgress &&
            CalibrationInProgress &&
            cpvm != null)
          {
            bool isPointAlreadyCalibrated = false;
            var calibrationReference = new CalibrationReference();
            var idealCalibrationPoints = calibrationReference.IdealCalibrationPoints;
            // Records the raw X, Y and Z values together with the axis, angle and point index
            // currently set for the calibration step.
            var calibrationPoint = new CalibrationPoint(cpvm.X, cpvm.Y, cpvm.Z, CurrentCalibrationAxis,
              (double)CurrentCalibrationSettingAngle, CurrentCalibrationPointIndex);
            // The table is created lazily with 16 slots. An index outside 0 to 15 throws, is
            // caught and logged at debug level, and DataRetrieved is then not raised.
            allSensorEntities[indexEntityInList].CalibrationTable =
              allSensorEntities[indexEntityInList].CalibrationTable ?? new CalibrationPoint[16];
            allSensorEntities[indexEntityInList].CalibrationTable[CurrentCalibrationPointIndex] = calibrationPoint;
            // The point counts as calibrated if any ideal reference point has the same index. For
            // example, index 3 is acknowledged only when some ideal point also has index 3.
            foreach (var ip in idealCalibrationPoints)
            {
              if (ip.Index == calibrationPoint.Index)
              {
                isPointAlreadyCalibrated = true;
                break;
              }
            }

            // Marks the entity, records its acknowledgement, and raises the event when the count
            // reaches the entity count. For example, with 4 entities the event is raised on the
            // fourth acknowledgement.
            if (isPointAlreadyCalibrated && 
              indexEntityInList >= 0 && 
              indexEntityInList < allSensorEntities.Count)
            {
              allSensorEntities[indexEntityInList].CalibrationInProgress = true;
              CalibrationAcknowledgementEntities.Add(allSensorEntities[indexEntityInList]);
              if (CalibrationAcknowledgementEntities.Count() >= allSensorEntities.Count())
              {
                RaiseCalibrationAcknowledgeRetrieved(CalibrationAcknowledgementEntities);
              }
            }
            // The message is applied whether or not the point was acknowledged.
            ApplyMessageToSensorEntity(
              SensorMessageType.CalibrationPointValues,
              cpvm,
              indexEntityInList,
              allSensorEntities,
              s
            );
          }
        }

        RaiseDataRetrieved(this, e);
      }
      catch (Exception ex)
      {
        if (log.IsDebugEnabled)
          log.LogDebug("Exception during calibration point values handling" + ex.Message);
      }
    }

    private void OnCalculatedAnglesReceived(object sender, CalculatedAnglesMessageReceivedEventArgs e)
    {
      try
      {
        if (IsSensorDetectionComplete)
        {
          var cam = e?.Message;
          var targetSensor = sender as ISensor;
          var (sensorEntity, indexEntityInList) = FindSensorEntity(targetSensor, allSensorEntities);
          if (sensorEntity != null &&
              indexEntityInList >= 0 &&
              indexEntityInList < allSensorEntities.Count)
          {
            // Outside validation the sample buffers are emptied on every message, so samples
            // accumulate only while ValidationInProgress is true.
            if (ValidationInProgress == false)
            {
              completedSensorInfoContainers.Clear();
              calculatedAnglesMessages.Clear();
              sampleCount = 0;
            }

            var dataFormatOfSensor = (sender as ISensor)?.DataFormat;
            // Only messages carrying both roll and pitch count, and sensors in BinaryRollOnly or
            // NmeaRollOnly format are skipped, since they report no pitch.
            if (cam != null && cam.Roll != null && cam.Pitch != null && ValidationInProgress)
            {
              if (dataFormatOfSensor != DataFormat.BinaryRollOnly)
              {
                if (dataFormatOfSensor != DataFormat.NmeaRollOnly)
                {
                  var x = cam.Roll;
                  var y = cam.Pitch;
                  // Stores at most 20 samples per sensor position. sampleCount rises only when a
                  // sample is stored.
                  if (completedSensorInfoContainers.Count(scp => scp.Position == targetSensor.Position) < 20)
                  {
                    completedSensorInfoContainers.Add(new SensorInfoContainer(targetSensor.Position, x, y));
                    sampleCount++;
                    calculatedAnglesMessages.Add(cam);
                  }
                  else
                  {
                    // Once a position has 20 samples, each further message averages every stored
                    // sample, across all positions, and writes the means to this entity.
                    var rollMean = completedSensorInfoContainers.Select(s => s.RollAngleRadians).Average();
                    var pitchMean = completedSensorInfoContainers.Select(s => s.PitchAngleRadians).Average();
                    allSensorEntities[indexEntityInList].MeanCalculatedPitchAngle = pitchMean;
                    allSensorEntities[indexEntityInList].MeanCalculatedRollAngle = rollMean;
                    allSensorEntities[indexEntityInList].ValidationInProgress = true;
                  }

                  // The round completes at 20 samples per entity. For example, 3 entities need 60.
                  // Because sampleCount stops growing but is not reset, the event is raised again
                  // on every later qualifying message until an acknowledge call runs.
                  if (sampleCount >= 20 * allSensorEntities.Count)
                  {
                    for (int i = 0; i < allSensorEntities.Count; i++)
                    {
                      allSensorEntities[i].ValidationInProgress = true;
                    }
                    MeanValuesEntities.Clear();
                    MeanValuesEntities.AddRange(allSensorEntities);
                    SetMeanAngleValuesRetrieved(true);
                    RaiseMeanAngleValuesRetrieved(MeanValuesEntities);
                  }
                }
              }
            }

            // Angles update the entity only outside validation, so sample collection does not
            // change its displayed values.
            if (cam != null && false == ValidationInProgress)
            {
              ApplyMessageToSensorEntity(
                SensorMessageType.CalculatedAngles,
                cam,
                indexEntityInList,
                allSensorEntities,
                targetSensor
              );
            }
          }
        }

        RaiseDataRetrieved(this, e);
      }
      catch (Exception ex)
      {
        if (log.IsDebugEnabled)
          log.LogDebug("Exception during calibration angle values handling" + ex.Message);
      }
    }

    /// <summary>
    /// Follows the same lookup-and-apply pattern as the other handlers. A null message or an
    /// unknown sender is ignored apart from the DataRetrieved event.
    /// </summary>
    private void OnShockAccelerometerMeasurementsReceived(object sender, ShockAccelerometerMeasurementsReceivedEventArgs e)
    {
      try
      {
        if (IsSensorDetectionComplete)
        {
          var samm = e?.Message;
          var s = sender as ISensor;
          var (sensorEntity1, indexEntityInList) = FindSensorEntity(s, allSensorEntities);
          if (sensorEntity1 != null &&
            indexEntityInList >= 0 &&
            indexEntityInList < allSensorEntities.Count &&
            samm != null)
          {
            ApplyMessageToSensorEntity(
              SensorMessageType.ShockAccelerometerMeasurements,
              samm,
              indexEntityInList,
              allSensorEntities,
              s
            );
          }
        }

        RaiseDataRetrieved(this, e);
      }
      catch (Exception ex)
      {
        if (log.IsDebugEnabled)
          log.LogDebug("Exception during shock accelerometer measurements handling" + ex.Message);
      }
    }

    /// <summary>
    /// Laser measurements are applied only for a known sender with a non-null message. Exceptions
    /// are logged at debug level and swallowed.
    /// </summary>
    private void OnLaserMeasurementsReceived(object sender, LaserMeasurementsMessageReceivedEventArgs e)
    {
      try
      {
        if (IsSensorDetectionComplete)
        {
          var lmm = e?.Message;
          var s = sender as ISensor;
          var (sensorEntity1, indexEntityInList) = FindSensorEntity(s, allSensorEntities);
          if (sensorEntity1 != null &&
            indexEntityInList >= 0 &&
            indexEntityInList < allSensorEntities.Count &&
            lmm != null)
          {
            ApplyMessageToSensorEntity(
              SensorMessageType.LaserMeasurements,
              lmm,
              indexEntityInList,
              allSensorEntities,
              s
            );
          }
        }

        RaiseDataRetrieved(this, e);
      }
      catch (Exception ex)
      {
        if (log.IsDebugEnabled)
          log.LogDebug("Exception during laser measurements handling" + ex.Message);
      }
    }

    /// <summary>
    /// Gyro messages follow the same pattern, and the message is applied under the GyroMeasurements
    /// type.
    /// </summary>
    private void OnGyroMessageReceived(object sender, GyroMessageReceivedEventArgs e)
    {
      try
      {
        if (IsSensorDetectionComplete)
        {
          var gmm = e?.Message;
          var s = sender as ISensor;
          var (sensorEntity1, indexEntityInList) = FindSensorEntity(s, allSensorEntities);
          if (sensorEntity1 != null &&
            indexEntityInList >= 0 &&
            indexEntityInList < allSensorEntities.Count &&
            gmm != null)
          {
            ApplyMessageToSensorEntity(
              SensorMessageType.GyroMeasurements,
              gmm,
              indexEntityInList,
              allSensorEntities,
              s
            );
          }
        }

        RaiseDataRetrieved(this, e);
      }
      catch (Exception ex)
      {
        if (log.IsDebugEnabled)
          log.LogDebug("Exception during gyro handling" + ex.Message);
      }
    }

    /// <summary>
    /// Event command parameters follow the same pattern. Swallowing exceptions keeps one failing
    /// message from escaping the event source.
    /// </summary>
    private void OnEventCommandParameterReceived(object sender,
      EventCommandParameterMessageReceivedEventArgs e)
    {
      try
      {
        if (IsSensorDetectionComplete)
        {
          var scm = e?.Message;
          var s = sender as ISensor;
          var (sensorEntity1, indexEntityInList) = FindSensorEntity(s, allSensorEntities);
          if (sensorEntity1 != null &&
            indexEntityInList >= 0 &&
            indexEntityInList < allSensorEntities.Count &&
            scm != null)
          {
            ApplyMessageToSensorEntity(
              SensorMessageType.EventCommandParameter,
              scm,
              indexEntityInList,
              allSensorEntities,
              s
            );
          }
        }

        RaiseDataRetrieved(this, e);
      }
      catch (Exception ex)
      {
        if (log.IsDebugEnabled)
          log.LogDebug("Exception during generic section command handling" + ex.Message);
      }
    }
  }
}
