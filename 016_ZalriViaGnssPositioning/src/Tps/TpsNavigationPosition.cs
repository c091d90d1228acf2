/*
 * Splits an NP record's ASCII text into fields on ',' and '@' once, at construction, then decodes
 * each field lazily in its own getter. Every data getter except Timestamp first reads
 * PositionComputationIndicator and returns a sentinel unless that indicator is zero. The sentinels
 * are Unknown, NotSet, an empty dictionary, a zero point in radians, NaN or TimeSpan.MaxValue.
 * Format errors in a field are caught inside the getter that reads it and mapped to the same
 * sentinel. The field array never changes after construction, so getters may be read in any order
 * and any number of times.
 */
using ZalriVia.Geodesy;
using ZalriVia.GnssPositioning.GnssReceiver;
using ZalriVia.GnssPositioning.Gril;
using ReferenceEllipsoid = ZalriVia.GnssPositioning.Geodesy.ReferenceEllipsoid;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace ZalriVia.GnssPositioning.Tps
{
    public sealed class TpsNavigationPosition : ITpsMessage
    {
        /// <summary>
        /// Split fields of the record, indexed directly by every getter; index 2 and the fields
        /// from 12 on are read as flag/value pairs or single values as each getter describes.
        /// </summary>
        private readonly string[] message;

        internal TpsNavigationPosition(Byte[] message)
        {
            // Both ',' and '@' act as separators, so a record with 29 fields gives the indices
            // 0..28 used below. A 7-field record gets past the check; its indicator never reads as
            // valid, so no property reads index 7 or higher of it.
            this.message = Encoding.ASCII.GetString(message, 0, message.Length).Split(new Char[] { ',', '@' });
            // Any other field count throws TpsException carrying the record text, so every
            // constructed instance has at least indices 0 to 6, which Timestamp and
            // PositionComputationIndicator read without further checks.
            if (this.message.Length != 29 && this.message.Length != 7)
                throw new TpsException("TPS NP message format error.", TpsParser.GetMessage(this.message));
        }

        public TpsMessage Id
        {
            get
            {
                return TpsMessage.NavigationPosition;
            }
        }

        /// <summary>
        /// Timestamp does not consult the indicator, so it also works on 7-field records; it needs
        /// a 'V' as the first character of field 2 and a parsable time in field 3, and returns
        /// DateTime.MinValue otherwise.
        /// </summary>
        public DateTime Timestamp
        {
            get
            {
                if (message[2].Length == 0 || message[2][0] != 'V')
                    return DateTime.MinValue;
                DateTime result;
                // NoCurrentDateDefault leaves the date part at 1 January of year 1 instead of
                // today, and AssumeUniversal with AdjustToUniversal yields a UTC kind without
                // shifting the clock time; "123456.5" gives 12:34:56.500.
                if (!DateTime.TryParseExact(message[3], "HHmmss.FFF",
                        CultureInfo.InvariantCulture,
                        DateTimeStyles.NoCurrentDateDefault | DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal,
                        out result))
                    return DateTime.MinValue;
                return result;
            }
        }

        /// <summary>
        /// Any byte value from field 4 is cast to the enum, even one that is not a named member; an
        /// empty field, non-numeric text or a value above 255 gives Unknown.
        /// </summary>
        public PositionComputationIndicator PositionComputationIndicator
        {
            get
            {
                if (message[4].Length == 0)
                    return PositionComputationIndicator.Unknown;
                try
                {
                    var indicator = (PositionComputationIndicator)Byte.Parse(message[4], NumberStyles.Number, CultureInfo.InvariantCulture);
                    // A Valid code in a record without 29 fields is reported as Unknown, which
                    // keeps the other getters from reading fields a 7-field record lacks.
                    return (indicator == PositionComputationIndicator.Valid && message.Length != 29) ? PositionComputationIndicator.Unknown : indicator;
                }
                catch (FormatException)
                {
                    return PositionComputationIndicator.Unknown;
                }
                catch (OverflowException)
                {
                    return PositionComputationIndicator.Unknown;
                }
            }
        }

        /// <summary>
        /// Field 5 carries both modes: its first character is mapped to the position mode here, and
        /// its second character to the velocity mode below, each through TpsParser.Computation.
        /// </summary>
        public ComputationMode PositionComputationMode
        {
            get
            {
                if (PositionComputationIndicator != 0 || message[5].Length < 1)
                    return ComputationMode.Unknown;
                return TpsParser.Computation(message[5][0]);
            }
        }

        public ComputationMode VelocityComputationMode
        {
            get
            {
                if (PositionComputationIndicator != 0 || message[5].Length < 2)
                    return ComputationMode.Unknown;
                return TpsParser.Computation(message[5][1]);
            }
        }

        /// <summary>
        /// Returns a new dictionary on each call, holding zero, one or two entries; a count that
        /// fails to parse leaves its key out instead of failing the whole property.
        /// </summary>
        public IDictionary<GnssConstellation, Byte> NumberOfSatellites
        {
            get
            {
                if (PositionComputationIndicator != 0)
                    return new Dictionary<GnssConstellation, Byte>();
                IDictionary<GnssConstellation, Byte> result = new Dictionary<GnssConstellation, Byte>();
                // The GPS count is characters 1 and 2 of field 6, skipping its first character, so
                // the field needs at least three characters.
                if (message[6].Length > 2)
                {
                    try
                    {
                        result.Add(GnssConstellation.Gps, Byte.Parse(message[6].Substring(1, 2), NumberStyles.Number, CultureInfo.InvariantCulture));
                    }
                    catch (OverflowException)
                    {
                    }
                    catch (FormatException)
                    {
                    }
                }

                // The GLONASS count uses characters 0 and 1 of field 7, yet the length test still
                // requires more than two characters.
                if (message[7].Length > 2)
                {
                    try
                    {
                        result.Add(GnssConstellation.Glonass, Byte.Parse(message[7].Substring(0, 2), NumberStyles.Number, CultureInfo.InvariantCulture));
                    }
                    catch (OverflowException)
                    {
                    }
                    catch (FormatException)
                    {
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Unrecognized datum codes map to NotSet, the same value as an empty field or a non-zero
        /// indicator.
        /// </summary>
        public ReferenceEllipsoid GeodeticDatum
        {
            get
            {
                if (PositionComputationIndicator != 0 || message[8].Length == 0)
                    return ReferenceEllipsoid.NotSet;
                switch (message[8])
                {
                    case "W84":
                        return ReferenceEllipsoid.WGS84;
                    case "P90":
                        return ReferenceEllipsoid.PZ90;
                    case "W72":
                        return ReferenceEllipsoid.WGS72;
                    case "USER":
                        return ReferenceEllipsoid.UserDefined;
                    default:
                        return ReferenceEllipsoid.NotSet;
                }
            }
        }

        /// <summary>
        /// Field 9 holds a hemisphere letter at index 0, degrees at 1–2, minutes at 4–5 and nine
        /// characters of seconds at 7–15. Field 10 holds a letter at 0, degrees at 1–3, minutes at
        /// 5–6 and seconds at 8–16. The characters between these parts are skipped unread. Degrees
        /// 12, minutes 34 and seconds 56.789 give 12 + 34/60 + 56.789/3600 ≈ 12.582441 degrees.
        /// </summary>
        public GeographicPoint Coordinates
        {
            get
            {
                if (PositionComputationIndicator != 0 || message[9].Length == 0 || message[10].Length == 0)
                    return new GeographicPoint(0, 0, AngleUnit.Radian);

                try
                {
                    double latitude = Double.Parse(message[9].Substring(1, 2), NumberStyles.Number, CultureInfo.InvariantCulture);
                    latitude += Double.Parse(message[9].Substring(4, 2), NumberStyles.Number, CultureInfo.InvariantCulture) / 60;
                    // A field shorter than 16 characters makes Substring throw
                    // ArgumentOutOfRangeException, which gives the "no position" sentinel below.
                    latitude += Double.Parse(message[9].Substring(7, 9), NumberStyles.Number, CultureInfo.InvariantCulture) / 3600;
                    // The sign is applied after the three parts are summed, so 'S' negates the
                    // whole value; any letter other than 'N' or 'S' returns the no-position
                    // sentinel.
                    switch (message[9][0])
                    {
                        case 'N':
                            break;
                        case 'S':
                            latitude = -latitude;
                            break;
                        default:
                            return new GeographicPoint(0, 0, AngleUnit.Radian);
                    }

                    double longitude = Double.Parse(message[10].Substring(1, 3), NumberStyles.Number, CultureInfo.InvariantCulture);
                    longitude += Double.Parse(message[10].Substring(5, 2), NumberStyles.Number, CultureInfo.InvariantCulture) / 60;
                    longitude += Double.Parse(message[10].Substring(8, 9), NumberStyles.Number, CultureInfo.InvariantCulture) / 3600;
                    // Same handling for longitude: 'W' negates the sum, and any letter other than
                    // 'E' or 'W' returns the sentinel.
                    switch (message[10][0])
                    {
                        case 'E':
                            break;
                        case 'W':
                            longitude = -longitude;
                            break;
                        default:
                            return new GeographicPoint(0, 0, AngleUnit.Radian);
                    }

                    // An empty height field gives a two-dimensional point in degrees; otherwise
                    // field 11 is parsed as the height in meters.
                    if (message[11].Length == 0)
                        return new GeographicPoint(latitude, longitude, AngleUnit.Degree);
                    Double height = Double.Parse(message[11], NumberStyles.Number, CultureInfo.InvariantCulture);
                    return new GeographicPoint(latitude, longitude, height, AngleUnit.Degree, LengthUnit.Meter);
                }
                catch (IndexOutOfRangeException)
                {
                }
                catch (ArgumentOutOfRangeException)
                {
                }
                catch (FormatException)
                {
                }

                // The no-position sentinel is (0, 0) in radians with no height, the same value the
                // early checks return.
                return new GeographicPoint(0, 0, AngleUnit.Radian);
            }
        }

        /// <summary>
        /// Field 12 is a flag that must start with 'V' for field 13 to be read as the separation
        /// value; it is returned as parsed, with no unit conversion.
        /// </summary>
        public Single GeoidalSeparation
        {
            get
            {
                if (PositionComputationIndicator != 0
                    || message[12].Length == 0 || message[12][0] != 'V' || message[13].Length == 0)
                    return Single.NaN;
                try
                {
                    return Single.Parse(message[13], NumberStyles.Number, CultureInfo.InvariantCulture);
                }
                catch (IndexOutOfRangeException)
                {
                }
                catch (FormatException)
                {
                }
                return Single.NaN;
            }
        }

        /// <summary>
        /// Hdop, Vdop, both position RMS errors, both velocities and both velocity RMS errors
        /// (fields 14–19, 23 and 24) all follow this pattern. An empty or non-numeric field gives
        /// NaN, and the parsed number is returned unscaled.
        /// </summary>
        public Single Hdop
        {
            get
            {
                if (PositionComputationIndicator != 0 || message[14].Length == 0)
                    return Single.NaN;
                try
                {
                    return Single.Parse(message[14], NumberStyles.Number, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                }
                return Single.NaN;
            }
        }

        public Single Vdop
        {
            get
            {
                if (PositionComputationIndicator != 0 || message[15].Length == 0)
                    return Single.NaN;
                try
                {
                    return Single.Parse(message[15], NumberStyles.Number, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                }
                return Single.NaN;
            }
        }

        public Single HorizontalPositionRmsError
        {
            get
            {
                if (PositionComputationIndicator != 0 || message[16].Length == 0)
                    return Single.NaN;
                try
                {
                    return Single.Parse(message[16], NumberStyles.Number, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                }
                return Single.NaN;
            }
        }

        public Single VerticalPositionRmsError
        {
            get
            {
                if (PositionComputationIndicator != 0 || message[17].Length == 0)
                    return Single.NaN;
                try
                {
                    return Single.Parse(message[17], NumberStyles.Number, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                }
                return Single.NaN;
            }
        }

        public Single HorizontalVelocity
        {
            get
            {
                if (PositionComputationIndicator != 0 || message[18].Length == 0)
                    return Single.NaN;
                try
                {
                    return Single.Parse(message[18], NumberStyles.Number, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                }
                return Single.NaN;
            }
        }

        public Single VerticalVelocity
        {
            get
            {
                if (PositionComputationIndicator != 0 || message[19].Length == 0)
                    return Single.NaN;
                try
                {
                    return Single.Parse(message[19], NumberStyles.Number, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                }
                return Single.NaN;
            }
        }

        /// <summary>
        /// Field 20 is read in degrees and converted to radians before narrowing to Single; for
        /// example, 90 gives about 1.5708.
        /// </summary>
        public Single HeadingTrue
        {
            get
            {
                if (PositionComputationIndicator != 0 || message[20].Length == 0)
                    return Single.NaN;
                try
                {
                    return (Single)Angle.ToRadian(Single.Parse(message[20], NumberStyles.Number, CultureInfo.InvariantCulture),
                        AngleUnit.Degree);
                }
                catch (FormatException)
                {
                }
                return Single.NaN;
            }
        }

        /// <summary>
        /// As with the geoidal separation, a 'V' at the start of field 21 gates the value in field
        /// 22, which is converted from degrees to radians.
        /// </summary>
        public Single HeadingMagnetic
        {
            get
            {
                if (PositionComputationIndicator != 0
                    || message[21].Length == 0 || message[21][0] != 'V' || message[22].Length == 0)
                    return Single.NaN;
                try
                {
                    return (Single)Angle.ToRadian(Single.Parse(message[22], NumberStyles.Number, CultureInfo.InvariantCulture),
                        AngleUnit.Degree);
                }
                catch (FormatException)
                {
                }
                return Single.NaN;
            }
        }

        public Single HorizontalVelocityRmsError
        {
            get
            {
                if (PositionComputationIndicator != 0 || message[23].Length == 0)
                    return Single.NaN;
                try
                {
                    return Single.Parse(message[23], NumberStyles.Number, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                }
                return Single.NaN;
            }
        }

        public Single VerticalVelocityRmsError
        {
            get
            {
                if (PositionComputationIndicator != 0 || message[24].Length == 0)
                    return Single.NaN;
                try
                {
                    return Single.Parse(message[24], NumberStyles.Number, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                }
                return Single.NaN;
            }
        }

        public Single DataLinkQuality
        {
            get
            {
                if (PositionComputationIndicator != 0 || message[25].Length == 0)
                    return Single.NaN;
                try
                {
                    // Dividing by 100 maps the field onto a fraction, so "87" gives 0.87.
                    return Single.Parse(message[25], NumberStyles.Number, CultureInfo.InvariantCulture) / 100;
                }
                catch (FormatException)
                {
                }
                return Single.NaN;
            }
        }

        public TimeSpan EstimatedCorrectionsAge
        {
            get
            {
                if (PositionComputationIndicator != 0 || message[26].Length == 0)
                    return TimeSpan.MaxValue;
                // The literal "999" is treated like an empty or unparsable field and yields
                // TimeSpan.MaxValue.
                if (message[26] == "999")
                    return TimeSpan.MaxValue;
                try
                {
                    // The field is read as whole seconds, so "12" gives a 12-second TimeSpan.
                    return TimeSpan.FromSeconds(UInt16.Parse(message[26], NumberStyles.Number, CultureInfo.InvariantCulture));
                }
                catch (FormatException)
                {
                }
                return TimeSpan.MaxValue;
            }
        }

        public String Message
        {
            get { return TpsParser.GetMessage(message); }
        }

        /// <summary>
        /// Returns the record's two-letter code whatever its contents.
        /// </summary>
        public override String ToString()
        {
            return "NP";
        }
    }
}
