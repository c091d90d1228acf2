namespace ZalriVia.MachineSensors.AngleSensors
{
    /// <summary>
    /// The type of sensor we are using.
    /// </summary>
    public enum SensorType
    {
        /// <summary>
        /// The names are used as they stand; renaming changes the text that ToString and Enum.Parse
        /// use.
        /// </summary>
        ws17,
        Jalredor,
        cs21
    }
}
