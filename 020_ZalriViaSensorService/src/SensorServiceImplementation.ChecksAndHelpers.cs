using System;
using System.Threading.Tasks;
using System.Collections.Specialized;
using ZalriVia.SensorService.Models;
using ZalriVia.MachineSensors.AngleSensors;
using ZalriVia.SensorModule;
using System.Collections.Generic;
using Microsoft.Extensions.Logging;
using System.Linq;
using ZalriVia.MachineSensors.AngleSensors.Jalredor;
using ZalriVia.MachineSensors;
using ZalriVia.Common.Utilities.Extensions;


namespace ZalriVia.SensorService
{
    /// <summary>   Sensor service implementation. </summary>
    public partial class SensorServiceImplementation : ISensorService, IDisposable
    {
        /// <summary>   Prints the details of a sensor entity. </summary>
        ///
        /// <param name="entity"></param>
        private void PrintSensorDetails(SensorEntity entity)
        {
            // Without an entity or a sensor there is nothing to print, and the missing sensor is
            // reported as a system test error.
            if (entity != null && entity.Sensor != null)
            {
                ISensor sensor = entity.Sensor;

                Logger?.LogInformation("\n * * * Sensor: N:{Node}, B:{Branch}", sensor?.Position.Node, sensor?.Position.Branch);

                Console.WriteLine($"   Sensor active: {sensor?.IsSensorActive}");
                Console.WriteLine($"   Firmware: {sensor?.FirmwareVersion}");
                Console.WriteLine($"   Serienummer: {sensor?.SerialNumber}");
                Console.WriteLine($"   Identifierare: {sensor?.SensorIdentifier.ToString() ?? "-"}");
                // Each missing message prints "-" instead of a value, so a partly populated record
                // still prints in full.
                Console.WriteLine($"   Matningsspänning: {entity.BusVoltageMessage?.Voltage.ToString("0.00") ?? "-"} V");
                Console.WriteLine($"   Temperatur: {entity.EnvironmentalMeasurementsMessage?.Temperature.ToString() ?? "-"} ºC");

                // Reported as assessed only when a raw tilt message is stored and the assessment
                // is complete. A tilt that arrived as calculated angles or as an Jalredor tilt shows
                // as not assessed, because storing those clears the raw tilt message.
                if (entity.TiltMeasurementsMessage != null && entity.TiltAssessmentComplete)
                {
                    Console.WriteLine($"   Värderad: Ja");
                }
                else
                {
                    Console.WriteLine($"   Värderad: Nej");
                }

                Console.WriteLine($"   Lut: {entity.TiltMeasurementsMessage?.X.ToString("0.00") ?? "-"}, {entity.TiltMeasurementsMessage?.Y.ToString("0.00") ?? "-"}, {entity.TiltMeasurementsMessage?.Z.ToString("0.00") ?? "-"}");

                Console.WriteLine($"   Gyro: {entity.GyroMeasurementsMessage?.X.ToString("0.00") ?? "-"}, {entity.GyroMeasurementsMessage?.Y.ToString("0.00") ?? "-"}, {entity.GyroMeasurementsMessage?.Z.ToString("0.00") ?? "-"}");

                Console.WriteLine($"   Acc: {entity.ShockAccelerometerMeasurementsMessage?.X.ToString("0.00") ?? "-"}, {entity.ShockAccelerometerMeasurementsMessage?.Y.ToString("0.00") ?? "-"}, {entity.ShockAccelerometerMeasurementsMessage?.Z.ToString("0.00") ?? "-"}");

                // A missing validation result counts as invalid.
                if (entity.CalibrationTableValidationResult?.Success == true)
                {
                    Console.WriteLine($"   Invändig kalibreringstabell giltig!");
                }
                else
                {
                    Console.WriteLine($"   Ogiltig kalibreringstabell, {entity.CalibrationTableValidationResult?.CalibrationTableValidationMessage ?? "-"}");

                    // The extra warning is raised only when no validation ran or the data could
                    // not be retrieved, not when the table was read and found invalid.
                    if (entity.CalibrationTableValidationResult?.StatusCode == CalibrationTableStatusValidationCode.FailedToRetrieveData ||
                        entity.CalibrationTableValidationResult == null)
                    {
                        Logger?.LogWarning("OBS: KALIBRERING INTE GENOMFÖRD ;)");
                    }
                }

                Console.WriteLine();
            }
            else
            {
                Logger?.LogError("SystemTest-fel: Inga sensorer funna!");
            }
        }

        /// <summary>   Finds the sensor entity of a sensor. </summary>
        ///
        /// <param name="sensor">               The sensor. </param>
        /// <param name="SensorsInfoContainer"> The sensor entities. </param>
        ///
        /// <returns>   A (SensorEntity, int). </returns>
        private (SensorEntity, int) FindSensorEntity(ISensor sensor, IList<SensorEntity> SensorsInfoContainer)
        {
            // The match is on branch and node only. An empty list, or a position with no record,
            // gives a null entity.
            var sensInfCont = SensorsInfoContainer.FirstOrDefault(s => s.Sensor.Position.Branch == sensor.Position.Branch && s.Sensor.Position.Node == sensor.Position.Node);

            // IndexOf on a null entity returns the index of the first null element in the list if
            // there is one, otherwise -1.
            var sensInfContIndex = SensorsInfoContainer.IndexOf(sensInfCont);

            return (sensInfCont, sensInfContIndex);
        }

        private bool IsCommunicationTimedOut()
        {
            // Strictly greater than the limit, so reaching exactly the limit is not yet a timeout.
            return CommunicationStopwatch.ElapsedMilliseconds > CommunicationTimeoutMilliseconds;
        }

        /// <summary>   Is sensor polling timed out. </summary>
        ///
        /// <returns>   True if it succeeds, false if it fails. </returns>
        private bool IsPollingTimedOut()
        {
            // Same rule as the communication check: the time must exceed the limit, not just reach
            // it.
            return PollingStopwatch.ElapsedMilliseconds > PollingTimeoutMilliseconds;
        }

        /// <summary>
        /// This method will verify if supplied calibration points are different.
        /// </summary>
        ///
        /// <exception cref="ArgumentNullException"></exception>
        /// 
        /// <param name="calibrationPointSent">     The calibration point sent. </param>
        /// <param name="calibrationPointReceived"> The calibration point received. </param>
        /// 
        /// <returns>
        /// <c>true</c> if any one of the calibration points its different, <c>false</c> if the calibration points are the same.
        /// </returns>
        private bool CalibrationPointsDiffer(CalibrationPoint calibrationPointSent, CalibrationPoint calibrationPointReceived)
        {
            // A missing sent point is a caller error, while a missing received point only means
            // the sensor answered nothing, so it counts as a difference.
            if(calibrationPointSent == null)
            {
                throw new ArgumentNullException($"{nameof(calibrationPointSent)}, when we checking for diferences between calibration points.");
            }

            if (calibrationPointReceived == null)
            {
                return true;
            }

            // Calibration angle different:
            if (calibrationPointSent.Angle != calibrationPointReceived.Angle)
            {
                Logger?.LogDebug("Calibration point index {Index} equal, but angles ({SentAngle}Ú / {ReceivedAngle}Ú) differs!", calibrationPointSent.Index, calibrationPointSent.Angle, calibrationPointReceived.Angle);
                return true;
            }

            // If axis differs:
            if (calibrationPointSent.CalibrationAxis != calibrationPointReceived.CalibrationAxis)
            {
                Logger?.LogDebug("Calibration stats, point-{Index}, calibration axis ID sent ({SentAxis}) differs from received ID {ReceivedAxis}", calibrationPointSent.Index, calibrationPointSent.CalibrationAxis, calibrationPointReceived.CalibrationAxis);
                return true;
            }

            // Calibration index different:
            if (calibrationPointSent.Index != calibrationPointReceived.Index)
            {
                Logger?.LogDebug("Index number on calibration point {Index} sent compared to reveived differs, {SentIndex} vs {ReceivedIndex}", calibrationPointSent.Index, calibrationPointSent.Index, calibrationPointReceived.Index);
                return true;
            }

            // If calibration values different:
            else if (calibrationPointSent.X != calibrationPointReceived.X && IsDeviationExceeded(calibrationPointSent.X, calibrationPointReceived.X, CalibrationDeviationFactor) )
            {
                Logger?.LogDebug("Axis values for X differs, caled point index: {Index}, sent: {Sent} received: {Received}", calibrationPointSent.Index, calibrationPointSent.X, calibrationPointReceived.X);
                return true;
            }
            else if (calibrationPointSent.Y != calibrationPointReceived.Y && IsDeviationExceeded(calibrationPointSent.Y, calibrationPointReceived.Y, CalibrationDeviationFactor))
            {
                Logger?.LogDebug("Axis values for Y differs, caled point index: {Index}, sent: {Sent} received: {Received}", calibrationPointSent.Index, calibrationPointSent.Y, calibrationPointReceived.Y);
                return true;
            }
            else if (calibrationPointSent.Z != calibrationPointReceived.Z && IsDeviationExceeded(calibrationPointSent.Z, calibrationPointReceived.Z, CalibrationDeviationFactor))
            {
                Logger?.LogDebug("Axis values for Z differs, caled point index: {Index}, sent: {Sent} received: {Received}", calibrationPointSent.Index, calibrationPointSent.Z, calibrationPointReceived.Z);
                return true;
            }

            // All a-ok!
            return false;
        }

        /// <summary>
        /// This method calculate the deviation of calibration values when a receiving calibration point is compared with the sent calibration point.
        /// </summary>
        ///
        /// <param name="sentCalibrationValue">         The sent calibration value. </param>
        /// <param name="receivedCalibrationValue">     The received calibration value. </param>
        /// <param name="calibrationDeviationFactor">   The calibration deviation factor. </param>
        /// 
        /// <returns>   True if it succeeds, false if it fails. </returns>
        /// 
        private bool IsDeviationExceeded(double sentCalibrationValue, double receivedCalibrationValue, double calibrationDeviationFactor)
        {
            // This handle the '+' and '-' of nominator of the calculation result.
            if (receivedCalibrationValue > 0D && sentCalibrationValue < 0D)
            {
                return true;
            }
            else if (receivedCalibrationValue < 0D && sentCalibrationValue > 0D)
            {
                return true;
            }

            // A received zero against a non-zero sent value is exceeded outright; this also keeps
            // the division below from running with a zero divisor.
            if (receivedCalibrationValue == 0D && sentCalibrationValue != 0D)
            {
                return true;
            }

            // This handle sensor responce that returns null on number received.
            double num = 0;

            if (receivedCalibrationValue != 0)
            { 
                 // Relative difference of magnitudes, taken against the received value. Example:
                 // sent 1.05, received 1.00 gives 0.05, which is exceeded only when the factor is
                 // below 0.05.
                 num = (Math.Abs(sentCalibrationValue) - Math.Abs(receivedCalibrationValue)) / Math.Abs(receivedCalibrationValue);
            }

            // To handle the issue when answers from sensor is ~0 in both points the calculation will result in '1' every time, even though data is correct.
            if (Math.Abs(num) == 1 && sentCalibrationValue == 0)
            {
                num = Math.Abs(receivedCalibrationValue);
            }

            // Strictly greater, so a deviation equal to the factor still passes.
            if (Math.Abs(num) > calibrationDeviationFactor)
            {
                return true;
            }

            return false;
        }

        private void ApplyMessageToSensorEntity(
            SensorMessageType sensorMessageType,
            ISensorMessage sensorMessage,
            int indexContainer,
            List<SensorEntity> currentSensorsInfoContainer,
            ISensor nodeOrBranch)
        {
            if (sensorMessage != null
                && currentSensorsInfoContainer != null
                && EnumerableExtensions.HasElements(currentSensorsInfoContainer))
            {
                // An index of -1 from FindSensorEntity, or any index out of range, leaves the
                // record untouched, including the Sensor assignment below.
                if (indexContainer >= 0 && indexContainer < currentSensorsInfoContainer.Count)
                {
                    switch (sensorMessageType)
                    {
                            // The raw tilt message, calculated angles and the Jalredor tilt and
                            // rotation measurements are alternative angle forms. Storing one
                            // clears the others so that readers do not mix forms from different
                            // messages.
                            case SensorMessageType.TiltMeasurements:
                            // The as-cast stores null when the message object is not of the
                            // expected type, which also clears the previous value.
                            currentSensorsInfoContainer[indexContainer].TiltMeasurementsMessage = sensorMessage as TiltMeasurementsMessage;

                            currentSensorsInfoContainer[indexContainer].SetJalredorTiltMeasurement(null);

                            currentSensorsInfoContainer[indexContainer].CalculatedAnglesMessage = null;


                            break;

                            case SensorMessageType.GyroMeasurements:
                            currentSensorsInfoContainer[indexContainer].GyroMeasurementsMessage = sensorMessage as GyroMeasurementsMessage;
                            break;

                            case SensorMessageType.EnvironmentalMeasurements:
                            currentSensorsInfoContainer[indexContainer].EnvironmentalMeasurementsMessage = sensorMessage as EnvironmentalMeasurementsMessage;
                            break;

                            case SensorMessageType.ShockAccelerometerMeasurements:
                            currentSensorsInfoContainer[indexContainer].ShockAccelerometerMeasurementsMessage = sensorMessage as ShockAccelerometerMeasurementsMessage;
                            break;

                            case SensorMessageType.LaserMeasurements:
                            currentSensorsInfoContainer[indexContainer].LaserMeasurementsMessage = sensorMessage as LaserMeasurementsMessage;
                            break;

                            case SensorMessageType.BusVoltage:
                            currentSensorsInfoContainer[indexContainer].BusVoltageMessage = sensorMessage as BusVoltageMessage;
                            break;

                            case SensorMessageType.CalibrationCommand:
                            currentSensorsInfoContainer[indexContainer].CalibrationCommandMessage = sensorMessage as CalibrationCommandMessage;
                            break;

                            case SensorMessageType.CalibrationPointValues:
                            currentSensorsInfoContainer[indexContainer].CalibrationPointValuesMessage = sensorMessage as CalibrationPointValuesMessage;
                            break;

                            case SensorMessageType.EventCommandParameter:
                            currentSensorsInfoContainer[indexContainer].EventCommandParameterMessage = sensorMessage as EventCommandParameterMessage;
                            break;

                            // Calculated angles replace the raw tilt and the Jalredor rotation. The
                            // Jalredor tilt is left as it is.
                            case SensorMessageType.CalculatedAngles:
                            currentSensorsInfoContainer[indexContainer].CalculatedAnglesMessage = sensorMessage as CalculatedAnglesMessage;
                            currentSensorsInfoContainer[indexContainer].SetJalredorRotationMeasurement(null);
                            currentSensorsInfoContainer[indexContainer].TiltMeasurementsMessage = null;
                            break;

                            // The Jalredor tilt replaces raw tilt and calculated angles.
                            case SensorMessageType.JalredorTiltMeasurement:
                            currentSensorsInfoContainer[indexContainer].SetJalredorTiltMeasurement(sensorMessage as TiltMeasurement);
                            currentSensorsInfoContainer[indexContainer].TiltMeasurementsMessage = null;
                            currentSensorsInfoContainer[indexContainer].CalculatedAnglesMessage = null;
                            break;

                            // The Jalredor rotation replaces raw tilt and calculated angles.
                            case SensorMessageType.JalredorRotationMeasurement:
                            currentSensorsInfoContainer[indexContainer].SetJalredorRotationMeasurement(sensorMessage as RotationMeasurement);
                            currentSensorsInfoContainer[indexContainer].CalculatedAnglesMessage = null;
                            currentSensorsInfoContainer[indexContainer].TiltMeasurementsMessage = null;
                            break;

                            case SensorMessageType.JalredorCommunicationSettings:
                            currentSensorsInfoContainer[indexContainer].SetJalredorCommunicationSettings(sensorMessage as CommunicationSettings);
                            break;



                            case SensorMessageType.SystemTest:
                            currentSensorsInfoContainer[indexContainer].SetSystemTestMessage(sensorMessage as SystemTestMessage);
                            break;

                            case SensorMessageType.SystemTestAck:
                            currentSensorsInfoContainer[indexContainer].SetSystemTestAckMessage(sensorMessage as SystemTestAckMessage);
                            break;










                    }

                    // Runs for every message type, including the ones that store nothing, so the
                    // record always refers to the sensor object from the latest message.
                    currentSensorsInfoContainer[indexContainer].Sensor = nodeOrBranch;
                }
            }
        }
    }
}
