/*
 * Decodes one per-antenna channel state sub-block starting at index in a shared buffer. It
 * consists of an antenna byte followed by three 16-bit words at offsets 2, 4 and 6, each holding
 * eight two-bit fields. Each collection property builds a new array per call, and PvtInfo decodes
 * PvtStatus again so it can combine the two words.
 */
using System;
using System.Collections.Generic;

namespace ZalriVia.GnssPositioning.Sbf
{
    public readonly struct ChannelStateInfo : IEquatable<ChannelStateInfo>
    {
        private readonly byte[] data;
        private readonly int index;

        internal ChannelStateInfo(byte[] data, int index)
        {
            this.data = data;
            this.index = index;
        }

        public GnssRoverAntenna Antenna => (GnssRoverAntenna)data[index];

        public ICollection<TrackingStatus> TrackingStatus
        {
            get
            {
                // Fields are taken from the least significant bits upward, so element 0 is bits
                // 0–1 and element 7 is bits 14–15.
                var a = BitConverter.ToUInt16(data, index + 2);
                var trackingStatus = new TrackingStatus[8];

                for (var j = 0; j < 8; j++)
                {
                    trackingStatus[j] = (TrackingStatus)(a & 0x03);
                    a >>= 2;
                }

                return trackingStatus;
            }
        }

        public ICollection<PvtStatus> PvtStatus
        {
            get
            {
                var a = BitConverter.ToUInt16(data, index + 4);
                var pvtStatus = new PvtStatus[8];

                for (var j = 0; j < 8; j++)
                {
                    pvtStatus[j] = (PvtStatus)(a & 0x03);
                    a >>= 2;
                }

                return pvtStatus;
            }
        }

        public ICollection<PvtInfo> PvtInfo
        {
            get
            {
                // PvtStatus is decoded first because each info value depends on the status at the
                // same position.
                var pvtStatuses = new List<PvtStatus>(PvtStatus);
                var a = BitConverter.ToUInt16(data, index + 6);
                var pvtInfo = new PvtInfo[8];

                for (var j = 0; j < 8; j++)
                {
                    // The enum value is the status times ten plus the two info bits, so status 2
                    // with info bits 1 gives 21.
                    pvtInfo[j] = (PvtInfo)((a & 0x03) + (byte)pvtStatuses[j] * 10);
                    a >>= 2;
                }

                return pvtInfo;
            }
        }

        public static bool operator ==(ChannelStateInfo left, ChannelStateInfo right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(ChannelStateInfo left, ChannelStateInfo right)
        {
            return !left.Equals(right);
        }

        public override bool Equals(object obj)
        {
            return obj is ChannelStateInfo && Equals((ChannelStateInfo)obj);
        }

        public bool Equals(ChannelStateInfo other)
        {
            return data.Equals(other.data) && index.Equals(other.index);
        }

        public override int GetHashCode()
        {
            return data.GetHashCode() ^ index.GetHashCode();
        }
    }
}
