/*
 * Applies planar corrections from a pair of HEPOS text grid files, one for easting and one for
 * northing, to topocentric points. Initialize splits the comma-separated FileName into two paths,
 * reads and compares the two headers, and stores the shared grid properties; GetUpdatedGridData
 * later reads matching blocks from both files through those stored paths. Convert reprojects each
 * point through two fixed Transverse Mercator projections and a fixed geocentric transformation,
 * lets the base class interpolate at that reprojected position, and shifts the original point by
 * the resulting difference. The two file paths stay empty until Initialize takes its two-file
 * branch.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using ZalriVia.Geodesy.GeographicTransformations;
using ZalriVia.Geodesy.MapProjections;
using ZalriVia.Geodesy.TopocentricTransformations;

namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>
    /// Provides implementation of the <see cref="CoordinateOperationMethod.HeposTransformationFileInterpolation"/> coordinate operation method using a correction file.
    /// </summary>
    [CoordinateOperationMethod(CoordinateOperationMethod.HeposTransformationFileInterpolation)]
    [TopocentricTransformation(Forward = true, Reverse = true, GridInterpolation = true)]
    public sealed class HeposTransformationFileInterpolation : TopocentricGridInterpolationBase, ICoordinateOperation<TopocentricPoint, TopocentricPoint>, IGridInterpolation<TopocentricPoint>
    {
        /// <summary>
        /// Projection used to produce the position that is handed to the grid interpolation. It
        /// matches interpolationProjection except for its false northing of -2,000,000 m.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TransverseMercatorProjection inputProjection = new TransverseMercatorProjection(new TransverseMercatorProjectionParameters(new GeographicPoint(0d, 24d, AngleUnit.Degree), new ScaleFactor(0.9996d, ScaleFactorUnit.Unity), new TopocentricPoint((Length)500000d, (Length)(-2000000d)), string.Empty), ReferenceEllipsoid.Grs1980);

        /// <summary>
        /// Converts incoming points back to geographic coordinates before the datum shift. Its
        /// false northing is zero.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly TransverseMercatorProjection interpolationProjection = new TransverseMercatorProjection(new TransverseMercatorProjectionParameters(new GeographicPoint(0d, 24d, AngleUnit.Degree), new ScaleFactor(0.9996d, ScaleFactorUnit.Unity), new TopocentricPoint((Length)500000d, (Length)0d), string.Empty), ReferenceEllipsoid.Grs1980);

        /// <summary>
        /// Fixed 2D coordinate frame rotation between GRS 1980 geographic positions; Convert uses
        /// only its reverse direction.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly GeocentricTransformation geocentricTransformation = new GeocentricTransformation(new GeocentricTransformationParameters(new GeocentricPoint((Length)203.437d, (Length)(-73.461d), (Length)(-243.594d)), new GeocentricRotation(-0.17d, -0.06d, -0.151d, AngleUnit.ArcSecond), new ScaleFactor(-0.294d, ScaleFactorUnit.PartsPerMillion), string.Empty), ReferenceEllipsoid.Grs1980, ReferenceEllipsoid.Grs1980, CoordinateOperationMethod.CoordinateFrameRotationGeographic2D);

        /// <summary>
        /// Path of the easting correction file; it is set only when Initialize resolves exactly two
        /// files, and read again on every grid block load.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string eastLocation = string.Empty;

        /// <summary>
        /// Path of the northing correction file, with the same lifetime as eastLocation.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string northLocation = string.Empty;

        /// <summary>
        /// Initializes a new instance of this type with the specified parameters.
        /// </summary>
        public HeposTransformationFileInterpolation(HeposTransformationFileInterpolationParameters parameters)
            : base(parameters, CoordinateOperationMethod.HeposTransformationFileInterpolation, new List<TopocentricAxis> { TopocentricAxis.Easting, TopocentricAxis.Northing }, AxesOrientation.EastNorth)
        {
        }

        /// <inheritdoc/>
        public override GridInitializationResult Initialize()
        {
            // A single-file lookup is tried first; only its FileNotFound result leads to the
            // two-file handling below.
            var result = base.Initialize();
            if (result == GridInitializationResult.FileNotFound)
            {
                // FileName is expected to hold two comma-separated names, and their order decides
                // which file gives easting and which gives northing corrections.
                string[] locations = GridInterpolationBase<GeographicPoint>.FindFilePaths(FileName.Split(','), true);
                // Any other number of resolved paths leaves InitializationResult as the base call
                // left it.
                if (locations.Length == 2)
                {
                    eastLocation = locations[0];
                    northLocation = locations[1];
                    (var gridFileProperties, var initEastResult) = GetGridFileProperties(eastLocation);
                    // A header that cannot be read stops initialization before the northing file
                    // is opened.
                    if (initEastResult != GridInitializationResult.Success)
                    {
                        InitializationResult = initEastResult;
                        return InitializationResult;
                    }

                    (var northGridFileProperties, var initNorthResult) = GetGridFileProperties(northLocation);
                    if (initNorthResult != GridInitializationResult.Success)
                    {
                        InitializationResult = initNorthResult;
                        return InitializationResult;
                    }

                    // The two files must describe the same grid, because one cell index is used to
                    // read both; resolution and size are not compared.
                    if (!gridFileProperties.Start.Equals(northGridFileProperties.Start)
                        || !gridFileProperties.End.Equals(northGridFileProperties.End)
                        || !gridFileProperties.Columns.Equals(northGridFileProperties.Columns)
                        || !gridFileProperties.Rows.Equals(northGridFileProperties.Rows))
                    {
                        InitializationResult = GridInitializationResult.DifferentGridFileProperties;
                        return InitializationResult;
                    }

                    // The combined properties keep the original comma-separated FileName but take
                    // size and resolution from the easting file.
                    GridFileProperties = new GridFileProperties<TopocentricPoint>(FileName, gridFileProperties.Size, gridFileProperties.Start, gridFileProperties.End, gridFileProperties.Resolution, gridFileProperties.Columns, gridFileProperties.Rows);
                    InitializationResult = GridInitializationResult.Success;
                }
            }

            return InitializationResult;
        }

        /// <inheritdoc/>
        protected override TopocentricPoint Convert(TopocentricPoint point, CoordinateOperationDirection direction)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            // Chain: grid-plane point to geographic, reverse datum shift, then forward into the
            // input projection, giving the position at which the grid is sampled.
            var inputMap = inputProjection.ConvertForward(geocentricTransformation.ConvertReverse(interpolationProjection.ConvertReverse(point)));

            (double deltaEasting, double deltaNorthing) = base.Convert(inputMap, direction);
            // Only the difference between the base result and inputMap is added to the original
            // point. Example: point easting 500000, inputMap 500100, base result 500105, giving
            // 500000 + 500105 - 500100 = 500005. Height and classifying parameters pass through
            // unchanged.
            var result = new TopocentricPoint(point.Easting + deltaEasting - inputMap.Easting, point.Northing + deltaNorthing - inputMap.Northing, point.Height, point.ClassifyingParameters());
            return result;
        }

        /// <inheritdoc/>
        protected override GridData<TopocentricPoint> GetUpdatedGridData(ICoordinatePair<int> point, int size)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            // Both files are read at the same cell index and block size, which relies on the grid
            // check in Initialize.
            double[][] eastCorrection = GetGridData(eastLocation, point, size);
            double[][] northCorrection = GetGridData(northLocation, point, size);

            // The block origin is Start plus the index times resolution; with start easting
            // 100000, resolution 1000 and abscissa 3 it is 103000.
            var grid = new GridData<TopocentricPoint>(new[] { eastCorrection, northCorrection }, new TopocentricPoint((Length)(GridFileProperties.Start.Easting + (point.Abscissa * GridFileProperties.Resolution.Easting)), (Length)(GridFileProperties.Start.Northing + (point.Ordinate * GridFileProperties.Resolution.Northing))), GridFileProperties.Resolution);
            return grid;
        }

        /// <summary>
        /// Reads the five header lines, in order: rows, columns, resolution, northing and easting
        /// of the grid start.
        /// </summary>
        private static (GridFileProperties<TopocentricPoint> GridFileProperties, GridInitializationResult Result) GetGridFileProperties(string fileName)
        {
            TextReader reader;
            using (var stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (reader = new StreamReader(stream))
            {
                try
                {
                    // Any line that fails to parse, a value outside the ushort range, or an early
                    // end of file ends the chain and gives UnknownFileFormat.
                    if (ushort.TryParse(reader.ReadLine(), NumberStyles.Integer, CultureInfo.InvariantCulture, out ushort rows)
                        && ushort.TryParse(reader.ReadLine(), NumberStyles.Integer, CultureInfo.InvariantCulture, out ushort columns)
                        && double.TryParse(reader.ReadLine(), NumberStyles.Float, CultureInfo.InvariantCulture, out double resolution)
                        && double.TryParse(reader.ReadLine(), NumberStyles.Float, CultureInfo.InvariantCulture, out double northing)
                        && double.TryParse(reader.ReadLine(), NumberStyles.Float, CultureInfo.InvariantCulture, out double easting))
                    {
                        // End lies resolution times count past the start on each axis; easting
                        // 100000, resolution 2000 and 50 columns give 200000.
                        double end = easting + (resolution * columns);
                        double end1 = northing + (resolution * rows);
                        // One resolution value serves both axes, and the stored size is twice the
                        // file length in bytes.
                        var properties = new GridFileProperties<TopocentricPoint>(fileName, new FileInfo(fileName).Length * 2, new TopocentricPoint(easting, northing, LengthUnit.Meter), new TopocentricPoint(end, end1, LengthUnit.Meter), new TopocentricPoint(resolution, resolution, LengthUnit.Meter), columns, rows);
                        return (properties, GridInitializationResult.Success);
                    }
                }
                catch (IOException)
                {
                }

                // Only read errors are caught here; an exception from File.Open above reaches the
                // caller.
                return (default(GridFileProperties<TopocentricPoint>), GridInitializationResult.UnknownFileFormat);
            }
        }

        private static double[][] GetGridData(string fileName, ICoordinatePair<int> point, int size)
        {
            double[][] grid = GridInterpolationBase<GeographicPoint>.CreateGrid(size);

            TextReader reader;
            using (var stream = File.Open(fileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (reader = new StreamReader(stream))
            {
                // skip rows before start row
                for (int i = 0; i < point.Ordinate - (size - 1) + 5; i++)
                {
                    // Skips the five header lines and the rows before the block. With ordinate 10
                    // and size 4 that is 10 - 3 + 5 = 12 lines, so the block covers data rows 7 to
                    // 10 counted from zero.
                    reader.ReadLine();
                }

                // Fills the grid from its last row backwards, so the first line read lands in the
                // highest row index.
                for (int i = grid.Length - 1; i >= 0; i--)
                {
                    string[] line = reader.ReadLine()?.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    if (line == null)
                    {
                        // At end of file the remaining rows keep the values that CreateGrid gave
                        // them.
                        continue;
                    }

                    for (int j = 0; j < size; j++)
                    {
                        // Columns are taken starting at point.Abscissa; each value is scaled by
                        // 0.01, and a token that does not parse becomes NaN.
                        grid[i][j] = double.TryParse(line[j + point.Abscissa], NumberStyles.Float, CultureInfo.InvariantCulture, out double correction) ? correction * 0.01 : double.NaN;
                    }
                }
            }

            return grid;
        }
    }
}
