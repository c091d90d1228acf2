/*
 * Reads geoid heights from a binary EGM2008 grid of little-endian float32 values and supplies
 * square blocks of them to the shared geographic grid interpolation base. Initialize must succeed
 * first: it recognises the grid only by exact file length and records extent, resolution and size
 * in GridFileProperties. GetUpdatedGridData uses those properties to turn a cell index into byte
 * offsets, reopens the file for each request, and returns the block with the geographic position
 * of its first cell.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>Geographic GridInterpolation saved in binary file for EGM2008</summary>
    [GeographicTransformations.GeographicTransformation(Forward = true, Reverse = true, GridInterpolation = true)]
    [CoordinateOperationMethod(CoordinateOperationMethod.EarthGravitationalModel2008FileInterpolation)]
    public sealed class EarthGravitationalModel2008FileInterpolation : GeographicGridInterpolationBase, ICoordinateOperation<GeographicPoint, GeographicPoint>, IGridInterpolation<GeographicPoint>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EarthGravitationalModel2008FileInterpolation"/> class.
        /// </summary>
        /// <param name="parameters">Parameters used for interpolation.</param>
        public EarthGravitationalModel2008FileInterpolation(EarthGravitationalModel2008FileInterpolationParameters parameters)
            : base(parameters, CoordinateOperationMethod.EarthGravitationalModel2008FileInterpolation, new List<GeographicAxis> { GeographicAxis.Altitude }, AxesOrientation.EastSouth)
        {
        }

        /// <summary>Initialize the grid interpolation.</summary>
        public override GridInitializationResult Initialize()
        {
            // When the base does not report success, the stored InitializationResult is returned
            // and the file is never opened.
            if (base.Initialize() != GridInitializationResult.Success)
                return InitializationResult;

            using var fileStream = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            using var binaryReader = new BinaryReader(fileStream);

            // 1' grid containing 10801 rows of 21600 float32 values, each row padded with 2 values
            if (binaryReader.BaseStream.Length == 933292808L)
            {
                // The length check matches (21600 + 2) × 10801 × 4 = 933292808 bytes. Rows run
                // from 90° to −90°, and columns run east from 0°, so the last column lies 1′ west
                // of the meridian (−1/60°).
                GridFileProperties = new GridFileProperties<GeographicPoint>(
                                                    Path.GetFileName(FileName),
                                                    binaryReader.BaseStream.Length,
                                                    new GeographicPoint(90d, 0d, AngleUnit.Degree),
                                                    new GeographicPoint(-90d, -1d / 60, AngleUnit.Degree),
                                                    new GeographicPoint(1d, 1d, AngleUnit.ArcMinute),
                                                    21600, 10801);

            }
            // 2.5' grid containing 4321 rows of 8640 float32 values, each row padded with 2 values
            else if (binaryReader.BaseStream.Length == 149368328L)
            {
                // The length check matches (8640 + 2) × 4321 × 4 = 149368328 bytes. The 4321 rows
                // of 2.5′ span 90° to −90° inclusive, and the last column sits 1/24° west of 0°.
                GridFileProperties = new GridFileProperties<GeographicPoint>(
                                                    Path.GetFileName(FileName),
                                                    binaryReader.BaseStream.Length,
                                                    new GeographicPoint(90d, 0d, AngleUnit.Degree),
                                                    new GeographicPoint(-90d, -1d / 24, AngleUnit.Degree),
                                                    new GeographicPoint(2.5d, 2.5d, AngleUnit.ArcMinute),
                                                    8640, 4321);
            }
            else
            {
                // Any other length, shorter or longer, is reported as IncompleteFile, and
                // GridFileProperties is left unchanged.
                InitializationResult = GridInitializationResult.IncompleteFile;
                return InitializationResult;
            }

            InitializationResult = GridInitializationResult.Success;
            return InitializationResult;
        }

        /// <inheritdoc />
        protected override GridData<GeographicPoint> GetUpdatedGridData(ICoordinatePair<int> point, int size)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));
            var subList = CreateGrid(size);
            // Each entry is the float index of the first wanted value in a row. Rows are Columns +
            // 2 floats long, and the + 1 skips one padding value before the row data. For Abscissa
            // 10 and Ordinate 5 on the 1′ grid: 21602 × 5 + 11 = 108021.
            var seekList = new int[size];
            for (var i = 0; i < size; i++)
                seekList[i] = (GridFileProperties.Columns + 2) * (point.Ordinate + i) + point.Abscissa + 1;

            using var fileStream = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            using var binaryReader = new BinaryReader(fileStream);
            long arg = seekList[0] * 4;
            binaryReader.BaseStream.Seek(arg, SeekOrigin.Begin);
            for (var j = 0; j < size; j++)
            {
                if (j > 0)
                {
                    // This seeks from the end of the previous read to the next row. With size 4,
                    // row 0 starts at byte 432084 and the read ends at 432100; row 1 starts at
                    // 129623 × 4 = 518492, so the stream moves 86392 bytes. Seek returns the new
                    // absolute position, which becomes the next row start.
                    arg = seekList[j] * 4 - (size * 4 + arg);
                    arg = binaryReader.BaseStream.Seek(arg, SeekOrigin.Current);
                }
                for (var i = 0; i < size; i++)
                    subList[j][i] = binaryReader.ReadSingle();
            }

            // Longitudes past π are wrapped back by one full turn. Latitude falls as the row index
            // grows because rows are stored north to south.
            var lon = GridFileProperties.Start.Longitude + point.Abscissa * GridFileProperties.Resolution.Longitude;
            if (lon > Math.PI)
                lon -= 2 * Math.PI;
            var p = new GeographicPoint((Angle)(GridFileProperties.Start.Latitude - point.Ordinate * GridFileProperties.Resolution.Latitude), (Angle)lon);
            return new GridData<GeographicPoint>(new List<double[][]> { subList }, p, GridFileProperties.Resolution);
        }
    }
}
