namespace ZalriVia.MachineSensors.AngleSensors
{
    /// <summary>
    /// The axis a calibration jig turns the sensor about; sent in the low two bits of a calibration
    /// command.
    /// </summary>
    public enum CalibrationAxis
    {
        X = 0,
        Y = 1,
        Z = 2
    }
}
