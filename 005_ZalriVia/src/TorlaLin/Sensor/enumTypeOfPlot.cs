namespace TorlaLin.Sensor
{
    /// <summary>
    /// Type of plot.
    /// </summary>
    [System.Reflection.Obfuscation(Feature = "renaming", ApplyToMembers = true)]
    public enum enumTypeOfPlot
    {
        /// <summary>
        /// Compass_ x y_ raw.
        /// </summary>
        Compass_XY_Raw = 0,
        /// <summary>
        /// Compass_ x y_ calibrated.
        /// </summary>
        Compass_XY_Calibrated = 1,
        /// <summary>
        /// NONE_ do not plot.
        /// </summary>
        NONE_DO_NOT_PLOT = 2
    }
}
