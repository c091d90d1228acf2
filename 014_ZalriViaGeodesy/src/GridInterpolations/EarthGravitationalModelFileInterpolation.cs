/*
 * Reads geoid heights from a 15′ binary grid of 1440 × 721 big-endian Int16 values and supplies
 * square blocks of them, in metres, to the shared geographic grid interpolation base. Initialize
 * checks only that the file is long enough for the full grid and then fixes its extent.
 * GetUpdatedGridData converts a cell index into a byte offset, reads the block row by row from a
 * freshly opened file, and attaches the position of its first cell.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>Geographic GridInterpolation saved in binary file with a 15' grid of big-endian Int16 values</summary>
    [GeographicTransformations.GeographicTransformation(Forward = true, Reverse = true, GridInterpolation = true)]
    [CoordinateOperationMethod(CoordinateOperationMethod.EarthGravitationalModelFileInterpolation)]
    public sealed class EarthGravitationalModelFileInterpolation : GeographicGridInterpolationBase, ICoordinateOperation<GeographicPoint, GeographicPoint>, IGridInterpolation<GeographicPoint>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EarthGravitationalModelFileInterpolation"/> class.
        /// </summary>
        /// <param name="parameters">Parameters used for interpolation.</param>
        public EarthGravitationalModelFileInterpolation(EarthGravitationalModelFileInterpolationParameters parameters)
            : base(parameters, CoordinateOperationMethod.EarthGravitationalModelFileInterpolation, new List<GeographicAxis> { GeographicAxis.Altitude }, AxesOrientation.EastSouth)
        {
        }

        /// <summary>Initialize the grid interpolation.</summary>
        public override GridInitializationResult Initialize()
        {
            if (base.Initialize() != GridInitializationResult.Success)
                return InitializationResult;

            using var fileStream = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            using var binaryReader = new BinaryReader(fileStream);
            // containing 1440 * 721 Int16
            if (binaryReader.BaseStream.Length < 1440 * 721 * 2)
            {
                // Files shorter than 1440 × 721 × 2 = 2076480 bytes fail; longer files are
                // accepted.
                InitializationResult = GridInitializationResult.IncompleteFile;
                return InitializationResult;
            }

            // The 721 rows of 0.25° cover 90° to −90° inclusive (180 / 0.25 + 1). The 1440 columns
            // run east from 0° to 359.75°, which is −0.25°.
            GridFileProperties = new GridFileProperties<GeographicPoint>(
                                                    Path.GetFileName(FileName),
                                                    binaryReader.BaseStream.Length,
                                                    new GeographicPoint(90d, 0d, AngleUnit.Degree),
                                                    new GeographicPoint(-90d, -1d / 4, AngleUnit.Degree),
                                                    new GeographicPoint(1d / 4, 1d / 4, AngleUnit.Degree),
                                                    1440, 721);
            InitializationResult = GridInitializationResult.Success;
            return InitializationResult;
        }

        /// <inheritdoc />
        protected override GridData<GeographicPoint> GetUpdatedGridData(ICoordinatePair<int> point, int size)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));
            var subList = CreateGrid(size);
            var seekList = new int[size];
            // Rows have no padding, so the value index is Columns × row + column and the byte
            // offset is twice that. For example, Ordinate 2 and Abscissa 3 give index 2883 at byte
            // 5766.
            for (var i = 0; i < size; i++)
                seekList[i] = GridFileProperties.Columns * (point.Ordinate + i) + point.Abscissa;

            long seek = seekList[0] * 2;
            using var fileStream = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read);
            using var binaryReader = new BinaryReader(fileStream);
            binaryReader.BaseStream.Seek(seek, SeekOrigin.Begin);

            for (var j = 0; j < size; j++)
            {
                if (j > 0)
                {
                    // After a row is read, the stream sits size × 2 bytes past that row's start,
                    // so this relative seek lands on the next row. The returned absolute position
                    // becomes the new row start.
                    seek = seekList[j] * 2 - (size * 2 + seek);
                    seek = binaryReader.BaseStream.Seek(seek, SeekOrigin.Current);
                }
                for (var i = 0; i < size; i++)
                {
                    var d = binaryReader.ReadBytes(2);
                    // Bytes are combined high byte first and cast to short to keep the sign. For
                    // example, 0xFF 0x38 gives 65336, which as short is −200 and yields −2.00 m.
                    subList[j][i] = (short)((d[0] << 8) + d[1]) / 100d; //Download data is defined as 0.01 meter
                }
            }

            // Longitudes past π are wrapped back by one full turn. Latitude decreases with the row
            // index because rows run north to south.
            var lon = GridFileProperties.Start.Longitude + point.Abscissa * GridFileProperties.Resolution.Longitude;
            if (lon > Math.PI)
                lon -= 2 * Math.PI;
            var p = new GeographicPoint((Angle)(GridFileProperties.Start.Latitude - point.Ordinate * GridFileProperties.Resolution.Latitude), (Angle)lon);

            return new GridData<GeographicPoint>(new List<double[][]> { subList }, p, GridFileProperties.Resolution);
        }
    }
}
