/*
 * Views one satellite sub-block inside a shared message buffer, starting at index, together with
 * the per-antenna sub-blocks that follow it. subBlockLength1 is the size of the satellite part and
 * subBlockLength2 is the stride between antenna parts, so both must match the message for
 * ChannelStateInfo to land on the right bytes. Nothing is copied: every property decodes from the
 * buffer on each access, and each collection property allocates a new array per call.
 */
using System;
using System.Collections.Generic;

namespace ZalriVia.GnssPositioning.Sbf
{
    public readonly struct ChannelSatInfo : IEquatable<ChannelSatInfo>
    {
        private readonly byte[] data;
        private readonly int index;
        private readonly ushort subBlockLength1;
        private readonly ushort subBlockLength2;

        internal ChannelSatInfo(byte[] data, int index, ushort subBlockLength1, ushort subBlockLength2)
        {
            this.data = data;
            this.index = index;
            this.subBlockLength1 = subBlockLength1;
            this.subBlockLength2 = subBlockLength2;
        }

        public byte SatelliteVehicleId => data[index];

        public byte FrequencyNumber => data[index + 1];

        /// <summary>
        /// Keeps the low 9 bits of the 16-bit word at index + 4, giving 0–511, and returns 511 as
        /// Int32.MinValue. RiseSet reads the top two bits of this word's second byte separately.
        /// </summary>
        public int Azimuth /* °; (Reserved) */ =>
            (ushort)(BitConverter.ToUInt16(data, index + 4) & 0x01ff) is ushort a && a != 511 ? a : Int32.MinValue;

        public RiseSet RiseSet => (RiseSet)((data[index + 5] & 0xc0) >> 6);

        /// <summary>
        /// Splits the 16-bit word at index + 6 into eight two-bit fields, lowest first, so 0x0006
        /// gives 2, 1, then six zeros.
        /// </summary>
        public ICollection<HealthStatus> HealthStatus
        {
            get
            {
                var a = BitConverter.ToUInt16(data, index + 6);
                var healthStatus = new HealthStatus[8];

                for (var j = 0; j < 8; j++)
                {
                    healthStatus[j] = (HealthStatus)(a & 0x03);
                    a >>= 2;
                }

                return healthStatus;
            }
        }

        /// <summary>
        /// The byte at index + 8 is signed; -128 becomes Int16.MinValue and every other value
        /// passes through unchanged.
        /// </summary>
        public short Elevation /* °; (Reserved) */ => unchecked((sbyte)data[index + 8]) is sbyte a && a != SByte.MinValue ? a : Int16.MinValue;

        public byte ReceiverChannel => data[index + 10];

        /// <summary>
        /// The first antenna sub-block starts subBlockLength1 bytes after index, and the rest
        /// follow at subBlockLength2 steps; with index 20, lengths 12 and 8, and two antennas, they
        /// start at 32 and 40.
        /// </summary>
        public ICollection<ChannelStateInfo> ChannelStateInfo
        {
            get
            {
                var channelStateInfo = new ChannelStateInfo[NumberOfAntennas];
                var i = index + subBlockLength1;

                for (var j = 0; j < NumberOfAntennas; j++)
                {
                    channelStateInfo[j] = new ChannelStateInfo(data, i);
                    i += subBlockLength2;
                }

                return channelStateInfo;
            }
        }

        /// <summary>
        /// Maps the satellite ID by inclusive upper bounds checked in order, so 37 is Gps, 38 is
        /// Glonass, 102 is Galileo and 103 is LBand; any ID above 187 is Unknown.
        /// </summary>
        public GnssConstellation Constellation
        {
            get
            {
                if (SatelliteVehicleId <= 37)
                {
                    return GnssConstellation.Gps;
                }
                else if (SatelliteVehicleId <= 62)
                {
                    return GnssConstellation.Glonass;
                }
                else if (SatelliteVehicleId <= 102)
                {
                    return GnssConstellation.Galileo;
                }
                else if (SatelliteVehicleId <= 119)
                {
                    return GnssConstellation.LBand;
                }
                else if (SatelliteVehicleId <= 140)
                {
                    return GnssConstellation.Sbas;
                }
                else if (SatelliteVehicleId <= 176)
                {
                    return GnssConstellation.BeiDou;
                }
                else if (SatelliteVehicleId <= 187)
                {
                    return GnssConstellation.Qzss;
                }
                else
                {
                    return GnssConstellation.Unknown;
                }
            }
        }

        /// <summary>
        /// Byte index + 9 sets how many antenna sub-blocks ChannelStateInfo reads, so zero yields
        /// an empty array.
        /// </summary>
        internal byte NumberOfAntennas => data[index + 9];

        public static bool operator ==(ChannelSatInfo left, ChannelSatInfo right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(ChannelSatInfo left, ChannelSatInfo right)
        {
            return !left.Equals(right);
        }

        public override bool Equals(object obj)
        {
            return obj is ChannelSatInfo && Equals((ChannelSatInfo)obj);
        }

        public bool Equals(ChannelSatInfo other)
        {
            // Two views are equal only when they share the same array reference, offset, and both
            // lengths.
            return data.Equals(other.data) && index.Equals(other.index) && subBlockLength1.Equals(other.subBlockLength1) && subBlockLength2.Equals(other.subBlockLength2);
        }

        public override int GetHashCode()
        {
            return data.GetHashCode() ^ index.GetHashCode() ^ subBlockLength1.GetHashCode() ^ subBlockLength2.GetHashCode();
        }
    }
}
