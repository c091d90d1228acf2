using System.Collections.Generic;

using ClockSteeringIndicator = ZalriVia.GnssPositioning.DifferentialCorrections.Rtcm3ClockSteeringIndicator;
using ExternalClockIndicator = ZalriVia.GnssPositioning.DifferentialCorrections.Rtcm3ExternalClockIndicator;
using GnssSmoothingInterval = ZalriVia.GnssPositioning.DifferentialCorrections.Rtcm3GnssSmoothingInterval;
namespace ZalriVia.GnssPositioning.Rtcm3
{
    public sealed class Rtcm3MultipleSignalMessage : Rtcm3MessageBase, IRtcm3Message
    {
        internal Rtcm3MultipleSignalMessage(IList<byte> data)
            : base(data)
        {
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
                switch (MessageNumber)
                {
                    case 1071:
                    case 1072:
                    case 1073:
                    case 1074:
                    case 1075:
                    case 1076:
                    case 1077:
                        return GnssConstellation.Gps;
                    case 1081:
                    case 1082:
                    case 1083:
                    case 1084:
                    case 1085:
                    case 1086:
                    case 1087:
                        return GnssConstellation.Glonass;
                    case 1091:
                    case 1092:
                    case 1093:
                    case 1094:
                    case 1095:
                    case 1096:
                    case 1097:
                        return GnssConstellation.Galileo;
                    case 1111:
                    case 1112:
                    case 1113:
                    case 1114:
                    case 1115:
                    case 1116:
                    case 1117:
                        return GnssConstellation.Qzss;
                    case 1121:
                    case 1122:
                    case 1123:
                    case 1124:
                    case 1125:
                    case 1126:
                    case 1127:
                        return GnssConstellation.BeiDou;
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
        /// Gets the GNSS epoch time.
        /// </summary>
        /// <value>
        /// The GNSS epoch time.
        /// </value>
        public int EpochTime
        {
            // The epoch field is 30 bits from byte 6; its meaning depends on the constellation and
            // is not interpreted here.
            get { return (int)BigEndianBitConverter.ToUInt32(Data, 6, 0, 30); }
        }

        /// <summary>
        /// Indicates if there are further messages of the same type for the same epoch.
        /// </summary>
        public bool MultipleMessage
        {
            // The multiple-message flag is the bit just before the 3-bit IODS that follows the
            // epoch.
            get { return (Data[9] & 0x02) == 0x02; }
        }

        /// <summary>
        /// Gets the clock steering indicator.
        /// </summary>
        /// <value>
        /// The clock steering indicator.
        /// </value>
        public ClockSteeringIndicator ClockSteering
        {
            // The 2-bit steering and external clock fields start at bits 1 and 3 of byte 11, and
            // the smoothing flag is bit 0x04 of that same byte.
            get { return (ClockSteeringIndicator)BigEndianBitConverter.ToByte(Data, 11, 1, 2); }
        }

        /// <summary>
        /// Gets the external clock indicator.
        /// </summary>
        /// <value>
        /// The external clock indicator.
        /// </value>
        public ExternalClockIndicator ExternalClock
        {
            get { return (ExternalClockIndicator)BigEndianBitConverter.ToByte(Data, 11, 3, 2); }
        }

        /// <summary>
        /// Inidicates if GNSS divergence free smoothing is used.
        /// </summary>
        public bool GnssDivergenceFreeSmoothing
        {
            get { return (Data[11] & 0x04) == 0x04; }
        }

        /// <summary>
        /// Gets the GNSS smoothing interval, if GNSS divergence free smoothing is used.
        /// </summary>
        /// <value>
        /// The GNSS smoothing interval.
        /// </value>
        public GnssSmoothingInterval GnssSmoothingInterval
        {
            get { return (GnssSmoothingInterval)BigEndianBitConverter.ToByte(Data, 11, 6, 3); }
        }

        /// <summary>
        /// Gets the satellite identifiers.
        /// </summary>
        /// <value>
        /// The satellite identifiers.
        /// </value>
        public ICollection<byte> GnssSatelliteIds
        {
            get
            {
                // The 64-bit satellite mask begins at bit 1 of byte 12, which is why the first bit
                // tested is 0x40 and not 0x80.
                var ids = new List<byte>();

                var mask = (byte)0x40;

                // i >> 3 moves to the next byte at i = 8, 16 and so on, when the mask wraps from
                // 0x01 back to 0x80; i counts satellites 1 to 64, so ids are 1-based mask
                // positions.
                for (byte i = 1; i <= 64; i++)
                {
                    // Satellite 64 reads bit 0x40 of byte 20, which overlaps the start of the
                    // signal mask that GnssSignals reads.
                    if ((Data[12 + (i >> 3)] & mask) > 0)
                    {
                        ids.Add(i);
                    }

                    if (mask > 1)
                    {
                        mask >>= 1;
                    }
                    else
                    {
                        mask = 0x80;
                    }
                }

                return ids;
            }
        }

        /// <summary>
        /// Gets the signals.
        /// </summary>
        /// <value>
        /// The signals.
        /// </value>
        public ICollection<byte> GnssSignals
        {
            get
            {
                var signals = new List<byte>();

                var mask = (byte)0x40;

                // The 32-bit signal mask continues right after the satellite mask at bit 1 of byte
                // 20, using the same wrapping scheme.
                for (byte i = 1; i <= 32; i++)
                {
                    if ((Data[20 + (i >> 3)] & mask) > 0)
                    {
                        signals.Add(i);
                    }

                    if (mask > 1)
                    {
                        mask >>= 1;
                    }
                    else
                    {
                        mask = 0x80;
                    }
                }
                return signals;
            }
        }
    }
}
