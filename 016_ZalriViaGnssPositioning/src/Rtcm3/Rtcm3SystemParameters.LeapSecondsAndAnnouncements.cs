using System;
using System.Collections.Generic;

namespace ZalriVia.GnssPositioning.Rtcm3
{
    /// <summary>
    /// A <see cref="Rtcm3MessageBase"/> implementation for GNSS correction
    /// difference messages containing the system parameters.
    /// </summary>
    public sealed partial class Rtcm3SystemParameters : Rtcm3MessageBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Rtcm3SystemParameters"/> class.
        /// </summary>
        /// <param name="data">
        /// The data of the <see cref="Rtcm3MessageBase"/>.
        /// </param>
        internal Rtcm3SystemParameters(IList<byte> data)
            : base(data)
        { }

        /// <summary>
        /// Gets the GPS leap seconds.
        /// </summary>
        /// <value>
        /// The GPS leap seconds.
        /// </value>
        public byte LeapSeconds
        {
            get
            {
                // An 8-bit unsigned field, so the range is 0 to 255.
                return BigEndianBitConverter.ToByte(Data, 10, 6, 8);
            }
        }

        /// <summary>
        /// Gets the message announcements.
        /// </summary>
        /// <value>
        /// The message announcements;
        /// </value>
        public ICollection<Rtcm3MessageAnnouncement> MessageAnnouncements
        {
            get
            {
                // A 5-bit count allows at most 31 announcements. A count of 0 gives an empty list.
                byte count = BigEndianBitConverter.ToByte(Data, 10, 1, 5);
                IList<Rtcm3MessageAnnouncement> result =
                    new List<Rtcm3MessageAnnouncement>();
                for (int i = 0; i < count; i++)
                {
                    // Entries are packed as 29-bit records starting at bit 94. For example, entry
                    // 1 starts at bit 123, which is byte 15, bit 3.
                    int pos = (i * 29) + 94;
                    int index = pos >> 3;
                    int subIndex = pos % 8;
                    uint rawValue =
                        BigEndianBitConverter.ToUInt32(Data, index, (byte)subIndex, 29);
                    // The top 12 bits hold the message number, the next bit the transmission flag,
                    // and the low 16 bits the interval in 0.1 s. For example, a raw 50 gives 5 s.
                    ushort messageNumber = (ushort)(rawValue >> 17);
                    bool transmission = ((rawValue & 0x10000) >> 16) == 1;
                    float interval = (rawValue & 0xFFFF) / 10F;
                    result.Add(new Rtcm3MessageAnnouncement(messageNumber,
                        transmission, interval));
                }

                return result;
            }
        }

        /// <summary>
        /// Gets the reference station id.
        /// </summary>
        /// <value>
        /// The reference station id.
        /// </value>
        public int ReferenczenlaLorId
        {
            get
            {
                return BigEndianBitConverter.ToUInt16(Data, 4, 4, 12);
            }
        }

        /// <summary>
        /// Gets the timestamp.
        /// </summary>
        /// <value>
        /// The timestamp.
        /// </value>
        public DateTime Timestamp
        {
            get
            {
                ushort julianDay = BigEndianBitConverter.ToUInt16(Data,
                    6, 0, 16);
                // The 17-bit seconds value is added as whole seconds to the start of the Modified
                // Julian Day.
                uint time100 = BigEndianBitConverter.ToUInt32(Data, 8, 0, 17);

                // Julian 2400000.5, also known as the Modified Julian Date
                return DifferentialCorrectionsParser.FromJulianDay(
                    julianDay + 2400000).AddSeconds(time100);
            }
        }
    }
}
