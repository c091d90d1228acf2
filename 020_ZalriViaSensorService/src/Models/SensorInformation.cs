/*
 * Read-only snapshot of a sensor's identity data, exposed through ISensorInformation. Each value
 * is read from the sensor once, in the constructor. Later reassignments of the sensor's properties
 * do not change this object.
 */
using System;
using ZalriVia.MachineSensors.AngleSensors;
using ZalriVia.MachineSensors.AngleSensors.Adapter;

namespace ZalriVia.SensorService.Models
{
    public class SensorInformation : ISensorInformation
    {
        private readonly SensorSystemPosition _position;
        private readonly SensorIdentifier _sensorIdentifier;
        private readonly SensorMessageType _id;
        private readonly Version _firmwareVersion;
        private readonly string _serialNumber;
        private readonly SensorType? _sensorType;

        public SensorInformation(ISensor sensor)
        {
            // A null sensor throws ArgumentNullException before any field is read.
            sensor = sensor ?? throw new ArgumentNullException(nameof(sensor));

            _position = sensor.Position;
            _sensorIdentifier = sensor.SensorIdentifier;
            // Id is not taken from the sensor and is always default(SensorMessageType).
            _id = default(SensorMessageType);
            _firmwareVersion = sensor.FirmwareVersion;
            _serialNumber = sensor.SerialNumber;
            // A null sensor type is copied as null and is not replaced with a default.
            _sensorType = sensor.SensorType;
        }
        public SensorSystemPosition Position => _position;
        public SensorIdentifier SensorIdentifier => _sensorIdentifier;
        public SensorMessageType Id => _id;
        public Version FirmwareVersion => _firmwareVersion;
        public string SerialNumber => _serialNumber;
        public SensorType? SensorType => _sensorType;
    }
}
