using System;

namespace ZalriVia.MachineSensors.AngleSensors
{
    /// <summary>
    /// An event with its parameter: the <see cref="EventId"/> in byte 6 and a signed 32-bit value
    /// from byte 7. The host sends settings in this form and the sensor acknowledges in it.
    /// </summary>
    public class EventCommandParameterMessage : ISensorMessage
    {
        private readonly byte[] _message;

        public EventCommandParameterMessage(byte[] message)
        {
            _message = message;
        }

        public byte[] Message => _message;

        public SensorSystemPosition Position => new SensorSystemPosition(Message[0]);

        public SensorIdentifier SensorIdentifier => (SensorIdentifier)BitConverter.ToUInt16(Message, 4);

        public SensorMessageType Id => SensorMessageType.EventCommandParameter;

        public EventId EventId => (EventId)Message[6];

        public int Data => BitConverter.ToInt32(Message, 7);

        public int ExpectedFrameLength => 11;
    }
}
