/*
 * Holds two byte counters, Pin and Puk, plus a Valid flag. The bool constructor gives zero
 * counters with the chosen flag, while the byte constructor always marks the counters valid.
 */
using System;

namespace ZalriVia.GnssPositioning
{
    public readonly struct SimPinAuthenticationCounters : IEquatable<SimPinAuthenticationCounters>
    {
        internal SimPinAuthenticationCounters(bool valid)
        {
            Pin = 0;
            Puk = 0;
            Valid = valid;
        }

        internal SimPinAuthenticationCounters(byte pin, byte puk)
        {
            Pin = pin;
            Puk = puk;
            Valid = true;
        }

        public byte Pin { get; }

        public byte Puk { get; }

        public bool Valid { get; }

        public static bool operator ==(SimPinAuthenticationCounters left, SimPinAuthenticationCounters right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(SimPinAuthenticationCounters left, SimPinAuthenticationCounters right)
        {
            return !left.Equals(right);
        }

        public override bool Equals(object obj)
        {
            return obj is SimPinAuthenticationCounters && Equals((SimPinAuthenticationCounters)obj);
        }

        public bool Equals(SimPinAuthenticationCounters other)
        {
            // Valid takes part in equality, so zero counters marked valid differ from zero
            // counters marked invalid. default(SimPinAuthenticationCounters) equals new
            // SimPinAuthenticationCounters(false).
            return Pin.Equals(other.Pin) && Puk.Equals(other.Puk) && Valid.Equals(other.Valid);
        }

        public override int GetHashCode()
        {
            // A byte hashes to its own value and a bool to 1 or 0. So Pin 3, Puk 10, valid gives 3
            // ^ 10 ^ 1 = 8.
            return Pin.GetHashCode() ^ Puk.GetHashCode() ^ Valid.GetHashCode();
        }
    }
}
