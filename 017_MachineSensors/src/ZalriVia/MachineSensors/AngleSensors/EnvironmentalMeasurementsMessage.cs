using System;

namespace ZalriVia.MachineSensors.AngleSensors
{
    /// <summary>
    /// Temperature inside the sensor in °C, a signed 16-bit value at offset 6 scaled by 0.01.
    /// </summary>
    public class EnvironmentalMeasurementsMessage : ISensorMessage
    {
        private readonly byte[] _message;

        public EnvironmentalMeasurementsMessage(byte[] message)
        {
            _message = message;
        }

        public byte[] Message => _message;

        public SensorSystemPosition Position => new SensorSystemPosition(Message[0]);

        public SensorIdentifier SensorIdentifier => (SensorIdentifier)BitConverter.ToUInt16(Message, 4);

        public SensorMessageType Id => SensorMessageType.EnvironmentalMeasurements;

        public double Temperature => BitConverter.ToInt16(Message, 6) * 0.01;

        public int ExpectedFrameLength => 8;
    }
}
