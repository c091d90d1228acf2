/*
 * Message type numbers for sensor traffic; ISensorMessage exposes one as Id, and
 * ISensorSystem.CommandAsync takes one as its pgn argument.
 */
namespace ZalriVia.MachineSensors.AngleSensors
{
    public enum SensorMessageType
    {
        Unknown = 0x00,
        /// <summary>
        /// The firmware transfer values lie above the 0xFFxx range used by the types below, so the
        /// enum needs more than 16 bits.
        /// </summary>
        FirmwareNotification = 0x1FF0E,
        FirmwarePacket = 0x1FF0F,
        FirmwarePacketRequest = 0x1FF10,

        TiltMeasurements = 0xFF00,
        SensorChainIdentification = 0xFF01,
        GyroMeasurements = 0xFF02,
        EnvironmentalMeasurements = 0xFF03,
        ShockAccelerometerMeasurements = 0xFF04,
        ThirdPartySerialCommunications = 0xFF05,
        GeomagneticMeasurements = 0xFF06,
        AnalogInMeasurements = 0xFF07,
        LaserMeasurements = 0xFF08,
        TestMode = 0xFF09,
        FactoryAcceptanceTest = 0xFF0A,
        BusVoltage = 0xFF0B,
        SensorInfo = 0xFF0C,
        CalibrationCommand = 0xFF0D,
        CalibrationPointValues = 0xFF0E,
        SensorInfoRequest = 0xFF0F,
        EventCommandParameter = 0xFF10,
        CalculatedAngles = 0xFF11,
        JalredorTiltMeasurement = 0xFFB8,
        JalredorRotationMeasurement = 0xFFB9,
        JalredorCommunicationSettings = 0xFFBA,

        SystemTest       = 0xFF14,
        SystemTestAck    = 0xFF15
    }
}
