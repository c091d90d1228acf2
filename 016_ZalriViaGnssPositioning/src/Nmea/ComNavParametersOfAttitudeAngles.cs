/*
 * Holds the split fields of a ComNav attitude sentence and parses each value only when its
 * property is read. The constructor requires exactly 10 fields, so indexes 0 to 8 read below
 * always exist. Each getter falls back to a sentinel when its field is bad: NaN for angles,
 * DateTime.MinValue for time, ModeIndicator.Unknown, 0 satellites, TimeSpan.Zero for the age, and
 * -1 for the station.
 */
using System;
using ZalriVia.Geodesy;
using ZalriVia.GnssPositioning.GnssReceiver;

namespace ZalriVia.GnssPositioning.Nmea
{
    /// <summary>
    /// ComNav HPR: Parameters of attitude angles.
    /// </summary>
    public sealed class ComNavParametersOfAttitudeAngles : INmeaSentence
    {
        private readonly string[] nmeaFields;

        internal ComNavParametersOfAttitudeAngles(string[] sentence)
        {
            nmeaFields = sentence;

            // A wrong count throws NmeaException with the sentence text rebuilt from the fields.
            if (nmeaFields.Length != 10)
            {
                throw new NmeaException("NMEA HPR format error.", NmeaParser.GetSentence(sentence));
            }
        }

        /// <summary>
        /// Gets the NMEA sentence identifier.
        /// </summary>
        public NmeaSentence Id
        {
            get
            {
                return NmeaSentence.ComNavParametersOfAttitudeAngles;
            }
        }

        /// <summary>
        /// Gets the complete NMEA sentence including checksum.
        /// </summary>
        public string Sentence
        {
            get
            {
                return NmeaParser.GetSentence(nmeaFields);
            }
        }

        /// <summary>
        /// Gets the GNSS receiver identifier.
        /// </summary>
        public TalkerId TalkerId
        {
            get
            {
                return NmeaParser.ParseTalkerId(nmeaFields[0]);
            }
        }

        /// <summary>
        /// Gets the UTC time.
        /// </summary>
        public DateTime Timestamp
        {
            get
            {
                // Time is parsed the same way as in the other sentences, so "083015.2" gives
                // 08:30:15.2 UTC on DateTime's minimum date.
                if (DateTime.TryParseExact(nmeaFields[1], "HHmmss.FFF", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.NoCurrentDateDefault | System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal, out DateTime timestamp))
                {
                    return timestamp;
                }
                else
                {
                    return DateTime.MinValue;
                }
            }
        }

        /// <summary>
        /// Gets the attitude.
        /// </summary>
        public Attitude Attitude
        {
            get
            {
                if (!float.TryParse(nmeaFields[2], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float heading))
                {
                    heading = float.NaN;
                }

                if (!float.TryParse(nmeaFields[3], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float pitch))
                {
                    pitch = float.NaN;
                }

                if (!float.TryParse(nmeaFields[4], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float roll))
                {
                    roll = float.NaN;
                }

                // Fields 2 to 4 arrive as heading, pitch, roll, but the constructor takes heading,
                // roll, pitch; a bad field becomes NaN.
                return new Attitude(heading, roll, pitch, AngleUnit.Degree);
            }
        }

        /// <summary>
        /// Gets the mode indicator.
        /// </summary>
        public ModeIndicator FixQuality
        {
            get
            {
                // NumberStyles.None allows digits only. The number is cast straight to
                // ModeIndicator, so a value with no named member passes through unchanged, while
                // empty text or a value over 255 gives Unknown.
                if (!byte.TryParse(nmeaFields[5], System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out byte fixQuality))
                {
                    return ModeIndicator.Unknown;
                }

                return (ModeIndicator)fixQuality;
            }
        }

        /// <summary>
        /// Gets the number of satellites used in solution.
        /// </summary>
        public byte NumberOfSatellitesInUse
        {
            get
            {
                // Empty text or a count over 255 reads as 0 satellites, the same as a true zero.
                if (!byte.TryParse(nmeaFields[6], System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out byte numberOfSatellitesInUse))
                {
                    return 0;
                }

                return numberOfSatellitesInUse;
            }
        }

        /// <summary>
        /// Gets the age of differential GPS data.
        /// </summary>
        public TimeSpan AgeOfDifferentialGpsData
        {
            get
            {
                // AllowDecimalPoint rejects signs, exponents and spaces, so "2.5" gives 2.5 s. An
                // empty field gives TimeSpan.Zero, which cannot be told apart from an age of zero.
                if (!float.TryParse(nmeaFields[7], System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out float ageOfDifferentialGpsData))
                {
                    return TimeSpan.Zero;
                }

                return TimeSpan.FromSeconds(ageOfDifferentialGpsData);
            }
        }

        /// <summary>
        /// Gets the differential reference station identifier.
        /// </summary>
        public short DifferentialReferenczenlaLorId
        {
            get
            {
                // -1 marks an empty or malformed field. NumberStyles.None rejects signs, so a
                // negative input also fails the parse, and so do values over 32767.
                if (!short.TryParse(nmeaFields[8], System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out short differentialReferenczenlaLorId))
                {
                    return -1;
                }

                return differentialReferenczenlaLorId;
            }
        }

        /// <summary>
        /// Returns the NMEA sentence identifier.
        /// </summary>
        public override string ToString()
        {
            // Returns a constant identifier rather than a field value.
            return "HPR";
        }
    }
}
