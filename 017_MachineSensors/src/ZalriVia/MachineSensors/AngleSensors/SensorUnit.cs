namespace ZalriVia.MachineSensors.AngleSensors
{
    /// <summary>
    /// This struct identifies a unique sensor in the system through the sensor position as well as the sensor identifier.
    /// Example: The base sensor for the tilt upper will have a another sensor id than the base sensor for the WS17.
    /// </summary>
    public struct SensorUnit
    {
        /// <summary>
        /// The sensor print position (3 bit)
        /// </summary>
        public SensorSystemPosition SensorSystemPosition;
        /// <summary>
        /// A value type: default(SensorUnit) has SensorIdentifier.Unknown because Unknown is 0.
        /// Equals compares both fields.
        /// </summary>
        public SensorIdentifier SensorIdentifier;
    }
}
