namespace ZalriVia.SensorService.Resources
{
    /// <summary>
    /// The log texts of the sensor service, read from SensorServiceResources.resx.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal static class SensorServiceResources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("ZalriVia.SensorService.Resources.SensorServiceResources", typeof(SensorServiceResources).Assembly);
                }

                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture { get; set; }

        internal static string BusVoltageMessageReceived => ResourceManager.GetString("BusVoltageMessageReceived", Culture);

        internal static string CausedByGettingSensorProperties => ResourceManager.GetString("CausedByGettingSensorProperties", Culture);

        internal static string CommunicationSettingsReceived => ResourceManager.GetString("CommunicationSettingsReceived", Culture);

        internal static string RotationMeasurementReceived => ResourceManager.GetString("RotationMeasurementReceived", Culture);

        internal static string TiltMeasurementReceived => ResourceManager.GetString("TiltMeasurementReceived", Culture);

        internal static string GyroSensorUpdateReceived => ResourceManager.GetString("GyroSensorUpdateReceived", Culture);

        internal static string LaserTemperatureSensorUpdateReceived => ResourceManager.GetString("LaserTemperatureSensorUpdateReceived", Culture);

        internal static string MessageReceivedLogExceptionText => ResourceManager.GetString("MessageReceivedLogExceptionText", Culture);

        internal static string MircroElectricalMachanicalSensorUpdateReceived => ResourceManager.GetString("MircroElectricalMachanicalSensorUpdateReceived", Culture);

        internal static string WaitForSensorDetectionCompleteEvent => ResourceManager.GetString("WaitForSensorDetectionCompleteEvent", Culture);

        internal static string SensorCalibrationPointsTestStart => ResourceManager.GetString("SensorCalibrationPointsTestStart", Culture);

        internal static string SensorServiceImplementation_SetSoftSensorFormatFailed => ResourceManager.GetString("SensorServiceImplementation_SetSoftSensorFormatFailed", Culture);

        internal static string SensorServiceImplementation_UpdateFirmwareFailure => ResourceManager.GetString("SensorServiceImplementation_UpdateFirmwareFailure", Culture);

        internal static string SensorServiceImplementation_ValidationFailure => ResourceManager.GetString("SensorServiceImplementation_ValidationFailure", Culture);
    }
}
