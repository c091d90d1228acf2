/*
 * Base type for factories that build an ISensor from sensor information.
 */
using ZalriVia.MachineSensors.AngleSensors;
using ZalriVia.MachineSensors.AngleSensors.Adapter;

namespace ZalriVia.SensorModule.Factory
{
    public abstract class SensorFactory
    {
        public abstract ISensor GetSensor(ISensorInformation sensorInformation);
    }
}
