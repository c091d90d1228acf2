namespace TorlaLin.Sensor
{
    /// <summary>
    /// Sensor angle_ calibration.
    /// </summary>
    [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum enumSensorAngle_Calibration
    {
        /// <summary>
        /// Deg_0.
        /// </summary>
        Deg_0 = 0,
        /// <summary>
        /// Deg_45.
        /// </summary>
        Deg_45 = 1,
        /// <summary>
        /// Deg_90.
        /// </summary>
        Deg_90 = 2,
        /// <summary>
        /// Deg_135.
        /// </summary>
        Deg_135 = 3,
        /// <summary>
        /// Deg_180.
        /// </summary>
        Deg_180 = 4,
        /// <summary>
        /// Deg_225.
        /// </summary>
        Deg_225 = 5,
        /// <summary>
        /// Deg_270.
        /// </summary>
        Deg_270 = 6,
        /// <summary>
        /// Deg_315.
        /// </summary>
        Deg_315 = 7,
        /// <summary>
        /// Exit_ loop.
        /// </summary>
        EXIT_LOOP = 8
    }
}
