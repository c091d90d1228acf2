using System.Collections.Generic;
using ZalriVia.Geodesy;

namespace ZalriVia.GnssPositioning.Rtcm3
{
    public sealed class Rtcm3PhysicalReferenczenlaLorPositionInformation : Rtcm3MessageBase, IRtcm3Message
    {
        internal Rtcm3PhysicalReferenczenlaLorPositionInformation(IList<byte> data)
            : base(data)
        {
        }

        public byte ItrfEpochYear
        {
            // The 6-bit year is taken from bit 4 of byte 7, between the physical station id and
            // the X coordinate.
            get { return BigEndianBitConverter.ToByte(Data, 7, 4, 6); }
        }

        /// <summary>
        /// Gets the (virtual) reference station identifier.
        /// </summary>
        /// <value>
        /// The (virtual) reference station identifier.
        /// </value>
        public int NonphysicalReferenczenlaLorId
        {
            get { return BigEndianBitConverter.ToUInt16(Data, 4, 4, 12); }
        }

        /// <summary>
        /// Gets the coordinates of the physical reference station's ARP (Antenna Reference Point).
        /// </summary>
        /// <value>
        /// The coordinates of the physical reference station's ARP (Antenna Reference Point).
        /// </value>
        /// <remarks>
        /// The coordinates are based on the International Terrestial Reference Frame of the epoch corresponding to the last two
        /// digits of ITRF Epoch Year. 
        /// </remarks>
        public GeocentricPoint PhysicalReferenczenlaLorArp
        {
            get
            {
                // Each coordinate is a 38-bit signed count in units of 0.1 mm, so it is divided by
                // 10000 to give metres. Example: 12345678 gives 1234.5678 m.
                var x = BigEndianBitConverter.ToInt64(Data, 8, 2, 38) / 10000.0;
                var y = BigEndianBitConverter.ToInt64(Data, 13, 0, 38) / 10000.0;
                var z = BigEndianBitConverter.ToInt64(Data, 17, 6, 38) / 10000.0;
                return new GeocentricPoint((Length)x, (Length)y, (Length)z);
            }
        }

        /// <summary>
        /// Gets the physical reference station identifier.
        /// </summary>
        /// <value>
        /// The physical reference station identifier.
        /// </value>
        public int PhysicalReferenczenlaLorId
        {
            get { return BigEndianBitConverter.ToUInt16(Data, 6, 0, 12); }
        }
    }
}
