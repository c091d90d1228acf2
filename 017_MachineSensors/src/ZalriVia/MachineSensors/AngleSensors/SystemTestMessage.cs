using System;

namespace ZalriVia.MachineSensors.AngleSensors
{
    /// <summary>
    /// A system test request or report; the test parameters follow the header from byte 6.
    /// </summary>
    public class SystemTestMessage : ISensorMessage
    {
        private readonly byte[] _message;

        public SystemTestMessage(byte[] message)
        {
            _message = message;
        }

        public byte[] Message => _message;

        public SensorSystemPosition Position => new SensorSystemPosition(Message[0]);

        public SensorIdentifier SensorIdentifier => (SensorIdentifier)BitConverter.ToUInt16(Message, 4);

        public virtual SensorMessageType Id => SensorMessageType.SystemTest;

        /// <summary>The bytes after the header.</summary>
        public byte[] Parameters
        {
            get
            {
                var parameters = new byte[Math.Max(0, Message.Length - 6)];
                Array.Copy(Message, 6, parameters, 0, parameters.Length);
                return parameters;
            }
        }

        public int ExpectedFrameLength => 6;
    }

    /// <summary>
    /// A sensor's acknowledgement of a system test, laid out as <see cref="SystemTestMessage"/>.
    /// </summary>
    public class SystemTestAckMessage : SystemTestMessage
    {
        public SystemTestAckMessage(byte[] message) : base(message)
        {
        }

        public override SensorMessageType Id => SensorMessageType.SystemTestAck;
    }
}
