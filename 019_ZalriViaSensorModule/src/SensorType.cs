namespace ZalriVia.SensorModule
{
    /// <summary>
    /// The sensor type
    /// </summary>
    public enum SensorType
    {
        /// <summary>
        /// WS17 Type
        /// </summary>
        ws17,
        /// <summary>
        /// jalredor Type
        /// </summary>
        Jalredor
    }
}
