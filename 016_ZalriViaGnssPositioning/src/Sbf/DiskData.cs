/*
 * Decodes a disk status record from a stored byte array. It holds an ID byte, a flag byte, a
 * 48-bit usage value split across offsets 2 and 4, a 32-bit size at offset 8, and a counter at
 * offset 12. DiskUsage and Valid test the same 48 bits, so whenever Valid is false, DiskUsage
 * reports zero.
 */
using System;

namespace ZalriVia.GnssPositioning.Sbf
{
    public readonly struct DiskData : IEquatable<DiskData>
    {
        private readonly byte[] data;

        internal DiskData(byte[] data)
        {
            this.data = data;
        }

        public DiskDataId DiskId => (DiskDataId)data[0];

        public bool DiskMounted => (data[1] & 0x01) == 0x01; // On mount, this bit shows that the disk is ready to store data.

        public bool DiskFull => (data[1] & 0x02) == 0x02;

        public bool DiskActivity => (data[1] & 0x04) == 0x04;

        public bool LoggingEnabled => (data[1] & 0x08) == 0x08;

        /// <summary>
        /// The 16-bit word at offset 2 supplies the high bits and the 32-bit word at offset 4
        /// supplies the low ones, so 0x0001 and 0x00000002 give 4294967298; all 48 bits set returns
        /// 0.
        /// </summary>
        public long DiskUsage => BitConverter.ToUInt16(data, 2) is ushort h && BitConverter.ToUInt32(data, 4) is uint l && ((long)h << 32 | l) is long diskUsage && !(diskUsage == 0xffffffffffff) ? diskUsage : 0L;

        /// <summary>
        /// Read as an unsigned 32-bit value, so it is never negative.
        /// </summary>
        public long DiskSize => BitConverter.ToUInt32(data, 8);

        public byte CreateDeleteCount => data[12];

        public bool Valid => !((((long)BitConverter.ToUInt16(data, 2) << 32 | BitConverter.ToUInt32(data, 4)) & 0xffffffffffff) == 0xffffffffffff); // This is a check to know if DiskData() reports a valid information (invalid when Valid is 0).

        public static bool operator ==(DiskData left, DiskData right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(DiskData left, DiskData right)
        {
            return !left.Equals(right);
        }

        public override bool Equals(object obj)
        {
            return obj is DiskData && Equals((DiskData)obj);
        }

        public bool Equals(DiskData other)
        {
            return data.Equals(other.data);
        }

        public override int GetHashCode()
        {
            return data.GetHashCode();
        }
    }
}
