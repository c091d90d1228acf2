/*
 * Reads height values from a binary grid file made of tagged sections, each an 8-byte header (a
 * 4-character ASCII id and an int32 length) followed by its data. Initialize walks a DSAA header,
 * skips sections until GRID, takes the grid geometry and missing-data marker from GRID, then
 * checks that a ZVAL block of rows × columns doubles follows. It stores the grid properties, the
 * missing-data rule and the byte offset of that block. GetUpdatedGridData relies on all three: it
 * reopens the file and seeks into the block to read a square window of values, turning
 * missing-data cells into NaN.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using ZalriVia.Geodesy.GeographicTransformations;

namespace ZalriVia.Geodesy.GridInterpolations
{
    [CoordinateOperationMethod(CoordinateOperationMethod.Surfer7GridFileInterpolation)]
    [GeographicTransformation(Forward = true, Reverse = true, GridInterpolation = true)]
    public sealed class Surfer7GridFileInterpolation : GeographicGridInterpolationBase
    {
        /// <summary>
        /// Set only when the first int32 of the DSAA section is 1; it then makes any value at or
        /// above missingDataValue count as missing, rather than values within 1e-6 of it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool missingDataIsLargePositiveNumber = false;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double missingDataValue = double.NaN;

        /// <summary>
        /// Absolute file position of the first ZVAL double, set by a successful Initialize; window
        /// reads seek relative to it.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private long offsetForDataStart = int.MinValue;

        public Surfer7GridFileInterpolation(Surfer7GridFileInterpolationParameters parameters) : base(
            parameters,
            CoordinateOperationMethod.Surfer7GridFileInterpolation,
            new List<GeographicAxis>
            {
                GeographicAxis.Altitude
            },
            AxesOrientation.EastNorth)
        {
        }

        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        public override GridInitializationResult Initialize()
        {
            // If the base setup fails, the stored InitializationResult is returned as it is and
            // the file is never opened.
            if (base.Initialize() != GridInitializationResult.Success)
            {
                return InitializationResult;
            }

            using (var fileStream = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (var reader = new BinaryReader(fileStream))
            {
                if (reader.BaseStream.Length < 8)
                {
                    InitializationResult = GridInitializationResult.IncompleteFile;
                    return InitializationResult;
                }

                var sectionHeader = reader.ReadBytes(8);
                var id = System.Text.Encoding.ASCII.GetString(sectionHeader, 0, 4);
                var length = BitConverter.ToInt32(sectionHeader, 4);
                // The first section must be DSAA and at least 4 bytes long, so the int32 at offset
                // 0 of its data can be read safely.
                if (id != "DSAA" || length < 4)
                {
                    InitializationResult = GridInitializationResult.UnknownFileFormat;
                    return InitializationResult;
                }

                // The declared length is compared with the bytes left, so a truncated file is
                // reported as IncompleteFile and not as a short read.
                if (length > reader.BaseStream.Length - reader.BaseStream.Position)
                {
                    InitializationResult = GridInitializationResult.IncompleteFile;
                    return InitializationResult;
                }

                var sectionData = reader.ReadBytes(length);
                int numRows = BitConverter.ToInt32(sectionData, 0);
                if (numRows < 1)
                {
                    InitializationResult = GridInitializationResult.UnknownFileFormat;
                    return InitializationResult;
                }

                if (numRows == 1)
                {
                    missingDataIsLargePositiveNumber = true;
                }

                // Each pass reads one section header and discards that section's data until a GRID
                // header appears; every pass checks first that 8 header bytes remain and that the
                // declared length fits in the file.
                do
                {
                    if (reader.BaseStream.Length - reader.BaseStream.Position < 8)
                    {
                        InitializationResult = GridInitializationResult.IncompleteFile;
                        return InitializationResult;
                    }

                    sectionHeader = reader.ReadBytes(8);
                    id = System.Text.Encoding.ASCII.GetString(sectionHeader, 0, 4);
                    length = BitConverter.ToInt32(sectionHeader, 4);
                    if (length < 0)
                    {
                        InitializationResult = GridInitializationResult.UnknownFileFormat;
                        return InitializationResult;
                    }

                    if (length > reader.BaseStream.Length - reader.BaseStream.Position)
                    {
                        InitializationResult = GridInitializationResult.IncompleteFile;
                        return InitializationResult;
                    }

                    if (id != "GRID")
                    {
                        reader.ReadBytes(length);
                    }
                }
                while (id != "GRID");

                // The GRID fields run up to offset 72, and the last one read is the double at
                // offset 64 (bytes 64–71), so a shorter section is rejected.
                if (length < 72)
                {
                    InitializationResult = GridInitializationResult.UnknownFileFormat;
                    return InitializationResult;
                }

                sectionData = reader.ReadBytes(length);
                var columns = BitConverter.ToInt32(sectionData, 0);
                var rows = BitConverter.ToInt32(sectionData, 4);
                if (columns < 1 || rows < 1)
                {
                    InitializationResult = GridInitializationResult.UnknownFileFormat;
                    return InitializationResult;
                }
                var longitudeStart = BitConverter.ToDouble(sectionData, 8);
                var latitudeStart = BitConverter.ToDouble(sectionData, 16);
                var longitudeResolution = BitConverter.ToDouble(sectionData, 24);
                var latitudeResolution = BitConverter.ToDouble(sectionData, 32);
                // A start longitude past 180° is shifted into the negative range, for example 350
                // becomes -10.
                if (longitudeStart > 180D)
                {
                    longitudeStart -= 360;
                }

                missingDataValue = BitConverter.ToDouble(sectionData, 64);
                var longitudeEnd = longitudeStart + longitudeResolution * (rows - 1);
                var latitudeEnd = latitudeStart + latitudeResolution * (columns - 1);
                if (reader.BaseStream.Length - reader.BaseStream.Position < 8)
                {
                    InitializationResult = GridInitializationResult.IncompleteFile;
                    return InitializationResult;
                }

                sectionHeader = reader.ReadBytes(8);
                id = System.Text.Encoding.ASCII.GetString(sectionHeader, 0, 4);
                length = BitConverter.ToInt32(sectionHeader, 4);
                if (id != "ZVAL")
                {
                    InitializationResult = GridInitializationResult.UnknownFileFormat;
                    return InitializationResult;
                }

                // The ZVAL length must hold exactly one double per cell; for 3 rows and 4 columns
                // that is 3 × 4 × 8 = 96 bytes. The cast to long keeps the product from
                // overflowing int.
                if ((long)rows * columns * sizeof(double) != length)
                {
                    InitializationResult = GridInitializationResult.UnknownFileFormat;
                    return InitializationResult;
                }

                // The reader sits just after the ZVAL header, so this is where the first value
                // starts.
                offsetForDataStart = reader.BaseStream.Position;
                GridFileProperties = new GridFileProperties<GeographicPoint>(
                    Path.GetFileName(FileName),
                    reader.BaseStream.Length,
                    new GeographicPoint(latitudeStart, longitudeStart, AngleUnit.Degree),
                    new GeographicPoint(latitudeEnd, longitudeEnd, AngleUnit.Degree),
                    new GeographicPoint(latitudeResolution, longitudeResolution, AngleUnit.Degree),
                    rows,
                    columns);

                // GridFileProperties is already set at this point, even when this check then
                // reports IncompleteFile.
                if (offsetForDataStart + length > reader.BaseStream.Length)
                {
                    InitializationResult = GridInitializationResult.IncompleteFile;
                    return InitializationResult;
                }

                InitializationResult = GridInitializationResult.Success;
                return InitializationResult;
            }
        }

        protected override GridData<GeographicPoint> GetUpdatedGridData(ICoordinatePair<int> point, int size)
        {
            if (point == null)
            {
                throw new ArgumentNullException(nameof(point));
            }

            var grid = CreateGrid(size);
            var rows = new int[size];
            for (int row = 0; row < size; row++)
            {
                // Holds the row-major cell index of the window's left edge in each of size
                // consecutive rows, ending at point's row. With Columns = 10, Abscissa 5, Ordinate
                // 7 and size 2, the values are 10·6+5 = 65 and 10·7+5 = 75.
                rows[row] = GridFileProperties.Columns * (point.Ordinate + row - (size - 1)) + point.Abscissa;
            }

            using (var fileStream = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (var reader = new BinaryReader(fileStream))
            {
                long offset = offsetForDataStart + rows[0] * sizeof(double);
                reader.BaseStream.Seek(offset, SeekOrigin.Begin);
                // File rows are filled into the grid in reverse, so the lowest file row (rows[0])
                // lands in grid[size - 1] and the highest in grid[0].
                for (int dataRows = size - 1; dataRows >= 0; dataRows--)
                {
                    if (dataRows < size - 1)
                    {
                        // After a row of size doubles, the reader stands at offset + size·8; the
                        // relative seek jumps from there to the next row's start. In the example
                        // above: 75·8 − (65·8 + 16) = 64 bytes. Seek returns the new absolute
                        // position, which becomes the next base offset.
                        var toGap = offsetForDataStart + rows[size - (1 + dataRows)] * sizeof(double) - (size * sizeof(double) + offset);
                        offset = reader.BaseStream.Seek(toGap, SeekOrigin.Current);
                    }

                    for (int dataColumns = 0; dataColumns < size; dataColumns++)
                    {
                        var value = BitConverter.ToDouble(reader.ReadBytes(sizeof(double)), 0);
                        if (missingDataIsLargePositiveNumber)
                        {
                            grid[dataRows][dataColumns] = value >= missingDataValue ? double.NaN : value;
                        }
                        else
                        {
                            // Values within 1e-6 of the missing-data marker become NaN; with the
                            // large-number rule, any value at or above it does.
                            grid[dataRows][dataColumns] = Math.Abs(value - missingDataValue) < 0.000001 ? double.NaN : value;
                        }
                    }
                }

                // The returned origin is the coordinate of cell (Abscissa, Ordinate): start plus
                // index times resolution, for example latitude 40 + 7 × 0.5 = 43.5.
                var correctedLatitude = GridFileProperties.Start.Latitude + point.Ordinate * GridFileProperties.Resolution.Latitude;
                var correctedLongitude = GridFileProperties.Start.Longitude + point.Abscissa * GridFileProperties.Resolution.Longitude;
                var correctedPoint = new GeographicPoint((Angle)correctedLatitude, (Angle)correctedLongitude);
                return new GridData<GeographicPoint>(
                    new List<double[][]>
                    {
                        grid
                    },
                    correctedPoint,
                    GridFileProperties.Resolution);
            }
        }
    }
}
