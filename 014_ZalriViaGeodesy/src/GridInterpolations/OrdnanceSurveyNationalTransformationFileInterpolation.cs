/*
 * Reads a comma-separated grid file with seven fields per record, in which the first data record
 * gives the grid origin and the second field advances along a row before wrapping to the next row.
 * Initialize scans the whole file once to derive the column count, the row count, the far corner
 * and the spacing, and stores them in GridFileProperties. GetUpdatedGridData relies on those
 * values to seek to a window of rows and columns in a fresh read of the file. Forward conversion
 * and reverse conversion take separate paths through the base class.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>
    /// OSTN15 file interpolation
    /// </summary>
    [TopocentricTransformations.TopocentricTransformation(
        Forward = true,
        Reverse = true,
        GridInterpolation = true)]
    [CoordinateOperationMethod(CoordinateOperationMethod.OrdnanceSurveyNationalTransformationFileInterpolation)]
    public sealed class OrdnanceSurveyNationalTransformationFileInterpolation :
        TopocentricGridInterpolationBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="OrdnanceSurveyNationalTransformationFileInterpolation"/> class.
        /// </summary>
        /// <param name="parameters">Parameters used for interpolation.</param>
        public OrdnanceSurveyNationalTransformationFileInterpolation(OrdnanceSurveyNationalTransformationFileInterpolationParameters parameters)
            : base(parameters, CoordinateOperationMethod.OrdnanceSurveyNationalTransformationFileInterpolation, new List<TopocentricAxis> { TopocentricAxis.Easting, TopocentricAxis.Northing, TopocentricAxis.Height }, AxesOrientation.EastNorth)
        {
        }

        /// <inheritdoc />
        public override GridInitializationResult Initialize()
        {
            // Any failure from the base initialization is returned as is, before the file is
            // opened.
            if (base.Initialize() != GridInitializationResult.Success)
                return InitializationResult;

            using var stream = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            using TextReader reader = new StreamReader(stream);

            // Header
            reader.ReadLine();

            // The first data record must exist and have exactly seven fields, because it supplies
            // the origin easting and northing.
            var buffer = reader.ReadLine()?.Split(',');

            if ((buffer == null) || (buffer.Length != 7))
            {
                InitializationResult = GridInitializationResult.UnknownFileFormat;
                return InitializationResult;
            }

            try
            {
                var left = int.Parse(buffer[1], NumberStyles.Integer, CultureInfo.InvariantCulture);
                var bottom = int.Parse(buffer[2], NumberStyles.Integer, CultureInfo.InvariantCulture);

                var columns = 1;
                var count = 0;
                var bufferTop = 0;

                // Reads records until the second field stops increasing past the origin easting,
                // so the count covers one grid row. The record that ends the loop, which is the
                // first of the next row, is consumed and not counted. For example, eastings 0,
                // 1000, 2000 and then 0 give three columns, with bufferTop at 2000.
                do
                {
                    // Count columns
                    buffer = reader.ReadLine()?.Split(',');

                    // Reaching the end of the file here is not an error yet, but the row loop
                    // below then reads null and reports UnknownFileFormat.
                    if (buffer == null)
                        break;

                    if (buffer.Length != 7)
                    {
                        InitializationResult = GridInitializationResult.UnknownFileFormat;
                        return InitializationResult;
                    }
                    
                    count = int.Parse(buffer[1], NumberStyles.Integer, CultureInfo.InvariantCulture);

                    if (count > left)
                    {
                        columns++;
                        bufferTop = count;
                    }
                }
                while (count > left);

                // Checks the field count of every remaining record, so after this loop buffer
                // holds the last record of the file.
                do
                {
                    // Count rows
                    buffer = reader.ReadLine()?.Split(',');

                    if (buffer?.Length != 7)
                    {
                        InitializationResult = GridInitializationResult.UnknownFileFormat;
                        return InitializationResult;
                    }
                }
                while (reader.Peek() > -1);

                var right = int.Parse(buffer[2], NumberStyles.Integer, CultureInfo.InvariantCulture);
                // The first field of the last record divided by the column count is used as the
                // row count, and the last northing becomes the top edge.
                var top = int.Parse(buffer[0], NumberStyles.Integer, CultureInfo.InvariantCulture) / columns;

                // Integer division: with a bottom of 0, a top edge of 1000 and three rows, the
                // spacing is 1000 / 2 = 500. A single row or a single column makes the divisor
                // zero.
                var verticalResolution = (right - bottom) / (top - 1);
                var horizontalresolution = (bufferTop - left) / (columns - 1);

                Orientation = AxesOrientation.EastNorth;
                
                GridFileProperties = new GridFileProperties<TopocentricPoint>(
                    Path.GetFileName(FileName),
                    new FileInfo(FileName).Length,
                    new TopocentricPoint(left, bottom),
                    new TopocentricPoint(bufferTop, right),
                    new TopocentricPoint(horizontalresolution, verticalResolution),
                    columns,
                    top);
            }
            catch (FormatException)
            {
                // Any non-numeric coordinate or index makes the whole file count as an unknown
                // format.
                InitializationResult = GridInitializationResult.UnknownFileFormat;
                return InitializationResult;
            }
            
            InitializationResult = GridInitializationResult.Success;
            return InitializationResult;
        }

        /// <inheritdoc />
        protected override TopocentricPoint Convert(TopocentricPoint point, CoordinateOperationDirection direction)
            => direction == CoordinateOperationDirection.Forward
                ? ConvertCore(point, direction)
                : ConvertIteration(point);

        /// <inheritdoc />
        protected override GridData<TopocentricPoint> GetUpdatedGridData(ICoordinatePair<int> point, int size)
        {
            // point gives the column (Abscissa) and the top row (Ordinate) of a square window of
            // size by size cells.
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            var eastingGrid = CreateGrid(size);
            var northingGrid = CreateGrid(size);
            var heightGrid = CreateGrid(size);

            using var stream = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            using TextReader reader = new StreamReader(stream);

            // Header
            reader.ReadLine();

            var start = 0;

            // Skips all rows below the window. For example, with Ordinate 5, size 2 and 3 columns,
            // it skips 12 records and lands at the start of row 4.
            while (start < (point.Ordinate - (size - 1)) * GridFileProperties.Columns)
            {
                reader.ReadLine();
                start++;
            }

            // Rows are filled from index size-1 down to 0, so the lowest file row read ends up
            // last and row Ordinate ends up at index 0.
            for (var i = size - 1; i >= 0; i--)
            {
                // Skips the records left of the window in this row.
                for (var j = 0; j < point.Abscissa; j++)
                    reader.ReadLine();

                for (var j = 0; j < size; j++)
                {
                    var buffer = reader.ReadLine()?.Split(',');
                    // A record with the wrong field count discards the whole window and returns
                    // empty grids with a default origin.
                    if (buffer != null && buffer.Length != 7)
                    {
                        return new GridData<TopocentricPoint>(
                            new List<double[][]>(),
                            new TopocentricPoint(),
                            GridFileProperties.Resolution);
                    }

                    try
                    {
                        if (buffer != null)
                        {
                            // Records whose seventh field is "4" yield NaN in all three grids
                            // instead of parsed values.
                            if (buffer[6] == "4")
                            {
                                // Fill array with NaN
                                eastingGrid[i][j] = double.NaN;
                                northingGrid[i][j] = double.NaN;
                                heightGrid[i][j] = double.NaN;
                            }
                            else
                            {
                                eastingGrid[i][j] = double.Parse(buffer[3], NumberStyles.Float, CultureInfo.InvariantCulture);
                                northingGrid[i][j] = double.Parse(buffer[4], NumberStyles.Float, CultureInfo.InvariantCulture);
                                // The height grid stores the negated value of the sixth field.
                                heightGrid[i][j] = -double.Parse(buffer[5], NumberStyles.Float, CultureInfo.InvariantCulture);
                            }
                        }
                    }
                    catch (FormatException)
                    {
                        // An unparsable number poisons only this cell, with NaN in all three
                        // grids.
                        eastingGrid[i][j] = double.NaN;
                        northingGrid[i][j] = double.NaN;
                        heightGrid[i][j] = double.NaN;
                    }
                }

                // Skips the records right of the window, so the next pass starts at column 0 of
                // the next row.
                for (var j = 0; j < GridFileProperties.Columns - (point.Abscissa + size); j++)
                    reader.ReadLine();
            }

            // The origin of the window is computed from the column index and Ordinate times the
            // grid spacing.
            var bottomLeft = new TopocentricPoint(
                GridFileProperties.Start.Easting + point.Abscissa * GridFileProperties.Resolution.Easting,
                GridFileProperties.Start.Northing + point.Ordinate * GridFileProperties.Resolution.Northing);

            return new GridData<TopocentricPoint>(
                new List<double[][]>
                {
                    eastingGrid,
                    northingGrid,
                    heightGrid,
                },
                bottomLeft,
                GridFileProperties.Resolution);
        }
    }
}
