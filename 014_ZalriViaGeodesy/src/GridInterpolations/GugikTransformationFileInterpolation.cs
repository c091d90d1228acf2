/*
 * Reads text grid files in which each data line holds latitude, longitude and two correction
 * values, plus a height correction for the 3D method, and applies them to geographic points.
 * Initialize scans the file once to find where data starts, an optional MW scale line, the first
 * row's longitudes and the number of rows, and stores the extent and resolution in
 * GridFileProperties and the line skip count and scale factors in fields. GetUpdatedGridData later
 * reopens the file, uses those values to step over lines to a size-by-size window, and returns the
 * scaled correction grids. Initialize must succeed before any window is read. Convert applies
 * forward conversions directly and hands reverse ones to ConvertIteration.
 */
namespace ZalriVia.Geodesy.GridInterpolations
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// Provides 2D and 3D coordinate transformation grid files interpolation.
    /// </summary>
    /// <remarks>
    /// <para>For more information see:
    /// <ul>
    /// <li><a href="http://www.gugik.gov.pl/pzgik/normy-i-standardy/aktualne/pliki-z-modelami-transformacji">Pliki z modelami transformacji</a>.</li>
    /// </ul>
    /// </para></remarks>
    [GeographicTransformations.GeographicTransformation(Forward = true, Reverse = true, GridInterpolation = true)]
    [CoordinateOperationMethod(CoordinateOperationMethod.Gugik2DTransformationFileInterpolation)]
    [CoordinateOperationMethod(CoordinateOperationMethod.Gugik3DTransformationFileInterpolation)]
    public sealed class GugikTransformationFileInterpolation : GeographicGridInterpolationBase, ICoordinateOperation<GeographicPoint, GeographicPoint>, IGridInterpolation<GeographicPoint>
    {
        /// <summary>
        /// Minimum number of whitespace-separated values a data line must have: 4 for the 2D method
        /// and 5 for the 3D method, which also adds a third correction grid. The constructor only
        /// ever sets 4 or 5.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly int columns;

        /// <summary>
        /// Number of lines GetUpdatedGridData reads past before grid data. Initialize resets it to
        /// 1 and adds one for each MW line and each line that does not start with two numbers.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int skip;

        /// <summary>
        /// Multiplier applied to the first correction value of each data line. It stays 1 unless
        /// Initialize finds an MW line, which sets it to -1 divided by that line's first value.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double dLatitude = 1;

        /// <summary>
        /// Multiplier for the second correction value, set from the MW line's second value in the
        /// same way; for example, a value of -3600 gives 1/3600.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double dLongitude = 1;

        /// <summary>
        /// Initializes a new instance of the <see cref="GugikTransformationFileInterpolation"/> class.
        /// </summary>
        /// <param name="parameters">
        /// Interpolation parameters.
        /// </param>
        /// <param name="method">
        /// The grid interpolation method.
        /// </param>
        /// <exception cref="ArgumentOutOfRangeException">
        /// <para><paramref name="method"/> is not a valid method.</para>
        /// </exception>
        /// <remarks>
        /// Valid methods are:
        /// <list type="bullet">
        /// <item><see cref="CoordinateOperationMethod.Gugik2DTransformationFileInterpolation"/></item>
        /// <item><see cref="CoordinateOperationMethod.Gugik3DTransformationFileInterpolation"/></item>
        /// </list></remarks>
        public GugikTransformationFileInterpolation(GugikTransformationFileInterpolationParameters parameters, CoordinateOperationMethod method)
            : base(parameters, method, new List<GeographicAxis> { GeographicAxis.Latitude, GeographicAxis.Longitude }, AxesOrientation.EastNorth)
        {
            // The method fixes the expected line width and, for 3D, adds altitude to the latitude
            // and longitude axes passed to the base class.
            switch (method)
            {
                case CoordinateOperationMethod.Gugik2DTransformationFileInterpolation:
                    columns = 4;
                    break;

                case CoordinateOperationMethod.Gugik3DTransformationFileInterpolation:
                    columns = 5;
                    Axes.Add(GeographicAxis.Altitude);
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <inheritdoc />
        public override GridInitializationResult Initialize()
        {
            // Base initialization failures are passed through unchanged, and the file is not
            // opened.
            if (base.Initialize() != GridInitializationResult.Success)
            {
                return InitializationResult;
            }

            // The file is read as US-ASCII, so a runtime that does not list that encoding in
            // Encoding.GetEncodings reports UnknownFileFormat instead of failing later in
            // GetEncoding.
            var compatibleEncodingFound = new List<EncodingInfo>();
            compatibleEncodingFound.AddRange(Encoding.GetEncodings());
            var containsCompatible = compatibleEncodingFound.Any(a => string.Equals(a.Name, "US-ASCII", StringComparison.OrdinalIgnoreCase));
            if (!containsCompatible)
            {
                InitializationResult = GridInitializationResult.UnknownFileFormat;
                return InitializationResult;
            }

            using (FileStream stream = File.Open(this.FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (TextReader reader = new StreamReader(stream, Encoding.GetEncoding("US-ASCII")))
            {
                double lastLat, dLon, firstLat, slLon;
                string line;
                string[] substrings;

                try
                {
                    skip = 1;

                    while (true)
                    {
                        // Header lines are trimmed and upper-cased so the MW marker and exponent
                        // letters match regardless of case. A null line at end of file falls
                        // through to the null check below.
                        line = reader.ReadLine()?.Trim().ToUpperInvariant();
                        if (line != null && line.Contains("MW"))
                        {
                            string[] substringsMW = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                            // A token starting with E gets a leading minus sign inserted before it
                            // is parsed.
                            if (substringsMW[0][0] == 'E')
                            {
                                substringsMW[0] = substringsMW[0].Insert(0, "-");
                            }

                            if (substringsMW[1][0] == 'E')
                            {
                                substringsMW[1] = substringsMW[1].Insert(0, "-");
                            }

                            // Each scale factor is -1 divided by the parsed value; for example,
                            // -100000 gives 0.00001. A value of zero gives an infinite factor
                            // rather than an exception.
                            dLatitude = -1 / double.Parse(substringsMW[0], NumberStyles.Float, CultureInfo.InvariantCulture);
                            dLongitude = -1 / double.Parse(substringsMW[1], NumberStyles.Float, CultureInfo.InvariantCulture);
                            skip++;
                            continue;
                        }

                        // A null line means the end of file was reached before any data line.
                        substrings = line?.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        if (substrings == null)
                        {
                            InitializationResult = GridInitializationResult.UnknownFileFormat;
                            return InitializationResult;
                        }

                        // Lines without two leading numbers, such as column titles, are counted
                        // into skip and passed over.
                        if (substrings.Length < 2 || !double.TryParse(substrings[0], NumberStyles.Float, CultureInfo.InvariantCulture, out firstLat) || !double.TryParse(substrings[1], NumberStyles.Float, CultureInfo.InvariantCulture, out slLon))
                        {
                            skip++;
                            continue;
                        }

                        // The loop stops only on a line whose first value differs from 1 and whose
                        // second value differs from 2 by more than 1E-6. A numeric line that
                        // matches either one is passed over without adding to skip.
                        if (Math.Abs(firstLat - 1) > 1E-6 && Math.Abs(slLon - 2) > 1E-6)
                        {
                            // found first valid non empty line of data
                            break;
                        }
                    }

                    // These count the first data row. countPerLongitude counts its points,
                    // starting with the line already read, and countPerLatitude starts at one for
                    // this row.
                    int countPerLongitude;
                    int countPerLatitude = countPerLongitude = 1;
                    double previousLongitude = double.NaN;
                    while (true)
                    {
                        // Data lines keep their case and empty lines are ignored. Reaching end of
                        // file here means no second row was found.
                        line = reader.ReadLine()?.Trim();
                        if (line != null && line.Length == 0)
                        {
                            continue;
                        }

                        if (line == null)
                        {
                            InitializationResult = GridInitializationResult.UnknownFileFormat;
                            return InitializationResult;
                        }

                        substrings = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        if (substrings.Length < columns)
                        {
                            InitializationResult = GridInitializationResult.UnknownFileFormat;
                            return InitializationResult;
                        }

                        // The second value is the longitude. The row ends at the first line whose
                        // longitude is not greater than the first line's, and that line, which
                        // starts the next row, has already been consumed.
                        dLon = double.Parse(substrings[1], NumberStyles.Float, CultureInfo.InvariantCulture);

                        if (dLon <= slLon)
                        {
                            break;
                        }

                        // previousLongitude ends as the last longitude of the first row; for
                        // example, 14.0, 14.1, 14.2 and 14.3 give countPerLongitude 4 and
                        // previousLongitude 14.3.
                        countPerLongitude++;
                        previousLongitude = dLon;
                    }

                    // approximately find number of rows in the file, i.e. number of points per longitude
                    bool eof = false;
                    // Rows are counted by counting lines whose longitude matches the first row's
                    // last longitude, one per row. The loop ends when Peek reports no more
                    // characters, and substrings then holds the last data line read.
                    while (true)
                    {
                        if (reader.Peek() == -1)
                        {
                            // end of file
                            eof = true;
                        }
                        else
                        {
                            line = reader.ReadLine()?.Trim();
                            if (line != null && line.Length == 0)
                            {
                                // ignore empty lines (probably we will not find any in real files)
                                continue;
                            }
                        }

                        if (eof)
                        {
                            break;
                        }

                        substrings = line?.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        // A short or missing line inside the data makes the whole file
                        // UnknownFileFormat.
                        if (substrings == null || substrings.Length < columns)
                        {
                            InitializationResult = GridInitializationResult.UnknownFileFormat;
                            return InitializationResult;
                        }

                        dLon = double.Parse(substrings[1], NumberStyles.Float, CultureInfo.InvariantCulture);

                        // compare with previous longitude if the longitude value has not changed
                        if (Math.Abs(dLon - previousLongitude) < 5E-10)
                        {
                            countPerLatitude++;
                        }

                        if (reader.Peek() <= -1)
                        {
                            break;
                        }
                    }

                    // latitude of the last row
                    lastLat = double.Parse(substrings[0], NumberStyles.Float, CultureInfo.InvariantCulture);
                    // Resolution is the first row's longitude span divided by its gaps, for
                    // example (14.3 - 14.0) / (4 - 1) = 0.1, and the same value is used for
                    // latitude and longitude.
                    double resolution = (previousLongitude - slLon) / (countPerLongitude - 1);

                    // The grid runs from the first data line's coordinates to the last line's
                    // latitude and the first row's last longitude, with the point counts found
                    // above.
                    GridFileProperties<GeographicPoint> properties = new GridFileProperties<GeographicPoint>(
                        Path.GetFileName(FileName),
                        new FileInfo(FileName).Length,
                        new GeographicPoint(firstLat, slLon, AngleUnit.Degree),
                        new GeographicPoint(lastLat, previousLongitude, AngleUnit.Degree),
                        new GeographicPoint(resolution, resolution, AngleUnit.Degree),
                        countPerLongitude,
                        countPerLatitude);

                    this.GridFileProperties = properties;
                }
                catch (FormatException)
                {
                    // Only parse failures are mapped to UnknownFileFormat; I/O errors and other
                    // exceptions propagate to the caller.
                    InitializationResult = GridInitializationResult.UnknownFileFormat;
                    return InitializationResult;
                }

                // Success is set only after every scan above has completed and GridFileProperties
                // has been stored.
                InitializationResult = GridInitializationResult.Success;
            }

            return InitializationResult;
        }

        /// <inheritdoc />
        protected override GeographicPoint Convert(GeographicPoint point, CoordinateOperationDirection direction)
        {
            // Forward conversion applies the grid corrections directly. The reverse direction is
            // handed to the base class's ConvertIteration with the target point.
            if (direction == CoordinateOperationDirection.Forward)
            {
                return ConvertCore(point, direction);
            }

            GeographicPoint startPoint = ConvertIteration(point);
            return startPoint;
        }

        /// <inheritdoc />
        protected override GridData<GeographicPoint> GetUpdatedGridData(ICoordinatePair<int> point, int size)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            // There is one size-by-size array per correction value. corrZ is filled and returned
            // only for the 3D method.
            double[][] corrX = CreateGrid(size);
            double[][] corrY = CreateGrid(size);
            double[][] corrZ = CreateGrid(size);
            // The file is reopened and read sequentially on every call, so each window costs a
            // pass over all lines before it. This relies on skip and GridFileProperties from a
            // successful Initialize.
            using (FileStream stream = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (TextReader reader = new StreamReader(stream))
            {
                // go down
                for (int i = 0; i < skip; i++)
                {
                    reader.ReadLine();
                }

                // skip points leading to the point in question (including first missing rows)
                string str;
                int counter = 0;
                // This skips whole rows before the window. With Ordinate 5, size 2 and 10 columns,
                // 40 non-empty lines are passed, so the window covers rows 4 and 5 counted from
                // zero. Empty lines do not count here, but a null at end of file does.
                while (counter < (point.Ordinate - (size - 1)) * GridFileProperties.Columns)
                {
                    str = reader.ReadLine()?.Trim();
                    if (str != null && str.Length == 0)
                    {
                        continue;
                    }

                    counter++;
                }

                double dLat, dLon, correction;

                // read rows upwards
                for (int i = size - 1; i >= 0; i--)
                {
                    // skip points leading to the point in question (excluding leftmost points in the grid)
                    for (int j = 0; j < point.Abscissa; j++)
                    {
                        // Here an empty line still uses up one of these iterations, unlike the row
                        // skip above.
                        str = reader.ReadLine()?.Trim();
                        if (str != null && str.Length == 0)
                        {
                            continue;
                        }
                    }

                    // read the whole row
                    string[] substrings;
                    // Cells fill the row stored at index i. The first row read goes to index size
                    // - 1, so index 0 holds the row at Ordinate.
                    for (int j = 0; j < size; j++)
                    {
                        // read the whole row
                        str = reader.ReadLine()?.Trim();
                        // An empty line uses up a cell slot and leaves that cell as CreateGrid
                        // created it.
                        if (str != null && str.Length == 0)
                        {
                            continue;
                        }

                        substrings = str?.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        // A missing or short line or an unparsable correction ends the read with
                        // an empty grid list located at GeographicPoint.NullIsland.
                        if (substrings == null || substrings.Length < 4 || !double.TryParse(substrings[2], NumberStyles.Float, CultureInfo.InvariantCulture, out dLat) || !double.TryParse(substrings[3], NumberStyles.Float, CultureInfo.InvariantCulture, out dLon))
                        {
                            GridData<GeographicPoint> returnData = new GridData<GeographicPoint>(new List<double[][]>(), GeographicPoint.NullIsland, GridFileProperties.Resolution);
                            return returnData;
                        }

                        // The third and fourth values are scaled by the MW factors and stored as
                        // the double value of a degree Angle.
                        corrX[i][j] = (double)new Angle(dLat * dLatitude, AngleUnit.Degree);
                        corrY[i][j] = (double)new Angle(dLon * dLongitude, AngleUnit.Degree);
                        if (this.columns == 5)
                        {
                            // rewrite value Z in meters
                            if (substrings.Length < 5 || !double.TryParse(substrings[4], NumberStyles.Float, CultureInfo.InvariantCulture, out correction))
                            {
                                GridData<GeographicPoint> returnData = new GridData<GeographicPoint>(new List<double[][]>(), GeographicPoint.NullIsland, GridFileProperties.Resolution);
                                return returnData;
                            }

                            // The fifth value is stored without scaling.
                            corrZ[i][j] = correction;
                        }
                    }

                    // read leftmost points to exceed bounding box area
                    for (int j = 0; j < GridFileProperties.Columns - (point.Abscissa + size); j++)
                    {
                        // This skips the rest of the row. With 10 columns, Abscissa 3 and size 2,
                        // each row is 3 skipped, 2 read and 5 skipped lines, which lands on the
                        // next row's first line.
                        str = reader.ReadLine()?.Trim();
                        if (str != null && str.Length == 0)
                        {
                            continue;
                        }
                    }
                }

                // The window origin is the grid start offset by Ordinate rows and Abscissa columns
                // times the resolution, matching the row stored at index 0.
                var geographicPoint = new GeographicPoint(
                    (Angle)(GridFileProperties.Start.Latitude + (point.Ordinate * GridFileProperties.Resolution.Latitude)),
                    (Angle)(GridFileProperties.Start.Longitude + (point.Abscissa * GridFileProperties.Resolution.Longitude)));
                // Only 4 and 5 can occur because the constructor rejects other methods; the
                // default branch returns no grids.
                switch (this.columns)
                {
                    case 4:
                        return new GridData<GeographicPoint>(new List<double[][]> { corrX, corrY }, geographicPoint, GridFileProperties.Resolution);

                    case 5:
                        return new GridData<GeographicPoint>(new List<double[][]> { corrX, corrY, corrZ }, geographicPoint, GridFileProperties.Resolution);

                    default:
                        return new GridData<GeographicPoint>(new List<double[][]>(), geographicPoint, GridFileProperties.Resolution);
                }
            }
        }
    }
}
