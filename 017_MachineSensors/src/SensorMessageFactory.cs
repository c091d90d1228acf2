/*
 * Turns a received message type and its raw bytes into a typed message object. Create picks one
 * constructor for each known type and hands it the byte array; only the gyro measurement type also
 * receives the version. Any type without a case falls through to UnknownMessage, so every call
 * returns a new, non-null message.
 */
using ZalriVia.MachineSensors.AngleSensors;

internal sealed class SensorMessageFactory
{
    public SensorMessageFactory()
    {
    }

    /// <summary>
    /// The data array is passed by reference, and FirmwareNotificationMessage and
    /// FirmwarePacketMessage keep that same array, so changing it afterwards changes what they
    /// report.
    /// </summary>
    public ISensorMessage Create(SensorMessageType messageType, System.Version version, byte[] data)
    {
        switch (messageType)
        {
            case SensorMessageType.TiltMeasurements:
                return new TiltMeasurementsMessage(data);
            case SensorMessageType.GyroMeasurements:
                return new GyroMeasurementsMessage(data, version);
            case SensorMessageType.EnvironmentalMeasurements:
                return new EnvironmentalMeasurementsMessage(data);
            case SensorMessageType.ShockAccelerometerMeasurements:
                return new ShockAccelerometerMeasurementsMessage(data);
            case SensorMessageType.AnalogInMeasurements:
                return new AnalogInMeasurementsMessage(data);
            case SensorMessageType.LaserMeasurements:
                return new LaserMeasurementsMessage(data);
            case SensorMessageType.BusVoltage:
                return new BusVoltageMessage(data);
            case SensorMessageType.SensorInfo:
                return new SensorInfoMessage(data);
            case SensorMessageType.CalibrationCommand:
                return new CalibrationCommandMessage(data);
            case SensorMessageType.CalibrationPointValues:
                return new CalibrationPointValuesMessage(data);
            // Both firmware message types read fixed offsets up to byte 11, so data must hold at
            // least 12 bytes before their properties are read.
            case SensorMessageType.FirmwareNotification:
                return new FirmwareNotificationMessage(data);
            case SensorMessageType.FirmwarePacket:
                return new FirmwarePacketMessage(data);
            case SensorMessageType.FirmwarePacketRequest:
                return new FirmwarePacketRequestMessage(data);
            case SensorMessageType.CalculatedAngles:
                return new CalculatedAnglesMessage(data);
            case SensorMessageType.EventCommandParameter:
                return new EventCommandParameterMessage(data);
            case SensorMessageType.JalredorTiltMeasurement:
                return new ZalriVia.MachineSensors.AngleSensors.Jalredor.TiltMeasurement(data);
            case SensorMessageType.JalredorRotationMeasurement:
                return new ZalriVia.MachineSensors.AngleSensors.Jalredor.RotationMeasurement(data);
            case SensorMessageType.SystemTest:
                return new SystemTestMessage(data);
            case SensorMessageType.SystemTestAck:
                return new SystemTestAckMessage(data);
        }

        // Reached for any value not listed above, including integer values that are not named
        // members of the enum.
        return new UnknownMessage(data);
    }
}
