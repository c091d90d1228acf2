/*
 * Reads a text geoid separation grid with one value per line, after six header lines giving start
 * and end latitude and longitude in degrees and the column and row interval counts. It supplies
 * windows of values to the shared grid interpolation base with an altitude axis and east-north
 * orientation. Initialize parses the header into GridFileProperties. GetUpdatedGridData then
 * rereads the file from its start on each call and skips lines to reach a size by size block.
 */
namespace ZalriVia.Geodesy.GridInterpolations
{
    using ZalriVia.Geodesy.GeographicTransformations;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// Geographic grid interpolation via Carlson geoid separation file
    /// </summary>
    /// <remarks>
    /// Coordinate operation method: <see href="https://epsg.io/9655"/>
    /// Available files from <see href="https://cfp.unb.ca/contrib/"/>
    /// </remarks>
    [GeographicTransformation(Forward = true, Reverse = true, GridInterpolation = true)]
    [CoordinateOperationMethod(CoordinateOperationMethod.CarlsonGeoidSeparationFileInterpolation)]
    public sealed class CarlsonGeoidSeparationFileInterpolation : GeographicGridInterpolationBase, ICoordinateOperation<GeographicPoint, GeographicPoint>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CarlsonGeoidSeparationFileInterpolation"/> class.
        /// </summary>
        /// <param name="parameters">Parameters used for interpolation.</param>
        public CarlsonGeoidSeparationFileInterpolation(CarlsonGeoidSeparationFileInterpolationParameters parameters)
            : base(parameters, CoordinateOperationMethod.CarlsonGeoidSeparationFileInterpolation, new List<GeographicAxis> { GeographicAxis.Altitude }, AxesOrientation.EastNorth)
        {
        }

        #region Methods

        /// <summary>
        /// Initializes geographic grid file interpolation
        /// </summary>
        /// <returns>Grid initialization result</returns>
        public override GridInitializationResult Initialize()
        {
            if (base.Initialize() != GridInitializationResult.Success)
                return InitializationResult;

            using (var reader = new StreamReader(File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read)))
            {
                try
                {
                    // A missing line becomes an empty string, which makes Parse throw
                    // FormatException, so a truncated header is reported as an unknown format.
                    double begLatitude = double.Parse(reader.ReadLine() ?? string.Empty, NumberStyles.Float, CultureInfo.InvariantCulture);
                    double begLongitude = double.Parse(reader.ReadLine() ?? string.Empty, NumberStyles.Float, CultureInfo.InvariantCulture);
                    double endLatitude = double.Parse(reader.ReadLine() ?? string.Empty, NumberStyles.Float, CultureInfo.InvariantCulture);
                    double endLongitude = double.Parse(reader.ReadLine() ?? string.Empty, NumberStyles.Float, CultureInfo.InvariantCulture);
                    int columns = int.Parse(reader.ReadLine() ?? string.Empty, NumberStyles.Float, CultureInfo.InvariantCulture);
                    int rows = int.Parse(reader.ReadLine() ?? string.Empty, NumberStyles.Float, CultureInfo.InvariantCulture);

                    // Longitudes above 180 move into the -180 to 180 range, so 250 becomes -110.
                    if (begLongitude > 180)
                        begLongitude -= 360;

                    if (endLongitude > 180)
                        endLongitude -= 360;

                    // When both longitudes are 0 the end becomes 360, treating the grid as
                    // spanning the whole globe and giving a nonzero longitude span.
                    if (begLongitude == 0 && endLongitude == 0)
                        endLongitude = 360;

                    // Header counts are intervals: resolution is span over count, then each count
                    // grows by one to count nodes, so latitudes 40 to 50 with 20 rows give 0.5
                    // degrees and 21 rows.
                    var resLatitude = (endLatitude - begLatitude) / rows;
                    var resLongitude = (endLongitude - begLongitude) / columns;

                    columns += 1;
                    rows += 1;

                    GridFileProperties = new GridFileProperties<GeographicPoint>(Path.GetFileName(FileName),
                        new FileInfo(FileName).Length,
                        new GeographicPoint(begLatitude, begLongitude, AngleUnit.Degree),
                        new GeographicPoint(endLatitude, endLongitude, AngleUnit.Degree),
                        new GeographicPoint(resLatitude, resLongitude, AngleUnit.Degree), columns, rows);
                }
                catch (FormatException)
                {
                    InitializationResult = GridInitializationResult.UnknownFileFormat;
                    return InitializationResult;
                }
            }

            InitializationResult = GridInitializationResult.Success;
            return InitializationResult;
        }

        /// <summary>
        /// Returns updated grid data
        /// </summary>
        /// <param name="point">Upper left interpolation point</param>
        /// <param name="size">Interpolation window size</param>
        /// <returns>Grid data</returns>
        protected override GridData<GeographicPoint> GetUpdatedGridData(ICoordinatePair<int> point, int size)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            var data = CreateGrid(size);

            using (var stream = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (var reader = new StreamReader(stream))
            {
                // Skips the six header lines plus every value before the first cell of row
                // Ordinate - (size - 1), the window row that comes first in the file; Columns 11,
                // size 4, Ordinate 5 and Abscissa 2 skip 11 * 2 + 2 + 6 = 30 lines.
                for (var i = 0; i < GridFileProperties.Columns * (point.Ordinate - (size - 1)) + point.Abscissa + 6; i++)
                    reader.ReadLine();

                // Rows fill from the last data row back to the first, so the earliest row in the
                // file lands in data[size - 1].
                for (var z = size - 1; z >= 0; z--)
                {
                    if (z < size - 1)
                    {
                        // Skips the rest of the previous row and the leading values of the next, 7
                        // lines in the example above.
                        for (var i = 0; i < GridFileProperties.Columns - size; i++)
                            reader.ReadLine();
                    }

                    for (var p = 0; p < size; p++)
                    {
                        var line = reader.ReadLine();

                        // A "*" line, an unparseable line, or a null from reading past the end
                        // becomes NaN.
                        data[z][p] = line == "*" ? double.NaN :
                            double.TryParse(line, NumberStyles.Float, CultureInfo.InvariantCulture, out var value) ? value : double.NaN;
                    }
                }
            }

            // The window origin is the grid start offset by Ordinate rows and Abscissa columns of
            // resolution.
            var start = new GeographicPoint(GridFileProperties.Start.Latitude + point.Ordinate * GridFileProperties.Resolution.Latitude,
                GridFileProperties.Start.Longitude + point.Abscissa * GridFileProperties.Resolution.Longitude);

            return new GridData<GeographicPoint>(new List<double[][]> { data }, start, GridFileProperties.Resolution);
        }

        #endregion
    }
}
