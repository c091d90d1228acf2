namespace ZalriVia.MachineSensors.AngleSensors
{
    /// <summary>
    /// Identifier for unique sensors
    /// </summary>
    public enum SensorIdentifier
    {
        /// <summary>
        /// The unknown sensor
        /// </summary>
        Unknown = 0,
        /// <summary>
        /// WS-17 as base
        /// </summary>
        ZalriVia = 805,
        /// <summary>
        /// WS-17 as backup sensor (e.g. upper sensor)
        /// </summary>
        ZalriViaWS17 = 31525,
        /// <summary>
        /// The jalredor sensor
        /// </summary>
        Jalredor = 2047,
        /// <summary>
        /// CS21 as base
        /// </summary>
        ZalriViaCS21 = 21
    }
}
