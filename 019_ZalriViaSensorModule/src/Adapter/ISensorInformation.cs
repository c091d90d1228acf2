using ZalriVia.MachineSensors.AngleSensors;
using System;

namespace ZalriVia.SensorModule.Adapter
{
    /// <summary>
    /// Sensor information detail
    /// </summary>
    public interface ISensorInformation
    {

        #region Read-Only Properties

        /// <summary>
        /// The position of the sensor, in the machine frame
        /// </summary>
        SensorSystemPosition Position { get; }

        /// <summary>
        /// The sensor manufacturer
        /// </summary>
        ManufacturerCode Manufacturer { get; }

        /// <summary>
        /// The sensor ID
        /// </summary>
        SensorMessage Id { get; }

        /// <summary>
        /// The sensor firmware version
        /// </summary>
        Version FirmwareVersion { get; }

        /// <summary>
        /// The sensor serial number
        /// </summary>
        string SerialNumber { get; }

        /// <summary>
        /// The sensor type
        /// </summary>
        SensorType SensorType { get; }

        #endregion Read-Only Properties

    }
}
