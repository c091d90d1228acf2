using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using ZalriVia.Geodesy.GeographicTransformations;

namespace ZalriVia.Geodesy.GridInterpolations
{
    /// <summary>
    /// Interpolation of geoid heights from Australian geoid model binary grid files.
    /// </summary>
    [CoordinateOperationMethod(CoordinateOperationMethod.AustralianGeoidV2FileInterpolation)]
    [GeographicTransformation(Forward = true, Reverse = true, GridInterpolation = true)]
    public sealed class AustralianGeoidV2FileInterpolation
        : GeographicGridInterpolationBase, ICoordinateOperation<GeographicPoint, GeographicPoint>, IGridInterpolation<GeographicPoint>
    {
        /// <summary>
        /// Byte offset of the first grid record. It stays int.MinValue until Initialize succeeds,
        /// so GetUpdatedGridData depends on Initialize having run first.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int gridBinaryDataStartOffset = int.MinValue;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="parameters">Parameters used for interpolation.</param>
        public AustralianGeoidV2FileInterpolation(AustralianGeoidV2FileInterpolationParameters parameters)
            : base(parameters, CoordinateOperationMethod.AustralianGeoidV2FileInterpolation, new List<GeographicAxis>() { GeographicAxis.Altitude }, AxesOrientation.WestNorth) { }

        /// <summary>
        /// Initializes the Grid File for interpolation.
        /// </summary>
        /// <returns>A <see cref="GridInitializationResult"/> indicating the status of the initialization processing.</returns>
        /// <exception cref="System.IO.IOException">An I/O exception occurred while opening the file.</exception>
        public override GridInitializationResult Initialize()
        {
            // If the base check fails, InitializationResult is returned as it stands and the file
            // is never opened.
            if (base.Initialize() != GridInitializationResult.Success)
                return InitializationResult;
            using (var fs = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (var br = new BinaryReader(fs))
            try
            {
                var header = new GridFileHeader(br);
                // A block count below 1, a One field other than 1 or a different format id yields
                // UnknownFileFormat before the grid table is read.
                if (header.HeaderBlocks < 1 || header.One != 1 || header.GridFormatId != @"GEOGRIDx4y4_v2")
                {
                    InitializationResult = GridInitializationResult.UnknownFileFormat;
                    return InitializationResult;
                }
                var grid = new GridTableReader(br, header.HeaderBlocks);
                GridFileProperties = new GridFileProperties<GeographicPoint>(Path.GetFileName(FileName), br.BaseStream.Length, grid.Rows, grid.Columns, grid.GridStart, grid.GridStep, grid.NoData);
                // Both counts are in 16-byte units. With OffsetToFirstGridData 3 and HeaderBlocks
                // 2, data begins at byte 80.
                gridBinaryDataStartOffset = (header.OffsetToFirstGridData + header.HeaderBlocks) * 16;
            }
            catch (FormatException)
            {
                // Only FormatException maps to UnknownFileFormat. I/O errors propagate to the
                // caller.
                InitializationResult = GridInitializationResult.UnknownFileFormat;
                return InitializationResult;
            }
            InitializationResult = GridInitializationResult.Success;
            return InitializationResult;
        }

        /// <summary>
        /// Gets a GridData instance for the passed coordinates.
        /// </summary>
        /// <param name="point">The grid data indices for the grid data to return.</param>
        /// <param name="size">The size (edge length) of the required <see cref="GridData{TPoint}"/> instance (returned).</param>
        /// <returns>A <see cref="GridData{TPoint}"/> instance for the grid location identified by <paramref name="point"/>.</returns>
        protected override GridData<GeographicPoint> GetUpdatedGridData(ICoordinatePair<int> point, int size)
        {
            if (point == null)
                throw new ArgumentNullException(nameof(point));

            // Create a grid of height offset values to hold the file data
            var gridData = CreateGrid(size);

            // Calculate the record index for each row
            var grs = new int[size];
            // Each entry is the index of the leftmost record in one row of the block, with the
            // point at the block's last row and column. With Columns 100, size 2, Ordinate 10 and
            // Abscissa 5, grs is {904, 1004}. Ordinate and Abscissa must be at least size - 1 for
            // the indices to stay non-negative.
            for (int o = 0; o < grs.Length; ++o)
                grs[o] = GridFileProperties.Columns * (point.Ordinate + o - (size - 1)) + point.Abscissa - (size - 1);

            // Process all rows of interest
            using (var fs = File.Open(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
            using (var br = new BinaryReader(fs))
            {
                // Seek to the required start of data for the first grid element
                long recordOffset = gridBinaryDataStartOffset + grs[0] * 16;
                // Rows are read starting with grs[0] and stored from gridData[size - 1] down to
                // gridData[0]. Within a row, the first value read lands at index size - 1.
                br.BaseStream.Seek(recordOffset, SeekOrigin.Begin);

                // For each required row, iterate all values of interest
                for (int rowOffset = size - 1; rowOffset >= 0; --rowOffset)
                {
                    // Seek to the required start of data for the row, but only if this isn't the first row we are processing
                    if (rowOffset != size - 1)
                    {
                        // Seek to the required start of data for the grid element
                        recordOffset = gridBinaryDataStartOffset + grs[size - (1 + rowOffset)] * 16 - (size * 16 + recordOffset);
                        // This seek is relative to the end of the previous row, which lies size *
                        // 16 bytes past that row's start. Seek returns the new absolute position,
                        // which the next row's calculation needs.
                        recordOffset = br.BaseStream.Seek(recordOffset, SeekOrigin.Current);
                    }

                    // Read all columns of interest for the [independently] sought location
                    for (int o = size - 1; o >= 0; --o)
                        gridData[rowOffset][o] = new GridValueReader(br).GeoidHeightOffset;
                }
            }

            // Return the offset grid data and geographic point for the [first] grid position
            return new GridData<GeographicPoint>(new List<double[][]> { gridData }, new GeographicPoint((Angle)(GridFileProperties.Start.Latitude + point.Ordinate * GridFileProperties.Resolution.Latitude), (Angle)(GridFileProperties.Start.Longitude - point.Abscissa * GridFileProperties.Resolution.Longitude)), GridFileProperties.Resolution);
        }
    }
}
