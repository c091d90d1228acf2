using ZalriVia.MachineSensors.AngleSensors;
using System;
using System.ComponentModel;

namespace ZalriVia.SensorModule
{
    /// <summary>
    /// Base sensor interface
    /// </summary>
    public interface IBaseSensor : IEquatable<IBaseSensor>
    {

        #region Browsable Properties

        /// <summary>
        /// The position of the sensor, in the machine frame
        /// </summary>
        SensorSystemPosition Position { get; set; }

        /// <summary>
        /// The sensor's serial number
        /// </summary>
        string SerialNumber { get; set; }

        /// <summary>
        /// The sensor's firmware version
        /// </summary>
        Version FirmwareVersion { get; set; }

        #endregion Browsable Properties

        #region Read-Only Browsable Properties

        /// <summary>
        /// The sensor manufacturer
        /// </summary>
        ManufacturerCode Manufacturer { get; set; }

        /// <summary>
        /// Whether or not the sensor is active
        /// </summary>
        bool IsSensorActive { get; }

        #endregion Read-Only Browsable Properties

    }
}
