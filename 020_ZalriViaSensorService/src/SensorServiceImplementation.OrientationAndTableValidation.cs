/*
 * Keeps the sensor service's list of sensor entities in step with the detected sensors, writes
 * orientation to a sensor, and checks a sensor's sixteen calibration points against an ideal
 * reference. The collection-change handler holds portLock while it applies adds, removes, replaces
 * and resets to allSensorEntities, attaches or detaches each sensor, and then raises two change
 * events. Each change also clears the detection-complete flag and restarts both stopwatches. Under
 * firmwareLock, the timer handler then reports detection as complete, forces a new request for
 * sensor info after a communication timeout, or otherwise sets the auto-undetect mode.
 */
using ZalriVia.Common.Logging;
using ZalriVia.Common.Utilities.Extensions;
using ZalriVia.MachineSensors.AngleSensors;
using ZalriVia.SensorModule;
using ZalriVia.SensorService.Calibration;
using ZalriVia.SensorService.Models;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;

namespace ZalriVia.SensorService
{
	public partial class SensorServiceImplementation : ISensorService, IDisposable
	{
		#region SetOrientationAsync() Members

		/// <summary>
		/// Returns true when the sensor maps to an entity that holds a sensor. It returns false
		/// during a firmware update, when no entity matches, or when the write throws. The firmware
		/// flag is checked once before the lookup and again just before the write.
		/// </summary>
		private async Task<bool> SetOrientationAsync(ISensor sensor, SensorOrientation orientation)
		{
			try
			{
				if (FirmwareUpdateInProgress)
					return false;

				// FindSensorEntity returns an (entity, index) tuple, and the entity may be null.
				var info = FindSensorEntity(sensor, allSensorEntities).Item1;

				var resolvedSensor = info?.Sensor;
				if (resolvedSensor != null && !FirmwareUpdateInProgress)
				{
					await resolvedSensor.SetOrientationAsync(orientation).ConfigureAwait(false);
				}

				return resolvedSensor != null;
			}
			catch (Exception ex)
			{
				if (log.IsDebugEnabled)
					log.LogDebug($"SENSOR-SET-ORIENTATION FAILED: s/n {sensor?.SerialNumber} {ex.Message}");
				return false;
			}
		}

		#endregion SetOrientationAsync() Members

		#region ValidateCalibrationTableAsync() Members

		/// <summary>
		/// The result keeps its default state when the entity is null or an exception is caught.
		/// Otherwise success is true when every point matches the ideal, false when any point
		/// differs, and null when the table is incomplete.
		/// </summary>
		private async Task<CalibrationTableValidationResult> ValidateCalibrationTableAsync(SensorEntity entity)
		{
			var result = new CalibrationTableValidationResult();

			try
			{
				if (entity == null)
					return result;

				var angleTable = new CalibrationReference();
				bool? validated = true;

				result.SetStatusCode(CalibrationTableStatusValidationCode.Succeeded);
				// A null table gives a null count, which is not 16, so it falls through to the
				// incomplete branch, as does a table with fewer than 16 non-null points.
				if (entity.CalibrationTable?.Where(x => x != null)?.Count() == 16)
				{
					var idx = 0;
					for (var i = 0; i < entity.CalibrationTable.Length; i++)
					{
						var actual = entity.CalibrationTable[i];
						var ideal = angleTable.IdealCalibrationPoints[idx];

						if (CalibrationPointsDiffer(ideal, actual))
						{
							validated = false;

							// If the actual point is null, the ideal point is flagged in its
							// place, so the list still shows which index failed.
							if (actual != null)
								result.FlaggedCalibrationPoints.Add(actual);
							else
								result.FlaggedCalibrationPoints.Add(ideal);
					
							// Missing actual values are printed as "-".
							result.SetValidationMessage($"[Index={ideal.Index}: Angle={ideal.Angle} (X={ideal.X}, Y={ideal.Y}, Z={ideal.Z}) Axis = {ideal.CalibrationAxis}]" +
							                 $" [FlaggedAngle={actual?.Angle.ToString() ?? "-"}, FlaggedX={actual?.X.ToString() ?? "-"}, FlaggedY={actual?.Y.ToString() ?? "-"}, FlaggedZ={actual?.Z.ToString() ?? "-"}, FlaggedAxis = {actual?.CalibrationAxis.ToString() ?? "-"}");
							result.SetStatusCode(CalibrationTableStatusValidationCode.FlaggedDeviation);
						}
						idx++;
					}
				}
				else
				{
					// A null success value means the table could not be judged, which is different
					// from a failed check.
					validated = null;
					result.SetValidationMessage("Calibration table not read yet because:");
					result.SetStatusCode(CalibrationTableStatusValidationCode.FailedToRetrieveData);
				}

				result.SetSuccess(validated);
			}
			catch (Exception ex)
			{
				if (log.IsErrorEnabled)
					log.LogError($"ValidateCalibrationTable failed: {ex.Message}");
			}

			return result;
		}

		#endregion ValidateCalibrationTableAsync() Members

		#region Event Handlers

		/// <summary>
		/// This handler is async void, so it catches its own exceptions. The lock is released in
		/// the finally block whatever happens inside.
		/// </summary>
		private async void OnEntitiesCollectionChanged(object sender, NotifyCollectionChangedEventArgs ChangeArgs)
		{
			try
			{
				try
				{
					await portLock.WaitAsync().ConfigureAwait(false);
					// Any change to the collection restarts detection, so the timer's timeout
					// checks count from this change.
					SetIsFirstDataFormatChangeRequest(true);
					SetSensorDetectionComplete(false);
					SensorTree.EnablePeriodicInfoRequests();
					pollingStopwatch.Restart();
					CommunicationStopwatch.Restart();
					switch (ChangeArgs.Action)
					{
						case NotifyCollectionChangedAction.Add:
							foreach (ISensor sensor in ChangeArgs.NewItems)
							{
								// A known sensor keeps its existing slot and only gets the new
								// sensor object. An unknown sensor is added at the end of the
								// list.
								var (info, index) = FindSensorEntity(sensor, allSensorEntities);
								if (info != null)
								{
									if (index >= 0 && index < allSensorEntities.Count)
									{
										allSensorEntities[index].Sensor = sensor;
										TryAttachSensor(sensor);
										log.LogInformation($"-- UPDATE ISensor- sensor {sensor?.Position.Node}:{sensor?.Position.Branch}");
									}
								}
								else
								{
									allSensorEntities.Add(new SensorEntity() { Sensor = sensor });
									TryAttachSensor(sensor);
									log.LogInformation($"++ ADD NEW ISensor- sensor {sensor?.Position.Node}:{sensor?.Position.Branch}");
								}
							}
							break;

						case NotifyCollectionChangedAction.Remove:
							foreach (ISensor sensor in ChangeArgs.OldItems)
							{
								log.LogInformation($"REMOVING ISensor- sensor {sensor?.Position.Node}:{sensor?.Position.Branch}");

								var (info, index) = FindSensorEntity(sensor, allSensorEntities);
								if (info != null && index >= 0 && index < allSensorEntities.Count)
								{
									// The sensor is detached before its entity is removed from the
									// list.
									TryDetachSensor(sensor);
									allSensorEntities.RemoveAt(index);
								}
							}
							break;
						case NotifyCollectionChangedAction.Replace:
							foreach (ISensor sensor in ChangeArgs.OldItems)
							{
								log.LogInformation($"REPLACE old ISensor- sensor {sensor?.Position.Node}:{sensor?.Position.Branch}");

								var (info, index) = FindSensorEntity(sensor, allSensorEntities);
								if (info != null && index >= 0 && index < allSensorEntities.Count)
								{
									TryDetachSensor(sensor);
									allSensorEntities.RemoveAt(index);
								}
							}

							// New items are added without a lookup, so replacements always go to
							// the end of the list.
							foreach (ISensor sensor in ChangeArgs.NewItems)
							{
								allSensorEntities.Add(new SensorEntity() { Sensor = sensor });
								TryAttachSensor(sensor);

								log.LogInformation($"REPLACE with new ISensor- sensor {sensor?.Position.Node}:{sensor?.Position.Branch}");
							}
							break;

						case NotifyCollectionChangedAction.Reset:
							// Reset detaches every attached sensor, then clears the list.
							foreach (var entity in allSensorEntities.ToList())
							{
								if (entity?.Sensor != null)
									TryDetachSensor(entity.Sensor);
							}
							allSensorEntities.Clear();
							break;
					}

					// Both events are raised only after the list has been updated, and portLock is
					// still held while they run.
					await sensorCollectionChangedHandler.RaiseEventAsync(this, ChangeArgs).ConfigureAwait(false);
					await sensorEntitiesChangeDetectedHandler.RaiseEventAsync(this, ChangeArgs).ConfigureAwait(false);
				}
				catch (Exception ex)
				{
					if (log.IsDebugEnabled)
						log.LogDebug($"Aborting sensor changed event handler! {ex.Message}");
				}
			}
			finally
			{
				portLock.Release();
			}
		}

		/// <summary>
		/// Of the three branches, at most one runs on each tick, and each branch runs while
		/// firmwareLock is held.
		/// </summary>
		private async void OnCalibrationTimerElapsed(object sender, ElapsedEventArgs elapsedArgs)
		{
			try
			{
				try
				{
					await firmwareLock.WaitAsync().ConfigureAwait(false);
					if (IsPollingTimedOut2())
					{
						// Calling Restart and then Stop leaves the polling stopwatch stopped at
						// zero. It stays at zero until the collection handler or the timeout
						// branch restarts it.
						pollingStopwatch.Restart();
						pollingStopwatch.Stop();
						CommunicationStopwatch.Restart();

						SetSensorDetectionComplete(true);
						await detectionCompleted.RaiseEventAsync(this, elapsedArgs).ConfigureAwait(false);
					}
					// Once assumed to be disconnected, force request for sensor info
					else if (IsCommunicationTimedOut())
					{
						// In test mode, periodic requests are not re-enabled, but an explicit info
						// request is still sent.
						if (!IsTestModeEnabled)
						{
							SensorTree?.EnablePeriodicInfoRequests();
						}
						pollingStopwatch.Restart();
						CommunicationStopwatch.Restart();

						if (SensorTree != null)
						{
							await SensorTree.RequestSensorInfoAsync().ConfigureAwait(false);
						}

						// The timeout event is raised after both stopwatches have been restarted
						// and the info request has been sent.
						await communicationTimeoutHandler.RaiseEventAsync(this, elapsedArgs).ConfigureAwait(false);
					}
					else
					{
						(SensorTree as SensorTree)?.SetAutoUndetectMode(EnableAutoUndetectMode);
					}
				}
				catch (Exception ex)
				{
					if (log.IsDebugEnabled)
						log.LogDebug($"Aborting SensorInfoTimer event handler! {ex.Message}");
				}
			}
			finally
			{
				firmwareLock.Release();
			}
		}
		#endregion
	}
}
