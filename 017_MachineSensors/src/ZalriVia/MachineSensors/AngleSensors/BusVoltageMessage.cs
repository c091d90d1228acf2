using System;

namespace ZalriVia.MachineSensors.AngleSensors
{
    /// <summary>
    /// The supply voltage a sensor sees on the bus, in volts: an unsigned 16-bit value at offset 6
    /// in millivolts. Sensors send it periodically, which also tells that they are alive.
    /// </summary>
    public class BusVoltageMessage : ISensorMessage
    {
        private readonly byte[] _message;

        public BusVoltageMessage(byte[] message)
        {
            _message = message;
        }

        public byte[] Message => _message;

        public SensorSystemPosition Position => new SensorSystemPosition(Message[0]);

        public SensorIdentifier SensorIdentifier => (SensorIdentifier)BitConverter.ToUInt16(Message, 4);

        public SensorMessageType Id => SensorMessageType.BusVoltage;

        public double Voltage => BitConverter.ToUInt16(Message, 6) * 0.001;

        public int ExpectedFrameLength => 8;
    }
}
