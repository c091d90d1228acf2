/*
 * Holds the split fields of an Ashtech position-and-attitude sentence and parses each value only
 * when its property is read. The constructor checks only for exactly 14 fields, which covers every
 * index up to 12 used below. Time, position, attitude, residuals and solution type come from fixed
 * positions, with NaN or DateTime.MinValue standing in for fields that fail to parse.
 */
using System;
using ZalriVia.Geodesy;
using ZalriVia.GnssPositioning.GnssReceiver;

namespace ZalriVia.GnssPositioning.Nmea
{
    /// <summary>
    /// Ashtech PAT: Position Attitude
    /// </summary>
    public sealed class AshtechPositionAttitude : INmeaSentence
    {
        private readonly string[] nmeaFields;

        internal AshtechPositionAttitude(string[] sentence)
        {
            nmeaFields = sentence;

            // Any other count throws, and the exception carries the sentence text rebuilt from the
            // fields.
            if (nmeaFields.Length != 14)
            {
                throw new NmeaException("NMEA PAT format error.", NmeaParser.GetSentence(sentence));
            }
        }

        /// <summary>
        /// Gets the NMEA sentence identifier.
        /// </summary>
        public NmeaSentence Id
        {
            get
            {
                return NmeaSentence.AshtechPositionAttitude;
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
                // The talker is decoded from the first field by the shared parser.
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
                // HHmmss.FFF allows zero to three fraction digits, so "123519.50" becomes
                // 12:35:19.5 UTC. NoCurrentDateDefault leaves the date at DateTime's minimum
                // instead of today, so only the time of day carries meaning.
                if (DateTime.TryParseExact(nmeaFields[1], "HHmmss.FFF", System.Globalization.CultureInfo.InvariantCulture,
                    System.Globalization.DateTimeStyles.AssumeUniversal | System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.NoCurrentDateDefault,
                    out DateTime timestamp))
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
        /// Gets the position coordinates.
        /// </summary>
        public GeographicPoint Position
        {
            get
            {
                // Latitude and longitude come from the fields starting at index 2. Field 6
                // supplies the ellipsoidal height, which is NaN when missing and replaces any
                // height in the parsed point.
                GeographicPoint position = NmeaParser.ParseCoordinates(nmeaFields, 2);

                double ellipsoidalAltitude = float.TryParse(nmeaFields[6], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float altitude) ? altitude : float.NaN;

                return new GeographicPoint((Angle)position.Latitude, (Angle)position.Longitude, (Length)ellipsoidalAltitude);
            }
        }

        /// <summary>
        /// Gets the attitude.
        /// </summary>
        public Attitude Attitude
        {
            get
            {
                if (!float.TryParse(nmeaFields[7], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float heading))
                {
                    heading = float.NaN;
                }

                if (!float.TryParse(nmeaFields[8], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float pitch))
                {
                    pitch = float.NaN;
                }

                if (!float.TryParse(nmeaFields[9], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float roll))
                {
                    roll = float.NaN;
                }

                // Fields 7 to 9 arrive as heading, pitch, roll, but the constructor takes heading,
                // roll, pitch.
                return new Attitude(heading, roll, pitch, AngleUnit.Degree);
            }
        }

        /// <summary>
        /// Gets the RMS value of the carrier phase measurements residuals.
        /// </summary>
        public float CarrierMeasurementsRmsError
        {
            get
            {
                // Fields 10 and 11 hold the carrier and baseline residuals, and NaN marks an empty
                // or malformed value.
                if (!float.TryParse(nmeaFields[10], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float error))
                {
                    return float.NaN;
                }

                return error;
            }
        }

        /// <summary>
        /// Gets the RMS value of the baseline measurements residuals.
        /// </summary>
        public float BaselineMeasurementsRmsError
        {
            get
            {
                if (!float.TryParse(nmeaFields[11], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float error))
                {
                    return float.NaN;
                }

                return error;
            }
        }

        /// <summary>
        /// Gets if a RTK fix solution.
        /// </summary>
        public bool Fixed
        {
            get
            {
                // Only the exact text "0" means a fixed solution; anything else, including an
                // empty field, reads as not fixed.
                return nmeaFields[12] == "0";
            }
        }

        /// <summary>
        /// Returns the NMEA sentence identifier.
        /// </summary>
        public override string ToString()
        {
            // Returns a constant rather than a field, unlike the ATT class, which returns its
            // message-type field.
            return "PAT";
        }
    }
}
