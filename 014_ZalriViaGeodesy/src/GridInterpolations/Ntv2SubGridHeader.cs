/*
 * Reads a given number of key/value records from a binary or a text reader and fills the fields
 * whose keys match constants from d.gk. A record with an unknown key is still read and so still
 * advances the reader. The reader must sit at the first header record, and the constructor leaves
 * it just past the last one read. Fields with no matching record keep a sentinel value. The
 * accessors derive grid geometry from the stored bounds and spacing, all in arc seconds.
 */
namespace ZalriVia.Geodesy
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Text;

    /// <summary>
    /// Holds the header records of a grid-shift file or of one of its sub grids.
    /// </summary>
    internal readonly struct Ntv2SubGridHeader
    {
        private readonly string fromSystem;
        private readonly string toSystem;
        private readonly double southLatitude;
        private readonly double northLatitude;
        private readonly double eastLongitude;
        /// <summary>
        /// Both longitude bounds are kept as read; SouthEast and NorthWest negate them, so the
        /// stored values are treated as positive toward the west.
        /// </summary>
        private readonly double westLongitude;
        private readonly double latitudeInterval;
        private readonly double longitudeInterval;
        private readonly string name;
        private readonly string parent;
        /// <summary>
        /// A value of int.MinValue means no sub grid count record was read.
        /// </summary>
        private readonly int subgridCount;

        /// <summary>
        /// Binary form: a string value is the ASCII text of all its bytes, and a number is taken
        /// from the start of its value bytes.
        /// </summary>
        internal Ntv2SubGridHeader(BinaryReader reader, int recordCount)
        {
            this.name = string.Empty;
            this.parent = string.Empty;
            this.fromSystem = string.Empty;
            this.toSystem = string.Empty;
            this.southLatitude = double.NaN;
            this.northLatitude = double.NaN;
            this.eastLongitude = double.NaN;
            this.westLongitude = double.NaN;
            this.latitudeInterval = double.NaN;
            this.longitudeInterval = double.NaN;
            // NaN, empty strings and int.MinValue mark a field that is absent because no record
            // with its key appeared.
            this.subgridCount = int.MinValue;

            // Exactly recordCount records are read whatever their keys, and a key that appears
            // twice keeps its last value.
            for (var index = 0; index < recordCount; index++)
            {
                var record = new Ntv2Record(reader);
                var key = record.Key();

                if (key == d.gk(-88293235))
                {
                    // Name and parent keep their full value bytes, including any padding, and are
                    // not trimmed.
                    this.name = Encoding.ASCII.GetString(record.Value(), 0, record.Value().Length);
                }
                else if (key == d.gk(-88293218))
                {
                    this.parent = Encoding.ASCII.GetString(record.Value(), 0, record.Value().Length);
                }
                else if (key == d.gk(-88293201))
                {
                    // The system names have every occurrence of one d.gk string removed and
                    // surrounding whitespace trimmed.
                    this.fromSystem = Encoding.ASCII.GetString(record.Value(), 0, record.Value().Length)
                        .Replace(d.gk(-88293131), string.Empty)
                        .Trim();
                }
                else if (key == d.gk(-88293216))
                {
                    this.toSystem = Encoding.ASCII.GetString(record.Value(), 0, record.Value().Length)
                        .Replace(d.gk(-88293131), string.Empty)
                        .Trim();
                }
                else if (key == d.gk(-88293199))
                {
                    // BitConverter reads the first eight value bytes in the machine's byte order,
                    // so the value must be at least eight bytes long.
                    this.southLatitude = BitConverter.ToDouble(record.Value(), 0);
                }
                else if (key == d.gk(-88293054))
                {
                    this.northLatitude = BitConverter.ToDouble(record.Value(), 0);
                }
                else if (key == d.gk(-88293037))
                {
                    this.eastLongitude = BitConverter.ToDouble(record.Value(), 0);
                }
                else if (key == d.gk(-88293020))
                {
                    this.westLongitude = BitConverter.ToDouble(record.Value(), 0);
                }
                else if (key == d.gk(-88293003))
                {
                    this.latitudeInterval = BitConverter.ToDouble(record.Value(), 0);
                }
                else if (key == d.gk(-88293114))
                {
                    this.longitudeInterval = BitConverter.ToDouble(record.Value(), 0);
                }
                else if (key == d.gk(-88293097))
                {
                    // Only the first four value bytes are used for the count.
                    this.subgridCount = BitConverter.ToInt32(record.Value(), 0);
                }
            }
        }

        /// <summary>
        /// Text form: values are ASCII text, and numbers are parsed with the invariant culture, so
        /// a malformed number throws FormatException; string values are neither trimmed nor
        /// cleaned.
        /// </summary>
        internal Ntv2SubGridHeader(TextReader reader, int recordCount)
        {
            this.name = string.Empty;
            this.parent = string.Empty;
            this.fromSystem = string.Empty;
            this.toSystem = string.Empty;
            this.southLatitude = double.NaN;
            this.northLatitude = double.NaN;
            this.eastLongitude = double.NaN;
            this.westLongitude = double.NaN;
            this.latitudeInterval = double.NaN;
            this.longitudeInterval = double.NaN;
            this.subgridCount = int.MinValue;

            for (var index = 0; index < recordCount; index++)
            {
                var record = new Ntv2Record(reader);
                var key = record.Key();

                if (key == d.gk(-88293235))
                {
                    this.name = Encoding.ASCII.GetString(record.Value());
                }
                else if (key == d.gk(-88293218))
                {
                    this.parent = Encoding.ASCII.GetString(record.Value());
                }
                else if (key == d.gk(-88293201))
                {
                    this.fromSystem = Encoding.ASCII.GetString(record.Value());
                }
                else if (key == d.gk(-88293216))
                {
                    this.toSystem = Encoding.ASCII.GetString(record.Value());
                }
                else if (key == d.gk(-88293199))
                {
                    this.southLatitude = ParseDouble(record.Value());
                }
                else if (key == d.gk(-88293054))
                {
                    this.northLatitude = ParseDouble(record.Value());
                }
                else if (key == d.gk(-88293037))
                {
                    this.eastLongitude = ParseDouble(record.Value());
                }
                else if (key == d.gk(-88293020))
                {
                    this.westLongitude = ParseDouble(record.Value());
                }
                else if (key == d.gk(-88293003))
                {
                    this.latitudeInterval = ParseDouble(record.Value());
                }
                else if (key == d.gk(-88293114))
                {
                    this.longitudeInterval = ParseDouble(record.Value());
                }
                else if (key == d.gk(-88293097))
                {
                    // NumberStyles.Integer accepts a leading sign and surrounding whitespace, but
                    // no decimal point or thousands separators.
                    this.subgridCount = int.Parse(
                        Encoding.ASCII.GetString(record.Value()),
                        NumberStyles.Integer,
                        CultureInfo.InvariantCulture);
                }
            }
        }

        public string Name()
        {
            return this.name;
        }

        public string Parent()
        {
            return this.parent;
        }

        public GeographicPoint Interval()
        {
            // The latitude and longitude components hold the grid spacing.
            return new GeographicPoint(this.latitudeInterval, this.longitudeInterval, AngleUnit.ArcSecond);
        }

        public GeographicPoint SouthEast()
        {
            // The east bound is negated. For example, a stored east bound of 7200 gives a corner
            // longitude of -7200 arc seconds.
            return new GeographicPoint(this.southLatitude, -this.eastLongitude, AngleUnit.ArcSecond);
        }

        public GeographicPoint NorthWest()
        {
            return new GeographicPoint(this.northLatitude, -this.westLongitude, AngleUnit.ArcSecond);
        }

        public int NumberLongitude()
        {
            // Node count along longitude equals the span divided by the spacing, plus one for the
            // closing node. For example, west 36000, east 0 and spacing 300 give 120 + 1 = 121.
            // The cast truncates, so a span that the spacing does not divide evenly loses its
            // partial cell.
            return (int)(((this.westLongitude - this.eastLongitude) / this.longitudeInterval) + 1d);
        }

        public int NumberLatitude()
        {
            // For example, north 180000, south 144000 and spacing 360 give 100 + 1 = 101 rows.
            return (int)(((this.northLatitude - this.southLatitude) / this.latitudeInterval) + 1d);
        }

        public int SubgridCount()
        {
            return this.subgridCount;
        }

        /// <summary>
        /// NumberStyles.Float allows a sign, a decimal point, an exponent and surrounding
        /// whitespace, but no thousands separators.
        /// </summary>
        private static double ParseDouble(byte[] value)
        {
            return double.Parse(
                Encoding.ASCII.GetString(value),
                NumberStyles.Float,
                CultureInfo.InvariantCulture);
        }
    }
}
