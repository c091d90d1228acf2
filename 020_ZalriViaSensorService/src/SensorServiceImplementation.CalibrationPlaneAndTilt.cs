/*
 * Keeps the sensor service's entity lists in step with the sensor tree, applies incoming tilt
 * measurements, and maps calibration planes to sensor orientations. Collection-change events add,
 * replace or remove entries in sensorEntities and attach or detach each sensor's subset to match.
 * Tilt messages are applied to the matching entry in allSensorEntities under dataFormatLock, but
 * only once detection is complete, and are then re-raised as retrieved data. Calibration-plane
 * requests take effect only in test mode. The timer and polling handlers run under testModeLock
 * and configLock respectively.
 */
using System;
using System.Collections.Specialized;
using System.Threading.Tasks;
using System.Timers;
using ZalriVia.MachineSensors.AngleSensors;
using ZalriVia.MachineSensors.Utils;
using ZalriVia.SensorService.Models;
using Microsoft.Extensions.Logging;

namespace ZalriVia.SensorService
{
	public partial class SensorServiceImplementation : ISensorService, IDisposable
	{
		/// <summary>
		/// Only Add, Remove and Reset change anything; other actions fall through the switch.
		/// </summary>
		private async Task OnSensorsChangedAsync(NotifyCollectionChangedEventArgs args)
		{
			if (args == null)
			{
				return;
			}

			switch (args.Action)
			{
				case NotifyCollectionChangedAction.Add:
				{
					var count = args.NewItems.Count;

					for (var i = 0; i < count; i++)
					{
						var sensor = args.NewItems[i] as ISensor;

						Logger?.LogInformation(string.Format(StringResources.GetString(-2029398212), CommunicationStopwatch.ElapsedMilliseconds));

						var details = string.Format(StringResources.GetString(-2029399823), sensor.Position.Branch, sensor.Position.Node, sensor.FirmwareVersion, sensor.SerialNumber);
						Console.WriteLine();
						Console.WriteLine(details);
						Console.WriteLine();

						// A sensor that already has an entry gets the new sensor object swapped
						// into that entry, so a reconnected sensor still has one entry, not two.
						var (entity, indx) = FindSensorEntity(sensor, sensorEntities);

						if (entity != null)
						{
							if (indx >= 0 && indx < sensorEntities.Count)
							{
								sensorEntities[indx].Sensor = sensor;
								TryAttachSensorSubset(sensor);
								Logger?.LogInformation(string.Format(StringResources.GetString(-2029399848), sensor?.Position.Node, sensor?.Position.Branch));
							}
						}
						else
						{
							sensorEntities.Add(new SensorEntity { Sensor = sensor });
							TryAttachSensorSubset(sensor);
							Logger?.LogInformation(string.Format(StringResources.GetString(-2029399926), sensor?.Position.Node, sensor?.Position.Branch));
						}

						Console.WriteLine();
					}

					break;
				}
				case NotifyCollectionChangedAction.Remove:
					foreach (ISensor sensor in args.OldItems)
					{
						Logger?.LogInformation(string.Format(StringResources.GetString(-2029399937), sensor?.Position.Node, sensor?.Position.Branch));

						var (entity, indx) = FindSensorEntity(sensor, sensorEntities);

						// A sensor with no matching entry is only logged; otherwise its subset is
						// detached before its entry is removed.
						if (entity != null && indx >= 0 && indx < sensorEntities.Count)
						{
							TryDetachSensorSubset(sensor);
							sensorEntities.RemoveAt(indx);
						}
					}

					break;
				case NotifyCollectionChangedAction.Reset:
					// A reset detaches the subset of every entity's sensor, then drops every entity.
					foreach (var entity in sensorEntities)
					{
						if (entity?.Sensor != null)
							TryDetachSensorSubset(entity.Sensor);
					}

					sensorEntities.Clear();
					break;
			}
		}

		private async void OnTiltMessageReceived(object sender, TiltMessageReceivedEventArgs args)
		{
			try
			{
				// The lock is held through the data format change and the event raise, so tilt
				// messages from several sensors are handled one at a time.
				await dataFormatLock.WaitAsync().ConfigureAwait(false);

				// Messages that arrive before detection completes are not applied to any entity,
				// but they are still raised below.
				if (IsSensorDetectionComplete)
				{
					var message = args?.Message;

					var sensor = sender as ISensor;

					var (entity, indx) = FindSensorEntity(sensor, allSensorEntities);

					if (entity != null)
					{
						if (indx >= 0 && indx < allSensorEntities.Count && message != null)
						{
							ApplyMessageToSensorEntity(SensorMessageType.TiltMeasurements, message, indx, allSensorEntities, sensor);
						}
					}
				}

				// While validation runs, every tilt message switches its sending sensor to
				// continuous orientation messages.
				if (ValidationInProgress)
				{
					await (sender as ISensor).SetDataFormatAsync(DataFormat.ContinuousMessageOrientation).ConfigureAwait(false);
				}

				RaiseDataRetrieved(this, args);
			}
			catch (Exception exception)
			{
				// Since this is an async void handler, exceptions are caught here and logged at
				// debug level rather than rethrown.
				if (log.IsDebugEnabled)
				{
					log.LogDebug($"During handling of the measurement message the following exception was encountered: {exception.Message}");
				}
			}
			finally
			{
				dataFormatLock.Release();
			}
		}

		/// <summary>
		/// Returns false without touching any sensor unless test mode is enabled; otherwise returns
		/// the result of SetOrientationAsync.
		/// </summary>
		public async Task<bool> SetCalibrationPlaneAsync(CalibrationPlane plane)
		{
			if (!IsTestModeEnabled)
			{
				return false;
			}

			var orientation = await GetOrientationAsync(plane).ConfigureAwait(false);

			return await SetOrientationAsync(orientation).ConfigureAwait(false);
		}

		public async Task<bool> AcknowledgeValidationAsync()
		{
			try
			{
				// Returns true only if ResetValidationState completes without throwing.
				ResetValidationState();
			}
			catch (Exception exception)
			{
				if (log.IsDebugEnabled)
				{
					log.LogDebug(StringResources.GetString(-2029398903) + exception.Message);
				}

				return false;
			}

			return true;
		}

		private async void OnDetectionElapsedAsync(object sender, ElapsedEventArgs args)
		{
			try
			{
				await testModeLock.WaitAsync().ConfigureAwait(false);
				await ListenToSensorsAsync(SensorTreeDpDiagnostics?.Sensors).ConfigureAwait(false);
			}
			finally
			{
				testModeLock.Release();
			}
		}

		public async Task<SensorOrientation> GetOrientationAsync(CalibrationPlane plane)
		{
			// Any plane other than YZPlane, not only XZPlane, maps to the XZPlane orientation.
			return plane == CalibrationPlane.YZPlane ? SensorOrientation.YZPlane : SensorOrientation.XZPlane;
		}

		private async void HandlePollingCompleteAsync(object sender, PollingCompleteEventArgs args)
		{
			try
			{
				await configLock.WaitAsync().ConfigureAwait(false);

				// IsCommunicationTimedOut is checked every 500 ms for up to
				// DataProcessingTimeoutMilliseconds; with a 5000 ms timeout, for example, that is
				// at most ten checks.
				var pollingInterval = 500;
				var timeout = DataProcessingTimeoutMilliseconds;

				try
				{
					await TaskAwaiter.WaitUntilAsync(IsCommunicationTimedOut, TimeSpan.FromMilliseconds(timeout), pollingInterval).ConfigureAwait(false);
				}
				catch (Exception)
				{
					// A failed or expired wait only logs a warning, and the details are still
					// printed afterwards.
					var message = StringResources.GetString(-2029399745);
					Logger?.LogWarning(message);
					log?.LogWarning(message);
					Console.WriteLine();
				}

				var entities = args?.AllocatedSensorEntities;

				if (entities != null)
				{
					foreach (var entity in entities)
					{
						PrintSensorDetails(entity);
					}
				}
				else
				{
					Logger?.LogError(StringResources.GetString(-2029399375));
				}

				// Completion is marked even when no entities were supplied.
				SetHasDpDiagnosticsRunCompleted(true);
			}
			finally
			{
				configLock.Release();
			}
		}

		/// <summary>
		/// Uses the same test-mode gate, but applies the orientation to the given sensor only.
		/// </summary>
		public async Task<bool> SetCalibrationPlaneAsync(CalibrationPlane plane, ISensor sensor)
		{
			if (!IsTestModeEnabled)
			{
				return false;
			}

			var orientation = await GetOrientationAsync(plane).ConfigureAwait(false);

			return await SetOrientationAsync(orientation, sensor).ConfigureAwait(false);
		}
	}
}
