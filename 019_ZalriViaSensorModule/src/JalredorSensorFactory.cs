/*
 * Builds Jalredor sensors, giving each the sensor system captured at construction and the supplied
 * sensor information.
 */
using ZalriVia.MachineSensors.AngleSensors;
using ZalriVia.MachineSensors.AngleSensors.Adapter;
using ZalriVia.SensorModule.Factory;

internal sealed class JalredorSensorFactory : SensorFactory
{
    private readonly ISensorSystem _sensorSystem;

    public JalredorSensorFactory(ISensorSystem sensorSystem)
    {
        _sensorSystem = sensorSystem;
    }

    public override ISensor GetSensor(ISensorInformation sensorInformation)
    {
        // The sensor type, not the identifier, decides what is built.
        var sensorType = sensorInformation.SensorType;
        switch (sensorType)
        {
            case SensorType.Jalredor:
                return new JalredorSensor(_sensorSystem, sensorInformation);
        }

        // Any other sensor type returns null.
        return null;
    }
}
