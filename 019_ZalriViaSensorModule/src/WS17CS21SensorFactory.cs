/*
 * Builds WS17 and CS21 sensors, giving each the sensor system captured at construction and the
 * supplied sensor information.
 */
using ZalriVia.MachineSensors.AngleSensors;
using ZalriVia.MachineSensors.AngleSensors.Adapter;
using ZalriVia.SensorModule.Factory;

internal sealed class WS17CS21SensorFactory : SensorFactory
{
    private readonly ISensorSystem _sensorSystem;

    public WS17CS21SensorFactory(ISensorSystem sensorSystem)
    {
        _sensorSystem = sensorSystem;
    }

    public override ISensor GetSensor(ISensorInformation sensorInformation)
    {
        // The sensor type reported by the information picks the concrete class.
        var sensorType = sensorInformation.SensorType;
        switch (sensorType)
        {
            case SensorType.ws17:
                return new WS17Sensor(_sensorSystem, sensorInformation);
            case SensorType.cs21:
                return new CS21Sensor(_sensorSystem, sensorInformation);
        }

        // Other sensor types, including Jalredor, return null.
        return null;
    }
}
