using System;
using ZalriVia.Geodesy;
using ZalriVia.GnssPositioning.GnssReceiver;

namespace ZalriVia.GnssPositioning.Nmea
{
    /// <summary>
    /// NMEA THS: True Heading and Status.
    /// </summary>
    public sealed class NmeaTrueHeadingAndStatus : INmeaSentence
    {
        private readonly string[] nmeaFields;

        internal NmeaTrueHeadingAndStatus(string[] sentence)
        {
            nmeaFields = sentence;

            // Indexes 0 to 2 are read later, so at least four fields guard those reads.
            if (nmeaFields.Length < 4)
            {
                throw new NmeaException("NMEA THS format error.", NmeaParser.GetSentence(sentence));
            }
        }

        /// <summary>
        /// Gets the NMEA sentence identifier.
        /// </summary>
        public NmeaSentence Id
        {
            get
            {
                return NmeaSentence.TrueHeadingAndStatus;
            }
        }

        /// <summary>
        /// Gets the true heading in degrees.
        /// </summary>
        public float TrueHeading
        {
            get
            {
                if (Valid)
                {
                    // AllowDecimalPoint alone rejects a sign or an exponent, so a negative heading
                    // comes back as NaN.
                    if (float.TryParse(nmeaFields[1], System.Globalization.NumberStyles.AllowDecimalPoint, System.Globalization.CultureInfo.InvariantCulture, out float heading))
                    {
                        return heading;
                    }
                    else
                    {
                        return float.NaN;
                    }
                }
                else
                {
                    return float.NaN;
                }
            }
        }

        /// <summary>
        /// Gets whether the data is valid.
        /// </summary>
        public bool Valid
        {
            get
            {
                // Only "V" counts as invalid; an empty or any other status is treated as valid.
                return nmeaFields[2] != "V";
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
        /// The timestamp of the NMEA sentence.
        /// </summary>
        DateTime INmeaSentence.Timestamp
        {
            get
            {
                // Carries no time field, so MinValue stands for no timestamp.
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Returns the NMEA sentence information.
        /// </summary>
        public override string ToString()
        {
            // Fixed text, unlike Ashtech ATT which returns its first field.
            return "THS";
        }
    }
}
