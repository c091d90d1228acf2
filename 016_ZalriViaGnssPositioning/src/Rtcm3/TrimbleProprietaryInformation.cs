/*
 * Wraps message 4094 frames and decodes one extra value, a 6-bit subtype number read at byte 5,
 * bit 0; everything else stays in Data.
 */
using System.Collections.Generic;

namespace ZalriVia.GnssPositioning.Rtcm3
{
    public sealed class TrimbleProprietaryInformation : Rtcm3MessageBase, IRtcm3Message
    {
        internal TrimbleProprietaryInformation(IList<byte> data)
            : base(data)
        {
        }

        public byte TrimbleSubtypeNumber
        {
            get
            {
                var subtypeNumber = BigEndianBitConverter.ToByte(Data, 5, 0, 6);
                return subtypeNumber;
            }
        }
    }
}
