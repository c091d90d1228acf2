/*
 * Loads a geoid height grid from a binary (P5, two bytes per sample) PGM file and evaluates the
 * geoid height at geodetic coordinates by bilinear interpolation. Load reads header tokens through
 * ReadLine. It takes SCALE and OFFSET from comment lines and width, height and maximum sample from
 * the remaining tokens, then fills the map row by row, setting the loaded flag only at the end.
 * Height returns NaN until a Load has succeeded. Otherwise it turns latitude and longitude into
 * fractional row and column indexes and hands them to Bilinear, which blends the four surrounding
 * samples and applies scale and offset.
 */
namespace ZalriVia.GnssPositioning.Geodesy
{
    using System;
    using System.Globalization;
    using System.IO;

    /// <summary> Geoid evaluation class </summary>
    public sealed class Geoid
    {
        #region Constructors

        /// <summary> Initializes a new instance of the <see cref="Geoid"/> class </summary>
        public Geoid()
        {
        }
        #endregion

        #region Public Properties

        /// <summary> Gets the used interpolation method </summary>
        public GeoidInterpolationMethod InterpolationMethod
        {
            // This is always Bilinear, since no code in this class assigns the method field after
            // its initializer.
            get
            {
                return this.method;
            }
        }
        #endregion

        #region Public Methods

        /// <summary> Get geoid height of coordinates object </summary>
        /// <param name="coordinates">Coordinates in decimal degrees, <see cref="CoordinatesGeodetic.UnitOfAngle">units of angle</see> are respected</param>
        /// <returns>Geoid height for given coordinates</returns>
        public double Height(CoordinatesGeodetic coordinates)
        {
            // Before a successful Load the map is null, so NaN is returned instead of indexing
            // into it.
            if (!this.loaded)
            {
                return double.NaN;
            }

            var latitude = coordinates.Latitude;
            var longitude = coordinates.Longitude;

            if (coordinates.UnitOfAngle == UnitOfAngle.Radian)
            {
                latitude = latitude * 180 / Math.PI;
                longitude = longitude * 180 / Math.PI;
            }

            // Flips latitude so that 90° (north) becomes 0 and -90° becomes 180, then scales it to
            // a row index in 0..height-1. For example, with height 181, latitude 45.5 gives 44.5,
            // which lies between rows 44 and 45.
            latitude = -latitude + 90;
            latitude = latitude * (this.height - 1) / 180;

            // Moves western longitudes into 0..360 so that columns count eastward from 0°; for
            // example, -0.5 becomes 359.5.
            if (longitude < 0)
            {
                longitude += 360;
            }

            // Scales by width, not width-1, because 360° equals 0° and Bilinear wraps a column
            // ceiling of width back to column 0. With width 360, the value 359.5 stays 359.5.
            longitude = longitude * this.width / 360;

            switch (this.method)
            {
                case GeoidInterpolationMethod.Bilinear:
                    return this.Bilinear(latitude, longitude);
                default:
                    return double.NaN;
            }
        }

        /// <summary> Load geoid pgm file </summary>
        /// <param name="fileName">Path and name of file to load</param>
        /// <returns>True if succeed, otherwise returns false</returns>
        /// <remarks>The geoid file have to be in P5 raw format: http://netpbm.sourceforge.net/doc/pgm.html </remarks>
        public bool Load(string fileName)
        {
            if (!File.Exists(fileName))
            {
                return false;
            }

            using (var reader = new StreamReader(fileName))
            {
                try
                {
                    // The BinaryReader reads from the StreamReader's underlying stream, and the
                    // using block disposes that stream when Load returns.
                    var binaryReader = new BinaryReader(reader.BaseStream);

                    var magicNumber = new char[3];
                    // The third magic character must be whitespace, as in "P5" followed by a
                    // newline.
                    binaryReader.Read(magicNumber, 0, magicNumber.Length);

                    if (magicNumber[0] != 'P' || magicNumber[1] != '5' || !IsSpace(magicNumber[2]))
                    {
                        return false;
                    }

                    var line = string.Empty;
                    byte parseMode = 0;
                    var maxSample = 0;

                    // Reads header tokens until width, height and maximum sample are parsed,
                    // skipping the empty strings ReadLine returns for stray whitespace.
                    do
                    {
                        line = ReadLine(binaryReader);

                        if (line.Length > 0 && line[0] == '#')
                        {
                            // A comment line may carry OFFSET, SCALE or both; the text after the
                            // keyword is parsed, so "# Offset -108" sets offset to -108.
                            var offsetPos = line.IndexOf("OFFSET", StringComparison.OrdinalIgnoreCase);

                            if (offsetPos > -1)
                            {
                                var buffer = line.Substring(offsetPos + 6, line.Length - (offsetPos + 6));
                                this.offset = int.Parse(buffer, CultureInfo.InvariantCulture);
                            }

                            offsetPos = line.IndexOf("SCALE", StringComparison.OrdinalIgnoreCase);

                            if (offsetPos > -1)
                            {
                                var buffer = line.Substring(offsetPos + 5, line.Length - (offsetPos + 5));
                                this.scale = double.Parse(buffer, CultureInfo.InvariantCulture);
                            }

                            // In a do-while, continue jumps to the condition, and since parseMode
                            // is unchanged, comments never count as header fields.
                            continue;
                        }

                        if (line.Length > 0)
                        {
                            // secuential mode
                            switch (parseMode)
                            {
                                case 0:
                                    this.width = int.Parse(line, CultureInfo.InvariantCulture); // width
                                    break;
                                case 1:
                                    this.height = int.Parse(line, CultureInfo.InvariantCulture); // height
                                    break;
                                case 2:
                                    maxSample = int.Parse(line, CultureInfo.InvariantCulture); // max sample
                                    break;
                            }

                            parseMode++;
                        }
                    }
                    while (parseMode < 3);

                    // Rejects a zero scale, an empty grid, or a maximum sample outside 1..65535.
                    if (this.scale == 0 ||
                        this.width == 0 ||
                        this.height == 0 ||
                        maxSample < 1 ||
                        maxSample > ushort.MaxValue)
                    {
                        return false;
                    }

                    // Only a maximum above 255 means two bytes per sample; a smaller maximum would
                    // mean one byte per sample, which is rejected below.
                    if (maxSample > byte.MaxValue)
                    {
                        // two byte format
                        this.map = new ushort[this.height][];

                        for (int i = 0; i < this.height; i++)
                        {
                            // If the file ends early, ReadBytes returns a short row, and indexing
                            // it throws IndexOutOfRangeException, which the catch turns into
                            // false.
                            var row = binaryReader.ReadBytes(this.width * 2);
                            var data = new ushort[this.width];

                            for (int j = 0; j < this.width; j++)
                            {
                                // Samples are big-endian (high byte first), so the bytes 0x01 0x02
                                // give 258.
                                data[j] = (ushort)((row[j * 2] << 8) + row[(j * 2) + 1]);
                            }

                            this.map[i] = data;
                        }
                    }
                    else
                    {
                        // one byte format is not supported
                        return false;
                    }
                }
                catch (IndexOutOfRangeException)
                {
                    return false;
                }
            }

            // Reached only after the whole raster has been read.
            this.loaded = true;
            return true;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Matches the six ASCII whitespace characters that PGM allows as separators.
        /// </summary>
        private static bool IsSpace(char c)
        {
            switch (c)
            {
                case '\t':
                case '\n':
                case '\v':
                case '\f':
                case '\r':
                case ' ':
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Returns one header token rather than one line. A '#' first returns the comment up to,
        /// but excluding, \r or \n. Otherwise non-space characters are gathered until a single
        /// whitespace character ends the token. That whitespace is consumed, so after the
        /// maximum-sample token the stream sits at the first raster byte.
        /// </summary>
        private static string ReadLine(BinaryReader reader)
        {
            var input = string.Empty;
            var value = '\0';

            do
            {
                value = reader.ReadChar();

                // comment until end of line
                if (input.Length == 0 && value == '#')
                {
                    input = value.ToString();

                    do
                    {
                        value = reader.ReadChar();

                        if (value != '\r' && value != '\n')
                        {
                            input += value;
                        }
                    }
                    while (value != '\r' && value != '\n');

                    return input;
                }

                // continue jumps to the loop condition, which fails on whitespace, so the call
                // returns an empty string instead of skipping ahead; the length check in Load
                // absorbs these.
                if (IsSpace(value) && input.Length == 0)
                {
                    continue;
                }

                if (IsSpace(value))
                {
                    break;
                }

                input += value;
            }
            while (!IsSpace(value));

            return input;
        }

        /// <summary>
        /// Takes the fractional row and column from Height. The floor row is the upper (northern)
        /// one and the ceiling row the lower. When the column ceiling equals width, the right-hand
        /// samples wrap to column 0, so 359.5 with width 360 uses columns 359 and 0.
        /// </summary>
        private double Bilinear(double latitude, double longitude)
        {
            var latitudeFloor = (uint)Math.Floor(latitude);
            var latitudeCeil = (uint)Math.Ceiling(latitude);
            var longitudeFloor = (uint)Math.Floor(longitude);
            var longitudeCeil = (uint)Math.Ceiling(longitude);

            var geoidLeftTop = this.map[latitudeFloor][longitudeFloor];
            var geoidLeftBottom = this.map[latitudeCeil][longitudeFloor];

            var px1 = double.NaN;
            var px2 = double.NaN;

            if (longitudeCeil == this.width)
            {
                px1 = this.map[latitudeFloor][0];
                px2 = this.map[latitudeCeil][0];
            }
            else
            {
                px1 = this.map[latitudeFloor][longitudeCeil];
                px2 = this.map[latitudeCeil][longitudeCeil];
            }

            var px5 = double.NaN;
            var px6 = double.NaN;

            // For an integral column, floor and ceiling coincide, so the left samples are used
            // directly. Otherwise the weights (ceil - x) and (x - floor) sum to 1, with px5
            // blending the lower row and px6 the upper row.
            if (longitudeCeil - longitude == 0)
            {
                px5 = geoidLeftBottom;
                px6 = geoidLeftTop;
            }
            else
            {
                px5 = (longitudeCeil - longitude) * geoidLeftBottom + (longitude - longitudeFloor) * px2;
                px6 = (longitudeCeil - longitude) * geoidLeftTop + (longitude - longitudeFloor) * px1;
            }

            var height = double.NaN;

            // The negations rearrange to (lat - floor)·px5 + (ceil - lat)·px6, so for 44.5 each
            // row gets weight 0.5. An integral row uses px5, whose row then equals the floor row.
            if (latitudeFloor - latitude == 0)
            {
                height = px5;
            }
            else
            {
                height = (latitudeFloor - latitude) * -px5 + (latitude - latitudeCeil) * -px6;
            }

            // Converts the raw interpolated sample into a height using the SCALE and OFFSET read
            // from the header comments.
            return (height * this.scale) + this.offset;
        }
        #endregion

        #region Private Fields

        // интерполяционный метод(только билинейная интерполяция)
        private GeoidInterpolationMethod method = GeoidInterpolationMethod.Bilinear;

        // высота в геоиде(широта, градусы)
        private int height = 0;

        // флаг удачной загрузки из файла
        private bool loaded = false;
        /// <summary>
        /// Rows run from north (row 0 at 90°) to south, and columns run eastward from 0° longitude.
        /// The map stays null until Load reaches the raster.
        /// </summary>
        private ushort[][] map = null;

        // смещение значений высот геоида
        private int offset = 0;

        // масштаб значений высот геоида
        private double scale = double.NaN;

        // ширина в геоиде(долгота, градусы)
        private int width = 0;
        #endregion
    }
}
