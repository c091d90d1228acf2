/*
 * Parses a comma-separated map projection (MP) text message into typed values. The constructor
 * splits the ASCII text on commas and '@' and rejects any field count other than 13 or 7. Each
 * property then parses its own field on every read, falling back to a neutral value (MinValue,
 * Unknown, 0 or the origin) on empty or non-numeric text. Grid system, zone and coordinates are
 * reported only when the position computation indicator reads as a normal fixed or averaged
 * position, so each of those getters reparses that indicator first.
 */
using System;
using System.Globalization;
using System.Text;
using ZalriVia.Geodesy;
using ZalriVia.GnssPositioning.GnssReceiver;
using ZalriVia.GnssPositioning.Gril;

namespace ZalriVia.GnssPositioning.Tps
{
    public sealed class TpsMapProjection : ITpsMessage
    {
        /// <summary>
        /// Computed map projection coordinates message (MP).
        /// $MP,<reference number>,<nb of messages>,<message number>,<time tag>,<position computation indicator>,(<validity>,)<map projection system identification>,<number of the projection zone>,<Y coordinate>,<X coordinate>,<field height>,<checksum>
        /// </summary>
        private readonly string[] message;

        internal TpsMapProjection(byte[] message)
        {
            // Because '@' splits as well as ',', text after an '@' becomes its own field; for
            // example "A,B@C" gives the fields "A", "B" and "C".
            this.message = Encoding.ASCII.GetString(message, 0, message.Length).Split(new char[] { ',', '@' });

            if (this.message.Length != 13 && this.message.Length != 7)
            {
                // The rejected text is rebuilt from the split fields by TpsParser.GetMessage and
                // kept in the exception.
                throw new TpsException("TPS MP message format error.", TpsParser.GetMessage(this.message));
            }
        }

        public TpsMessage Id
        {
            get
            {
                return TpsMessage.MapProjection;
            }
        }

        public DateTime Timestamp
        {
            get
            {
                // check the validity flag
                if (message[2].Length == 0 || message[2][0] != 'V')
                {
                    return DateTime.MinValue;
                }

                // parse the time
                DateTime timestamp = new DateTime();
                // Only a time of day is parsed; for example "123456.5" gives 12:34:56.500.
                // NoCurrentDateDefault leaves the date at 1 January of year 1, and the styles mark
                // the result as UTC.
                if (!DateTime.TryParseExact(message[3], "HHmmss.FFF", CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal | DateTimeStyles.NoCurrentDateDefault, out timestamp))
                {
                    return DateTime.MinValue;
                }

                return timestamp;
            }
        }

        public PositionComputationIndicator PositionComputationIndicator
        {
            get
            {
                // An empty field, or a value that is not a byte from 0 to 255, yields Unknown. Any
                // other byte is cast even if the enum has no such member.
                if (this.message[4].Length == 0)
                {
                    return PositionComputationIndicator.Unknown;
                }

                try
                {
                    return (PositionComputationIndicator)byte.Parse(message[4], NumberStyles.Number, CultureInfo.InvariantCulture);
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
        /// Identification of map projection system used for the coordinates
        /// </summary>
        public GridSystem GridSystemId
        {
            get
            {
                // Field 6 holds the system name, and only the exact upper-case strings below are
                // recognised.
                if (this.PositionComputationIndicator != PositionComputationIndicator.NormalFixedOrAveragedPosition || message[6].Length == 0)
                {
                    return GridSystem.Unknown;
                }

                switch (message[6])
                {
                    case "UTM":
                    {
                        return GridSystem.UniversalTransverseMercator;
                    }

                    case "TM":
                    {
                        return GridSystem.TransverseMercator;
                    }

                    case "STER":
                    {
                        return GridSystem.Stereographic;
                    }

                    case "LOC":
                    {
                        return GridSystem.Local;
                    }

                    default:
                    {
                        return GridSystem.Unknown;
                    }
                }
            }
        }

        /// <summary>
        /// Map projection zone
        /// </summary>
        public byte GridSystemZone
        {
            get
            {
                // The zone is field 7. An empty, non-numeric or over-255 value yields 0, the same
                // as no zone.
                if (this.PositionComputationIndicator != PositionComputationIndicator.NormalFixedOrAveragedPosition || this.message[7].Length == 0)
                {
                    return 0;
                }

                try
                {
                    return byte.Parse(message[7], NumberStyles.Number, CultureInfo.InvariantCulture);
                }
                catch (FormatException)
                {
                    return 0;
                }
                catch (OverflowException)
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Map projection coordinates
        /// </summary>
        public TopocentricPoint Coordinates
        {
            get
            {
                // check there is a valid position
                if (this.PositionComputationIndicator != PositionComputationIndicator.NormalFixedOrAveragedPosition || this.message[5].Length == 0 || message[5][0] != 'V')
                {
                    return new TopocentricPoint(0, 0, 0, LengthUnit.Meter);
                }

                // parse the coordinates
                try
                {
                    // Field 8 is Y and field 9 is X, and they are swapped into x, y order for the
                    // point. So "…,100.0,200.0,…" gives x = 200 and y = 100.
                    double y = double.Parse(this.message[8], NumberStyles.Number, CultureInfo.InvariantCulture);
                    double x = double.Parse(this.message[9], NumberStyles.Number, CultureInfo.InvariantCulture);
                    double z = double.Parse(this.message[10], NumberStyles.Number, CultureInfo.InvariantCulture);

                    return new TopocentricPoint((Length)x, (Length)y, (Length)z);
                }
                catch (FormatException)
                {
                }

                // A FormatException in any of the three fields drops all of them and returns the
                // origin, the same value as an invalid position.
                return new TopocentricPoint(0, 0, 0, LengthUnit.Meter);
            }
        }

        public string Message
        {
            get
            {
                // Rebuilds the text from the split fields through TpsParser.GetMessage, the same
                // call the constructor uses for its error.
                return TpsParser.GetMessage(this.message);
            }
        }

        public override string ToString()
        {
            return "MP";
        }
    }
}
