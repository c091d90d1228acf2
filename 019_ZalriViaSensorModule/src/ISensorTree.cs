namespace ZalriVia.SensorModule
{
    using ZalriVia.MachineSensors.AngleSensors;
    using System;
    using System.Collections.ObjectModel;

    /// <summary>
    /// The platform agnostic High Level Sensor Library (HLSL).
    /// </summary>
    public interface ISensorTree : IDisposable
    {
        /// <summary>
        /// The sensors connected to the machine
        /// </summary>
        ObservableCollection<IBaseSensor> Sensors { get; }

        /// <summary>
        /// Whether or not periodic IMU information is enabled
        /// </summary>
        bool IsPeriodicInfoRequestEnabled { get; }

        /// <summary>
        /// Triggered when sensor data is received
        /// </summary>
        event EventHandler DataReceived;

        /// <summary>
        /// Perform an accelerometer calibration on all sensors in the sensor tree
        /// </summary>
        /// <param name="calibrationAxis">The axis for calibration</param>
        /// <param name="index">The sensor index</param>
        /// <param name="angle">The known accelerometer angle, for calibration</param>
        void CalibrateAccelerometerAllSensors(CalibrationAxis calibrationAxis, int index, float angle);

        /// <summary>
        /// Perform a gyro bias calibration on all sensors in the sensor tree
        /// </summary>
        void CalibrateGyroscopeAllSensors();

        /// <summary>
        /// Calibrates gyro state for an individual sensor
        /// </summary>
        void CalibrateGyro();

        /// <summary>
        /// Change the position of a sensor
        /// </summary>
        /// <param name="sensor">The sensor to change</param>
        /// <param name="position">The position to change it to</param>
        void ChangeSensor(IBaseSensor sensor, SensorSystemPosition position);

        /// <summary>
        /// Disable periodic IMU information requests
        /// </summary>
        void DisablePeriodicInfoRequests();

        /// <summary>
        /// Start communicating with the machine
        /// </summary>
        /// <param name="comPortNumber">The COM port number to use</param>
        /// <returns>Whether successful or not</returns>
        bool StartCommunicationWithSensors(int? comPortNumber = null);

        /// <summary>
        /// Remove a sensor from the tree
        /// </summary>
        /// <param name="sensor">The sensor to remove</param>
        void RemoveSensor(IBaseSensor sensor);

        /// <summary>
        /// Enable periodic IMU information requests
        /// </summary>
        void EnablePeriodicInfoRequests();

    }

}
