namespace ZalriVia.SensorModule.Calibration
{
    /// <summary>
    /// The rotational axis of the machine
    /// </summary>
    public enum RotationalAxis
    {
        /// <summary>
        /// X axis
        /// </summary>
        X = 0,
        /// <summary>
        /// Y axis
        /// </summary>
        Y = 1,
        /// <summary>
        /// Z axis
        /// </summary>
        Z = 2
    }
}
