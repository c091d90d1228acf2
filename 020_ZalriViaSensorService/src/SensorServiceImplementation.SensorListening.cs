/*
 * Routes sensor messages into the service's sensor entity lists and signals subscribers when new
 * data can be polled. Two separate handler sets exist: TryAttachSensor and TryDetachSensor wire a
 * full set, while the Subset variants wire a second set that includes the four message handlers
 * shown here. Each of those four looks up the sending sensor's entity and adds communication time
 * while no tilt assessment is running. It then applies the message and unsubscribes itself. Every
 * one of them ends in RaisePollChangesReady, which notifies only when the polling timer has armed
 * the ready flag. ListenToSensorsAsync clears result buffers before requesting sensor info, and
 * the Reset methods clear that state afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Threading.Tasks;
using ZalriVia.MachineSensors.AngleSensors;
using ZalriVia.MachineSensors.AngleSensors.Jalredor;
using ZalriVia.SensorService.Models;
using ZalriVia.SensorService.Resources;
using ZalriVia.Common.Utilities.Extensions;
using Microsoft.Extensions.Logging;

namespace ZalriVia.SensorService
{
	/// <summary>
	/// The Implementation of Sensor Service.
	/// </summary>
	/// <seealso cref="ISensorService" />
	public partial class SensorServiceImplementation : ISensorService, IDisposable
	{
		/// <summary>
		/// Handle BusVoltageMessage sensor message event.
		/// </summary>
		private void OnBusVoltageMessageReceived(object sender, BusVoltageMessageReceivedEventArgs e)
		{
			// Null event args simply yield a null message; the entity lookup and the final poll
			// notification still run.
			Logger?.LogDebug(SensorServiceResources.BusVoltageMessageReceived);

			var message = e?.Message;
			var sensor = sender as ISensor;

			// The lookup yields the matching entity and its position in sensorEntities; only a
			// found entity with a non-negative index is updated below.
			var (entity, index) = FindSensorEntity(sensor, sensorEntities);

			if (entity != null && index >= 0)
			{
				// Communication time accrues only while the entity has neither started nor
				// finished a tilt assessment. For example, with elapsedTicks at 300 and the
				// stopwatch at 120, the total becomes 420 and timing restarts from 0. The added
				// value is in milliseconds.
				if (!entity.TiltAssessmentInitiated && !entity.TiltAssessmentComplete)
				{
					elapsedTicks += CommunicationStopwatch.ElapsedMilliseconds;
					CommunicationStopwatch.Restart();
				}

				if (message != null)
				{
					// The message type tag tells ApplyMessageToSensorEntity how to read the
					// message.
					ApplyMessageToSensorEntity(SensorMessageType.BusVoltage, message, index, sensorEntities, sensor);
				}

				if (sensor != null)
				{
					// The handler removes itself after the first message matched to an entity. If
					// no entity was found, it stays subscribed and fires again on the next
					// message.
					sensor.BusVoltageMessageReceived -= OnBusVoltageMessageReceived;
				}
			}

			// Runs whether or not an entity was found, so an unknown sender can still consume an
			// armed poll.
			RaisePollChangesReady(this, EventArgs.Empty);
		}

		/// <summary>
		/// Handle CommunicationSettings sensor message event.
		/// </summary>
		private void OnCommunicationSettingsReceived(object sender, CommunicationSettingsReceivedEventArgs e)
		{
			Logger?.LogDebug(SensorServiceResources.CommunicationSettingsReceived);

			var message = e?.Message;
			var sensor = sender as ISensor;

			var (entity, index) = FindSensorEntity(sensor, sensorEntities);
			// Same flow as the bus voltage handler, with an extra upper bound check on the index.
			if (entity != null && index >= 0 && index < sensorEntities.Count)
			{
				if (!entity.TiltAssessmentInitiated && !entity.TiltAssessmentComplete)
				{
					elapsedTicks += CommunicationStopwatch.ElapsedMilliseconds;
					CommunicationStopwatch.Restart();
				}

				if (message != null)
				{
					ApplyMessageToSensorEntity(SensorMessageType.JalredorCommunicationSettings, message, index, sensorEntities, sensor);
				}

				if (sensor != null)
				{
					// One-shot, like the bus voltage handler; the subset must be attached again to
					// receive another message.
					sensor.CommunicationSettingsReceived -= OnCommunicationSettingsReceived;
				}
			}
			RaisePollChangesReady(this, EventArgs.Empty);
		}

		/// <summary>
		/// Handle RotationMeasurement sensor message event.
		/// </summary>
		private void OnRotationMeasurementReceived(object sender, RotationMeasurementReceivedEventArgs e)
		{
			Logger?.LogDebug(SensorServiceResources.RotationMeasurementReceived);

			var message = e?.Message;
			var sensor = sender as ISensor;

			var (entity, index) = FindSensorEntity(sensor, sensorEntities);
			if (entity != null && index >= 0 && index < sensorEntities.Count)
			{
				if (!entity.TiltAssessmentInitiated && !entity.TiltAssessmentComplete)
				{
					elapsedTicks += CommunicationStopwatch.ElapsedMilliseconds;
					CommunicationStopwatch.Restart();
				}

				if (message != null)
				{
					ApplyMessageToSensorEntity(SensorMessageType.JalredorRotationMeasurement, message, index, sensorEntities, sensor);
				}

				if (sensor != null)
				{
					// One-shot: later rotation messages go unhandled until this handler is
					// re-attached.
					sensor.RotationMeasurementReceived -= OnRotationMeasurementReceived;
				}
			}
			RaisePollChangesReady(this, EventArgs.Empty);
		}

		/// <summary>
		/// Handle TiltMeasurement sensor message event.
		/// </summary>
		private void OnTiltMeasurementReceived(object sender, TiltMeasurementReceivedEventArgs e)
		{
			Logger?.LogDebug(SensorServiceResources.TiltMeasurementReceived);

			var message = e?.Message;
			var sensor = sender as ISensor;

			var (entity, index) = FindSensorEntity(sensor, sensorEntities);
			if (entity != null && index >= 0 && index < sensorEntities.Count)
			{
				if (!entity.TiltAssessmentInitiated && !entity.TiltAssessmentComplete)
				{
					elapsedTicks += CommunicationStopwatch.ElapsedMilliseconds;
					CommunicationStopwatch.Restart();
				}

				if (message != null)
				{
					ApplyMessageToSensorEntity(SensorMessageType.JalredorTiltMeasurement, message, index, sensorEntities, sensor);
				}

				if (sensor != null)
				{
					// One-shot: later tilt messages go unhandled until this handler is
					// re-attached.
					sensor.TiltMeasurementReceived -= OnTiltMeasurementReceived;
				}
			}
			RaisePollChangesReady(this, EventArgs.Empty);
		}

		/// <summary>
		/// Handling triggers from timer for polling.
		/// </summary>
		private void OnPollingTimerElapsed2(object sender, System.Timers.ElapsedEventArgs e)
		{
			// Only arms the flag; the notification itself is sent by the next
			// RaisePollChangesReady call.
			SetIsPollForChangesReadyDpDiagnostics(true);
		}

		/// <summary>
		/// Handling triggers from event invoker for mean values.
		/// </summary>
		private void RaiseDataRetrieved(object sender, EventArgs e)
		{
			// Passes the original sender and args through unchanged to internalStateChanged
			// subscribers.
			internalStateChanged?.Invoke(sender, e);
		}

		/// <summary>
		/// Handle DpDiagnostics sensor message event.
		/// </summary>
		private void RaisePollChangesReady(object sender, EventArgs e)
		{
			// Without an armed flag, message arrivals do not notify at all.
			if (!IsPollForChangesReadyDpDiagnostics)
			{
				return;
			}

			try
			{
				// Copying the delegate to a local keeps a concurrent unsubscribe from nulling it
				// between the check and the call.
				var handler = dpDiagnosticsSensorEntitiesChangeDetectedHandler;
				handler?.Invoke(sender, e);
			}
			finally
			{
				// The flag is cleared in finally, even if a handler throws, so each arming yields
				// at most one notification.
				SetIsPollForChangesReadyDpDiagnostics(false);
			}
		}


		/// <summary>
		/// Dispose this sensor manager.
		/// </summary>
		public void Dispose()
		{
			// Each sensor tree that exists is released, DpDiagnostics first and Common second.
			if (SensorTreeDpDiagnostics != null)
			{
				StopListeningToSensors(SensorTreeDomainType.DpDiagnostics);
			}

			if (SensorTree != null)
			{
				StopListeningToSensors(SensorTreeDomainType.Common);
			}

			GC.SuppressFinalize(this);
		}

		#region Listening to sensors

		/// <summary>
		/// Returns false for a null sensor or when any subscription throws; handlers added before
		/// the failure stay attached.
		/// </summary>
		private bool TryAttachSensor(ISensor ms)
		{
			if (ms == null) return false;

			try
			{
				ms.BusVoltageMessageReceived += ForwardBusVoltageMessage;
				ms.CalculatedAnglesMessageReceived += OnCalculatedAnglesReceived;
				ms.CalibrationCommandReceived += OnCalibrationCommandReceived;
				ms.CalibrationPointValuesReceived += OnCalibrationPointValuesReceived;
				ms.EnvironmentalMeasurementsReceived += ForwardEnvironmentalMeasurements;
				ms.EventCommandParameterMessageReceived += OnEventCommandParameterReceived;
				ms.GyroMessageReceived += OnGyroMessageReceived;
				ms.LaserMeasurementsMessageReceived += OnLaserMeasurementsReceived;
				ms.ShockAccelerometerMeasurementsReceived += OnShockAccelerometerMeasurementsReceived;
				ms.TiltMessageReceived += OnTiltMessageReceived;
				ms.CommunicationSettingsReceived += ForwardCommunicationSettings;
				ms.RotationMeasurementReceived += ForwardRotationMeasurement;
				ms.TiltMeasurementReceived += ForwardTiltMeasurement;
				ms.SystemTestMessageReceived += ForwardSystemTestMessage;
				ms.SystemTestAckMessageReceived += ForwardSystemTestAckMessage;
				ms.NewFirmwareProgressReported += OnFirmwareUpdateProgress;
			}
			catch (Exception ex)
			{
				// The four listed exception types log with no suffix; any other exception appends
				// a note that it came from reading sensor properties.
				var exceptionType = ex is ArgumentNullException || ex is ArgumentOutOfRangeException ||
									ex is InvalidOperationException || ex is SocketException
					? string.Empty
					: SensorServiceResources.CausedByGettingSensorProperties;

				Logger?.LogDebug($"Could not register listener for diagnostic sensor ID: {ms?.SensorIdentifier} {exceptionType}");

				return false;
			}

			return true;
		}

		/// <summary>
		/// Wires a second handler set of 13 events, leaving out the system test, system test
		/// acknowledgement and firmware progress events. Failures return false without logging.
		/// </summary>
		private bool TryAttachSensorSubset(ISensor ms)
		{
			if (ms == null) return false;

			try
			{
				// Several handlers here, such as the bus voltage, communication settings, rotation
				// and tilt measurement ones, detach themselves after one message.
				ms.BusVoltageMessageReceived += OnBusVoltageMessageReceived;
				ms.CalculatedAnglesMessageReceived += OnCalculatedAnglesReceivedAsync;
				ms.CalibrationCommandReceived += OnCalibrationCommandReceived2;
				ms.CalibrationPointValuesReceived += OnCalibrationPointValuesReceived2;
				ms.EnvironmentalMeasurementsReceived += OnEnvironmentalMeasurementsReceived;
				ms.EventCommandParameterMessageReceived += OnEventCommandParameterReceived2;
				ms.GyroMessageReceived += OnGyroMessageReceived2;
				ms.LaserMeasurementsMessageReceived += OnLaserMeasurementsReceived2;
				ms.ShockAccelerometerMeasurementsReceived += OnShockAccelerometerReceived;
				ms.TiltMessageReceived += OnTiltMessageReceivedAsync;
				ms.CommunicationSettingsReceived += OnCommunicationSettingsReceived;
				ms.RotationMeasurementReceived += OnRotationMeasurementReceived;
				ms.TiltMeasurementReceived += OnTiltMeasurementReceived;
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}

		#endregion

		#region STOP listening to sensors in sensor tree.

		/// <summary>
		/// Unregister all listener and event hookups of the given sensor.
		/// </summary>
		private bool TryDetachSensor(ISensor ms)
		{
			// Mirrors TryAttachSensor handler for handler; with a plain event, removing a handler
			// that was never added changes nothing, so the two lists must stay in step.
			if (ms == null) return false;

			try
			{
				ms.BusVoltageMessageReceived -= ForwardBusVoltageMessage;
				ms.CalculatedAnglesMessageReceived -= OnCalculatedAnglesReceived;
				ms.CalibrationCommandReceived -= OnCalibrationCommandReceived;
				ms.CalibrationPointValuesReceived -= OnCalibrationPointValuesReceived;
				ms.EnvironmentalMeasurementsReceived -= ForwardEnvironmentalMeasurements;
				ms.EventCommandParameterMessageReceived -= OnEventCommandParameterReceived;
				ms.GyroMessageReceived -= OnGyroMessageReceived;
				ms.LaserMeasurementsMessageReceived -= OnLaserMeasurementsReceived;
				ms.ShockAccelerometerMeasurementsReceived -= OnShockAccelerometerMeasurementsReceived;
				ms.TiltMessageReceived -= OnTiltMessageReceived;
				ms.CommunicationSettingsReceived -= ForwardCommunicationSettings;
				ms.RotationMeasurementReceived -= ForwardRotationMeasurement;
				ms.TiltMeasurementReceived -= ForwardTiltMeasurement;
				ms.SystemTestMessageReceived -= ForwardSystemTestMessage;
				ms.SystemTestAckMessageReceived -= ForwardSystemTestAckMessage;
				ms.NewFirmwareProgressReported -= OnFirmwareUpdateProgress;
			}
			catch (Exception ex)
			{
				// Same exception classification as in TryAttachSensor.
				var exceptionType = ex is ArgumentNullException || ex is ArgumentOutOfRangeException ||
									ex is InvalidOperationException || ex is SocketException
					? string.Empty
					: SensorServiceResources.CausedByGettingSensorProperties;

				Logger?.LogDebug($"Could not unregister listener for sensor ID: {ms?.SensorIdentifier} {exceptionType}");

				return false;
			}

			return true;
		}


		/// <summary>
		/// Unregister the subset of listener and event hookups of the given sensor.
		/// </summary>
		private bool TryDetachSensorSubset(ISensor ms)
		{
			// Mirrors TryAttachSensorSubset. Self-detached handlers are removed again harmlessly
			// if the events are plain ones.
			if (ms == null) return false;

			try
			{
				ms.BusVoltageMessageReceived -= OnBusVoltageMessageReceived;
				ms.CalculatedAnglesMessageReceived -= OnCalculatedAnglesReceivedAsync;
				ms.CalibrationCommandReceived -= OnCalibrationCommandReceived2;
				ms.CalibrationPointValuesReceived -= OnCalibrationPointValuesReceived2;
				ms.EnvironmentalMeasurementsReceived -= OnEnvironmentalMeasurementsReceived;
				ms.EventCommandParameterMessageReceived -= OnEventCommandParameterReceived2;
				ms.GyroMessageReceived -= OnGyroMessageReceived2;
				ms.LaserMeasurementsMessageReceived -= OnLaserMeasurementsReceived2;
				ms.ShockAccelerometerMeasurementsReceived -= OnShockAccelerometerReceived;
				ms.TiltMessageReceived -= OnTiltMessageReceivedAsync;
				ms.CommunicationSettingsReceived -= OnCommunicationSettingsReceived;
				ms.RotationMeasurementReceived -= OnRotationMeasurementReceived;
				ms.TiltMeasurementReceived -= OnTiltMeasurementReceived;
			}
			catch (Exception)
			{
				return false;
			}

			return true;
		}

		#endregion

		/// <summary>
		/// Returns the new calibration assessments of the sensors as a list.
		/// </summary>
		private void RaiseCalibrationAcknowledgeRetrieved(List<SensorEntity> sensors)
		{
			// Wraps the list in CalibrationAcknowledgeRetrievedArgs and raises
			// internalStateChanged with this service as the sender.
			internalStateChanged?.Invoke(this, new CalibrationAcknowledgeRetrievedArgs(sensors));
		}

		/// <summary>
		/// Returns the new tilt assessments of the sensors as a list.
		/// </summary>
		private void RaiseMeanAngleValuesRetrieved(List<SensorEntity> sensors)
		{
			internalStateChanged?.Invoke(this, new MeanAngleValuesRetrievedArgs(sensors));
		}

		/// <summary>
		/// Pulls changes from all sensors listed.
		/// </summary>
		/// <returns>A <see cref="Task"/> representing the asynchronous operation.</returns>
		private async Task ListenToSensorsAsync(IList<ISensor> sensors)
		{
			// Only a List<ISensor> is handled; any other IList implementation, such as an array,
			// causes no request at all.
			if (sensors is List<ISensor> sensorsList)
			{
				// Resetting sampleCount to 0 makes the requests below go through the first sensor.
				// An empty list therefore throws: indexing fails in the validation and calibration
				// branches, and First() fails otherwise.
				sampleCount = 0;
				// Validation clears the collected angle messages, mean values and
				// acknowledgements. Calibration clears only acknowledgements and mean values,
				// keeping the collected angle messages.
				if (ValidationInProgress)
				{
					calculatedAnglesMessages.Clear();
					MeanValuesEntities.Clear();
					CalibrationAcknowledgementEntities.Clear();
					// Subscribing before the request ensures the reply to RequestSensorInfoAsync
					// is caught.
					sensorsList[sampleCount].CalculatedAnglesMessageReceived += OnCalculatedAnglesReceivedAsync;
					await sensorsList[sampleCount].RequestSensorInfoAsync();
				}
				else if (CalibrationInProgress)
				{
					CalibrationAcknowledgementEntities.Clear();
					MeanValuesEntities.Clear();
					sensorsList[sampleCount].CalculatedAnglesMessageReceived += OnCalculatedAnglesReceivedAsync;
					await sensorsList[sampleCount].RequestSensorInfoAsync();
				}
				else
				{
					// In normal operation one request is sent through the first sensor.
					await sensorsList.First().RequestSensorInfoAsync();
				}
			}
		}

		/// <summary>
		/// Stores a calibration point in the entity's CalibrationTable at the command's PointIndex.
		/// For example, PointIndex 3 replaces entry 3. A null or empty list returns (null, null). A
		/// missing command or point message returns (null, entity). The index must be valid for the
		/// list.
		/// </summary>
		private (CalibrationPoint, SensorEntity) RecordCalibrationPoint(CalibrationCommandMessage command, CalibrationPointValuesMessage pointValues, int index, List<SensorEntity> sensors)
		{
			SensorEntity entity = null;
			CalibrationPoint applyingPoint = null;

			if (sensors != null && EnumerableExtensions.HasElements(sensors))
			{
				entity = sensors[index];
				if (command != null && pointValues != null)
				{
					applyingPoint = new CalibrationPoint(pointValues.X, pointValues.Y, pointValues.Z, command.AxisOfRotation, command.JigAngle, command.PointIndex);
					sensors[index].CalibrationTable[command.PointIndex] = applyingPoint;
				}
			}
			return (applyingPoint, entity);
		}

		/// <summary>
		/// Ends up the whole calibration process and resets all flag states.
		/// </summary>
		private void ResetCalibrationState()
		{
			// Clears the service-wide flag first, then each entity's flag, table and validation
			// result across allSensorEntities rather than sensorEntities.
			SetCalibrationInProgress(false);
			for (int i = 0; i < allSensorEntities.Count; i++)
			{
				allSensorEntities[i].CalibrationInProgress = false;
				allSensorEntities[i].CalibrationTable = null;
				allSensorEntities[i].CalibrationTableValidationResult = null;
			}
			// Clearing the acknowledgements and the retrieved flag lets the next calibration start
			// from an empty state.
			CalibrationAcknowledgementEntities.Clear();
			SetCalibrationAcknowledgementRetrieved(false);
		}
		/// <summary>
		/// Ends up the whole validation process and resets all flag states.
		/// </summary>
		private void ResetValidationState()
		{
			// Clears the validation flag and the collected sensor info and angle messages, and
			// sets sampleCount back to 0 so the next run starts at the first sensor.
			SetValidationInProgress(false);
			completedSensorInfoContainers.Clear();
			calculatedAnglesMessages.Clear();
			sampleCount = 0;
			for (int i = 0; i < allSensorEntities.Count; i++)
			{
				// Clears the validation flag on every entity across allSensorEntities.
				allSensorEntities[i].ValidationInProgress = false;
			}
			MeanValuesEntities.Clear();
			SetMeanAngleValuesRetrieved(false);
		}

		/// <summary>
		/// Determines whether the polling timeout has been exceeded.
		/// </summary>
		private bool IsPollingTimedOut2()
		{
			// The comparison is strict: with a timeout of 5000, an elapsed time of 5000 is not
			// timed out, but 5001 is.
			return pollingStopwatch.ElapsedMilliseconds > PollingTimeoutMilliseconds;
		}
	}
}
