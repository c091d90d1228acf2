/*
 * Reads a binary geographic grid file: a 48-byte header of six doubles (west, east, south and
 * north bounds, then longitude and latitude step, all in degrees), followed by 8-byte double
 * values stored row by row. Initialize must run first. It reads the header, derives the column and
 * row counts, and checks that the file is long enough. GetUpdatedGridData then uses those counts
 * to seek to a square block of values around a requested node and read it, reopening the file on
 * every call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ZalriVia.Geodesy.GeographicTransformations;
using JetBrains.Annotations;

namespace ZalriVia.Geodesy.GridInterpolations
{
    [GeographicTransformation(Forward = true, Reverse = true, GridInterpolation = true)]
    [CoordinateOperationMethod(CoordinateOperationMethod.TransDatROFileInterpolation)]
    public sealed class TransDatROFileInterpolation : GeographicGridInterpolationBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TransDatROFileInterpolation"/> class.
        /// </summary>
        /// <param name="parameters">Parameters used for interpolation.</param>
        public TransDatROFileInterpolation(TransDatROFileInterpolationParameters parameters)
            : base(parameters, CoordinateOperationMethod.TransDatROFileInterpolation, new List<GeographicAxis> { GeographicAxis.Altitude }, AxesOrientation.EastNorth)
        {
        }

        public override GridInitializationResult Initialize()
        {
            GridInitializationResult result;

            // When base setup fails, the method returns the InitializationResult property rather
            // than the base return value, and the grid file is never opened.
            if (base.Initialize() != GridInitializationResult.Success)
            {
                result = InitializationResult;
            }
            else
            {
                using (var stream = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (var reader = new BinaryReader(stream))
                {
                    // Fewer than 48 bytes means the six-double header itself is cut short.
                    if (reader.BaseStream.Length < 48)
                    {
                        InitializationResult = GridInitializationResult.IncompleteFile;

                        result = InitializationResult;
                    }
                    else
                    {
                        double westLongitude = reader.ReadDouble();
                        double eastLongitude = reader.ReadDouble();
                        double southLatitude = reader.ReadDouble();
                        double northLatitude = reader.ReadDouble();
                        double longitudeResolution = reader.ReadDouble();
                        double latitudeResolution = reader.ReadDouble();

                        // Counts include both edges: west 20, east 30 and step 0.5 give 1 + 20 =
                        // 21 columns. The int cast truncates, so a span that isn't a whole
                        // multiple of the step drops the partial last column.
                        int columns = 1 + (int)((eastLongitude - westLongitude) / longitudeResolution);
                        int rows = 1 + (int)((northLatitude - southLatitude) / latitudeResolution);

                        // Points are built latitude first, so the resolution point carries the
                        // latitude step, then the longitude step, and Start is the south-west
                        // corner.
                        GridFileProperties = new GridFileProperties<GeographicPoint>
                            (
                            Path.GetFileName(FileName),
                            reader.BaseStream.Length,
                            new GeographicPoint(southLatitude, westLongitude, AngleUnit.Degree),
                            new GeographicPoint(northLatitude, eastLongitude, AngleUnit.Degree),
                            new GeographicPoint(latitudeResolution, longitudeResolution, AngleUnit.Degree),
                            columns,
                            rows
                            );

                        // All values must fit after the 48-byte header at 8 bytes each; any
                        // trailing bytes beyond that are accepted.
                        if (48 + (GridFileProperties.Count * 8) > reader.BaseStream.Length)
                        {
                            InitializationResult = GridInitializationResult.IncompleteFile;

                            result = InitializationResult;
                        }
                        else
                        {
                            InitializationResult = GridInitializationResult.Success;

                            result = InitializationResult;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Reads a size-by-size block covering columns Abscissa to Abscissa+size-1 and rows
        /// Ordinate-(size-1) to Ordinate, with rows counted northward from the south edge.
        /// </summary>
        protected override GridData<GeographicPoint> GetUpdatedGridData([NotNull]ICoordinatePair<int> point, int size)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            var data = CreateGrid(size);
            var indexes = new int[size];

            for (int row = 0; row < size; row++)
            {
                // With 10 columns, point (3, 5) and size 2, indexes[0] = 10*4+3 = 43 and
                // indexes[1] = 10*5+3 = 53. These are the flat positions of the block's first
                // value in rows 4 and 5.
                indexes[row] = GridFileProperties.Columns * (point.Ordinate + row - (size - 1)) + point.Abscissa;
            }

            // First value starts 48 bytes with 8 bytes per value.
            long startIndex = 48 + (indexes[0] * 8);

            using (var stream = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (var reader = new BinaryReader(stream))
            {
                const double d = 999D;

                reader.BaseStream.Seek(startIndex, SeekOrigin.Begin);

                // Rows are filled from data[size-1] down to data[0], so data[r] receives file row
                // Ordinate - r, and row Ordinate lands in data[0].
                for (int row = size - 1; row >= 0; row--)
                {
                    // Row positions aren't contiguous, so need to move stream to correct position if not at 
                    // start of row.
                    if (row < size - 1)
                    {
                        // Jump backward to start -- offset is negative, and include file header (48 bytes).
                        var fromStart = 48 + (indexes[(size - 1) - row] * 8);

                        // Compensate for data values already read.
                        var fromCurrent = fromStart - ((size * 8) + startIndex);

                        // In the example, after reading row 4 the stream sits at 392 + 16 = 408
                        // and the target is 48 + 53*8 = 472, so it seeks 64 bytes forward.
                        // startIndex then becomes 472, which keeps the next offset correct.
                        startIndex = reader.BaseStream.Seek(fromCurrent, SeekOrigin.Current); // 8 bytes per double value.
                    }

                    for (int index = 0; index < size; index++)
                    {
                        var value = reader.ReadDouble();

                        // Any value within 0.000001 of 999 is stored as NaN instead of the number
                        // read.
                        data[row][index] = Math.Abs(value - d) < 0.000001 ? double.NaN : value;
                    }
                }
            }

            // The origin is node (Abscissa, Ordinate), offset from the south-west start by whole
            // steps; this is the row held in data[0].
            var start = new GeographicPoint(GridFileProperties.Start.Latitude + point.Ordinate * GridFileProperties.Resolution.Latitude,
                GridFileProperties.Start.Longitude + point.Abscissa * GridFileProperties.Resolution.Longitude);

            return new GridData<GeographicPoint>(new List<double[][]> { data }, start, GridFileProperties.Resolution);
        }
    }
}
