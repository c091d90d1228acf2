using System;

namespace ZalriVia.MachineSensors.AngleSensors.Extensions
{
    public static class SensorSystemPositionExtensions
    {
        /// <summary>
        /// A sensor can be placed at any position but None, which marks a missing one, and
        /// Broadcast, which addresses all sensors.
        /// </summary>
        public static bool Validate(this SensorSystemPosition position)
        {
            return position != SensorSystemPosition.None && position != SensorSystemPosition.Broadcast;
        }
    }

    public static class SensorIdentifierExtensions
    {
        /// <summary>
        /// The unit that addresses a sensor of this identifier at the given position.
        /// </summary>
        public static SensorUnit GetSensorUnit(this SensorIdentifier sensorIdentifier, SensorSystemPosition sensorSystemPosition)
        {
            return new SensorUnit { SensorIdentifier = sensorIdentifier, SensorSystemPosition = sensorSystemPosition };
        }

        /// <summary>
        /// The identifier a sensor's commands carry: the one it reported when it was found, else
        /// the one of its type; null when neither is known.
        /// </summary>
        public static SensorIdentifier? GetSensorIdentifier(this ISensor sensor)
        {
            var reported = (sensor as ZalriViaSensor)?.SensorInformation?.SensorIdentifier;
            if (reported.HasValue && reported.Value != SensorIdentifier.Unknown)
            {
                return reported;
            }

            switch (sensor?.SensorType)
            {
                case SensorType.ws17:
                    return SensorIdentifier.ZalriViaWS17;
                case SensorType.cs21:
                    return SensorIdentifier.ZalriViaCS21;
                case SensorType.Jalredor:
                    return SensorIdentifier.Jalredor;
            }

            return null;
        }
    }

    public static class VersionExtensions
    {
        /// <summary>
        /// A firmware version is usable when it is given and has a major number.
        /// </summary>
        public static bool Validate(this Version version)
        {
            return version != null && version.Major >= 0;
        }
    }
}
