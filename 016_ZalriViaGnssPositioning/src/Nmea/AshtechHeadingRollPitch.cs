/*
 * Holds the split fields of an Ashtech attitude sentence and parses each value only when its
 * property is read. The constructor checks only the field count. Numeric getters parse with the
 * invariant culture and fall back to NaN, MinValue, Unknown or an empty collection when a field is
 * empty or malformed. Fields 9 to 11 are read only when field 1 is "AT2", which marks the extended
 * form.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using ZalriVia.Geodesy;
using ZalriVia.GnssPositioning.GnssReceiver;

namespace ZalriVia.GnssPositioning.Nmea
{
    /// <summary>
    /// Ashtech ATT: Heading, Roll, and Pitch.
    /// </summary>
    public sealed class AshtechHeadingRollPitch : INmeaSentence
    {
        /// <summary>
        /// Index 1 holds the message type and indexes 2 to 11 hold the values read by the
        /// properties below.
        /// </summary>
        private readonly string[] nmeaFields;

        internal AshtechHeadingRollPitch(string[] sentence)
        {
            nmeaFields = sentence;

            // The basic getters reach index 8 and the extended ones reach index 11, so 10 and 13
            // are the only accepted counts.
            if (nmeaFields.Length != 10 && nmeaFields.Length != 13)
            {
                throw new NmeaException("NMEA ATT format error.", NmeaParser.GetSentence(sentence));
            }
        }

        /// <summary>
        /// Gets the NMEA sentence identifier.
        /// </summary>
        public NmeaSentence Id
        {
            get
            {
                return NmeaSentence.AshtechHeadingRollPitch;
            }
        }

        /// <summary>
        /// Gets the message type.
        /// </summary>
        public bool Extended
        {
            get
            {
                // This is an exact, case-sensitive match, and any other value selects the basic
                // form.
                return nmeaFields[1] == "AT2";
            }
        }

        /// <summary>
        /// Gets the time of week.
        /// </summary>
        public TimeSpan TimeOfWeek
        {
            get
            {
                // The field is in seconds and may be fractional, so "3600.5" gives 1 h 0.5 s;
                // TimeSpan.MinValue marks an unparsable field.
                if (float.TryParse(nmeaFields[2], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float time))
                {
                    return TimeSpan.FromSeconds(time);
                }
                else
                {
                    return TimeSpan.MinValue;
                }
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
        /// Gets the attitude.
        /// </summary>
        public Attitude Attitude
        {
            get
            {
                if (!float.TryParse(nmeaFields[3], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float heading))
                {
                    heading = float.NaN;
                }

                if (!float.TryParse(nmeaFields[4], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float pitch))
                {
                    pitch = float.NaN;
                }

                if (!float.TryParse(nmeaFields[5], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float roll))
                {
                    roll = float.NaN;
                }

                // The fields arrive as heading, pitch, roll, but the constructor takes heading,
                // roll, pitch; a missing value stays NaN.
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
                if (!float.TryParse(nmeaFields[6], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float error))
                {
                    // NaN marks an empty or malformed field.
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
                if (!float.TryParse(nmeaFields[7], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float error))
                {
                    return float.NaN;
                }

                return error;
            }
        }

        /// <summary>
        /// Gets the solution type. Fixed (true), float (false).
        /// </summary>
        public bool Fixed
        {
            get
            {
                // Only the exact text "0" counts as fixed; an empty or any other value reads as
                // float.
                return nmeaFields[8] == "0";
            }
        }

        /// <summary>
        /// Gets the calibration state.
        /// </summary>
        public bool Calibrated
        {
            get
            {
                // NumberStyles.None accepts plain digits only, so "0" is calibrated while " 0",
                // "-0" or empty text are not.
                return Extended && byte.TryParse(nmeaFields[9], System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out byte result) && result == 0;
            }
        }

        /// <summary>
        /// Gets the antenna setup status.
        /// </summary>
        public AshtechAntennaSetup AntennaSetup
        {
            get
            {
                // Only the first character of field 10 is taken as the setup code, so "1.0123"
                // gives 1; the enum cast keeps values that have no named member.
                if (Extended && nmeaFields[10].Length > 0 && byte.TryParse(nmeaFields[10][0].ToString(), System.Globalization.NumberStyles.None, System.Globalization.CultureInfo.InvariantCulture, out byte setup))
                {
                    return (AshtechAntennaSetup)setup;
                }
                else
                {
                    return AshtechAntennaSetup.Unknown;
                }
            }
        }

        /// <summary>
        /// Gets the collection of double difference indicators.
        /// </summary>
        public ICollection<byte> DoubleDifferences
        {
            get
            {
                if (Extended && nmeaFields[10].Length > 0)
                {
                    // The part after the first dot is read digit by digit, so "1.0123" yields 0,
                    // 1, 2, 3. Non-digit characters are skipped, text after a second dot is
                    // ignored, and a field without a dot gives an empty array.
                    string[] doubleDifferenceIndicators = nmeaFields[10].Split('.');

                    if (doubleDifferenceIndicators.Length == 1)
                    {
                        return new byte[0];
                    }
                    else
                    {
                        Collection<byte> doubleDifferenceIndicatorsList = new Collection<byte>();
                        string doubleDifferences = doubleDifferenceIndicators[1];

                        for (int i = 0; i < doubleDifferences.Length; i++)
                        {
                            if (byte.TryParse(doubleDifferences[i].ToString(), System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out byte result))
                            {
                                doubleDifferenceIndicatorsList.Add(result);
                            }
                        }

                        return doubleDifferenceIndicatorsList;
                    }
                }
                else
                {
                    return new byte[0];
                }
            }
        }

        /// <summary>
        /// Gets the position dilution of precision.
        /// </summary>
        public float Pdop
        {
            get
            {
                // The length check sends an empty field straight to NaN without parsing.
                if (Extended && nmeaFields[11].Length > 0 && float.TryParse(nmeaFields[11], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float pdop))
                {
                    return pdop;
                }
                else
                {
                    return float.NaN;
                }
            }
        }

        /// <summary>
        /// Gets the GNSS receiver identifier.
        /// </summary>
        TalkerId INmeaSentence.TalkerId
        {
            get
            {
                // Always Unknown, because no field is parsed for the talker.
                return TalkerId.Unknown;
            }
        }

        /// <summary>
        /// The timestamp of the NMEA sentence.
        /// </summary>
        DateTime INmeaSentence.Timestamp
        {
            get
            {
                // This class exposes its time as TimeOfWeek, so the interface gets
                // DateTime.MinValue.
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Returns the NMEA sentence identifier.
        /// </summary>
        public override string ToString()
        {
            // Returns the message type field, such as "AT2" for the extended form, not a fixed
            // identifier.
            return nmeaFields[1];
        }
    }
}
