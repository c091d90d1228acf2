using System;

namespace ZalriVia.GnssPositioning.Nmea
{
    /// <summary>
    /// An NMEA-0183 sentence received from a GNSS receiver. Each sentence class implements it;
    /// sentences without a time field give <see cref="DateTime.MinValue"/> as timestamp.
    /// </summary>
    public interface INmeaSentence
    {
        /// <summary>Gets the <see cref="NmeaSentence"/> id.</summary>
        NmeaSentence Id { get; }

        /// <summary>Gets the NMEA-0183 sentence without receiver specific header and balance.</summary>
        string Sentence { get; }

        /// <summary>Gets the NMEA-0183 talker id.</summary>
        TalkerId TalkerId { get; }

        /// <summary>Gets the UTC time of the sentence, or <see cref="DateTime.MinValue"/>.</summary>
        DateTime Timestamp { get; }
    }
}
