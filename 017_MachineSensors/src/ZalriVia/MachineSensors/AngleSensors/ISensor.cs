/*
 * Contract for a single angle sensor: settable configuration (firmware version, position, serial
 * number, data format, orientation, Madgwick beta), one event for each kind of incoming message,
 * and async requests and settings. DataFormat, Orientation, SensorType and MadgwickBeta are
 * nullable, so callers must handle the case where they hold no value. Each sensor exposes the
 * ISensorSystem it is attached to. Implementers must supply equality through IEquatable<ISensor>.
 */
using ZalriVia.MachineSensors.AngleSensors.Jalredor;
using ZalriVia.MachineSensors.AngleSensors.Models;
using System;
using System.Threading.Tasks;

namespace ZalriVia.MachineSensors.AngleSensors
{
	public interface ISensor : IEquatable<ISensor>
	{
		Version FirmwareVersion { get; set; }
        SensorSystemPosition Position { get; set; }
        string SerialNumber { get; set; }
        /// <summary>
        /// SetPosition and SetFirmwareVersion return a bool result, whereas the settable properties
        /// above give none; what false means is left to the implementation.
        /// </summary>
        bool SetPosition(SensorSystemPosition position);
		bool SetFirmwareVersion(Version version);

		SensorIdentifier SensorIdentifier { get; }
		DataFormat? DataFormat { get; set; }
		SensorOrientation? Orientation { get; set; }
		Calibration Calibration { get; }
		SensorType? SensorType { get; }
		int? MadgwickBeta { get; set; }

		event EventHandler<BusVoltageMessageReceivedEventArgs> BusVoltageMessageReceived;
		event EventHandler<CalculatedAnglesMessageReceivedEventArgs> CalculatedAnglesMessageReceived;
		event EventHandler<CalibrationCommandReceivedEventArgs> CalibrationCommandReceived;
		event EventHandler<CalibrationPointValuesReceivedEventArgs> CalibrationPointValuesReceived;
		event EventHandler<EnvironmentalMeasurementsReceivedEventArgs> EnvironmentalMeasurementsReceived;
		event EventHandler<EventCommandParameterMessageReceivedEventArgs> EventCommandParameterMessageReceived;
		event EventHandler<GyroMessageReceivedEventArgs> GyroMessageReceived;
		event EventHandler<LaserMeasurementsMessageReceivedEventArgs> LaserMeasurementsMessageReceived;
		event EventHandler<ShockAccelerometerMeasurementsReceivedEventArgs> ShockAccelerometerMeasurementsReceived;
		event EventHandler<TiltMessageReceivedEventArgs> TiltMessageReceived;
		event EventHandler<CommunicationSettingsReceivedEventArgs> CommunicationSettingsReceived;
		event EventHandler<RotationMeasurementReceivedEventArgs> RotationMeasurementReceived;
		event EventHandler<TiltMeasurementReceivedEventArgs> TiltMeasurementReceived;
		event EventHandler<SystemTestMessageReceivedEventArgs> SystemTestMessageReceived;
		event EventHandler<SystemTestAckMessageReceivedEventArgs> SystemTestAckMessageReceived;
		/// <summary>
		/// This is the only event here whose argument is not a received-message type; it carries
		/// firmware update progress instead.
		/// </summary>
		event EventHandler<FirmwareUpdateProgressEventArgs> NewFirmwareProgressReported;

		ISensorSystem SensorSystem { get; }
        bool IsSensorActive { get; set; }

        void SetAutoUndetectMode(bool enable);
        Task RequestSensorInfoAsync();
		Task RequestSensorDebugInfoAsync();
		Task CalibrateGyroscopeAsync();
		/// <summary>
		/// This takes an int index and a float angle, while ISensorSystem.CalibrateAsync takes a
		/// byte index together with a SensorUnit.
		/// </summary>
		Task CalibrateAccelerometerAsync(CalibrationAxis calibrationAxis, int index, float angle);
		Task<bool> SetDataFormatAsync(DataFormat dataFormat);
		Task<bool> SetOrientationAsync(SensorOrientation orientation);
		/// <summary>
		/// This takes a file path and returns Task&lt;bool&gt;, unlike the info and calibration
		/// requests, which return a plain Task.
		/// </summary>
		Task<bool> UpdateFirmwareAsync(string filePath);
		Task<bool> SetMadgwickBetaAsync(int beta);

		bool UpdatingFirmware { get; set; }
	}
}
