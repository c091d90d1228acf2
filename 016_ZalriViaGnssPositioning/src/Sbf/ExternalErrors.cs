/*
 * Decodes a single error byte whose four lowest bits are independent flags, so 0x05 reports both
 * SignalInSpaceError and ExternalSensorsError. Unlike the array-backed records, it holds the byte
 * itself, so equality compares values and two instances built from the same byte are equal.
 */
using System;

namespace ZalriVia.GnssPositioning.Sbf
{
    public readonly struct ExternalErrors : IEquatable<ExternalErrors>
    {
        private readonly byte data;

        internal ExternalErrors(byte data)
        {
            this.data = data;
        }

        public bool SignalInSpaceError => (data & 0x01) == 0x01;

        public bool DifferentialCorrectionsError => (data & 0x02) == 0x02;

        public bool ExternalSensorsError => (data & 0x04) == 0x04;

        /// <summary>
        /// No property reads the bits above 0x08.
        /// </summary>
        public bool SetupError => (data & 0x08) == 0x08;

        public static bool operator ==(ExternalErrors left, ExternalErrors right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(ExternalErrors left, ExternalErrors right)
        {
            return !left.Equals(right);
        }

        public override bool Equals(object obj)
        {
            return obj is ExternalErrors && Equals((ExternalErrors)obj);
        }

        public bool Equals(ExternalErrors other)
        {
            return data.Equals(other.data);
        }

        public override int GetHashCode()
        {
            return data.GetHashCode();
        }
    }
}
