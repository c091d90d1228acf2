/*
 * Event data naming the differential corrections source that delivered data and a length, both set
 * once by the internal constructor.
 */
using System;

namespace ZalriVia.GnssPositioning
{
    public sealed class DifferentialCorrectionsReceivedEventArgs : EventArgs
    {
        public GnssRoverDifferentialCorrectionsSource Source { get; }

        public int Length { get; } = int.MinValue;

        internal DifferentialCorrectionsReceivedEventArgs(GnssRoverDifferentialCorrectionsSource source, int length)
        {
            Source = source;
            Length = length;
        }
    }
}
