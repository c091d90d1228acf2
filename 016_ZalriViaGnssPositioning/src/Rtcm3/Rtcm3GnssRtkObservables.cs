/*
 * Decodes legacy GPS and GLONASS RTK observation messages (1001–1004, 1009–1012) from the raw
 * frame held by the base class. Constellation is derived from the message number. SatelliteIds
 * uses the constellation to pick the position of the satellite-count field, then walks fixed-size
 * per-satellite blocks whose size depends on the exact message type.
 */
using System.Collections.Generic;

namespace ZalriVia.GnssPositioning.Rtcm3
{
    public sealed class Rtcm3GnssRtkObservables : Rtcm3MessageBase, IRtcm3Message
    {
        internal Rtcm3GnssRtkObservables(IList<byte> data)
            : base(data)
        {
        }

        /// <summary>
        /// Gets the satellite GNSS constellation.
        /// </summary>
        /// <value>
        /// The constellation.
        /// </value>
        public GnssConstellation Constellation
        {
            get
            {
                switch (MessageNumber)
                {
                    case 1001:
                    case 1002:
                    case 1003:
                    case 1004:
                        return GnssConstellation.Gps;
                    case 1009:
                    case 1010:
                    case 1011:
                    case 1012:
                        return GnssConstellation.Glonass;
                    default:
                        return GnssConstellation.Unknown;
                }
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

        /// <summary>
        /// Gets the satellite identifiers.
        /// </summary>
        /// <value>
        /// The satellite identifiers.
        /// </value>
        public ICollection<byte> SatelliteIds
        {
            get
            {
                byte numberOfSatellites;

                // Only GPS and GLONASS have a satellite-count field here; any other constellation
                // returns an empty list. The 5-bit count sits at byte 9, bit 7 for GPS and at byte
                // 9, bit 4 for GLONASS.
                switch (Constellation)
                {
                    case GnssConstellation.Gps:
                        numberOfSatellites = BigEndianBitConverter.ToByte(Data, 9, 7, 5);
                        break;
                    case GnssConstellation.Glonass:
                        numberOfSatellites = BigEndianBitConverter.ToByte(Data, 9, 4, 5);
                        break;
                    default:
                        return new List<byte>();
                }

                int multiplier;

                // multiplier is the bit length of one satellite block for this message type; the
                // satellite ID is read from the start of each block.
                switch (MessageNumber)
                {
                    case 1001:
                        multiplier = 58;
                        break;
                    case 1002:
                        multiplier = 74;
                        break;
                    case 1003:
                        multiplier = 101;
                        break;
                    case 1004:
                        multiplier = 125;
                        break;
                    case 1009:
                        multiplier = 64;
                        break;
                    case 1010:
                        multiplier = 79;
                        break;
                    case 1011:
                        multiplier = 107;
                        break;
                    case 1012:
                        multiplier = 130;
                        break;
                    default:
                        return new List<byte>();
                }

                var ids = new List<byte>();

                // Bit position of the first satellite ID in the frame: 88 for GPS, 85 for GLONASS.
                var offset1 = Constellation == GnssConstellation.Gps ? 88 : 85;

                for (byte i = 0; i < numberOfSatellites; i++)
                {
                    // Worked example for message 1004 with i = 2: offset = 2 × 125 + 88 = 338, so
                    // i1 = 42 and i2 = 2, and a 6-bit ID is read from byte 42, bit 2. With a count
                    // of zero the loop never runs and the list stays empty.
                    var offset = (i * multiplier) + offset1;

                    var i1 = offset >> 3;

                    var i2 = (byte)(offset % 8);

                    var satelliteId = BigEndianBitConverter.ToByte(Data, i1, i2, 6);

                    ids.Add(satelliteId);
                }

                return ids;
            }
        }
    }
}
