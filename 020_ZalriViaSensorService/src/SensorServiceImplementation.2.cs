using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using ZalriVia.Common.Logging;
using ZalriVia.Common.Utilities;
using ZalriVia.MachineSensors.AngleSensors;
using ZalriVia.SensorModule;
using ZalriVia.SensorService.Calibration;
using ZalriVia.SensorService.Models;
using Microsoft.Extensions.Logging;
using UnityFx.Async;

namespace ZalriVia.SensorService
{
  public partial class SensorServiceImplementation : ISensorService, IDisposable
  {
    public async Task<CalibrationTableValidationResult> ValidateSensorCalibrationTableAsync(
      SensorEntity sensorEntity)
    {
      // Any missing input returns an invalid result with no table instead of throwing.
      if (sensorEntity == null) return new CalibrationTableValidationResult(false, null);
      if (sensorEntity.BaseSensor == null) return new CalibrationTableValidationResult(false, null);
      if (SensorTree == null) return new CalibrationTableValidationResult(false, null);

      return SensorTree.ValidateBaseSensorCalibrationTable(sensorEntity.BaseSensor);
    }

    public async Task SubscribeSensorEntitiesToSensorMessagesAsync(SensorTreeDomainType sensorTreeDomainType)
    {
      if (SensorTree == null) return;
#pragma warning disable CS0618 // Type or member is obsolete
      // The periodic-info subscription is requested first and the periodic requests are then
      // switched off straight away. Changing this order would leave the requests running.
      SensorTree.RequestsPeriodicInfo(sensorTreeDomainType);
      DisablePeriodicSensorInfoRequests();
#pragma warning restore CS0618 // Type or member is obsolete
    }

    public async Task<bool> CalibrateGyroAsync()
    {
      var result = false;
      // Unlike the other calls, there is no null check on SensorTree here.
      result = SensorTree.CalibrateGyro();
      return result;
    }

    public async Task<bool> CalibrateSensorsAsync(
      CalibrationAxis calibrationAxis,
      int index,
      float calibrationSettingAngle)
    {
      var result = false;
      // Without a sensor tree no calibration is attempted and false is returned. The angle is
      // widened from float to double for the tree call.
      if (SensorTree != null) result = SensorTree.CalibrateSensors(calibrationAxis, index, (double)calibrationSettingAngle);
      return result;
    }

    public async Task<bool> SetOrientationAsync(SensorOrientation orientation, ISensor sensor)
    {
      var result = false;
      try
      {
        if (sensor != null && sensor.Orientation.ToString() != null) sensor.Orientation = orientation;
        result = true;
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
        if (SensorTree.Sensors == null) return result;
        foreach (var sensor in SensorTree.Sensors)
        {
          return await SetOrientationAsync(orientation, sensor).ConfigureAwait(false);
        }
      }
      catch (Exception ex)
      {
        if (log.IsErrorEnabled) log.LogError("Failed to update sensor orientation. Exception:{0}", ex.Message);
      }

      return result;
    }

    public async Task<bool> SetOrientationAsync(CalibrationPlane calibrationPlane)
    {
      var result = false;
      try
      {
        if (SensorTree.Sensors == null) return result;
        foreach (var sensor in SensorTree.Sensors)
        {
          if (sensor.BaseSensor == true)
            return await SetOrientationAsync(calibrationPlane, sensor).ConfigureAwait(false);
        }
      }
      catch (Exception ex)
      {
        if (log.IsErrorEnabled) log.LogError("Failed to update sensor orientation. Exception:{0}", ex.Message);
      }

      return result;
    }

    public async Task<bool> SetOrientationAsync(CalibrationPlane calibrationPlane, ISensor sensor)
    {
      var result = false;
      try
      {
        // Any plane other than Vertical maps to Horizontal.
        var orientationToSet = calibrationPlane == CalibrationPlane.Vertical ? SensorOrientation.Vertical : SensorOrientation.Horizontal;
        if (sensor != null && sensor.Orientation.ToString() != null) sensor.Orientation = orientationToSet;
        result = true;
      }
      catch (Exception ex)
      {
        if (log.IsErrorEnabled) log.LogError("Failed to update sensor orientation. Exception:{0}", ex.Message);
      }

      return result;
    }

    public async Task<SensorOrientation> GetOrientationAsync(CalibrationPlane calibrationPlane)
    {
      // Planes other than Vertical and Horizontal yield NotSupported.
      var result = SensorOrientation.NotSupported;
      try
      {
        switch (calibrationPlane)
        {
          case CalibrationPlane.Vertical:
            result = SensorOrientation.Vertical;
            break;
          case CalibrationPlane.Horizontal:
            result = SensorOrientation.Horizontal;
            break;
        }
      }
      catch (Exception ex)
      {
        if (log.IsErrorEnabled) log.LogError("Failed to update sensor orientation. Exception:{0}", ex.Message);
      }

      return result;
    }

    public async Task<bool> AcknowledgeValidationDoneAsync()
    {
      var result = false;
      // Resets all per-run validation and calibration state, including the tables, so that a new
      // run starts empty.
      MeanValuesEntities.Clear();
      CalibrationAcknowledgementEntities.Clear();
      foreach (var sensorEntity in allSensorEntities)
      {
        sensorEntity.BaseCalibrationTable = null;
        sensorEntity.CalibrationTable = null;
        sensorEntity.RollerPointsDifference = null;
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

    public async Task<bool> AcknowledgeCalibrationDoneAsync()
    {
      var result = false;
      // The base table is saved to file before any of the in-memory state is cleared.
      SensorTree.SaveBaseSensorCalibrationTableToFile();
      MeanValuesEntities.Clear();
      CalibrationAcknowledgementEntities.Clear();
      allSensorEntities.Clear();
      foreach (var sensorEntity in allSensorEntities)
      {
        sensorEntity.BaseCalibrationTable = null;
        sensorEntity.CalibrationTable = null;
        sensorEntity.RollerPointsDifference = null;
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
      var result = false;
      // Same reset as after validation, except that the calibration tables and roller differences
      // are kept, so points gathered for other axes survive.
      MeanValuesEntities.Clear();
      CalibrationAcknowledgementEntities.Clear();
      foreach (var sensorEntity in allSensorEntities)
      {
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

    public async Task<bool> SetDataFormatAsync(DataFormat dataFormat, ISensor baseSensor)
    {
      var result = false;
      try
      {
        if (baseSensor != null && baseSensor.DataFormat.ToString() != null)
        {
          // Returns true only when a sensor was given and the format was assigned.
          baseSensor.DataFormat = dataFormat;
          result = true;
        }
      }
      catch (Exception ex)
      {
        if (log.IsErrorEnabled) log.LogError("Failed to update data format. Exception:{0}", ex.Message);
      }

      return result;
    }

    public async Task<FirmwareUpdateState> UpdateFirmwareAsync(string filePath, ISensor baseSensor)
    {
      // Returns WaitingForConfirm straight away. Progress is reported later through
      // OnFirmwareUpdateProgress.
      var result = FirmwareUpdateState.WaitingForConfirm;
      try
      {
        if (baseSensor != null)
        {
          // The handler is attached on every call, so repeated calls on the same sensor add
          // another subscription each time.
          baseSensor.SensorFirmwareUpdateProgress += OnFirmwareUpdateProgress;
          baseSensor.StartTiltSensorFirmwareUpdate(false, filePath);
        }
      }
      catch (Exception ex)
      {
        if (log.IsErrorEnabled) log.LogError("Failed to update firmware. Exception:{0}", ex.Message);
      }

      return result;
    }

    public bool EnableTestMode()
    {
      SetIsTestModeEnabled(true);
      return true;
    }

    public bool DisableTestMode()
    {
      SetIsTestModeEnabled(false);
      // Leaving test mode also ends any test that is in progress.
      SetTestModeInProgress(false);

      return true;
    }

    public bool DisablePeriodicSensorInfoRequests()
    {
      try
      {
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
        if (baseSensor != null)
        {
          // Commands other than GetData and GetDataEsp send nothing but still return true.
          switch (commandToSend)
          {
            case FirmwareCommandToSend.GetData:
              baseSensor.FirmwareCheckSensorInfo();
              break;
            case FirmwareCommandToSend.GetDataEsp:
              baseSensor.FirmwareCheckESPSensorInfo();
              break;
          }

          result = true;
        }
      }
      catch (Exception ex)
      {
        if (log.IsErrorEnabled) log.LogError("Failed to send command. Exception:{0}", ex.Message);
      }

      return result;
    }

    public void SetAutoUndectedMode(bool enable)
    {
      // Outside test mode, auto-undetect is always forced on and the argument is ignored.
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
      switch (dataFormatTestTransmissionMode)
      {
        // Auto and any unknown value clear both force flags. The two flags are never set at the
        // same time.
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

    private async void OnFirmwareUpdateProgress(object sender, FirmwareUpdateProgressEventArgs e)
    {
      var sen = sender as IBaseSensor;
      if (e != null)
      {
        switch (e.ImageProcessState)
        {
          case SensorImageProcessState.Idle:
            break;
          case SensorImageProcessState.PreviousImageErased:
            break;
          case SensorImageProcessState.NewImageReceived:
            break;
          case SensorImageProcessState.StartUpdate:
            break;
          case SensorImageProcessState.UpdateActive:
            break;
          case SensorImageProcessState.UpdateFinished:
            break;
          case SensorImageProcessState.UpdateError:
            break;
          case SensorImageProcessState.WrongCheckSum:
            break;
          case SensorImageProcessState.WrongBoardId:
            break;
          case SensorImageProcessState.GetData:
            break;
          case SensorImageProcessState.GetDataEsp:
            break;
        }
      }
    }

    private void OnSensorTimerElapsed(object sender, ElapsedEventArgs e)
    {
      try
      {
        // The timer raises the mean values with whatever entities have been collected, even if
        // fewer than all sensors reached 20 samples.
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
        // Uses >= rather than == because entities can be added to the acknowledgement list more
        // than once across steps.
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
      // Stopping and resetting makes the stopwatch read zero until the next periodic refresh
      // restarts it.
      CommunicationStopwatch.Stop();
      CommunicationStopwatch.Reset();
    }

    private void OnPeriodicRefresh(object sender, EventArgs e)
    {
      // Restarting on every refresh lets the stopwatch measure the time since the last data
      // arrived.
      CommunicationStopwatch.Restart();

      RaiseDataRetrieved(this, e);
    }

    private void OnCalibrationCommandReceived(object sender, CalibrationCommandReceivedEventArgs e)
    {
      try
      {
        // Messages received before sensor detection completes are not routed to any entity, but
        // DataRetrieved is still raised below.
        if (IsSensorDetectionComplete)
        {
          var ccm = e?.Message;
          var s = sender as ISensor;
          // The returned index is range-checked below before allSensorEntities is indexed.
          var (sensorEntity1, indexEntityInList) = FindSensorEntity(s, allSensorEntities);
          if (sensorEntity1 != null &&
            indexEntityInList >= 0 &&
            indexEntityInList < allSensorEntities.Count &&
            ccm != null)
          {
            ApplyMessageToSensorEntity(
              SensorMessageType.CalibrationCommandMessage,
              ccm,
              indexEntityInList,
              allSensorEntities,
              s
            );
          }
        }

        // DataRetrieved is raised for every message, whether or not it matched an entity.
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
          // In test mode, each received point pauses periodic info requests and restarts the
          // polling stopwatch.
          if (IsTestModeEnabled)
          {
            DisablePeriodicSensorInfoRequests();
            PollingStopwatch.Restart();
          }
          var cpvm = e?.Message;
          var s = sender as ISensor;
          var (sensorEntity1, indexEntityInList) = FindSensorEntity(s, allSensorEntities);
          // Each entity accepts one point per calibration step. Once its CalibrationInProgress
          // flag is set below, further point messages are ignored until the flags are reset by an
          // acknowledge or announce call.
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
            var calibrationPoint = new CalibrationPoint(cpvm.X, cpvm.Y, cpvm.Z, CurrentCalibrationAxis,
              (double)CurrentCalibrationSettingAngle, CurrentCalibrationPointIndex);
            // The table is created lazily with 16 slots. CurrentCalibrationPointIndex must stay
            // within 0 to 15, or the store below throws and is caught by the outer handler.
            allSensorEntities[indexEntityInList].CalibrationTable =
              allSensorEntities[indexEntityInList].CalibrationTable ?? new CalibrationPoint[16];
            allSensorEntities[indexEntityInList].CalibrationTable[CurrentCalibrationPointIndex] = calibrationPoint;
            // A point only counts as acknowledged when its index matches one of the reference's
            // ideal calibration points.
            foreach (var ip in idealCalibrationPoints)
            {
              if (ip.Index == calibrationPoint.Index)
              {
                isPointAlreadyCalibrated = true;
                break;
              }
            }

            if (isPointAlreadyCalibrated && 
              indexEntityInList >= 0 && 
              indexEntityInList < allSensorEntities.Count)
            {
              allSensorEntities[indexEntityInList].CalibrationInProgress = true;
              CalibrationAcknowledgementEntities.Add(allSensorEntities[indexEntityInList]);
              // The acknowledgement event fires as soon as every known entity has acknowledged.
              // OnSensorTimerElapsed performs the same check again from the timer.
              if (CalibrationAcknowledgementEntities.Count() >= allSensorEntities.Count())
              {
                RaiseCalibrationAcknowledgeRetrieved(CalibrationAcknowledgementEntities);
              }
            }
            ApplyMessageToSensorEntity(
              SensorMessageType.CalibrationPointValuesMessage,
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
            // Outside a validation run, leftover samples are discarded so that the next run starts
            // counting from zero.
            if (ValidationInProgress == false)
            {
              completedSensorInfoContainers.Clear();
              calculatedAnglesMessages.Clear();
              sampleCount = 0;
            }

            var dataFormatOfSensor = (sender as ISensor)?.DataFormat;
            if (cam != null && cam.Roll != null && cam.Pitch != null && ValidationInProgress)
            {
              // Roll-only formats carry no usable pitch, so those sensors contribute no validation
              // samples.
              if (dataFormatOfSensor != DataFormat.BinaryRollOnly)
              {
                if (dataFormatOfSensor != DataFormat.NmeaRollOnly)
                {
                  var x = cam.Roll;
                  var y = cam.Pitch;
                  // Each sensor position contributes at most 20 samples. Once a position has 20,
                  // further messages no longer add samples and instead store the mean roll and
                  // pitch on this entity and mark it validated.
                  if (completedSensorInfoContainers.Count(scp => scp.Position == targetSensor.Position) < 20)
                  {
                    completedSensorInfoContainers.Add(new SensorInfoContainer(targetSensor.Position, x, y));
                    sampleCount++;
                    calculatedAnglesMessages.Add(cam);
                  }
                  else
                  {
                    // The means are taken over every stored container, not only those for this
                    // position. For example, with two sensors at 20 samples each, the average runs
                    // over all 40 roll values.
                    var rollMean = completedSensorInfoContainers.Select(s => s.X).Average();
                    var pitchMean = completedSensorInfoContainers.Select(s => s.Y).Average();
                    allSensorEntities[indexEntityInList].MeanCalculatedPitchAngle = pitchMean;
                    allSensorEntities[indexEntityInList].MeanCalculatedRollAngle = rollMean;
                    allSensorEntities[indexEntityInList].ValidationInProgress = true;
                  }

                  // Validation completes once the total sample count reaches 20 per known entity.
                  // With 3 entities that is 60 samples, after which every entity is marked
                  // validated and the mean-values event is raised.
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

            // Angle messages reach the entity only while no validation run is active. During
            // validation they are used only as samples.
            if (cam != null && false == ValidationInProgress)
            {
              ApplyMessageToSensorEntity(
                SensorMessageType.CalculatedAnglesMessage,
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
              SensorMessageType.ShockAccelerometerMeasurementsMessage,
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
              SensorMessageType.LaserMeasurementsMessage,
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
              SensorMessageType.GyroMeasurementsMessage,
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
              SensorMessageType.EventCommandParameterMessage,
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
