/*
 * Decodes a 12-byte sensor info frame holding position, sensor identifier, firmware version and
 * serial number. Each property reads the bytes again on every access.
 */
using System;
using System.Diagnostics;
using System.Globalization;

namespace ZalriVia.MachineSensors.AngleSensors
{
    public class SensorInfoMessage : ISensorMessage
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private byte[] _message;

        internal SensorInfoMessage(byte[] message)
        {
            _message = message;
        }

        public SensorSystemPosition Position
        {
            get
            {
                return new SensorSystemPosition(_message[0]);
            }
        }

        public SensorIdentifier SensorIdentifier
        {
            get
            {
                return (SensorIdentifier)BitConverter.ToUInt16(_message, 4);
            }
        }

        public SensorMessageType Id
        {
            get
            {
                return SensorMessageType.SensorInfo;
            }
        }

        public Version FirmwareVersion
        {
            get
            {
                // Byte 6 is the major version and byte 7 the minor, so bytes 2 and 5 give version
                // 2.5.
                return new Version(this._message[6], this._message[7]);
            }
        }

        public string SerialNumber
        {
            get
            {
                // Bytes 8–11 are assembled least significant first, so 0x01 0x00 0x00 0x00 gives
                // "1"; when byte 11 is 0x80 or above, the int is negative and the text starts with
                // a minus sign.
                return (this._message[11] << 24 | this._message[10] << 16 | this._message[9] << 8 | this._message[8]).ToString(CultureInfo.InvariantCulture);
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
