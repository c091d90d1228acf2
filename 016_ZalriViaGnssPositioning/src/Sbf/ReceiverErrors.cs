/*
 * Decodes the receiver error bit field, where the revision decides which flags can be read. Bits
 * 3–6 are reported for every revision, while bits 8–11 are read only when the revision is nonzero
 * and report false otherwise.
 */
using System;

namespace ZalriVia.GnssPositioning.Sbf
{
    public readonly struct ReceiverErrors : IEquatable<ReceiverErrors>
    {
        private readonly uint data;
        private readonly byte revision;

        internal ReceiverErrors(uint data, byte revision)
        {
            this.data = data;
            this.revision = revision;
        }

        public bool Software => (data & 0x0008) == 0x0008;

        public bool WatchdogExpired => (data & 0x0010) == 0x0010;

        public bool AntennaOvercurrent => (data & 0x0020) == 0x0020;

        public bool DataCongestion => (data & 0x0040) == 0x0040;

        /// <summary>
        /// With data 0x0108, Software is true for every revision, but MissedEvent is true only when
        /// the revision is not 0.
        /// </summary>
        public bool MissedEvent => revision != 0 && (data & 0x0100) == 0x0100;

        public bool CpuOverload => revision != 0 && (data & 0x0200) == 0x0200;

        public bool InvalidConfiguration => revision != 0 && (data & 0x0400) == 0x0400;

        public bool OutOfGeofence => revision != 0 && (data & 0x0800) == 0x0800;

        public static bool operator ==(ReceiverErrors left, ReceiverErrors right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(ReceiverErrors left, ReceiverErrors right)
        {
            return !left.Equals(right);
        }

        public override bool Equals(object obj)
        {
            return obj is ReceiverErrors && Equals((ReceiverErrors)obj);
        }

        public bool Equals(ReceiverErrors other)
        {
            return data.Equals(other.data);
        }

        public override int GetHashCode()
        {
            return data.GetHashCode();
        }
    }
}
