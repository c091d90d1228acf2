/*
 * Reads height values for topocentric points from a binary grid file that holds a fixed-size
 * header followed by 4-byte float cells stored row by row. Initialize must run before any window
 * is read. After the base check, it reads the header, accepts only the Grav3 format code and
 * derives the grid's corners, spacing and row and column counts into GridFileProperties. It then
 * checks that the file is long enough for all cells. GetUpdatedGridData uses those properties and
 * the header length to seek to a square window of cells and returns the window with its north-west
 * corner. Each of the two methods opens the file afresh, read-only and shared for reading, and
 * closes it before returning.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using ZalriVia.Geodesy.TopocentricTransformations;

namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>表示基于闭塞坐标系二进制格式的Gravsoft网格文件的垂向高程异常插值。</summary>
    [CoordinateOperationMethod(CoordinateOperationMethod.TopocentricGravsoftBinaryFileInterpolation)]
    [TopocentricTransformation(Forward = true, Reverse = true, GridInterpolation = true)]
    [SuppressMessage("Usage", "CA1816:调用 GC.SuppressFinalize 以正确实现可释放模式")]
    public sealed class TopocentricGravsoftFileInterpolation : TopocentricGridInterpolationBase, ICoordinateOperation<TopocentricPoint, TopocentricPoint>, IGridInterpolation<TopocentricPoint>
    {
        /// <summary>头的长度。</summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int m_HeaderLength = 64;

        /// <summary>初始化一个基于闭塞坐标系二进制格式的Gravsoft网格文件的垂向高程异常插值实例。</summary>
        /// <param name="parameters">二维网格插值参数。</param>
        //CA1062:公共方法的页面验证实参
        [SuppressMessage("Design", "CA1062:公共方法的页面验证实参", Justification = "dev@mail.example 2021-01-22 10:36:14 并没有开放外部调用的接口，上层由可变长的重构过来，这一点可以保证。")]
        public TopocentricGravsoftFileInterpolation(TopocentricGravsoftFileInterpolationParameters parameters) : base(parameters, CoordinateOperationMethod.TopocentricGravsoftBinaryFileInterpolation, new List<TopocentricAxis>() { TopocentricAxis.Height }, AxesOrientation.EastSouth)
        {
        }

        /// <summary>初始化此实例。</summary>
        /// <returns>网格初始化结果。</returns>
        public override GridInitializationResult Initialize()
        {
            // If base initialization reports anything but Success, the current
            // InitializationResult is returned and the file is never opened here.
            if (!(base.Initialize() == GridInitializationResult.Success))
            {
                return this.InitializationResult;
            }
            using (FileStream fileStream = File.Open(this.FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (BinaryReader binaryReader = new BinaryReader(fileStream))
            {
                // A file shorter than the 64-byte header cannot hold the format code and the six
                // header doubles, so it is reported as IncompleteFile before any bytes are read.
                if (this.m_HeaderLength > binaryReader.BaseStream.Length)
                {
                    this.InitializationResult = GridInitializationResult.IncompleteFile;
                    return this.InitializationResult;
                }
                byte[] header = binaryReader.ReadBytes(this.m_HeaderLength);
                // The first four bytes hold the format code. BitConverter reads it in the
                // machine's byte order.
                var format = (BinaryArrayFileFormat)BitConverter.ToInt32(header, 0);
                if (format != BinaryArrayFileFormat.Grav3)
                {
                    // For these three codes the instance's header length is replaced with 128, 192
                    // or 256 bytes, and the result is still UnknownFileFormat. Any later
                    // Initialize or GetUpdatedGridData call on the same instance reads and skips
                    // that many header bytes.
                    switch (format)
                    {
                        case BinaryArrayFileFormat.Float32Grav3:
                            this.m_HeaderLength = 128;
                            break;
                        case BinaryArrayFileFormat.Float64Grav3:
                            this.m_HeaderLength = 192;
                            break;
                        case BinaryArrayFileFormat.Long64Grav3:
                            this.m_HeaderLength = 256;
                            break;
                    }
                    this.InitializationResult = GridInitializationResult.UnknownFileFormat;
                    return this.InitializationResult;
                }

                // Row widths are padded to a multiple of this step. With the 64-byte Grav3 header
                // the step is 16.
                var fileStep = this.m_HeaderLength / 4;

                // The six header doubles sit back to back at 8-byte spacing from offset 4: the
                // south, north, west and east bounds, then the latitude and longitude spacing.
                var southLatitude = BitConverter.ToDouble(header, 0x04);
                var northLatitude = BitConverter.ToDouble(header, 0x0C);
                var westLongitude = BitConverter.ToDouble(header, 0x14);
                var eastLongitude = BitConverter.ToDouble(header, 0x1C);
                var latitudeResolution = BitConverter.ToDouble(header, 0x24);
                var longitudeResolution = BitConverter.ToDouble(header, 0x2C);
                // Cells per row is the longitude span divided by the spacing, floored, plus one,
                // then rounded up to a multiple of fileStep. For example, west 0, east 10 and
                // spacing 1 give 11, which becomes 16 with a step of 16.
                double out_range_count = Math.Floor((eastLongitude - westLongitude) / longitudeResolution) + 1;
                out_range_count = Math.Ceiling(out_range_count / fileStep) * fileStep;
                // Rows are counted the same way but without padding. For example, north 5, south 0
                // and spacing 0.5 give 10 + 1 = 11 rows.
                double in_range_count = (northLatitude - southLatitude) / latitudeResolution;
                in_range_count = Math.Floor(in_range_count) + 1;
                // The start point is the west-north corner and the end point the east-south
                // corner, matching the EastSouth orientation given to the base. Longitude is used
                // as easting and latitude as northing, and both counts are truncated to int.
                this.GridFileProperties = new GridFileProperties<TopocentricPoint>(Path.GetFileName(this.FileName), binaryReader.BaseStream.Length, new TopocentricPoint((Length)westLongitude, (Length)northLatitude), new TopocentricPoint((Length)eastLongitude, (Length)southLatitude), new TopocentricPoint((Length)longitudeResolution, (Length)latitudeResolution), (int)out_range_count, (int)in_range_count);

                // The stream position is just past the header here, so this requires four bytes
                // for each of GridFileProperties.Count cells to fit after it.
                if (binaryReader.BaseStream.Position + this.GridFileProperties.Count * 4 > binaryReader.BaseStream.Length)
                {
                    this.InitializationResult = GridInitializationResult.IncompleteFile;
                    return this.InitializationResult;
                }
                this.InitializationResult = GridInitializationResult.Success;
                return this.InitializationResult;
            }
        }

        /// <summary>根据指定的坐标对、大小获取更新的网格数据。</summary>
        /// <param name="point">网格文件中二维插值点行数及列数。</param>
        /// <param name="size">网格数据大小。</param>
        /// <returns>更新的网格数据。</returns>
        protected override GridData<TopocentricPoint> GetUpdatedGridData(ICoordinatePair<int> point, int size)
        {
            // The point gives the zero-based column (Abscissa) and row (Ordinate) of the window's
            // top-left cell, and size is the window's edge length.
            if (point is null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            double[][] grid = CreateGrid(size);
            int[] rows = new int[size];
            for (int i = 0; i < size; i++)
            {
                // This is the flat index of the window's first cell in each row. With 16 columns,
                // Abscissa 3, Ordinate 2 and size 4, the indices are 35, 51, 67 and 83.
                rows[i] = this.GridFileProperties.Columns * (point.Ordinate + i) + point.Abscissa;
            }
            using (FileStream fileStream = File.Open(this.FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (BinaryReader binaryReader = new BinaryReader(fileStream))
            {
                // A cell's byte offset is the header length plus 4 bytes per preceding cell. In
                // the example the first row starts at 64 + 35 * 4 = 204.
                long offset = this.m_HeaderLength + rows[0] * 4;
                binaryReader.BaseStream.Seek(offset, SeekOrigin.Begin);
                for (int indexRow = 0; indexRow < size; indexRow++)
                {
                    if (indexRow > 0)
                    {
                        // After size cells have been read, the stream sits at offset + size * 4,
                        // so this relative seek lands on the next row's first window cell. In the
                        // example it is 64 + 51 * 4 - (4 * 4 + 204) = 48, which brings the
                        // position to 268. Seek returns the new absolute position, which keeps
                        // offset right for the next row.
                        long seekOffset = this.m_HeaderLength + rows[indexRow] * 4 - (size * 4 + offset);
                        offset = binaryReader.BaseStream.Seek(seekOffset, SeekOrigin.Current);
                    }
                    for (int indexColumn = 0; indexColumn < size; indexColumn++)
                    {
                        // BinaryReader reads each cell as a little-endian 4-byte float. A window
                        // that reaches past the end of the file makes this throw
                        // EndOfStreamException.
                        grid[indexRow][indexColumn] = binaryReader.ReadSingle();
                        // The value is truncated to int before the comparison, so any cell from
                        // 9999.0 up to just under 10000 is replaced with NaN.
                        if ((int)grid[indexRow][indexColumn] == 9999)
                        {
                            grid[indexRow][indexColumn] = double.NaN;
                        }
                    }
                }
            }
            // The window's origin lies Abscissa steps east and Ordinate steps south of the grid
            // start, because rows run north to south. For example, Abscissa 3 at spacing 0.5 adds
            // 1.5 to the start easting.
            var startLongitude = this.GridFileProperties.Start.Easting + (point.Abscissa * this.GridFileProperties.Resolution.Easting);
            var startLatitude = this.GridFileProperties.Start.Northing - (point.Ordinate * this.GridFileProperties.Resolution.Northing);
            var location = new TopocentricPoint((Length)startLongitude, (Length)startLatitude);
            // The one window is returned as a single-element list, together with its origin and
            // the file's resolution.
            return new GridData<TopocentricPoint>(new List<double[][]>() { grid }, location, this.GridFileProperties.Resolution);
        }
    }
}
