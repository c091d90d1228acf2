/*
 * Reads a binary geoid grid, made of an 80-byte header followed by four-byte integer values, and
 * supplies windows of scaled values to the shared grid interpolation base with an altitude axis
 * and east-south orientation. Initialize must succeed first. It checks the header, stores extent,
 * resolution and counts in GridFileProperties, and keeps the scale divisor in precision.
 * GetUpdatedGridData then reopens the file on each call and reads a size by size block at the
 * requested row and column.
 */
namespace ZalriVia.Geodesy.GridInterpolations
{
    using ZalriVia.Geodesy.GeographicTransformations;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;

    /// <summary>
    /// Geographic grid interpolation via Canadian Gravimetric Geoid 2013 file
    /// </summary>
    /// <remarks>
    /// Coordinate operation method: <see href="https://epsg.io/9656"/>
    /// Available files from <see href="https://www.nrcan.gc.ca/science-and-data/science-and-research/earth-sciences/geomatics/canadian-geodetic-reference-systems/geoid-models-support-data/19449"/>
    /// </remarks>
    [GeographicTransformation(Forward = true, Reverse = true, GridInterpolation = true)]
    [CoordinateOperationMethod(CoordinateOperationMethod.CanadianGravimetricGeoid2013FileInterpolation)]
    public sealed class CanadianGravimetricGeoid2013FileInterpolation : GeographicGridInterpolationBase, ICoordinateOperation<GeographicPoint, GeographicPoint>
    {
        #region Private fields

        /// <summary>
        /// Precision value retrieved from file
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double precision = double.NaN;

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes new instance of Canadian Gravimetric Geoid 2013 file interpolation
        /// </summary>
        /// <param name="parameters">Geographic grid file interpolation parameters</param>
        public CanadianGravimetricGeoid2013FileInterpolation(CanadianGravimetricGeoid2013FileInterpolationParameters parameters)
            : base(parameters, CoordinateOperationMethod.CanadianGravimetricGeoid2013FileInterpolation, new List<GeographicAxis> { GeographicAxis.Altitude }, AxesOrientation.EastSouth)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Initializes geographic grid file interpolation
        /// </summary>
        /// <returns>Grid initialization result</returns>
        public override GridInitializationResult Initialize()
        {
            // When the base initialization fails, its stored result is returned without opening
            // the file.
            if (base.Initialize() != GridInitializationResult.Success)
                return InitializationResult;

            using (var reader = new BinaryReader(File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read)))
            {
                // A file shorter than the header is reported as incomplete, so a short header
                // array never reaches BitConverter.
                if (reader.BaseStream.Length < 80)
                    return InitializationResult = GridInitializationResult.IncompleteFile;

                var header = reader.ReadBytes(80);

                // Header fields are read with BitConverter at fixed byte offsets, so the
                // platform's byte order applies; the short at offset 48 must equal 1.
                var flagType1 = BitConverter.ToInt16(header, 48) == 1;
                if (!flagType1)
                {
                    InitializationResult = GridInitializationResult.UnknownFileFormat;
                    return InitializationResult;
                }

                // Only the values 2 and 3 are rejected here; any other value passes.
                var flag32 = BitConverter.ToInt16(header, 22);
                if (flag32 == 2 || flag32 == 3)
                {
                    InitializationResult = GridInitializationResult.UnknownFileFormat;
                    return InitializationResult;
                }

                // The short at offset 32 must be 4, matching the four-byte ReadInt32 calls in
                // GetUpdatedGridData.
                var bitsPerPoint = BitConverter.ToInt16(header, 32);
                if (bitsPerPoint != 4)
                {
                    InitializationResult = GridInitializationResult.UnknownFileFormat;
                    return InitializationResult;
                }

                double ymin = BitConverter.ToInt32(header, 0);
                double ymax = BitConverter.ToInt32(header, 4);
                double xmin = BitConverter.ToInt32(header, 8);
                double xmax = BitConverter.ToInt32(header, 12);
                double dx = BitConverter.ToInt16(header, 16);
                double dy = BitConverter.ToInt16(header, 18);
                // Counts include both edges, so xmin 0, xmax 3600 and dx 60 give 3600 / 60 + 1 =
                // 61 columns; a fractional result is truncated by the int casts below.
                var columns = (xmax - xmin) / dx + 1.0;
                var rows = (ymax - ymin) / dy + 1.0;

                // The start corner is the north-west one (ymax, xmin) and the end corner the
                // south-east one, all in arc seconds.
                GridFileProperties = new GridFileProperties<GeographicPoint>(Path.GetFileName(FileName),
                    reader.BaseStream.Length,
                    new GeographicPoint(ymax, xmin, AngleUnit.ArcSecond),
                    new GeographicPoint(ymin, xmax, AngleUnit.ArcSecond),
                    new GeographicPoint(dy, dx, AngleUnit.ArcSecond),
                    (int)columns,
                    (int)rows);

                // Every stored integer is divided by this double when a window is read.
                precision = BitConverter.ToDouble(header, 24);

                // The file must hold four bytes per grid value after the header; otherwise Success
                // is never set.
                if (80 + GridFileProperties.Count * 4 > reader.BaseStream.Length)
                {
                    InitializationResult = GridInitializationResult.IncompleteFile;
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

            // Each entry is the row-major index of the first cell of window row z; Columns 100,
            // Ordinate 5 and Abscissa 7 give 507, 607, 707 and so on.
            var indexes1 = new int[size];
            for (var z = 0; z < size; z++)
                indexes1[z] = GridFileProperties.Columns * (point.Ordinate + z) + point.Abscissa;

            using (var stream = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (var reader = new BinaryReader(stream))
            {
                long position = 80 + indexes1[0] * 4;
                reader.BaseStream.Seek(position, SeekOrigin.Begin);

                for (var z = 0; z < size; z++)
                {
                    if (z > 0)
                    {
                        // After a row is read, the stream sits size * 4 bytes past position, so
                        // that amount is subtracted: with Columns 100 and size 4 the seek moves
                        // 400 - 16 = 384 bytes. Seek returns the new absolute position, which the
                        // next offset builds on.
                        long offset = 80 + indexes1[z] * 4 - (size * 4 + position);
                        position = reader.BaseStream.Seek(offset, SeekOrigin.Current);
                    }

                    for (var p = 0; p < size; p++)
                    {
                        var value = reader.ReadInt32();
                        data[z][p] = value / precision;

                        // Values whose truncated result equals 9999 are stored as NaN.
                        if ((int)data[z][p] == 9999)
                            data[z][p] = double.NaN;
                    }
                }
            }

            // The window origin is the grid start shifted by Ordinate rows and Abscissa columns of
            // resolution.
            var start = new GeographicPoint(GridFileProperties.Start.Latitude + point.Ordinate * GridFileProperties.Resolution.Latitude,
                GridFileProperties.Start.Longitude + point.Abscissa * GridFileProperties.Resolution.Longitude);

            return new GridData<GeographicPoint>(new List<double[][]> { data }, start, GridFileProperties.Resolution);
        }

        #endregion
    }
}
