/*
 * Decodes a 12-byte laser frame whose measurement fields are bit-packed across bytes 6–10. Strike
 * uses the low 2 bits of byte 6. Each channel is a 14-bit value spread over two bytes, and the
 * pulse width is a 10-bit count built from the top 2 bits of byte 9 and all of byte 10.
 */
using System;
using System.Diagnostics;

namespace ZalriVia.MachineSensors.AngleSensors
{
    public class LaserMeasurementsMessage : ISensorMessage
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly byte[] _message;

        public LaserMeasurementsMessage(byte[] message)
        {
            _message = message;
        }

        public byte[] Message
        {
            get
            {
                return _message;
            }
        }

        public SensorSystemPosition Position
        {
            get
            {
                return new SensorSystemPosition(Message[0]);
            }
        }

        public SensorIdentifier SensorIdentifier
        {
            get
            {
                return (SensorIdentifier)BitConverter.ToUInt16(Message, 4);
            }
        }

        public SensorMessageType Id
        {
            get
            {
                return SensorMessageType.LaserMeasurements;
            }
        }

        public LaserStrike Strike
        {
            get
            {
                return (LaserStrike)(Message[6] & 0x03);
            }
        }

        public int UpperChannel
        {
            get
            {
                // Upper 6 bits of byte 6 form the low bits and byte 7 the high bits; for example,
                // byte 6 = 0x04 and byte 7 = 0x01 give 1 | 64 = 65.
                return (Message[6] >> 2) | (Message[7] << 6);
            }
        }

        public int LowerChannel
        {
            get
            {
                // Byte 8 gives the low 8 bits, and only the low 6 bits of byte 9 are used because
                // its top 2 bits belong to the pulse width.
                return Message[8] | ((Message[9] & 0x3F) << 8);
            }
        }

        public TimeSpan PulseWidth
        {
            get
            {
                // Each count is multiplied by 10 ticks of 100 ns, giving 1 µs; byte 10 = 1 with
                // byte 9's top bits 0 gives 4 counts, or 4 µs.
                return new TimeSpan(((Message[9] >> 6) | (Message[10]) << 2) * 10);
            }
        }

        public byte Timestamp
        {
            get
            {
                return Message[11];
            }
        }

        public int ExpectedFrameLength
        {
            get
            {
                return 12;
            }
        }
    }
}
