using System;

namespace ZalriVia.MachineSensors.AngleSensors
{
    /// <summary>
    /// Calibration point values change message.
    /// </summary>
    public class CalibrationPointValuesMessage : ISensorMessage
    {
        /// <summary>
        /// Layout: byte 0 is position, bytes 4-5 the sensor identifier, and bytes 6, 8 and 10
        /// signed 16-bit X, Y and Z scaled by 0.0001. For example, 12345 gives 1.2345, and the
        /// range is -3.2768 to 3.2767.
        /// </summary>
        private readonly byte[] message;

        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationPointValuesMessage"/> class.
        /// </summary>
        /// <param name="message">Message data.</param>
        public CalibrationPointValuesMessage(byte[] message)
        {
            // Kept as passed and decoded on every read, so fewer than 12 bytes makes the getters
            // throw.
            this.message = message;
        }

        /// <summary>
        /// Gets message data.
        /// </summary>
        public byte[] Message => message;

        /// <inheritdoc/>
        public SensorSystemPosition Position => new SensorSystemPosition(Message[0]);

        /// <inheritdoc/>
        public SensorIdentifier SensorIdentifier => (SensorIdentifier)BitConverter.ToUInt16(Message, 4);

        /// <inheritdoc/>
        public SensorMessageType Id => SensorMessageType.CalibrationPointValues;

        /// <summary>
        /// Gets X-component of the calibration point.
        /// </summary>
        public double X => BitConverter.ToInt16(Message, 6) * 0.0001;

        /// <summary>
        /// Gets Y-component of the calibration point.
        /// </summary>
        public double Y => BitConverter.ToInt16(Message, 8) * 0.0001;

        /// <summary>
        /// Gets Z-component of the calibration point.
        /// </summary>
        public double Z => BitConverter.ToInt16(Message, 10) * 0.0001;

        /// <inheritdoc/>
        public int ExpectedFrameLength => 12;
    }
}
