/*
 * Decodes a four-byte automatic gain control record from the array its internal constructor
 * stores, reading each byte only when a property is accessed. Equality compares the array
 * reference, so two views over separate arrays with equal contents are unequal.
 */
using System;

namespace ZalriVia.GnssPositioning.Sbf
{
    public readonly struct AgcData : IEquatable<AgcData>
    {
        private readonly byte[] data;

        internal AgcData(byte[] data)
        {
            this.data = data;
        }

        /// <summary>
        /// Byte 0 holds two fields: bits 5–7 give the antenna and bits 0–4 give the front-end code,
        /// so 0x43 yields antenna 2 and code 3.
        /// </summary>
        public GnssRoverAntenna Antenna => (GnssRoverAntenna)((data[0] >> 5) & 0x07);

        public byte BlankingStatistics => data[3];

        public FrontEndCode FrontEndCode => (FrontEndCode)(data[0] & 0x1f);

        /// <summary>
        /// Byte 1 is read as signed, so 0xFE gives -2 rather than 254.
        /// </summary>
        public short Gain /* dB */ => unchecked((sbyte)data[1]);

        public byte SampleVariance => data[2];

        public static bool operator ==(AgcData left, AgcData right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(AgcData left, AgcData right)
        {
            return !left.Equals(right);
        }

        public override bool Equals(object obj)
        {
            return obj is AgcData && Equals((AgcData)obj);
        }

        public bool Equals(AgcData other)
        {
            return data.Equals(other.data);
        }

        public override int GetHashCode()
        {
            return data.GetHashCode();
        }
    }
}
