#region Imports

using ZalriVia.MachineSensors.AngleSensors;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Timers;
using ZalriVia.SensorService.Models.FirmwareModels;

#endregion

namespace ZalriVia.SensorService.Models
{
    /// <summary>
    /// Defines the members of a sensor service.
    /// </summary>
    public interface ISensorService : IDisposable
    {
        /// <summary>
        /// This event is raised whenever we establish communication with the
        /// sensors on our network.
        /// </summary>
        event EventHandler<EventArgs> SensorCollectionChanged;

        /// <summary>
        /// This event occurs when the manager reports firmware update progress.
        /// </summary>
        event EventHandler<FirmwareUpdateProgressEventArgs> NewFirmwareProgressReported;

        /// <summary>
        /// This event occurs when the manager polling is complete.
        /// </summary>
        event EventHandler<PollingCompleteEventArgs> DpDiagnosticsPollingComplete;

        /// <summary>
        /// This event indicates that some SensorEntites have changed.
        /// </summary>
        event EventHandler<EventArgs> SensorEntitiesChangeDetected;

        /// <summary>
        /// This event is raised immediately following detection of sensors and announcement
        /// of their SerialNumbers.
        /// </summary>
        event EventHandler<EventArgs> SensorDetectionCompleted;

        /// <summary>
        /// An event for when the communication is Timeout. Occurs after
        /// SYNC_ID_RETRY_COUNT times of trying to synchronize sensors. Each
        /// time is SENSOR_INTERROGATION_DELAY (1000ms originally) apart.
        /// </summary>
        event EventHandler<ElapsedEventArgs> CommunicationTimeout;

        /// <summary>
        /// Retrieve the computed calibration table offset for the <paramref name="sensorEntity"/>'s calibration axis,
        /// and compare whether the true angle represented by the table points is within a specified tolerance
        /// to the angle to be expected based on the zero degree position and the 180 degree position.
        /// If the table passes validation, then signal the device to Erase the calibration table and
        /// transfer the new calibration table case to ZalriVia for storage.
        /// 
        /// The validity test is based upon the fact that the physical adjustment mechanism for the sensor
        /// case orientation has a wide angular adjustment range, so the physical mounting of the sensor case
        /// should be within several degrees.  Also, signals may be noisy.  Therefore we only check to
        /// assure the tested angle is within a couple of degrees from what it should be, but should
        /// we ever move to calibration with sensor cases physically mounted in perfect angular alignment, then
        /// we can be more stringent about the expected tolerance.
        /// </summary>
        /// <param name="sensorEntity"></param>
        /// <returns></returns>
        Task<CalibrationTableValidationResult> ValidateSensorCalibrationTableAsync(SensorEntity sensorEntity);

        /// <summary>
        /// Gets a list containing all the <see cref="SensorEntity"/> objects that have been detected.
        /// </summary>
        List<SensorEntity> DetectedSensorEntities { get; }

        /// <summary>
        /// Starts polling with DpDiagnosticsDevices (DPDs)
        /// </summary>
        /// <param name="portNumber"></param>
        /// <param name="pollingTimeOutInMilliseconds">
        /// This amount is designed to give a firm time base for the PollSensorForDiagnostics()
        /// to determine it needs to restart, in the event that a sensor is plugged in eg.,
        /// later in the test.  We'll use it for the Sleep(pollingTimeOutInMilliseconds) also.
        /// </param>
        Task<Int32> RunDpDiagnosticsAsync(int? portNumber, Int32 pollingTimeOutInMilliseconds);

        /// <summary>
        /// Starts the new communication with sensors.
        /// </summary>
        /// <param name="portNumber">The port number for the Serial port on which the search is carried out.
        /// When this argument is null, a Socket port is used.</param>
        /// <returns>This method returns а <see cref="Task{TResult}"/> with a result indicating whether
        /// the operation has succeeded.</returns>
        Task<Boolean> StartCommunicationWithSensorsAsync(int? portNumber, ConnectionPortType portType);

        /// <summary>
        /// Starts the new communication with sensors on the serial port of this name.
        /// </summary>
        /// <param name="portName">The port name, such as "COM1" or a device path.</param>
        Task<Boolean> StartCommunicationWithSensorsAsync(String portName);

        /// <summary>
        /// If the SensorManager has established communication over the serial port interface, then
        /// if the serialport was opened by the SensorManager then this method closes the port and
        /// stops threads that were listening on that port, and restores the sensorTree 
        /// and the SensorEntities list to default state.
        /// </summary>
        /// <param name="sensorTreeDomainType">The SensorTree domain for which the DPD communication is done.</param>
        void StopListeningToSensors(SensorTreeDomainType sensorTreeDomainType = SensorTreeDomainType.Common);

        /// <summary>
        /// If the SensorManager has detected active Nodes in its sensortree, then
        /// this method hooks the SensorEntities to the Nodes' MessageRecievedEvent,
        /// populating SensorEntities by periodic (valid) messages processed at the
        /// corresponding Nodes.
        /// </summary>
        /// <param name="sensorTreeDomainType"></param>
        Task SubscribeSensorEntitiesToSensorMessagesAsync(SensorTreeDomainType sensorTreeDomainType = SensorTreeDomainType.Common);

        /// <summary>
        /// Calibrates current connected sensors ZY axis
        /// When mountingState is Mounted.
        /// </summary>
        Task<Boolean> CalibrateGyroAsync();

        /// <summary>
        /// Calibrates current connected sensors ZY axis
        /// When mountingState is Mounted.
        /// </summary>
        Task<Boolean> CalibrateSensorsAsync(CalibrationAxis calibrationAxis, Int32 index, Single calibrationSettingAngle);

        /// <summary>
        /// Sets the case orientation.
        /// For sensors with an ID selected for DPD Service use.
        /// Command is sent to all connected sensors.
        /// </summary>
        /// <param name="orientation">The Orienattion to be used for the sensors.</param>
        /// <returns></returns>
        Task<Boolean> SetOrientationAsync(SensorOrientation orientation);

        /// <summary>
        /// Sets the case orientation.
        /// For sensors with an ID selected for DPD Service use.
        /// Command is sent to all connected sensors.
        /// </summary>
        /// <param name="calibrationPlane">The CalibrationPlane to indicate the desired orientation.</param>
        /// <returns></returns>
        Task<Boolean> SetOrientationAsync(CalibrationPlane calibrationPlane);

        /// <summary>
        /// Sets the case orientation for a specific sensor.
        /// Command is sent to only the specified sensor.
        /// </summary>
        /// <param name="orientation">The Orienattion to be used for the sensor.</param>
        /// <param name="sensor">The sensor instance.</param>
        /// <returns></returns>
        Task<Boolean> SetOrientationAsync(SensorOrientation orientation, ISensor sensor);

        /// <summary>
        /// Sets the case orientation for a specific sensor.
        /// Command is sent to only the specified sensor.
        /// </summary>
        /// <param name="calibrationPlane">The CalibrationPlane to indicate the desired orientation.</param>
        /// <param name="sensor">The sensor instance.</param>
        /// <returns></returns>
        Task<Boolean> SetOrientationAsync(CalibrationPlane calibrationPlane, ISensor sensor);

        /// <summary>
        /// Gets the sensor case orientation.
        /// </summary>
        /// <param name="calibrationPlane">The CalibrationPlane to indicate the desired orientation.</param>
        /// <returns>The case orientation expected for the calibrationPlane.</returns>
        Task<SensorOrientation> GetOrientationAsync(CalibrationPlane calibrationPlane);

        /// <summary>
        /// Sends a command indicating that the validation is done.
        /// </summary>
        /// <returns></returns>
        Task<Boolean> AcknowledgeValidationDoneAsync();

        /// <summary>
        /// Sends a command indicating that the calibration is done.
        /// </summary>
        /// <returns></returns>
        Task<Boolean> AcknowledgeCalibrationDoneAsync();

        /// <summary>
        /// Asks the sensors to respond with a message indicating that they are ready to
        /// announce <paramref name="calibrationAxis"/> means.
        /// </summary>
        /// <param name="calibrationAxis">The axis for which the mean is requested.</param>
        /// <returns></returns>
        Task<Boolean> AnnounceMeanAnglesMeasurementRetrievalAsync(CalibrationAxis calibrationAxis);

        /// <summary>
        /// Sets DataFormat for connected sensors.
        /// Command is sent to all connected sensors.
        /// </summary>
        /// <param name="dataFormat">The data format.</param>
        /// <param name="baseSensor">A Base sensor is required to perform the action.</param>
        Task<Boolean> SetDataFormatAsync(DataFormat dataFormat, ISensor baseSensor);

        /// <summary>
        /// Updates the firmware of the connected base sensor.
        /// </summary>
        /// <param name="filePath">The Path to the firmware file to rewrite sensors with.</param>
        /// <param name="baseSensor">A Base sensor is required to perform the action.</param>
        Task<FirmwareUpdateState> UpdateFirmwareAsync(String filePath, ISensor baseSensor);

        /// <summary>
        /// Sends the special commands used in test mode to the firmware.
        /// </summary>
        /// <param name="commandToSend">The command.</param>
        /// <param name="baseSensor">The sensor required to perform the command.</param>
        Task<Boolean> SendCommandInTestModeAsync(FirmwareCommandToSend commandToSend, ISensor baseSensor);

        /// <summary>
        /// Disable periodic sensor info requests
        /// </summary>
        bool DisablePeriodicSensorInfoRequests();

        /// <summary>
        /// Enable periodic sensor info requests
        /// </summary>
        bool EnablePeriodicSensorInfoRequests();

        /// <summary>
        /// Disable Test mode
        /// </summary>
        bool DisableTestMode();

        /// <summary>
        /// Enable Test mode
        /// </summary>
        bool EnableTestMode();

        /// <summary>
        /// Enable/disable current intermittent mode from the top level.
        /// For sensors that are connected and support intermittent mode
        /// using test commands sequence.
        /// </summary>
        /// <param name="enable">if true enables the mode</param>
        void SetAutoUndectedMode(Boolean enable);

        /// <summary>
        /// Set data format test command for transmission for all connected sensors
        /// </summary>
        /// <param name="dataFormatTestTransmissionMode">transmission mode, for CRC, Serial Number attzenlalors.  0 is normal mode.</param>
        Boolean SetDataFormatTestTransmissionMode(DataFormatTestTransmissionMode dataFormatTestTransmissionMode);

        /// <summary>
        /// Gets the sensor tree.
        /// </summary>
        ISensorTree SensorTree { get; }

        /// <summary>
        /// Get indicator whether the sensor service is in test mode.
        /// </summary>
        Boolean IsTestModeEnabled { get; }

        /// <summary>
        /// Gets indicator of calibration commands sent and validation accomplished.
        /// </summary>
        Boolean CalibrationInProgress { get; }

        /// <summary>
        /// Gets indicator of calibration commands sent and validation accomplished.
        /// </summary>
        Boolean ValidationInProgress { get; }
    }
}
