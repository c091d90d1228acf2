/*
 * Re-exports GetSensorUnit as an extension method in this namespace, forwarding both arguments
 * unchanged.
 */
using ZalriVia.MachineSensors.AngleSensors;
using ZalriVia.MachineSensors.AngleSensors.Extensions;

namespace ZalriVia.SensorModule.Extensions
{
    public static class SensorIdentifierExtensions
    {
        public static SensorUnit GetSensorUnit(this SensorIdentifier sensorIdentifier, SensorSystemPosition sensorSystemPosition)
        {
            // Full qualification is needed because this class shares its name; an unqualified call
            // would bind to itself and recurse.
            return ZalriVia.MachineSensors.AngleSensors.Extensions.SensorIdentifierExtensions.GetSensorUnit(sensorIdentifier, sensorSystemPosition);
        }
    }
}
