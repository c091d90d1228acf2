/*
 * Decodes receiver and antenna descriptor messages 1007, 1008 and 1033, whose payload after the
 * station ID is a chain of length-prefixed ASCII strings. Each property walks the chain from byte
 * 6 anew using the length bytes, so no state is shared between properties. Fields that the shorter
 * message types do not carry return an empty string.
 */
using System.Collections.Generic;
using System.Text;

namespace ZalriVia.GnssPositioning.Rtcm3
{
    /// <summary>
    /// Represents a class contains descriptors for GNSS receiver and antenna setup.
    /// </summary>
    public sealed class Rtcm3ReceiverAndAntennaDescriptors : Rtcm3MessageBase, IRtcm3Message
    {
        internal Rtcm3ReceiverAndAntennaDescriptors(IList<byte> data)
            : base(data)
        {
        }

        public string AntennaDescriptor
        {
            get
            {
                // Byte 6 is the length n of the antenna descriptor, whose text starts at byte 7.
                // The list is copied to an array because Encoding.GetString takes a byte array.
                var length = Data[6];

                var descriptor = Encoding.ASCII.GetString(new List<byte>(Data).ToArray(), 7, length);

                return descriptor;
            }
        }

        public string AntennaSerialNumber
        {
            get
            {
                // Message 1007 carries no serial number field.
                if (MessageNumber == 1007)
                {
                    return string.Empty;
                }

                var length = Data[6];

                // Example with a 3-byte descriptor: offset is 10, which holds the antenna setup
                // ID, so the serial length is at byte 11 and the serial text starts at byte 12.
                var offset = 7 + length;

                var length2 = Data[offset + 1];

                var serialNumber = Encoding.ASCII.GetString(new List<byte>(Data).ToArray(), offset + 2, length2);

                return serialNumber;
            }
        }

        public byte AntennaSetupId
        {
            get
            {
                var length1 = Data[6];

                // The setup ID is the single byte right after the descriptor text.
                return Data[7 + length1];
            }
        }

        public string ReceiverTypeDescriptor
        {
            get
            {
                switch (MessageNumber)
                {
                    case 1007:
                    case 1008:
                        return string.Empty;
                }

                var length1 = Data[6];

                // Byte 8 + n holds the antenna serial length m, so byte 9 + n + m holds the
                // receiver type length. With n = 3 and m = 2 that is byte 14, and the text starts
                // at byte 15.
                var offset1 = 8 + length1;

                var length2 = Data[offset1];

                var offset2 = 9 + length1 + length2;

                var length3 = Data[offset2];

                var descriptor = Encoding.ASCII.GetString(new List<byte>(Data).ToArray(), offset2 + 1, length3);

                return descriptor;
            }
        }

        public string ReceiverFirmwareVersion
        {
            get
            {
                switch (MessageNumber)
                {
                    case 1007:
                    case 1008:
                        return string.Empty;
                }

                var length1 = Data[6];

                var offset1 = 8 + length1;

                var length2 = Data[offset1];

                var offset2 = 9 + length1 + length2;

                var length3 = Data[offset2];

                // Skips the receiver type text to reach the firmware version length byte.
                var offset3 = offset2 + 1 + length3;

                var length4 = Data[offset3];

                var firmwareVersion = Encoding.ASCII.GetString(new List<byte>(Data).ToArray(), offset3 + 1, length4);

                return firmwareVersion;
            }
        }

        public string ReceiverSerialNumber
        {
            get
            {
                switch (MessageNumber)
                {
                    case 1007:
                    case 1008:
                        return string.Empty;
                }

                var length1 = Data[6];

                var offset1 = 8 + length1;

                var length2 = Data[offset1];

                var offset2 = 9 + length1 + length2;

                var length3 = Data[offset2];

                var offset3 = offset2 + 1 + length3;

                var length4 = Data[offset3];

                // Skips the firmware text to reach the length byte of the receiver serial number,
                // the last string in the chain.
                var offset4 = offset3 + 1 + length4;

                var length5 = Data[offset4];

                var serialNumber = Encoding.ASCII.GetString(new List<byte>(Data).ToArray(), offset4 + 1, length5);

                return serialNumber;
            }
        }

        /// <summary>
        /// Gets the reference station identifier.
        /// </summary>
        /// <value>
        /// The reference station identifier.
        /// </value>
        public int ReferenczenlaLorId
        {
            get { return BigEndianBitConverter.ToUInt16(Data, 4, 4, 12); }
        }
    }
}
