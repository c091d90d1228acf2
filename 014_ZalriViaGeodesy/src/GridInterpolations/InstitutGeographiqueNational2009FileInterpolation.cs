/*
 * Reads a plain-text difference grid whose first line is a space-separated header and whose
 * remaining lines hold node values, exposing a single layer of values for geographic
 * interpolation. Initialize must run first: after the base check it validates the header tokens,
 * sets Orientation and is_north_oriented, and derives GridFileProperties with start, end, step and
 * row and column counts. GetUpdatedGridData then builds one size-by-size block per call by
 * reopening the file and skipping to the requested nodes. Depending on is_north_oriented, it
 * either treats the body as one space-separated token stream with two tokens per node, or reads
 * one node per line with the value in its third token.
 */
using System.Collections.Generic;
using System;
using System.Diagnostics;
using System.IO;
using System.Globalization;
using ZalriVia.Geodesy.GeographicTransformations;

namespace ZalriVia.Geodesy.GridInterpolations
{
    [GeographicTransformation(Forward = true, Reverse = true, GridInterpolation = true)]
    [CoordinateOperationMethod(CoordinateOperationMethod.InstitutGeographiqueNational2009FileInterpolation)]
    public sealed class InstitutGeographiqueNational2009FileInterpolation : GeographicGridInterpolationBase, ICoordinateOperation<GeographicPoint, GeographicPoint>, IGridInterpolation<GeographicPoint>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InstitutGeographiqueNational2009FileInterpolation"/> class.
        /// </summary>
        /// <param name="parameters">Parameters used for interpolation.</param>
        public InstitutGeographiqueNational2009FileInterpolation(InstitutGeographiqueNational2009FileInterpolationParameters parameters)
            : base(parameters, CoordinateOperationMethod.InstitutGeographiqueNational2009FileInterpolation, new List<GeographicAxis> { GeographicAxis.Altitude }, AxesOrientation.EastSouth)
        {
        }

        /// <summary>
        /// Set from header token 7 during Initialize and used only to choose the block reader.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]

        private bool is_north_oriented;

        /// <inheritdoc/>
        public override GridInitializationResult Initialize()
        {
            // When the base setup fails, its stored result is returned and the file is never
            // opened here.
            if (base.Initialize() != GridInitializationResult.Success)
                return this.InitializationResult;

            var header_lines = Array.Empty<string>();

            using var stream = File.Open(this.FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            using var reader = new StreamReader(stream);
            // Peek above -1 means a line exists, so ReadLine never returns null inside the loop
            // and the first line always ends it; an empty first line splits to zero tokens and is
            // rejected below.
            while (reader.Peek() > -1)
            {
                header_lines = reader.ReadLine()?.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                if (header_lines != null)
                    break;
            }
            // At least 12 tokens are required even though the checks below read indices 0 to 10
            // only.
            if (header_lines is null || header_lines.Length < 12)
            {
                this.InitializationResult = GridInitializationResult.UnknownFileFormat;
                return this.InitializationResult;
            }
            // Tokens 0 to 5 are read, in invariant culture, as x minimum, x maximum, y minimum, y
            // maximum, x step and y step.
            if (!double.TryParse(header_lines[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var x_min) ||
                !double.TryParse(header_lines[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var x_max) ||
                !double.TryParse(header_lines[2], NumberStyles.Float, CultureInfo.InvariantCulture, out var y_min) ||
                !double.TryParse(header_lines[3], NumberStyles.Float, CultureInfo.InvariantCulture, out var y_max) ||
                !double.TryParse(header_lines[4], NumberStyles.Float, CultureInfo.InvariantCulture, out var x_delta) ||
                !double.TryParse(header_lines[5], NumberStyles.Float, CultureInfo.InvariantCulture, out var y_delta))
            {
                this.InitializationResult = GridInitializationResult.UnknownFileFormat;
                return this.InitializationResult;
            }

            // Token 6 selects the axes orientation; anything other than the two known codes is
            // rejected.
            switch (header_lines[6].Trim())
            {
                case "N_E":
                    this.Orientation = AxesOrientation.NorthEast;
                    break;
                case "E_N":
                    this.Orientation = AxesOrientation.EastSouth;
                    break;
                default:
                    this.InitializationResult = GridInitializationResult.UnknownFileFormat;
                    return this.InitializationResult;
            }

            // Token 8 must be "N_E", and token 10 must parse to exactly zero; unparsable text
            // becomes NaN, which never equals 0.0, so it fails too.
            if (header_lines[8] != "N_E" || !(double.TryParse(header_lines[10], NumberStyles.Float, CultureInfo.InvariantCulture, out var zd) ? zd : double.NaN).Equals(0.0))
            {
                this.InitializationResult = GridInitializationResult.UnknownFileFormat;
                return this.InitializationResult;
            }

            // A "NORTH" value in token 7 is accepted only when token 9 is "N_E".
            var is_vertical_projected = header_lines[9] == "N_E";
            this.is_north_oriented = header_lines[7] == "NORTH";
            if (!is_vertical_projected && this.is_north_oriented)
            {
                this.InitializationResult = GridInitializationResult.UnknownFileFormat;
                return this.InitializationResult;
            }

            // Counts include both end nodes; e.g. x from -5.5 to 10 with step 0.1 gives 15.5 / 0.1
            // + 1 = 156, and Math.Round below absorbs inexact division such as 155.9999.
            var rows = (x_max - x_min) / x_delta + 1.0;
            var columns = (y_max - y_min) / y_delta + 1.0;

            switch (this.Orientation)
            {
                case AxesOrientation.NorthEast:
                    this.GridFileProperties = new GridFileProperties<GeographicPoint>
                    (
                        Path.GetFileName(this.FileName),
                        new FileInfo(this.FileName).Length,
                        new GeographicPoint(y_min, x_min, AngleUnit.Degree),
                        new GeographicPoint(y_max, x_max, AngleUnit.Degree),
                        new GeographicPoint(y_delta, x_delta, AngleUnit.Degree),
                        (int)Math.Round(rows),
                        (int)Math.Round(columns)
                    );
                    break;
                // For EastSouth the grid starts at y maximum and ends at y minimum, so the first
                // rows in the file are the largest y values; the step stays positive and the
                // readers subtract it when moving south.
                case AxesOrientation.EastSouth:
                    this.GridFileProperties = new GridFileProperties<GeographicPoint>
                    (
                        Path.GetFileName(this.FileName),
                        new FileInfo(this.FileName).Length,
                        new GeographicPoint(y_max, x_min, AngleUnit.Degree),
                        new GeographicPoint(y_min, x_max, AngleUnit.Degree),
                        new GeographicPoint(y_delta, x_delta, AngleUnit.Degree),
                        (int)Math.Round(rows),
                        (int)Math.Round(columns)
                    );
                    break;
            }
            this.InitializationResult = GridInitializationResult.Success;
            return this.InitializationResult;
        }

        protected override GridData<GeographicPoint> GetUpdatedGridData(ICoordinatePair<int> point, int size)
        {
            if (point is null)
                throw new ArgumentNullException(nameof(point));

            // The choice depends only on is_north_oriented; an unset flag sends both orientations
            // to the line-per-node reader.
            return this.is_north_oriented ? this.GetUpdatedNorthOrientedGridData(point, size) : this.GetUpdatedEastOrientedGridData(point, size);
        }

        /// <summary>
        /// Reads a block from a body in which each node takes two space-separated tokens and nodes
        /// run row by row with Columns nodes per row.
        /// </summary>
        private GridData<GeographicPoint> GetUpdatedNorthOrientedGridData(ICoordinatePair<int> point, int size)
        {
            var gridData = CreateGrid(size);
            var separatorPositions = new System.Collections.Generic.List<int>();
            // The number of spaces that come before row y's first node, e.g. Columns 10, abscissa
            // 3, ordinate 2: (10 * 2 + 3) * 2 = 46 for y = 0.
            for (var y = 0; y < size; y++)
                separatorPositions.Add((this.GridFileProperties.Columns * (point.Ordinate + y) + point.Abscissa) * 2);

            using var stream = File.Open(this.FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            using var reader = new StreamReader(stream);
            _ = reader.ReadLine();
            // Everything after the header becomes one string with line breaks removed, so
            // positions are counted over spaces alone.
            var buffer = reader.ReadToEnd().Replace(Environment.NewLine, string.Empty);
            // The block origin steps south in latitude by ordinate and east in longitude by
            // abscissa from the grid start.
            var gridDataPoint = new GeographicPoint(this.GridFileProperties.Start.Latitude - point.Ordinate * this.GridFileProperties.Resolution.Latitude, this.GridFileProperties.Start.Longitude + point.Abscissa * this.GridFileProperties.Resolution.Longitude);
            // An empty body returns the freshly created grid unfilled.
            if (buffer.Length == 0)
                return new GridData<GeographicPoint>(new System.Collections.Generic.List<double[][]> { gridData }, gridDataPoint, this.GridFileProperties.Resolution);
            var separator = 0;
            var separators = new int[separatorPositions.Count];
            var foundSeparators = 0;
            // The space counter starts at 1 on the first space, so a target of 0 (the very first
            // node) is never matched, and its entry keeps the default index 0, which is the start
            // of the buffer. The scan stops once all size row starts are found.
            for(var i = 0; i < buffer.Length; i++)
            {
                if (buffer[i] != ' ')
                    continue;
                separator++;
                for(var j = 0; j < size; j++)
                {
                    if (separator != separatorPositions[j])
                        continue;
                    separators[j] = i + 1;
                    foundSeparators++;
                }
                if (foundSeparators == size)
                    break;
            }

            for (var y = 0; y < size; y++)
            {
                var position = separators[y];
                // Each row reads size * 2 tokens; each token's length comes from the distance to
                // the next space, even tokens are stored in column x >> 1 (x = 4 goes to column
                // 2), and odd tokens are skipped.
                for (var x = 0; x < size * 2; x++)
                {
                    var index = buffer.IndexOf(' ', position) - position;
                    if((x & 1) == 0)
                    {
                        // Text that does not parse stores NaN instead of failing.
                        if(double.TryParse(buffer.Substring(position, index), NumberStyles.Float, CultureInfo.InvariantCulture, out var value))
                            gridData[y][x >> 1] = value;
                        else
                            gridData[y][x >> 1] = double.NaN;
                    }
                    position += index + 1;
                }
            }
            return new GridData<GeographicPoint>(new System.Collections.Generic.List<double[][]> { gridData }, gridDataPoint, this.GridFileProperties.Resolution);
        }

        /// <summary>
        /// Reads a block from a body with one node per line, taking the value from the third space-
        /// or tab-separated token.
        /// </summary>
        private GridData<GeographicPoint> GetUpdatedEastOrientedGridData(ICoordinatePair<int> point, int size)
        {
            var gridData = CreateGrid(size);

            using var stream = File.Open(this.FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            using var reader = new StreamReader(stream);
            reader.ReadLine();
            // Stays at NullIsland if Orientation matches neither case below.
            var start = GeographicPoint.NullIsland;
            switch (this.Orientation)
            {
                case AxesOrientation.EastSouth:
                    {
                        // Lines run row by row with Columns lines per row; e.g. Columns 10, point
                        // (3, 2), size 4: skip 20 lines, then per row skip 3, read 4, skip 3.
                        for (var i = 0; i < point.Ordinate * this.GridFileProperties.Columns; i++)
                            reader.ReadLine();
                        for (var y = 0; y < size; y++)
                        {
                            for (var x = 0; x < point.Abscissa; x++)
                                reader.ReadLine();

                            // A missing line, fewer than three tokens or unparsable text all give
                            // NaN.
                            for (var xx = 0; xx < size; xx++)
                                gridData[y][xx] = (reader.ReadLine()?.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries) is string[] parts) && (parts.Length > 2) && double.TryParse(parts[2], NumberStyles.Float, CultureInfo.InvariantCulture, out var value) ? value : double.NaN;

                            // No trailing skip after the last row, since nothing more is read.
                            if (y == size - 1)
                                break;
                            for (var xx = 0; xx < (this.GridFileProperties.Columns - (point.Abscissa + size)); xx++)
                                reader.ReadLine();
                        }
                        start = new GeographicPoint(this.GridFileProperties.Start.Latitude - point.Ordinate * this.GridFileProperties.Resolution.Latitude, this.GridFileProperties.Start.Longitude + point.Abscissa * this.GridFileProperties.Resolution.Longitude);
                        break;
                    }
                // Lines run column by column with Rows lines each, and here ordinate picks the
                // column block and abscissa the row; e.g. Rows 8, ordinate 2, abscissa 5, size 2
                // skips 16 + 5 - 1 = 20 lines.
                case AxesOrientation.NorthEast:
                    {
                        for (var i = 0; i < this.GridFileProperties.Rows * point.Ordinate + point.Abscissa - (size - 1); i++)
                            reader.ReadLine();
                        for (var xx = 0; xx < size; xx++)
                        {
                            // Lines within a column are stored from the bottom row up, so the
                            // first line read lands in row size - 1.
                            for (var y = size - 1; y >= 0; y--)
                                gridData[y][xx] = (reader.ReadLine()?.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries) is string[] parts) && (parts.Length > 2) && double.TryParse(parts[2], NumberStyles.Float, CultureInfo.InvariantCulture, out var value) ? value : double.NaN;

                            if (xx == size - 1)
                                break;
                            for (var i = 0; i < this.GridFileProperties.Rows - size; i++)
                                reader.ReadLine();
                        }
                        // Both offsets are added here, and abscissa moves latitude while ordinate
                        // moves longitude, the reverse of the EastSouth case.
                        start = new GeographicPoint(this.GridFileProperties.Start.Latitude + point.Abscissa * this.GridFileProperties.Resolution.Latitude, this.GridFileProperties.Start.Longitude + point.Ordinate * this.GridFileProperties.Resolution.Longitude);
                        break;
                    }
            }
            // The result always carries exactly one layer of values.
            return new GridData<GeographicPoint>(new System.Collections.Generic.List<double[][]> { gridData }, start, this.GridFileProperties.Resolution);
        }
    }
}
