/*
 * Reads a binary geoid grid. Initialize parses a 44-byte header into GridFileProperties and works
 * out the byte order. GetUpdatedGridData then reopens the file and reads a size by size block of
 * four-byte floats ending at a given node. The header ends with an integer that reads as 1 only
 * when the file's byte order matches BitConverter's; otherwise every header field and every value
 * is byte-reversed before conversion. Initialize must succeed before any block is read, because
 * the block reader relies on the byte-order flag, column count, start and step it stored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ZalriVia.Geodesy.Conversions;
using ZalriVia.Geodesy.GeographicTransformations;

namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>
    /// Represents interpolation with a USA geoid model file with the extension '.bin'
    /// </summary>
    [GeographicTransformation(Forward = true, Reverse = true, GridInterpolation = true)]
    [CoordinateOperationMethod(CoordinateOperationMethod.NationalGeodeticSurveyGeoidFileInterpolation)]
    public sealed class NationalGeodeticSurveyGeoidFileInterpolation
        : GeographicGridInterpolationBase
    {
        /// <summary>
        /// Set by Initialize from the header flag and read by GetUpdatedGridData; it stays true
        /// until a header has been read.
        /// </summary>
        private bool IsNativeEndianCorrect = true;

        public NationalGeodeticSurveyGeoidFileInterpolation(NationalGeodeticSurveyGeoidFileInterpolationParameters parameters)
            : base(parameters, CoordinateOperationMethod.NationalGeodeticSurveyGeoidFileInterpolation, new List<GeographicAxis> { GeographicAxis.Altitude }, AxesOrientation.EastNorth)
        { }

        public override GridInitializationResult Initialize()
        {
            // When the base check fails, the stored InitializationResult is returned and the file
            // is not opened here.
            if (base.Initialize() != GridInitializationResult.Success) {
                return InitializationResult;
            }

            // read the header
            using (FileStream fs = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (BinaryReader reader = new BinaryReader(fs))
            {
                // The header is eleven four-byte words: four doubles (start latitude, start
                // longitude, latitude step, longitude step), then row count, column count and the
                // byte-order flag.
                if (reader.BaseStream.Length < 11 * 4)
                {
                    InitializationResult = GridInitializationResult.IncompleteFile;
                    return InitializationResult;
                }

                byte[] bytes = reader.ReadBytes(11 * 4);

                // this tells us if the file is parsed correctly
                IsNativeEndianCorrect = BitConverter.ToInt32(bytes, 10 * 4) == 1;

                // When the flag does not read as 1, each field's bytes are copied out and reversed
                // so BitConverter sees them in its own order.
                double startLatitude = IsNativeEndianCorrect
                                           ? BitConverter.ToDouble(bytes, 0 * 4)
                                           : BitConverter.ToDouble(bytes.Skip(0 * 4).Take(8).Reverse().ToArray(), 0);
                double startLongitude = IsNativeEndianCorrect
                                            ? BitConverter.ToDouble(bytes, 2 * 4)
                                            : BitConverter.ToDouble(bytes.Skip(2 * 4).Take(8).Reverse().ToArray(), 0);
                double stepLatitude = IsNativeEndianCorrect
                                          ? BitConverter.ToDouble(bytes, 4 * 4)
                                          : BitConverter.ToDouble(bytes.Skip(4 * 4).Take(8).Reverse().ToArray(), 0);
                double stepLongitude = IsNativeEndianCorrect
                                           ? BitConverter.ToDouble(bytes, 6 * 4)
                                           : BitConverter.ToDouble(bytes.Skip(6 * 4).Take(8).Reverse().ToArray(), 0);
                int rowCount = IsNativeEndianCorrect
                                   ? BitConverter.ToInt32(bytes, 8 * 4)
                                   : BitConverter.ToInt32(bytes.Skip(8 * 4).Take(4).Reverse().ToArray(), 0);
                int columnCount = IsNativeEndianCorrect
                                      ? BitConverter.ToInt32(bytes, 9 * 4)
                                      : BitConverter.ToInt32(bytes.Skip(9 * 4).Take(4).Reverse().ToArray(), 0);

                // The last node lies count - 1 steps from the first: 11 columns of 0.25 degrees
                // starting at 230 end at 232.5.
                double endLongitude = startLongitude + (columnCount - 1) * stepLongitude;
                double endLatitude = startLatitude + (rowCount - 1) * stepLatitude;

                // Each end is moved into -180..180 on its own, and the end was computed from the
                // unwrapped start, so 230 and 232.5 become -130 and -127.5.
                if (startLongitude > 180)
                    startLongitude -= 360;
                    
                if (endLongitude > 180)
                    endLongitude -= 360;

                GridFileProperties = new GridFileProperties<GeographicPoint>
                (
                    Path.GetFileName(FileName),
                    reader.BaseStream.Length,
                    new GeographicPoint
                    (
                        startLatitude,
                        startLongitude,
                        AngleUnit.Degree
                    ),
                    new GeographicPoint
                    (
                        endLatitude,
                        endLongitude,
                        AngleUnit.Degree
                    ),
                    new GeographicPoint
                    (
                        stepLatitude,
                        stepLongitude,
                        AngleUnit.Degree
                    ),
                    rowCount,
                    columnCount
                );

                // The file must hold the header plus Count four-byte values; a shorter file is
                // flagged IncompleteFile, but GridFileProperties stays set.
                if (11 * 4 + GridFileProperties.Count * 4 > reader.BaseStream.Length)
                    InitializationResult = GridInitializationResult.IncompleteFile;
                else
                    InitializationResult = GridInitializationResult.Success;

                return InitializationResult;
            }
        }

        protected override GridData<GeographicPoint> GetUpdatedGridData(ICoordinatePair<int> point, int size)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));
            double[][] grid = CreateGrid(size);
            int[] rows = new int[size];

            // rows[i] is the value index of column Abscissa in row Ordinate - (size - 1) + i, so
            // the rows ascend and Ordinate must be at least size - 1. With 100 columns, Ordinate
            // 5, Abscissa 3 and size 2, the rows are 403 and 503.
            for (int i = 0; i < size; i++)
                rows[i] = GridFileProperties.Columns * (point.Ordinate + i - (size - 1)) + point.Abscissa;

            using (FileStream fs = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (BinaryReader reader = new BinaryReader(fs))
            {
                // The lowest row is read first and goes into the last grid row.
                long start = 4 * 11 + rows[0] * 4;
                reader.BaseStream.Seek(start, SeekOrigin.Begin);

                // Rows are filled from grid[size - 1] down to grid[0], so grid[0] holds file row
                // Ordinate and grid[size - 1] holds row Ordinate - (size - 1).
                for (int i = size - 1; i >= 0; i--)
                {
                    if (i < size - 1)
                    {
                        // After size values are read, the stream sits at start + size * 4, so this
                        // relative seek lands on the next row's first value. In the example, 2056
                        // - 1664 gives 392. Seek's return becomes the new start.
                        long offset = 4 * 11 + rows[size - (1 + i)] * 4 - (size * 4 + start);
                        start = reader.BaseStream.Seek(offset, SeekOrigin.Current);
                    }

                    for (int j = 0; j < size; j++)
                        grid[i][j] = IsNativeEndianCorrect
                                         ? reader.ReadSingle()
                                         : BitConverter.ToSingle(reader.ReadBytes(4).Reverse().ToArray(), 0);
                }
            }

            // The block origin is the node at row Ordinate and column Abscissa, which is the node
            // read into grid[0][0].
            GeographicPoint startGeographicPoint = new GeographicPoint
                (
                GridFileProperties.Start.Latitude + point.Ordinate * GridFileProperties.Resolution.Latitude,
                GridFileProperties.Start.Longitude + point.Abscissa * GridFileProperties.Resolution.Longitude
                ).Shorten();


            return new GridData<GeographicPoint>(new List<double[][]> { grid }, startGeographicPoint, GridFileProperties.Resolution);
        }
    }
}
