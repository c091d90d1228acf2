/*
 * Immutable value type holding five pulse-per-second output settings. They are set only in the
 * constructor and compared by value across all five.
 */
using System;

namespace ZalriVia.GnssPositioning
{
    public readonly struct PpsParameters : IEquatable<PpsParameters>
    {
        public PpsParameters(OutputInterval interval, PpsPolarity polarity, float delay, PpsTimescale timescale, TimeSpan maxSyncAge)
        {
            Interval = interval;
            Polarity = polarity;
            Delay = delay;
            Timescale = timescale;
            MaxSyncAge = maxSyncAge;
        }

        public OutputInterval Interval { get; }

        public PpsPolarity Polarity { get; }

        public float Delay { get; }

        public PpsTimescale Timescale { get; }

        public TimeSpan MaxSyncAge { get; }

        public static bool operator ==(PpsParameters left, PpsParameters right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(PpsParameters left, PpsParameters right)
        {
            return !left.Equals(right);
        }

        public override bool Equals(object obj)
        {
            // A null or a boxed value of any other type gives false. A boxed PpsParameters is
            // unboxed and then compared field by field.
            return obj is PpsParameters && Equals((PpsParameters)obj);
        }

        public bool Equals(PpsParameters other)
        {
            // Delay is compared with float.Equals, so two NaN delays count as equal, which the ==
            // operator on floats would not do.
            return Interval.Equals(other.Interval) && Polarity.Equals(other.Polarity) && Delay.Equals(other.Delay) && Timescale.Equals(other.Timescale) && MaxSyncAge.Equals(other.MaxSyncAge);
        }

        public override int GetHashCode()
        {
            // XOR keeps equal values on equal hashes, but two fields whose hashes match cancel
            // each other out.
            return Interval.GetHashCode() ^ Polarity.GetHashCode() ^ Delay.GetHashCode() ^ Timescale.GetHashCode() ^ MaxSyncAge.GetHashCode();
        }
    }
}
