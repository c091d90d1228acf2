using System.Collections.Generic;

namespace ZalriVia.GnssPositioning.Rtcm3
{
    /// <summary>
    /// Represents a class contains ephemeris data, which can contain data for the GPS, GLONASS, Galileo, BeiDou, SBAS and QZSS constellations.
    /// </summary>
    public sealed class Rtcm3EphemerisData : Rtcm3MessageBase, IRtcm3Message
    {
        internal Rtcm3EphemerisData(IList<byte> data)
            : base(data)
        {
        }

        /// <summary>
        /// Gets the satellite identifier.
        /// </summary>
        /// <value>
        /// The satellite identifier.
        /// </value>
        public byte SatelliteId
        {
            get
            {
                // QZSS ids are read as 4 bits and every other constellation as 6 bits, both
                // starting at bit 4 of byte 4, just after the 12-bit message number.
                if (Constellation == GnssConstellation.Qzss)
                {
                    return BigEndianBitConverter.ToByte(Data, 4, 4, 4);
                }

                // Message 1020 is classed as GLONASS but still takes the 6-bit read.
                return BigEndianBitConverter.ToByte(Data, 4, 4, 6);
            }
        }

        /// <summary>
        /// Gets the constellation.
        /// </summary>
        /// <value>
        /// The constellation.
        /// </value>
        public GnssConstellation Constellation
        {
            get
            {
                // Only the seven ephemeris message numbers that Create routes here are mapped; any
                // other number gives Unknown, and SatelliteId then reads 6 bits.
                switch (MessageNumber)
                {
                    case 1019:
                        return GnssConstellation.Gps;
                    case 1020:
                        return GnssConstellation.Glonass;
                    case 1042:
                        return GnssConstellation.BeiDou;
                    case 1043:
                        return GnssConstellation.Sbas;
                    case 1044:
                        return GnssConstellation.Qzss;
                    case 1045:
                    case 1046:
                        return GnssConstellation.Galileo;
                    default:
                        return GnssConstellation.Unknown;
                }
            }
        }
    }
}
