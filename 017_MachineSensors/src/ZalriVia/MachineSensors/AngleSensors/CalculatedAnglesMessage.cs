using System;
namespace ZalriVia.MachineSensors.AngleSensors
{
    /// <summary>
    /// Defines a "Calculated Angles" message sent on the CAN bus directly from
    /// a ZalriVia sensor unit.
    /// </summary>
    public class CalculatedAnglesMessage : ISensorMessage
    {
        /// <summary>
        /// The array is kept without copying. Every property reads it on each access, so later
        /// changes to the array show through.
        /// </summary>
        private readonly byte[] _message;

        /// <summary>
        /// Initializes a new instance of the <see cref="CalculatedAnglesMessage"/> class.
        /// </summary>
        /// <param name="message">The bytes to construct the message with.</param>
        public CalculatedAnglesMessage(byte[] message)
        {
            _message = message;
        }

        /// <summary>
        /// Gets the raw bytes that were used to construct the message.
        /// </summary>
        public byte[] Message => _message;

        /// <summary>
        /// Gets the <see cref="SensorSystemPosition"/> of the sensor that sent this message.
        /// </summary>
        public SensorSystemPosition Position => new SensorSystemPosition(Message[0]);

        /// <summary>
        /// Gets the <see cref="SensorIdentifier"/> of the sensor that sent this message.
        /// </summary>
        public SensorIdentifier SensorIdentifier => (SensorIdentifier)BitConverter.ToUInt16(Message, 4);

        /// <summary>
        /// Gets the <see cref="SensorMessageType"/> of this message.
        /// </summary>
        public SensorMessageType Id => SensorMessageType.CalculatedAngles;

        /// <summary>
        /// Gets the calculated pitch angle for this message.
        /// </summary>
        public double Pitch => BitConverter.ToInt16(Message, 6) * 9.587e-05;

        /// <summary>
        /// Gets the calculated roll angle for this message.
        /// </summary>
        public double Roll => BitConverter.ToInt16(Message, 8) * 9.587e-05;

        /// <summary>
        /// Gets the expected length of this message in bytes.
        /// </summary>
        public int ExpectedFrameLength => 10;
    }
}
