/*
 * Reads a shift grid stored as a text list of points, each line holding an easting, a northing and
 * two shift values, and serves square windows of it for topocentric interpolation. Initialize
 * scans the whole file once to derive the start and end points, resolution, column and row counts
 * and orientation, and stores them in GridFileProperties. It must succeed before
 * GetUpdatedGridData is used, because both window readers rely on those properties to count lines.
 * Each window request reopens the file, skips lines to reach the requested block, and reads it
 * through GetDataEN or GetDataWS according to the orientation Initialize found. The
 * south-orientated method swaps the axes to westing and southing and negates the derived bounds.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

using ZalriVia.Geodesy.TopocentricTransformations;

namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>
    /// The two-dimensional topocentric interpolation using list file.
    /// </summary>
    /// <inheritdoc
    ///     cref="TopocentricGridInterpolationBase"/>
    [TopocentricTransformation(Forward = true, Reverse = true, GridInterpolation = true)]
    [CoordinateOperationMethod(CoordinateOperationMethod.Topocentric2DListFileInterpolation)]
    [CoordinateOperationMethod(CoordinateOperationMethod.Topocentric2DListSouthOrientatedFileInterpolation)]
    public sealed class Topocentric2DListFileInterpolation : TopocentricGridInterpolationBase, ICoordinateOperation<TopocentricPoint, TopocentricPoint>, IGridInterpolation<TopocentricPoint>
    {
        /// <summary>
        /// Initializes the new instance of the <see cref="Topocentric2DListFileInterpolation"/> class.
        /// </summary>
        /// <param name="parameters">
        /// The operation parameters.
        /// </param>
        /// <param name="method">
        /// The coordinate operation method.
        /// </param>
        public Topocentric2DListFileInterpolation(Topocentric2DListFileInterpolationParameters parameters, CoordinateOperationMethod method)
            : base(parameters, method, new List<TopocentricAxis> { TopocentricAxis.Easting, TopocentricAxis.Northing }, AxesOrientation.EastSouth)
        {
            // The base call sets easting and northing axes, and only the south-orientated method
            // replaces them; any method other than the two listed throws here.
            switch (method)
            {
                case CoordinateOperationMethod.Topocentric2DListFileInterpolation:
                    break;

                case CoordinateOperationMethod.Topocentric2DListSouthOrientatedFileInterpolation:
                    Axes.Clear();
                    Axes.Add(TopocentricAxis.Westing);
                    Axes.Add(TopocentricAxis.Southing);
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(method));
            }
        }

        /// <inheritdoc/>
        public override GridInitializationResult Initialize()
        {
            // Returns the stored InitializationResult rather than the value just compared, so a
            // failed base check stops before the file is opened.
            if (base.Initialize() != GridInitializationResult.Success)
            {
                return InitializationResult;
            }

            // The file is opened read-only with shared read access, so other readers may hold it
            // at the same time.
            using (var fileStream = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (var reader = new StreamReader(fileStream))
            {
                string line;
                bool isEmpty;
                // Skips leading blank lines; a null at end of file ends the loop because
                // null?.Length == 0 is false, and the check just below catches it.
                do
                {
                    line = reader.ReadLine()?.Trim();
                    isEmpty = line?.Length == 0;
                }
                while (isEmpty);

                if (line == null)
                {
                    InitializationResult = GridInitializationResult.UnknownFileFormat;
                    return InitializationResult;
                }

                // The first point must have exactly four space-separated fields, and its easting
                // and northing become the grid start.
                var dim = line.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                if (dim.Length != 4)
                {
                    InitializationResult = GridInitializationResult.UnknownFileFormat;
                    return InitializationResult;
                }

                // The second non-blank line is read and discarded; columns starts at 2 below to
                // count it together with the first point.
                do
                {
                    line = reader.ReadLine()?.Trim();
                    isEmpty = line != null && line.Length == 0;
                }
                while (isEmpty);

                try
                {
                    var startE = double.Parse(dim[0], NumberStyles.Float, CultureInfo.InvariantCulture);
                    var startN = double.Parse(dim[1], NumberStyles.Float, CultureInfo.InvariantCulture);

                    // rows starts at 1 because the first row is never counted by the row loop;
                    // refY stays NaN until a point east of the start is seen and ends as the
                    // easting of the last column.
                    int columns = 2, rows = 1;
                    var refY = double.NaN;
                    string[] dc;

                    // Walks the first row: each easting greater than the start adds a column, and
                    // the first easting at or below the start marks the beginning of the second
                    // row, which is consumed here.
                    while (true)
                    {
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

                        dc = line.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                        if (dc.Length != 4)
                        {
                            InitializationResult = GridInitializationResult.UnknownFileFormat;
                            return InitializationResult;
                        }

                        var val = double.Parse(dc[0], NumberStyles.Float, CultureInfo.InvariantCulture);

                        if (val <= startE)
                        {
                            break;
                        }
                        else
                        {
                            columns++;
                            refY = val;
                        }
                    }

                    // Walks the rest of the file and stops when Peek reports end of stream,
                    // leaving dc holding the last point read.
                    while (true)
                    {
                        line = reader.ReadLine()?.Trim();

                        if (line != null && line.Length == 0)
                        {
                            // A blank line at the very end finishes the scan; blank lines
                            // elsewhere are skipped.
                            if (reader.Peek() <= -1)
                            {
                                break;
                            }

                            continue;
                        }

                        if (line == null)
                        {
                            InitializationResult = GridInitializationResult.UnknownFileFormat;
                            return InitializationResult;
                        }

                        dc = line.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                        if (dc.Length != 4)
                        {
                            InitializationResult = GridInitializationResult.UnknownFileFormat;
                            return InitializationResult;
                        }

                        var val = double.Parse(dc[0], NumberStyles.Float, CultureInfo.InvariantCulture);

                        // Each row is counted on its last point, identified by an easting equal to
                        // refY within 1e-6.
                        if (Math.Abs(val - refY) < 1e-6)
                        {
                            rows++;
                        }

                        if (reader.Peek() <= -1)
                        {
                            break;
                        }
                    }

                    var endN = double.Parse(
                        dc[1], NumberStyles.Float, CultureInfo.InvariantCulture);

                    // Example: eastings 0, 10, 20 for northings 100 then 90 give startE 0, refY
                    // 20, columns 3, rows 2 and endN 90, so resN = 10 / 1 = 10 and resE = 20 / 2 =
                    // 10.
                    var resN = (Math.Abs(endN - startN) / (rows - 1));
                    var resE = (refY - startE) / (columns - 1);

                    // Northing increasing down the file gives EastNorth, and decreasing or equal
                    // gives WestSouth, as in the example above where 100 falls to 90.
                    Orientation = ((endN - startN) > 0) ? AxesOrientation.EastNorth : AxesOrientation.WestSouth;

                    // For the south-orientated method all bounds are negated into westing and
                    // southing; the file must have increasing northing, which runs south after
                    // negation, or it is rejected.
                    if (Method == CoordinateOperationMethod.Topocentric2DListSouthOrientatedFileInterpolation)
                    {
                        startE = -startE;
                        startN = -startN;
                        refY = -refY;
                        endN = -endN;

                        if (Orientation == AxesOrientation.EastNorth)
                        {
                            Orientation = AxesOrientation.WestSouth;
                        }
                        else
                        {
                            InitializationResult = GridInitializationResult.UnknownFileFormat;
                            return InitializationResult;
                        }
                    }

                    // The end point pairs the last-column easting with the last point's northing,
                    // and both corner points carry the current axes in metres.
                    GridFileProperties = new GridFileProperties<TopocentricPoint>(
                        Path.GetFileName(FileName),
                        new FileInfo(FileName).Length,
                        new TopocentricPoint(startE, startN, double.NaN, double.NaN, new TopocentricSystemParameters(LengthUnit.Meter, Axes)),
                        new TopocentricPoint(refY, endN, double.NaN, double.NaN, new TopocentricSystemParameters(LengthUnit.Meter, Axes)),
                        new TopocentricPoint(resE, resN),
                        columns,
                        rows);
                }
                catch (FormatException)
                {
                    // Only number-format failures map to UnknownFileFormat; I/O errors from
                    // opening or reading the file propagate to the caller.
                    InitializationResult = GridInitializationResult.UnknownFileFormat;
                    return InitializationResult;
                }

                InitializationResult = GridInitializationResult.Success;
                return InitializationResult;
            }
        }

        /// <inheritdoc/>
        protected override TopocentricPoint Convert(TopocentricPoint point, CoordinateOperationDirection direction) => direction switch
        {
            CoordinateOperationDirection.Reverse => ConvertCore(point, direction),
            _ => ConvertIteration(point),
        };

        /// <inheritdoc/>
        protected override GridData<TopocentricPoint> GetUpdatedGridData(ICoordinatePair<int> point, int size)
        {
            _ = point ?? throw new ArgumentNullException(nameof(point));

            // Dispatches on the orientation set by Initialize; any other orientation throws
            // NotSupportedException.
            GridData<TopocentricPoint> gridData = Orientation switch
            {
                AxesOrientation.EastNorth => GetDataEN(point, size),
                AxesOrientation.WestSouth => GetDataWS(point, size),
                _ => throw new NotSupportedException(),
            };

            return gridData;
        }

        /// <summary>
        /// Reads the next non-blank line split on spaces, commas, tabs and semicolons, and returns
        /// an empty array once the stream is exhausted, which callers treat as a malformed point.
        /// </summary>
        private static string[] ReadCoordinateLine(TextReader reader)
        {
            string[] result;
            string line;

            do
            {
                if (reader.Peek() == -1)
                {
                    return Array.Empty<string>();
                }

                line = reader.ReadLine()?.Trim();
            } while (line != null && line.Length == 0);

            result = line?.Split(new char[] { ' ', ',', '\t', ';' }, StringSplitOptions.RemoveEmptyEntries);

            return result;
        }

        /// <summary>
        /// Reads a size-by-size window for a file whose northing increases line by line, where
        /// point.Ordinate is the window's last file row and point.Abscissa its first column.
        /// </summary>
        private GridData<TopocentricPoint> GetDataEN(ICoordinatePair<int> point, int size)
        {
            // The two grids receive the easting and northing shifts in the same [row][column]
            // layout.
            double[][] biArr = CreateGrid(size);
            double[][] ddE = CreateGrid(size);

            using (var fileStream = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (var reader = new StreamReader(fileStream))
            {
                string line;
                bool isEmpty;

                int rows = 0;
                // Skips whole file rows before the window, counting non-blank lines. Example: size
                // 2, Ordinate 5 and 10 columns skip (5 - 1) * 10 = 40 lines, so rows 4 and 5 are
                // read next.
                while (rows < (point.Ordinate - (size - 1)) * GridFileProperties.Columns)
                {
                    do
                    {
                        line = reader.ReadLine()?.Trim();
                        isEmpty = line != null && line.Length == 0;
                    }
                    while (isEmpty);

                    rows++;
                }

                // Rows are filled from index size - 1 down to 0, so index 0 holds file row
                // Ordinate, whose northing is returned as the window origin.
                for (int n = size - 1; n >= 0; n--)
                {
                    // Each file row is consumed as Abscissa skipped lines, size read lines and the
                    // remaining columns, totalling Columns lines so the next row starts aligned.
                    for (int e = 0; e < point.Abscissa; e++)
                    {
                        do
                        {
                            line = reader.ReadLine()?.Trim();
                            isEmpty = line != null && line.Length == 0;
                        }
                        while (isEmpty);
                    }

                    for (int c = 0; c < size; c++)
                    {
                        do
                        {
                            line = reader.ReadLine()?.Trim();
                            isEmpty = line != null && line.Length == 0;
                        }
                        while (isEmpty);

                        var dc = line?.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);

                        // A missing line, wrong field count or unparsable shift returns an empty
                        // grid list with a default origin instead of throwing.
                        if (dc == null ||
                            dc.Length != 4 ||
                            !double.TryParse(
                                dc[2], NumberStyles.Float, CultureInfo.InvariantCulture, out var shiftE) ||
                            !double.TryParse(
                                dc[3], NumberStyles.Float, CultureInfo.InvariantCulture, out var shiftN))
                        {
                            return new GridData<TopocentricPoint>(new List<double[][]>(), new TopocentricPoint(), GridFileProperties.Resolution);
                        }

                        // 999999 marks a grid node without data
                        biArr[n][c] = Math.Abs(shiftE - 999999d) < 1e-6 ? double.NaN : shiftE;
                        ddE[n][c] = Math.Abs(shiftN - 999999d) < 1e-6 ? double.NaN : shiftN;
                    }

                    // A read past end of file yields null, which ends the blank-skipping loop, so
                    // a short file surfaces later as the empty-grid result.
                    for (int e = 0; e < GridFileProperties.Columns - (point.Abscissa + size); e++)
                    {
                        do
                        {
                            line = reader.ReadLine()?.Trim();
                            isEmpty = line != null && line.Length == 0;
                        }
                        while (isEmpty);
                    }
                }

                // The origin is the position of column Abscissa in row Ordinate, matching grid
                // index [0][0].
                var easting = GridFileProperties.Start.Easting + (point.Abscissa * GridFileProperties.Resolution.Easting);
                var northing = GridFileProperties.Start.Northing + (point.Ordinate * GridFileProperties.Resolution.Northing);

                var grid = new List<double[][]>
                    {
                        biArr,
                        ddE,
                    };

                return new GridData<TopocentricPoint>(grid, new TopocentricPoint(easting, northing), GridFileProperties.Resolution);
            }
        }

        /// <summary>
        /// Reads a window for a file whose rows run southwards, where point.Abscissa selects the
        /// first file row and point.Ordinate the last column of the window.
        /// </summary>
        private GridData<TopocentricPoint> GetDataWS(ICoordinatePair<int> point, int size)
        {
            // Example: size 4 gives (5 >> 1) + 1 = 3, so each row skips Ordinate - 3 lines and
            // reads columns Ordinate - 3 through Ordinate.
            var skipCount = ((size + 1) >> 1) + 1;

            double[][] biArr = CreateGrid(size);
            double[][] ddE = CreateGrid(size);

            using (var fileStream = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (var reader = new StreamReader(fileStream))
            {
                // Skips Abscissa whole rows; unlike GetDataEN, rows are filled top-down, so index
                // 0 holds file row Abscissa.
                for (int i = 0; i < point.Abscissa * GridFileProperties.Columns; i++)
                {
                    ReadCoordinateLine(reader);
                }

                for (int n = 0; n < size; n++)
                {
                    for (int e = 0; e < point.Ordinate - skipCount; e++)
                    {
                        ReadCoordinateLine(reader);
                    }

                    for (int c = 0; c < size; c++)
                    {
                        var dc = ReadCoordinateLine(reader);

                        // Columns are stored right to left (size - (c + 1)), which mirrors the
                        // west-running file order. The no-data marker is converted to NaN below.
                        if (dc.Length != 4 ||
                            !double.TryParse(dc[2], NumberStyles.Float, CultureInfo.InvariantCulture, out biArr[n][size - (c + 1)]) ||
                            !double.TryParse(dc[3], NumberStyles.Float, CultureInfo.InvariantCulture, out ddE[n][size - (c + 1)]))
                        {
                            // Fewer than four fields, including the empty array at end of stream,
                            // or an unparsable shift returns an empty grid list.
                            return new GridData<TopocentricPoint>(new List<double[][]>(), new TopocentricPoint(), GridFileProperties.Resolution);
                        }

                        // 999999 marks a grid node without data
                        biArr[n][size - (c + 1)] = Math.Abs(biArr[n][size - (c + 1)] - 999999d) < 1e-6 ? double.NaN : biArr[n][size - (c + 1)];
                        ddE[n][size - (c + 1)] = Math.Abs(ddE[n][size - (c + 1)] - 999999d) < 1e-6 ? double.NaN : ddE[n][size - (c + 1)];
                    }

                    // Skips the columns after Ordinate so the next row starts at its first point;
                    // for size 4 a row consumes (Ordinate - 3) + 4 + (Columns - Ordinate - 1) =
                    // Columns lines.
                    for (int e = 0; e < GridFileProperties.Columns - (point.Ordinate + 1); e++)
                    {
                        ReadCoordinateLine(reader);
                    }
                }

                // The offsets are subtracted for this west- and south-running layout, giving the
                // position of column Ordinate and row Abscissa, which sit at grid index [0][0].
                var easting = GridFileProperties.Start.Easting - (point.Ordinate * GridFileProperties.Resolution.Easting);
                var northing = GridFileProperties.Start.Northing - (point.Abscissa * GridFileProperties.Resolution.Northing);
                var grid = new List<double[][]>
                    {
                        biArr,
                        ddE,
                    };

                // Unlike GetDataEN, the origin point carries the current axes in metres.
                return new GridData<TopocentricPoint>(grid, new TopocentricPoint(easting, northing, double.NaN, double.NaN, new TopocentricSystemParameters(LengthUnit.Meter, Axes)), GridFileProperties.Resolution);
            }
        }
    }
}
