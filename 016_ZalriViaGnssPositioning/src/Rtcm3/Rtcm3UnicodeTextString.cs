using System.Collections.Generic;
using System.Text;

namespace ZalriVia.GnssPositioning.Rtcm3
{
    public sealed class Rtcm3UnicodeTextString : Rtcm3MessageBase, IRtcm3Message
    {
        internal Rtcm3UnicodeTextString(IList<byte> data)
            : base(data)
        {
        }

        public string Text
        {
            get
            {
                // Byte 11 is used as the byte count of the UTF-8 text starting at byte 12, so a
                // multi-byte character counts by its bytes.
                var length = Data[11];

                var text = Encoding.UTF8.GetString(new List<byte>(Data).ToArray(), 12, length);
                return text;
            }
        }

        public int ReferenczenlaLorId
        {
            get { return BigEndianBitConverter.ToUInt16(Data, 4, 4, 12); }
        }
    }
}
