using System;
using ZalriVia.GnssPositioning.Nmea;

namespace ZalriVia.GnssPositioning
{
    /// <summary>
    /// NMEA sentence received event argument.
    /// </summary>
    public sealed class NmeaSentenceReceivedEventArgs : EventArgs
    {
        internal NmeaSentenceReceivedEventArgs(INmeaSentence sentence) => Sentence = sentence;

        /// <summary>
        /// NMEA sentence
        /// </summary>
        public INmeaSentence Sentence { get; }
    }
}
