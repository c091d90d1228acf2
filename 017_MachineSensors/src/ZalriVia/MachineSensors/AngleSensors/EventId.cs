namespace ZalriVia.MachineSensors.AngleSensors
{
    /// <summary>
    /// The event of an EventCommandParameter message (byte 6); the parameter follows as a 32-bit
    /// value. The host sends the setting events; a sensor answers an orientation change with
    /// AcknowledgeOrientation.
    /// </summary>
    public enum EventId
    {
        None = 0,
        UpdateOrientationType = 1,
        AcknowledgeOrientation = 2,
        UpdateDataFormat = 3,
        CalibrateGyro = 4,
        ClearCalibration = 5,
        SensorDebugInfoRequest = 6,
        ControlLoopFrequency = 7,
        GyroBandwidth = 8,
        MadgwickBeta = 9,
        SamplingFrequency = 10,
        SerialNumber = 11
    }
}
