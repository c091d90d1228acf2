/*
 * Reads geoid height grids stored in the GRAVSOFT text or binary layout and hands square blocks of
 * them to the shared grid interpolation base. Initialize must run first. After the base class
 * succeeds, it parses the header and records the grid extent, resolution, column count and row
 * count in GridFileProperties. For text files it also records how many text lines hold one grid
 * row. GetUpdatedGridData then reopens the file on each call and copies a size-by-size block,
 * starting at a given column and row index, into a new grid whose origin is the block's north-west
 * corner, turning the file's no-data markers into NaN.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using ZalriVia.Geodesy.GeographicTransformations;

namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>
    /// GRAVSOFT ASCII and Binary file interpolation.
    /// </summary>
    [GeographicTransformation(Forward = true, Reverse = true, GridInterpolation = true)]
    [CoordinateOperationMethod(CoordinateOperationMethod.GravsoftBinaryFileInterpolation)]
    [CoordinateOperationMethod(CoordinateOperationMethod.GravsoftAsciiFileInterpolation)]
    public sealed class GravsoftFileInterpolation : GeographicGridInterpolationBase
    {
        /// <summary>
        /// Byte length of the binary header that comes before the float values; 64 for the Single
        /// layout, and the base of every seek offset in GetUpdatedGridData.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int headerSize = 64;
        /// <summary>
        /// Set only by Initialize for the text layout, so Initialize must run before any text block
        /// read relies on it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        int linesPerRow;
        /// <summary>
        /// Gives the base a single output axis, Altitude, and east-south axis orientation; any
        /// method other than the two GRAVSOFT ones throws ArgumentOutOfRangeException.
        /// </summary>
        public GravsoftFileInterpolation(GravsoftFileInterpolationParameters parameters, CoordinateOperationMethod method = CoordinateOperationMethod.GravsoftAsciiFileInterpolation)
            : base(parameters, method, new List<GeographicAxis> { GeographicAxis.Altitude }, AxesOrientation.EastSouth)
        {
            switch (method)
            {
                case CoordinateOperationMethod.GravsoftBinaryFileInterpolation:
                case CoordinateOperationMethod.GravsoftAsciiFileInterpolation:
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(method));
            }
        }

        public override GridInitializationResult Initialize()
        {
            // Base initialization runs first; if it fails, its stored result is returned and the
            // file is not opened here.
            if (base.Initialize() != GridInitializationResult.Success)
                return InitializationResult;
            switch (Method)
            {
                case CoordinateOperationMethod.GravsoftAsciiFileInterpolation:
                    using (var file = File.Open(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
                    using (var text = new StreamReader(file))
                    {
                        string line;
                        // Blank lines are skipped; the first non-blank line is the header, read as
                        // south, north, west, east, latitude step and longitude step separated by
                        // spaces.
                        do
                        {
                            line = text.ReadLine()?.Trim();
                        } while (line?.Length == 0);
                        if (line == null)
                        {
                            InitializationResult = GridInitializationResult.UnknownFileFormat;
                            return InitializationResult;
                        }
                        var header = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        // The next non-blank line is the first data line, and its token count is
                        // taken as the number of values per line for the whole file.
                        do
                        {
                            line = text.ReadLine()?.Trim();
                        } while (line?.Length == 0);
                        if (line == null)
                        {
                            InitializationResult = GridInitializationResult.UnknownFileFormat;
                            return InitializationResult;
                        }
                        var valuesPerLine = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Length;
                        try
                        {
                            var south = double.Parse(header[0], NumberStyles.Float, CultureInfo.InvariantCulture);
                            var north = double.Parse(header[1], NumberStyles.Float, CultureInfo.InvariantCulture);
                            var west = double.Parse(header[2], NumberStyles.Float, CultureInfo.InvariantCulture);
                            var east = double.Parse(header[3], NumberStyles.Float, CultureInfo.InvariantCulture);
                            // Any bound above 360 makes the header unrecognized; bounds up to 360
                            // pass so that longitudes given as 0..360 can be folded to -180..180
                            // below.
                            if (south > 360 || north > 360 || west > 360 || east > 360)
                            {
                                InitializationResult = GridInitializationResult.UnknownFileFormat;
                                return InitializationResult;
                            }
                            if (west > 180) west -= 360;
                            if (east > 180) east -= 360;
                            var latitudeStep = double.Parse(header[4], NumberStyles.Float, CultureInfo.InvariantCulture);
                            var longitudeStep = double.Parse(header[5], NumberStyles.Float, CultureInfo.InvariantCulture);
                            // A non-positive width means the grid crosses the 180 meridian, and
                            // adding 360 corrects it: west 350 folds to -10, east 10 gives width
                            // 20, and a 0.5 step gives 20/0.5+1 = 41 columns.
                            var width = east - west;
                            if (width <= 0) width += 360;
                            var columns = width / longitudeStep + 1;
                            var rows = (north - south) / latitudeStep + 1;
                            // The start corner is north-west and the end corner south-east; the
                            // int casts truncate fractional counts.
                            GridFileProperties = new GridFileProperties<GeographicPoint>(Path.GetFileName(FileName), new FileInfo(FileName).Length, new GeographicPoint(north, west, AngleUnit.Degree), new GeographicPoint(south, east, AngleUnit.Degree), new GeographicPoint(latitudeStep, longitudeStep, AngleUnit.Degree), (int)columns, (int)rows);
                            // A grid row wraps over several text lines: 41 columns at 8 values per
                            // line need ceil(5.125) = 6 lines.
                            linesPerRow = (int)Math.Ceiling(columns / valuesPerLine);
                        }
                        catch (FormatException)
                        {
                            // An unparsable header number makes the file unrecognized.
                            InitializationResult = GridInitializationResult.UnknownFileFormat;
                            return InitializationResult;
                        }
                        catch (IndexOutOfRangeException)
                        {
                            // A header with fewer than six tokens makes the file unrecognized.
                            InitializationResult = GridInitializationResult.UnknownFileFormat;
                            return InitializationResult;
                        }
                    }
                    break;
                case CoordinateOperationMethod.GravsoftBinaryFileInterpolation:
                    using (var file = File.Open(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
                    using (var reader = new BinaryReader(file))
                    {
                        // A file shorter than the default 64-byte header is reported as incomplete
                        // before anything is read.
                        if (headerSize > reader.BaseStream.Length)
                        {
                            InitializationResult = GridInitializationResult.IncompleteFile;
                            return InitializationResult;
                        }
                        var buffer = reader.ReadBytes(headerSize);
                        // The first four bytes hold the format code, read by BitConverter in the
                        // platform's byte order.
                        var format = (GravsoftFormat)BitConverter.ToInt32(buffer, 0);
                        // Only the Single layout is read. The other listed codes set headerSize to
                        // their own header length but still end as an unrecognized format, and
                        // unlisted codes leave it at 64.
                        if (format != GravsoftFormat.Single)
                        {
                            switch (format)
                            {
                                case GravsoftFormat.SingleText:
                                    headerSize = 128;
                                    break;
                                case GravsoftFormat.Double:
                                    headerSize = 192;
                                    break;
                                case GravsoftFormat.DoubleText:
                                    headerSize = 256;
                                    break;
                            }
                            InitializationResult = GridInitializationResult.UnknownFileFormat;
                            return InitializationResult;
                        }
                        // With the 64-byte header, step is 16, and the column count below is
                        // rounded up to a multiple of 16 values per row.
                        var step = headerSize / 4;
                        var swlat = BitConverter.ToDouble(buffer, 4); // start lat
                        var delat = BitConverter.ToDouble(buffer, 12); // end lat
                        var swlon = BitConverter.ToDouble(buffer, 20); // start long
                        var delon = BitConverter.ToDouble(buffer, 28); // end long
                        // Longitudes above 180 are folded to -180..180, as in the text branch.
                        if (swlon > 180) swlon -= 360;
                        if (delon > 180) delon -= 360;
                        var cosph = BitConverter.ToDouble(buffer, 36); // dlat
                        var cosla = BitConverter.ToDouble(buffer, 44); // dlon
                        var width = delon - swlon;
                        if (width <= 0) width += 360;
                        // For example, width 20 at a 0.5 step gives floor(40)+1 = 41 columns,
                        // which rounds up to 48.
                        var columns = Math.Floor(width / cosla) + 1;
                        columns = Math.Ceiling(columns / step) * step;
                        // Rows are floored and then counted inclusively: south 50, north 60 and
                        // step 0.5 give 21 rows.
                        var rows = (delat - swlat) / cosph;
                        rows = Math.Floor(rows) + 1;
                        GridFileProperties = new GridFileProperties<GeographicPoint>(Path.GetFileName(FileName), reader.BaseStream.Length, new GeographicPoint(delat, swlon, AngleUnit.Degree), new GeographicPoint(swlat, delon, AngleUnit.Degree), new GeographicPoint(cosph, cosla, AngleUnit.Degree), (int)columns, (int)rows);
                        // The reader stopped right after the header, so the file must hold at
                        // least Count four-byte values beyond it; otherwise it is reported as
                        // incomplete.
                        if (reader.BaseStream.Position + GridFileProperties.Count * 4 > reader.BaseStream.Length)
                        {
                            InitializationResult = GridInitializationResult.IncompleteFile;
                            return InitializationResult;
                        }
                    }
                    break;
            }
            InitializationResult = GridInitializationResult.Success;
            return InitializationResult;
        }

        /// <summary>
        /// The block starts at column point.Abscissa and row point.Ordinate and spans size rows and
        /// size columns.
        /// </summary>
        protected override GridData<GeographicPoint> GetUpdatedGridData(ICoordinatePair<int> point, int size)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));
            // Both branches fill grid[row][column] for rows and columns 0 to size-1.
            var grid = CreateGrid(size);
            switch (Method)
            {
                case CoordinateOperationMethod.GravsoftAsciiFileInterpolation:
                    using (var file = File.Open(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
                    using (var reader = new StreamReader(file))
                    {
                        string line;
                        // The header is the first non-blank line and is discarded.
                        do
                        {
                            line = reader.ReadLine()?.Trim();
                        } while (line?.Length == 0);
                        // Each skipped grid row uses up linesPerRow non-blank lines, so the rows
                        // before point.Ordinate are passed over without parsing.
                        for (int i = 0; i < point.Ordinate; i++)
                        {
                            for (var d = 0; d < linesPerRow; d++)
                            {
                                do
                                {
                                    line = reader.ReadLine()?.Trim();
                                } while (line?.Length == 0);
                            }
                        }
                        for (int r = 0; r < size; r++)
                        {
                            // The lines of one grid row are joined with spaces so that tokens at
                            // line ends do not merge, then split into one token per column.
                            var buffer = new StringBuilder(GridFileProperties.Columns * 10);
                            for (int d = 0; d < linesPerRow; d++)
                            {
                                line = reader.ReadLine();
                                while (line != null && line.Trim().Length == 0)
                                    line = reader.ReadLine();
                                buffer.Append(line).Append(' ');
                            }
                            var data = buffer.ToString().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                            for (int c = 0; c < size; c++)
                            {
                                // The exact token 99999.9 marks missing data; any other token that
                                // fails to parse also becomes NaN.
                                if (data[point.Abscissa + c] == "99999.9")
                                {
                                    grid[r][c] = double.NaN;
                                }
                                else
                                {
                                    grid[r][c] = double.TryParse(data[point.Abscissa + c], NumberStyles.Float, CultureInfo.InvariantCulture, out var value) ? value : double.NaN;
                                }
                            }
                        }
                    }
                    break;
                case CoordinateOperationMethod.GravsoftBinaryFileInterpolation:
                    // Float index of each block row's first value: with 48 columns and point
                    // (column 10, row 5), row 0 starts at 48*5+10 = 250, which is byte 64+1000 =
                    // 1064.
                    var rowIndices = new int[size];
                    for (int r = 0; r < size; r++)
                        rowIndices[r] = GridFileProperties.Columns * (point.Ordinate + r) + point.Abscissa;
                    long offset = headerSize + rowIndices[0] * sizeof(float);
                    using (var file = File.Open(FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read))
                    using (var reader = new BinaryReader(file))
                    {
                        reader.BaseStream.Seek(offset, SeekOrigin.Begin);
                        for (int r = 0; r < size; r++)
                        {
                            if (r > 0)
                            {
                                // After reading size floats, the stream sits size*4 bytes past
                                // offset, so this relative seek lands on the next row's start.
                                // Continuing the example with size 4: 1064+16+176 = 1256 =
                                // 64+298*4. Seek returns that absolute position, which becomes the
                                // new offset.
                                var relativeOffset = headerSize + rowIndices[r] * sizeof(float) - offset - size * sizeof(float);
                                offset = reader.BaseStream.Seek(relativeOffset, SeekOrigin.Current);
                            }
                            for (int g = 0; g < size; g++)
                            {
                                var value = reader.ReadSingle();
                                // A value whose integer part is 9999 marks missing data.
                                grid[r][g] = (int)value == 9999 ? double.NaN : value;
                            }
                        }
                    }
                    break;
            }
            // Latitude falls and longitude rises with the indices: start (60, -10), resolution 0.5
            // and point (column 10, row 5) give origin (57.5, -5).
            var start = new GeographicPoint((Angle)(GridFileProperties.Start.Latitude - point.Ordinate * GridFileProperties.Resolution.Latitude), (Angle)(GridFileProperties.Start.Longitude + point.Abscissa * GridFileProperties.Resolution.Longitude));
            return new GridData<GeographicPoint>(new List<double[][]> { grid }, start, GridFileProperties.Resolution);
        }

    }
}
