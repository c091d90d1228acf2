namespace ZalriVia.Geodesy.GridInterpolations
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Text;

    /// <summary>
    /// The overview header of an NTv2 grid-shift file. Its records come in the fixed order of the
    /// format: the number of overview records, the number of records of each sub-grid header, the
    /// number of sub-grids, the shift type and the format version, then the rest of the overview.
    /// </summary>
    internal readonly struct Ntv2Header
    {
        private readonly int recordCount;
        private readonly int gsCount;
        private readonly int subGsCount;
        private readonly string version;

        /// <summary>
        /// Reads the overview records of a binary file (16 bytes each, integers in their first four bytes).
        /// </summary>
        internal Ntv2Header(BinaryReader reader)
        {
            this.recordCount = BitConverter.ToInt32(new Ntv2Record(reader).Value(), 0);
            this.gsCount = BitConverter.ToInt32(new Ntv2Record(reader).Value(), 0);
            this.subGsCount = BitConverter.ToInt32(new Ntv2Record(reader).Value(), 0);
            new Ntv2Record(reader);
            var versionRecord = new Ntv2Record(reader).Value();
            this.version = Encoding.ASCII.GetString(versionRecord, 0, versionRecord.Length).Trim();
            for (var index = 5; index < this.recordCount; index++)
            {
                new Ntv2Record(reader);
            }
        }

        /// <summary>
        /// Reads the overview records of a text file (one line each).
        /// </summary>
        /// <exception cref="FormatException">A count is not a whole number.</exception>
        internal Ntv2Header(TextReader reader)
        {
            this.recordCount = ParseCount(new Ntv2Record(reader));
            this.gsCount = ParseCount(new Ntv2Record(reader));
            this.subGsCount = ParseCount(new Ntv2Record(reader));
            new Ntv2Record(reader);
            this.version = Encoding.ASCII.GetString(new Ntv2Record(reader).Value()).Trim();
            for (var index = 5; index < this.recordCount; index++)
            {
                new Ntv2Record(reader);
            }
        }

        /// <summary>
        /// Gets the number of records of each sub-grid header.
        /// </summary>
        internal int GsCount => gsCount;

        /// <summary>
        /// Gets the number of sub-grids.
        /// </summary>
        internal int SubGsCount => subGsCount;

        /// <summary>
        /// Gets the format version, such as "NTv2.0".
        /// </summary>
        internal string Version => version;

        /// <summary>
        /// The number of overview records, which is the number of lines the overview takes in a text file.
        /// </summary>
        internal int GetRecordCount() => recordCount;

        private static int ParseCount(Ntv2Record record)
            => int.Parse(Encoding.ASCII.GetString(record.Value()), NumberStyles.Integer, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// One node of an NTv2 sub-grid: the latitude shift (positive north) and the longitude shift
    /// (positive west) in arc-seconds, followed by their accuracies.
    /// </summary>
    internal readonly struct GeographicNtv2Coordinate
    {
        private readonly double latitudeShift;
        private readonly double longitudeShift;

        /// <summary>
        /// Reads a binary node: four single-precision numbers.
        /// </summary>
        internal GeographicNtv2Coordinate(BinaryReader reader)
        {
            this.latitudeShift = reader.ReadSingle();
            this.longitudeShift = reader.ReadSingle();
            reader.ReadSingle();
            reader.ReadSingle();
        }

        /// <summary>
        /// Reads a text node: one line whose first two numbers are the shifts.
        /// </summary>
        /// <exception cref="FormatException">The line does not start with two numbers.</exception>
        internal GeographicNtv2Coordinate(TextReader reader)
        {
            var values = (reader.ReadLine() ?? string.Empty).Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (values.Length < 2)
            {
                throw new FormatException();
            }

            this.latitudeShift = double.Parse(values[0], NumberStyles.Float, CultureInfo.InvariantCulture);
            this.longitudeShift = double.Parse(values[1], NumberStyles.Float, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Gets the shift to the south, in arc-seconds.
        /// </summary>
        internal double SouthShiftSeconds => -latitudeShift;

        /// <summary>
        /// Gets the shift to the east, in arc-seconds.
        /// </summary>
        internal double EastShiftSeconds => -longitudeShift;
    }
}
