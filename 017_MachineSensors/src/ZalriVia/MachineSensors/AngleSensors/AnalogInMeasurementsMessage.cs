using System;

namespace ZalriVia.MachineSensors.AngleSensors
{
    /// <summary>
    /// Analog input readings of a sensor; only the common header is decoded.
    /// </summary>
    public class AnalogInMeasurementsMessage : ISensorMessage
    {
        private readonly byte[] _message;

        public AnalogInMeasurementsMessage(byte[] message)
        {
            _message = message;
        }

        public byte[] Message => _message;

        public SensorSystemPosition Position => new SensorSystemPosition(Message[0]);

        public SensorIdentifier SensorIdentifier => (SensorIdentifier)BitConverter.ToUInt16(Message, 4);

        public SensorMessageType Id => SensorMessageType.AnalogInMeasurements;

        public int ExpectedFrameLength => 6;
    }

    /// <summary>
    /// A frame whose message type no class decodes; the header is still read.
    /// </summary>
    public class UnknownMessage : ISensorMessage
    {
        private readonly byte[] _message;

        public UnknownMessage(byte[] message)
        {
            _message = message;
        }

        public byte[] Message => _message;

        public SensorSystemPosition Position => new SensorSystemPosition(Message[0]);

        public SensorIdentifier SensorIdentifier => (SensorIdentifier)BitConverter.ToUInt16(Message, 4);

        /// <summary>The type the frame carried where the enum names it (such as the chain identification), else Unknown.</summary>
        public SensorMessageType Id => System.Enum.IsDefined(typeof(SensorMessageType), MessageType) ? (SensorMessageType)MessageType : SensorMessageType.Unknown;

        /// <summary>The type number the frame carried, bytes 1 to 3.</summary>
        public int MessageType => Message[1] | (Message[2] << 8) | (Message[3] << 16);

        public int ExpectedFrameLength => 6;
    }
}
