using System;

namespace ZalriVia.MachineSensors.AngleSensors
{
    /// <summary>
    /// Shock accelerometer: three signed 16-bit values in g at offsets 6, 8 and 10, scaled by
    /// 0.001.
    /// </summary>
    public class ShockAccelerometerMeasurementsMessage : ISensorMessage
    {
        private readonly byte[] _message;

        public ShockAccelerometerMeasurementsMessage(byte[] message)
        {
            _message = message;
        }

        public byte[] Message => _message;

        public SensorSystemPosition Position => new SensorSystemPosition(Message[0]);

        public SensorIdentifier SensorIdentifier => (SensorIdentifier)BitConverter.ToUInt16(Message, 4);

        public SensorMessageType Id => SensorMessageType.ShockAccelerometerMeasurements;

        public double X => BitConverter.ToInt16(Message, 6) * 0.001;

        public double Y => BitConverter.ToInt16(Message, 8) * 0.001;

        public double Z => BitConverter.ToInt16(Message, 10) * 0.001;

        public int ExpectedFrameLength => 12;
    }
}
