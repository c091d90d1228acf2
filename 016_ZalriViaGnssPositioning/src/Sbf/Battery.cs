/*
 * Decodes a four-byte battery record made up of a charge byte, a flag byte, and a 16-bit remaining
 * runtime in minutes.
 */
using System;

namespace ZalriVia.GnssPositioning.Sbf
{
    public readonly struct Battery : IEquatable<Battery>
    {
        private readonly byte[] data;

        internal Battery(byte[] data)
        {
            this.data = data;
        }

        /// <summary>
        /// Scales the percentage to a 0–1 fraction, so 85 becomes 0.85; 255 marks an unknown level
        /// and yields NaN.
        /// </summary>
        public float ChargeLevel => data[0] != 255 ? data[0] / 100.0f : Single.NaN;

        public bool Present => (data[1] & 0x01) == 0x01;

        public bool Charging => (data[1] & 0x02) == 0x02;

        public bool InUse => (data[1] & 0x04) == 0x04;

        /// <summary>
        /// The 16-bit value at offset 2 counts minutes, so 90 becomes one hour thirty minutes.
        /// </summary>
        public TimeSpan RemainingOperation => TimeSpan.FromMinutes(BitConverter.ToUInt16(data, 2));

        public static bool operator ==(Battery left, Battery right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(Battery left, Battery right)
        {
            return !left.Equals(right);
        }

        public override bool Equals(object obj)
        {
            return obj is Battery && Equals((Battery)obj);
        }

        public bool Equals(Battery other)
        {
            return data.Equals(other.data);
        }

        public override int GetHashCode()
        {
            return data.GetHashCode();
        }
    }
}
