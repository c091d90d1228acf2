/*
 * Reads a binary grid file of big-endian single-precision altitude offsets. Initialize checks the
 * 40-byte header, turns it into GridFileProperties and confirms the file is long enough for every
 * cell. GetUpdatedGridData then reopens the file and reads a square block of cells ending at a
 * requested grid position, returning it with its geographic origin and the file's resolution.
 * Initialize must succeed before GetUpdatedGridData is called, because the cell offsets and the
 * origin both depend on the GridFileProperties it sets.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>
    /// Represents offset values in a grid by intepolation from grid values whose offset are given.
    /// </summary>
    [CoordinateOperationMethod(CoordinateOperationMethod.VDatumBinaryFileInterpolation)]
    [GeographicTransformations.GeographicTransformation(Forward = true, Reverse = true, GridInterpolation = true)]
    public sealed class VDatumFileInterpolation : GeographicGridInterpolationBase
    {
        #region Constructors

        /// <summary>
        /// Constructs a grid interpolation based on VDatum binary file using specified parameters.
        /// </summary>
        /// <param name="parameters">The parameters for coordinate operation.</param>
        /// <param name="method">The method of coordinate operation.</param>
        public VDatumFileInterpolation(VDatumFileInterpolationParameters parameters, CoordinateOperationMethod method) :
            base(parameters, method, new List<GeographicAxis>() { GeographicAxis.Altitude }, AxesOrientation.EastNorth)
        {
            // Only the VDatum binary method is accepted; any other value throws, so the method
            // switches further down only ever see this case.
            switch (method)
            {
                case CoordinateOperationMethod.VDatumBinaryFileInterpolation:
                    break;
                default: throw new ArgumentOutOfRangeException(nameof(method));
            }
        }

        #endregion

        #region Public instance methods

        /// <summary>
        /// Initializes or re-initializes a grid interpolation.
        /// </summary>
        /// <returns>The initialization result.</returns>
        public override GridInitializationResult Initialize()
        {
            // When base initialization does not report Success, no file is read and the current
            // InitializationResult is returned unchanged.
            if (base.Initialize() == GridInitializationResult.Success)
            {
                double minLongitude, maxLatitude;
                switch (Method)
                {
                    case CoordinateOperationMethod.VDatumBinaryFileInterpolation:

                        // The file is opened read-only with FileShare.Read, so other readers can
                        // keep it open at the same time.
                        using (FileStream fs = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                        using (BinaryReader reader = new BinaryReader(fs))
                        {
                            // The header holds four 8-byte doubles and two 4-byte ints, 32 + 8 =
                            // 40 bytes, so a shorter file cannot even be parsed.
                            if (reader.BaseStream.Length < 40)
                            {
                                InitializationResult = GridInitializationResult.IncompleteFile;
                                return InitializationResult;
                            }

                            // Each field is reversed before conversion: the file is big-endian,
                            // and the reversal gives the byte order BitConverter expects on a
                            // little-endian host.
                            var bytes = reader.ReadBytes(8).Reverse().ToArray();
                            var minLatitude = BitConverter.ToDouble(bytes, 0);
                            bytes = reader.ReadBytes(8).Reverse().ToArray();
                            minLongitude = BitConverter.ToDouble(bytes, 0);
                            bytes = reader.ReadBytes(8).Reverse().ToArray();
                            var latitudeResolution = BitConverter.ToDouble(bytes, 0);
                            bytes = reader.ReadBytes(8).Reverse().ToArray();
                            var longitudeResolution = BitConverter.ToDouble(bytes, 0);
                            bytes = reader.ReadBytes(4).Reverse().ToArray();
                            var columns = BitConverter.ToInt32(bytes, 0);
                            bytes = reader.ReadBytes(4).Reverse().ToArray();
                            var rows = BitConverter.ToInt32(bytes, 0);
                            // Extents are the start plus the resolution times (count - 1), e.g.
                            // start 20, resolution 0.25 and 41 columns give 20 + 0.25 * 40 = 30.
                            maxLatitude = minLatitude + latitudeResolution * (columns - 1);
                            var maxLongitude = minLongitude + longitudeResolution * (rows - 1);

                            // Longitudes stored in the 0..360 range are shifted into -180..180,
                            // e.g. 235 becomes -125.
                            if (minLongitude > 180)
                            {
                                minLongitude -= 360;
                            }
                            if (maxLongitude > 180)
                            {
                                maxLongitude -= 360;
                            }

                            GridFileProperties = new GridFileProperties<GeographicPoint>(
                                Path.GetFileName(FileName), reader.BaseStream.Length,
                                new GeographicPoint(minLatitude, minLongitude, AngleUnit.Degree),
                                new GeographicPoint(maxLatitude, maxLongitude, AngleUnit.Degree),
                                new GeographicPoint(latitudeResolution, longitudeResolution, AngleUnit.Degree), rows, columns);

                            // Each cell is 4 bytes after the header, e.g. 200 cells need 40 + 800
                            // = 840 bytes; a shorter file is rejected before any cell is read.
                            if (40 + GridFileProperties.Count * 4 > reader.BaseStream.Length)
                            {
                                InitializationResult = GridInitializationResult.IncompleteFile;
                                return InitializationResult;
                            }
                        }
                        break;
                }
                // Success is only reached after both length checks have passed.
                InitializationResult = GridInitializationResult.Success;
            }
            return InitializationResult;
        }

        #endregion


        #region Protected instance methods

        /// <summary>
        /// Gets UPDATED grid data using specified parameter.
        /// </summary>
        /// <param name="point">A point to specify interpolation parameters, e.g. column and row number to get corresponding grid data.</param>
        /// <param name="size">The size of grid data collection.</param>
        /// <returns>The updated grid data.</returns>
        protected override GridData<GeographicPoint> GetUpdatedGridData(ICoordinatePair<int> point, int size)
        {
            // A null point is rejected before the grid array is created or the file is opened.
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }
            double[][] grid = CreateGrid(size);
            switch (Method)
            {
                case CoordinateOperationMethod.VDatumBinaryFileInterpolation:

                    int[] ptNumbers = new int[size];
                    for (int i = 0; i < size; i++)
                    {
                        // Row-major cell index: the block covers rows point.Ordinate - (size - 1)
                        // through point.Ordinate, all starting at column point.Abscissa. With
                        // Columns = 100, size = 2, Ordinate = 5 and Abscissa = 3, the indices are
                        // 403 and 503.
                        ptNumbers[i] = GridFileProperties.Columns * (point.Ordinate + i - (size - 1)) + point.Abscissa;
                    }
                    // Byte offset of the first cell of the lowest row, e.g. 40 + 403 * 4 = 1652.
                    long curPos = 40 + ptNumbers[0] * 4;

                    using (FileStream fs = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                    using (BinaryReader reader = new BinaryReader(fs))
                    {

                        reader.BaseStream.Seek(curPos, SeekOrigin.Begin);
                        // File rows are filled from the last grid row backwards, so grid[size - 1]
                        // holds the lowest file row and grid[0] holds point.Ordinate.
                        for (int rowNumber = size - 1; rowNumber >= 0; rowNumber--)
                        {
                            if (rowNumber < size - 1)
                            {
                                // After a row is read, the stream sits at curPos + size * 4.
                                // Subtracting that position from the target turns the absolute
                                // target into a relative seek. In the example, 2052 - (1652 + 8) =
                                // 392, and Seek then returns the new absolute position.
                                curPos = 40 + ptNumbers[size - 1 - rowNumber] * 4 - (size * 4 + curPos);
                                curPos = reader.BaseStream.Seek(curPos, SeekOrigin.Current);
                            }
                            for (int columnNumber = 0; columnNumber < size; columnNumber++)
                            {
                                var bytes = reader.ReadBytes(4);
                                Array.Reverse(bytes);
                                Single s = BitConverter.ToSingle(bytes, 0);
                                // Cells within 1e-6 of -88.8888 become NaN instead of keeping
                                // their stored value.
                                grid[rowNumber][columnNumber] = Math.Abs(s - (-88.8888f)) < 0.000001 ? double.NaN : s;
                            }
                        }
                    }
                    break;
            }
            // The origin is the start point plus the requested row and column times the
            // resolution. It is built from point.Ordinate, which is the row stored in grid[0].
            Angle latitude = GridFileProperties.Start.Latitude + point.Ordinate * GridFileProperties.Resolution.Latitude;
            Angle longitude = GridFileProperties.Start.Longitude + point.Abscissa * GridFileProperties.Resolution.Longitude;
            var originPoint = new GeographicPoint(latitude, longitude);
            return new GridData<GeographicPoint>(new List<double[][]> { grid }, originPoint, GridFileProperties.Resolution);
        }

        #endregion
    }
}
