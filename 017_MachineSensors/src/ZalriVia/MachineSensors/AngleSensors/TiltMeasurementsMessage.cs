using System;

namespace ZalriVia.MachineSensors.AngleSensors
{
    /// <summary>
    /// Raw tilt: the accelerometer vector in g, three signed 16-bit values at offsets 6, 8 and 10
    /// scaled by 0.0001, the same scale as the calibration point values.
    /// </summary>
    public class TiltMeasurementsMessage : ISensorMessage
    {
        private readonly byte[] _message;

        public TiltMeasurementsMessage(byte[] message)
        {
            _message = message;
        }

        public byte[] Message => _message;

        public SensorSystemPosition Position => new SensorSystemPosition(Message[0]);

        public SensorIdentifier SensorIdentifier => (SensorIdentifier)BitConverter.ToUInt16(Message, 4);

        public SensorMessageType Id => SensorMessageType.TiltMeasurements;

        public double X => BitConverter.ToInt16(Message, 6) * 0.0001;

        public double Y => BitConverter.ToInt16(Message, 8) * 0.0001;

        public double Z => BitConverter.ToInt16(Message, 10) * 0.0001;

        public int ExpectedFrameLength => 12;
    }
}
