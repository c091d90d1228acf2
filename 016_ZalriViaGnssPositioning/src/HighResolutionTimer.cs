using System;
using System.Diagnostics;

namespace ZalriVia.GnssPositioning
{
    /// <summary>
    /// Measures the time since it was created on the high resolution performance counter, and
    /// raises <see cref="Alarm"/> once a timeout has passed.
    /// </summary>
    internal sealed class HighResolutionTimer
    {
        private readonly Stopwatch stopwatch = Stopwatch.StartNew();

        /// <summary>
        /// A timer without timeout, used to measure elapsed time; its alarm is set at once.
        /// </summary>
        internal HighResolutionTimer()
            : this(TimeSpan.Zero)
        {
        }

        internal HighResolutionTimer(TimeSpan timeout)
        {
            Timeout = timeout;
        }

        /// <summary>Gets the timeout the timer was created with.</summary>
        internal TimeSpan Timeout { get; }

        /// <summary>Gets a value indicating whether the timeout has passed.</summary>
        internal bool Alarm => stopwatch.Elapsed >= Timeout;

        /// <summary>Gets the time since the timer was created or reset.</summary>
        internal TimeSpan ToTimeSpan => stopwatch.Elapsed;

        /// <summary>Starts the timeout again.</summary>
        internal void Reset() => stopwatch.Restart();
    }
}
