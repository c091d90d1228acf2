using System;
using System.Collections.Generic;
using System.Globalization;

using ZalriVia.Geodesy;
using ZalriVia.GnssPositioning.GnssReceiver;

namespace ZalriVia.GnssPositioning.Nmea
{
    /// <summary>
    /// Represents the Fugro SeaSTAR/StarFix dynamic positioning quality indicators sentence
    /// </summary>
    public sealed class FugroDynamicPositioning : INmeaSentence
    {
        /// <summary>
        /// Fields are kept as received, and each property parses its own field on every read, so a
        /// bad field affects only that property.
        /// </summary>
        private readonly string[] nmeaFields;

        internal FugroDynamicPositioning(string[] sentence)
        {
            this.nmeaFields = sentence;
            // The properties read indexes up to 13, so requiring exactly 15 fields keeps every
            // index in range. Any other count throws with the rebuilt sentence text.
            if (nmeaFields.Length != 15) throw new NmeaException("NMEA DP format error.", NmeaParser.GetSentence(sentence));
        }

        /// <summary>
        /// Gets sentence code.
        /// </summary>
        public NmeaSentence Id => NmeaSentence.FugroDynamicPositioning;

        /// <summary> 
        /// Gets timestamp (in UTC)
        /// </summary>
        public DateTime Timestamp
        {
            get
            {
                // Only the time of day is sent. NoCurrentDateDefault leaves the date part at
                // DateTime.MinValue's, and the UTC flags mark the result Utc without shifting it.
                // "123456.5" gives 12:34:56.500, and unreadable text gives MinValue.
                if (!DateTime.TryParseExact(nmeaFields[1], "HHmmss.FFF",
                    CultureInfo.InvariantCulture, DateTimeStyles.NoCurrentDateDefault | DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal, out var timestamp))
                    return DateTime.MinValue;

                return timestamp;
            }
        }

        /// <summary> 
        /// Gets geographical position of a device expressed in latitude/longitude pair.
        /// </summary>
        public GeographicPoint Position => NmeaParser.ParseCoordinates(nmeaFields, 3);

        /// <summary>
        /// Gets the number of satellites used in computing of position.
        /// </summary>
        public byte NumberOfSatellitesInUse
        {
            get
            {
                // NumberStyles.None accepts digits only, with no sign, spaces or decimal point.
                // Empty text or a value above 255 gives 0, which cannot be told apart from a
                // reported zero.
                if (!byte.TryParse(nmeaFields[7], NumberStyles.None, CultureInfo.InvariantCulture, out var satellites))
                    return 0;

                return satellites;
            }
        }

        /// <summary>
        /// Gets satellite quality indicator.
        /// </summary>
        public byte QualityIndicator
        {
            get
            {
                if (!byte.TryParse(nmeaFields[8], NumberStyles.None, CultureInfo.InvariantCulture, out byte quality))
                    return 0;

                return quality;
            }
        }

        /// <summary>
        /// Gets the mode for each GNSS constellation.
        /// </summary>
        public IDictionary<GnssConstellation, ModeIndicator> ModeIndicators => NmeaParser.ParseModeIndicators(nmeaFields[9]);

        /// <summary>
        /// Gets error ellipse expressed in a form of the lengths of its semi-major, semi-minor axes and orientation.
        /// </summary>
        public ErrorEllipse ErrorEllipse
        {
            get
            {
                // All three values must parse. If any one fails, the whole ellipse is NaN, never a
                // partial one.
                if (float.TryParse(nmeaFields[10],
                       NumberStyles.Float,
                       CultureInfo.InvariantCulture, out var semiMajor) &&
                    float.TryParse(nmeaFields[11],
                                    NumberStyles.Float,
                                    CultureInfo.InvariantCulture, out var semiMinor) &&
                    float.TryParse(nmeaFields[12],
                                    NumberStyles.Float,
                                    CultureInfo.InvariantCulture, out float orientation))
                    return new ErrorEllipse(semiMajor, semiMinor, orientation);

                // Parsing error -> return NaNs
                return new ErrorEllipse(float.NaN, float.NaN, float.NaN);
            }
        }

        /// <summary>
        /// Gets standard deviation of computed 2D position error.
        /// </summary>
        public float StandardDeviation
        {
            get
            {
                if (!float.TryParse(nmeaFields[13],
                    NumberStyles.Float,
                    CultureInfo.InvariantCulture, out var standardDeviation))
                    return float.NaN;

                return standardDeviation;
            }
        }

        /// <summary>
        /// Gets sentence in NMEA format.
        /// </summary>
        public string Sentence => NmeaParser.GetSentence(nmeaFields);

        /// <summary>
        /// This is an explicit implementation, so the talker is seen only through the interface and
        /// is always Unknown.
        /// </summary>
        TalkerId INmeaSentence.TalkerId => TalkerId.Unknown;

        /// <summary>
        /// Gets the string representation of an instance
        /// </summary>
        /// <returns>A string that represents the current instance.</returns>
        public override string ToString() => "DP";
    }
}
