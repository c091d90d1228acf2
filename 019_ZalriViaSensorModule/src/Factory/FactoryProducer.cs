/*
 * Chooses the sensor factory family for a sensor identifier and hands the given sensor system to
 * the factory it creates.
 */
using ZalriVia.MachineSensors.AngleSensors;

namespace ZalriVia.SensorModule.Factory
{
    public class FactoryProducer
    {
        public static SensorFactory GetFactory(ISensorSystem sensorSystem, SensorIdentifier sensorIdentifier)
        {
            switch (sensorIdentifier)
            {
                // Three identifiers share one factory, which then picks by sensor type.
                case SensorIdentifier.ZalriViaCS21:
                case SensorIdentifier.ZalriViaWS17:
                case SensorIdentifier.ZalriVia:
                    return new WS17CS21SensorFactory(sensorSystem);

                case SensorIdentifier.Jalredor:
                    return new JalredorSensorFactory(sensorSystem);
            }

            // Unlisted identifiers yield null, not an exception.
            return null;
        }
    }
}
