using System;
namespace ZalriVia.MachineSensors.AngleSensors
{
    /// <summary>
    /// Defines a "Calibration Command" message sent on the CAN bus directly from
    /// a host program to a ZalriVia sensor unit.
    /// </summary>
    public class CalibrationCommandMessage : ISensorMessage
    {
        /// <summary>
        /// The array is kept without copying, and all properties read it on each access.
        /// </summary>
        private readonly byte[] _message;

        /// <summary>
        /// Initializes a new instance of the <see cref="CalibrationCommandMessage"/> class.
        /// </summary>
        /// <param name="message">The bytes to construct the message with.</param>
        public CalibrationCommandMessage(byte[] message)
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
        public SensorMessageType Id => SensorMessageType.CalibrationCommand;

        /// <summary>
        /// Gets the calibration point index for this message.
        /// </summary>
        public byte PointIndex => Message[7];

        /// <summary>
        /// Gets the jig angle for this message.
        /// </summary>
        public double JigAngle => BitConverter.ToUInt16(Message, 8) / 182d;

        /// <summary>
        /// Gets the axis of rotation for this message.
        /// </summary>
        public CalibrationAxis AxisOfRotation => (CalibrationAxis)(Message[10] & 3);

        /// <summary>
        /// Gets the expected length of this message in bytes.
        /// </summary>
        public int ExpectedFrameLength => 11;
    }
}
