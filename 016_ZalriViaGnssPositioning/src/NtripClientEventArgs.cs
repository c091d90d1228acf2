using System;
using ZalriVia.GnssPositioning.Nmea;

namespace ZalriVia.GnssPositioning
{
    /// <summary>
    /// Provides data for the event raised when the NTRIP client has sent its position to the caster.
    /// </summary>
    public sealed class NtripClientNmeaSentenceSentEventArgs : EventArgs
    {
        internal NtripClientNmeaSentenceSentEventArgs(INmeaSentence sentence) => Sentence = sentence;

        /// <summary>
        /// The NMEA sentence sent to the caster.
        /// </summary>
        public INmeaSentence Sentence { get; }
    }

    /// <summary>
    /// Provides data for the event raised when the status of the NTRIP client changes.
    /// </summary>
    public sealed class NtripClientStatusChangedEventArgs : EventArgs
    {
        internal NtripClientStatusChangedEventArgs(NtripClientStatus status, int countdown)
        {
            Status = status;
            Countdown = countdown;
        }

        /// <summary>
        /// The new status.
        /// </summary>
        public NtripClientStatus Status { get; }

        /// <summary>
        /// Seconds left before the next connection attempt while the status is
        /// <see cref="NtripClientStatus.DelayedReconnect"/>.
        /// </summary>
        public int Countdown { get; }
    }
}
