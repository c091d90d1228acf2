/*
 * Maps each sensor message kind to a fixed integer code, grouped into three firmware transfer
 * codes, a run of consecutive codes from 65280 to 65297 for measurements, tests and commands, and
 * a separate Jalredor block.
 */
namespace ZalriVia.MachineSensors.AngleSensors
{
    public enum SensorMessage
    {
        /// <summary>
        /// Zero makes Unknown the default of an uninitialised SensorMessage, but casting any
        /// unlisted integer gives an unnamed value, not Unknown.
        /// </summary>
        Unknown = 0,
        FirmwareNotification = 130830,
        FirmwarePacket = 130831,
        FirmwarePacketRequest = 130832,

        TiltMeasurements = 65280,
        SensorChainIdentification = 65281,
        GyroMeasurements = 65282,
        EnvironmentalMeasurements = 65283,
        ShockAccelerometerMeasurements = 65284,
        ThirdPartySerialCommunications = 65285,
        GeomagneticMeasurements = 65286,
        AnalogInMeasurements = 65287,
        LaserMeasurements = 65288,

        TestMode = 65289,
        FactoryAcceptanceTest = 65290,
        BusVoltage = 65291,

        SensorInfo = 65292,

        CalibrationCommand = 65293,
        CalibrationPointValues = 65294,
        SensorInfoRequest = 65295,

        EventCommandParameter = 65296,

        CalculatedAngles = 65297,
        /// <summary>
        /// Jalredor tiltrotator messages sit apart from the sensor's own range.
        /// </summary>
        JalredorTiltMeasurement = 65464,
        JalredorRotationMeasurement = 65465,
        JalredorCommunicationSettings = 65466
    }
}
