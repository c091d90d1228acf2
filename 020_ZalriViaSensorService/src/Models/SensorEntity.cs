/*
 * Holds the mutable state kept for one sensor: the sensor itself, the latest firmware message of
 * each kind, calibration data, and flags for tilt assessment, table validation and calibration.
 * Nearly every member is a plain auto-property with no checks or links between members. Every
 * value stays at its default (null, false or 0.0) until some caller assigns it.
 */
using ZalriVia.MachineSensors.AngleSensors;
using ZalriVia.MachineSensors.AngleSensors.Adapter;
using ZalriVia.MachineSensors.AngleSensors.Jalredor;
using ZalriVia.SensorService.Models.FirmwareModels;

namespace ZalriVia.SensorService.Models
{
    public class SensorEntity
    {
        /// <summary>
        /// The CalibrationTable property is neither sized from this constant nor checked against it
        /// in this class.
        /// </summary>
        public const int CalibrationTableLength = 16;
        
        /// <summary>
        /// Null until assigned, like each message property below; each message property holds
        /// whatever was last assigned, and no earlier value is kept.
        /// </summary>
        public ISensor Sensor { get; set; }
        public BusVoltageMessage BusVoltageMessage { get; set; }
        public CalculatedAnglesMessage CalculatedAnglesMessage { get; set; }
        public CalibrationCommandMessage CalibrationCommandMessage { get; set; }
        public CalibrationPointValuesMessage CalibrationPointValuesMessage { get; set; }
        public EnvironmentalMeasurementsMessage EnvironmentalMeasurementsMessage { get; set; }
        public EventCommandParameterMessage EventCommandParameterMessage { get; set; }
        public GyroMeasurementsMessage GyroMeasurementsMessage { get; set; }
        public LaserMeasurementsMessage LaserMeasurementsMessage { get; set; }
        public ShockAccelerometerMeasurementsMessage ShockAccelerometerMeasurementsMessage { get; set; }
        public TiltMeasurementsMessage TiltMeasurementsMessage { get; set; }
        /// <summary>
        /// This flag and TiltAssessmentInitiated are set independently, so any combination of the
        /// two is possible.
        /// </summary>
        public bool TiltAssessmentComplete { get; set; }
        public bool TiltAssessmentInitiated { get; set; }
        /// <summary>
        /// Null until a validation result is stored; ValidationInProgress is a separate flag and is
        /// not derived from this result.
        /// </summary>
        public CalibrationTableValidationResult CalibrationTableValidationResult { get; set; }
        public bool ValidationInProgress { get; set; }
        /// <summary>
        /// Both mean angles read 0.0 until assigned, so a zero cannot be told apart from "never
        /// computed".
        /// </summary>
        public double MeanCalculatedRollAngle { get; set; }
        public double MeanCalculatedPitchAngle { get; set; }
        /// <summary>
        /// Null until assigned; any array length is accepted here, including one that differs from
        /// CalibrationTableLength.
        /// </summary>
        public CalibrationPoint[] CalibrationTable { get; set; }
        public bool CalibrationInProgress { get; set; }
        /// <summary>
        /// This can be assigned through the public setter or through SetSensorIdentificationType;
        /// both write the same property.
        /// </summary>
        public SensorIdentificationType SensorIdentificationType { get; set; }
        /// <summary>
        /// The Jalredor and system test properties have private setters, so only code in this
        /// assembly can replace them, through the internal Set methods below.
        /// </summary>
        public TiltMeasurement JalredorTiltMeasurement { get; private set; }

        internal void SetJalredorTiltMeasurement(TiltMeasurement tiltMeasurement)
        {
            JalredorTiltMeasurement = tiltMeasurement;
        }

        public RotationMeasurement JalredorRotationMeasurement { get; private set; }

        internal void SetJalredorRotationMeasurement(RotationMeasurement rotationMeasurement)
        {
            JalredorRotationMeasurement = rotationMeasurement;
        }

        public CommunicationSettings JalredorCommunicationSettings { get; private set; }

        internal void SetJalredorCommunicationSettings(CommunicationSettings communicationSettings)
        {
            JalredorCommunicationSettings = communicationSettings;
        }

        public SystemTestMessage SystemTestMessage { get; private set; }

        internal void SetSystemTestMessage(SystemTestMessage systemTestMessage)
        {
            SystemTestMessage = systemTestMessage;
        }

        public SystemTestAckMessage SystemTestAckMessage { get; private set; }

        internal void SetSystemTestAckMessage(SystemTestAckMessage systemTestAckMessage)
        {
            SystemTestAckMessage = systemTestAckMessage;
        }

        /// <summary>
        /// Null until a path is assigned; the path is stored exactly as given.
        /// </summary>
        public string FirmwareUpdateFilePath { get; set; }
        /// <summary>
        /// The explicit null initializer is the same as the default for a nullable type, so the
        /// property starts with no command.
        /// </summary>
        public FirmwareCommandToSend? TestModeFirmwareCommandToSend { get; set; } = null;
        
        /// <summary>
        /// This has the same effect as assigning SensorIdentificationType directly.
        /// </summary>
        public void SetSensorIdentificationType(SensorIdentificationType identificationType)
        {
            SensorIdentificationType = identificationType;
        }
    }
}
