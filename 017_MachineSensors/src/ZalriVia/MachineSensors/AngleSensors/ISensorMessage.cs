namespace ZalriVia.MachineSensors.AngleSensors
{
    /// <summary>
    /// Interface that all messages from the accelerometer implement.
    /// </summary>
    public interface ISensorMessage
    {
        /// <summary>
        /// Gets the sensor position.
        /// </summary>
        /// <value>
        /// The sensor position.
        /// </value>
        SensorSystemPosition Position { get; }

        /// <summary>
        /// Gets an ID for the sensor.
        /// </summary>
        /// <value>
        /// The sensor identifier.
        /// </value>
        SensorIdentifier SensorIdentifier { get; }

        /// <summary>
        /// Gets the message Id.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        SensorMessageType Id { get; }

        /// <summary>
        /// Gets the expected length of the message from the accelerometer (in bytes).
        /// </summary>
        /// <value>
        /// The length of the expected frame.
        /// </value>
        int ExpectedFrameLength { get; }
    }
}
