using ZalriVia.MachineSensors.AngleSensors;

namespace ZalriVia.SensorModule.Factory
{
    public class FactoryProducer
    {
        public static SensorFactory GetFactory(ISensorSystem sensorSystem, SensorIdentifier sensorIdentifier)
        {
            switch (sensorIdentifier)
            {
                case SensorIdentifier.Cs21:
                case SensorIdentifier.BackupCS21:
                case SensorIdentifier.Cs21_2_3:
                    return new WS17CS21SensorFactory(sensorSystem);

                case SensorIdentifier.Jalredor:
                    return new JalredorSensorFactory(sensorSystem);
            }

            return null;
        }
    }
}
